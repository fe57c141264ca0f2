/*
 * Asks which kind of document the ticket's products go to: inicializar shows the dialog modally
 * and, once it closes, returns the choice that a button stored through elegir.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Elige el documento en el que se convierten los productos del ticket actual
    public partial class frmTransformarTicket : Form
    {
        /// <summary>
        /// Stays NINGUNA when the dialog is closed without pressing any of the four buttons.
        /// </summary>
        private Globales.TransformarProductosTicket ventana = Globales.TransformarProductosTicket.NINGUNA;

        public frmTransformarTicket()
        {
            InitializeComponent();
        }

        public Globales.TransformarProductosTicket inicializar()
        {
            ShowDialog();
            return ventana;
        }

        private void elegir(Globales.TransformarProductosTicket elegida)
        {
            // The choice is stored before Close, so inicializar reads it after ShowDialog returns.
            ventana = elegida;
            Close();
        }

        private void btnPedido_Click(object sender, EventArgs e) { elegir(Globales.TransformarProductosTicket.VENTANA_PEDIDOS); }

        private void btnCredito_Click(object sender, EventArgs e) { elegir(Globales.TransformarProductosTicket.VENTANA_CREDITOS); }

        private void btnMayoreo_Click(object sender, EventArgs e) { elegir(Globales.TransformarProductosTicket.VENTANA_MAYOREOS); }

        private void btnNotaSinEnvio_Click(object sender, EventArgs e) { elegir(Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO); }
    }
}
