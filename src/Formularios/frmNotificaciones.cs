/*
 * Modal list of notifications: inicializar adds one row per notification with its type,
 * description, user, date-time and branch, then blocks in ShowDialog until btnCerrar closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmNotificaciones : Form
    {
        public frmNotificaciones()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnCerrar }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void inicializar(List<Clases.Notificaciones> notificaciones)
        {
            // Clearing first keeps rows from an earlier call from piling up.
            lstNotificaciones.Items.Clear();
            foreach (Clases.Notificaciones n in notificaciones)
                lstNotificaciones.Items.Add(new ListViewItem(new string[] { n.tipo, n.descripcion, n.usuario, n.fechaHora, n.sucursal }));
            ShowDialog();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
