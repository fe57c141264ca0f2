/*
 * Lists a customer's documents for a period. The customer is found by phone through Reporte
 * operation 51, using the branch from the "sucursal" app setting and the results from
 * Globales.oQueryReportes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Pedidos, créditos y notas de un cliente (por su teléfono) en un periodo
    public partial class frmPedidoCliente : Form
    {
        Reporte oReporte = new Reporte();

        public frmPedidoCliente()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oReporte.Operacion = 51;
            // The phone number travels in the codigoBarra field.
            oReporte.codigoBarra = txtTelefono.Text.Trim();
            oReporte.FechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            // int.Parse throws if the setting is missing or not numeric.
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            pedidos.DataSource = null;
            if (oReporte.ReporteTickets() == 0)
                pedidos.DataSource = Globales.oQueryReportes.Resultado.Copy();
            else
                MessageBox.Show("No se encontraron pedidos del cliente en el periodo especificado.", this.Text);
            // Not reached if a line above throws, so the wait cursor would stay.
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPedidoCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
