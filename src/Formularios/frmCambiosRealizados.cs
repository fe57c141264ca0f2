/*
 * Lists, in a modal grid, the changes from other branches that were applied here or not. Each
 * action becomes one row with its sequence, changed object, movement, status and message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    //Bitácora de los cambios de otras sucursales que se aplicaron (o no) en esta
    public partial class frmCambiosRealizados : Form
    {
        public frmCambiosRealizados()
        {
            InitializeComponent();
        }

        public void inicializar(List<Clases.Acciones> acciones)
        {
            foreach (Clases.Acciones accion in acciones)
            {
                // Rows are appended without clearing the grid first.
                dgvCambios.Rows.Add(accion.secuencia, accion.objetoModificado, accion.movimiento, accion.estatus, accion.mensaje);
            }
            ShowDialog();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
