/*
 * Loads the branch's parameters on a background delegate call, then fills the checked list on the
 * UI thread while keeping a parallel list of parameter ids. Checking or unchecking an item saves
 * the new status and then re-reads it, so the list shows what was stored. The cargando flag stops
 * the ItemCheck events raised while items are added from being saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmParametrosGenerales : Form
    {
        private bool cargando = true;
        private Delegados delegados = new Delegados();
        private Seguridad oSeguridad = new Seguridad();
        /// <summary>
        /// idParametro[i] holds the id of list item i, so both are cleared and filled together in
        /// the same order.
        /// </summary>
        private List<int> idParametro = new List<int>();

        public frmParametrosGenerales()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            oSeguridad.ObtenerTodosLosParametros();
        }

        private void frmParametrosGenerales_Load(object sender, EventArgs e)
        {
            delegados.llamadaParametrosGenerales = new Delegados.LlamadaParametrosGenerales(cargaInicial);
            // The completion callback runs off the UI thread, so it marshals mostrarParametros
            // through clbParametros.BeginInvoke; the caught exceptions cover the form being closed
            // before loading ends.
            delegados.asyncrona = delegados.llamadaParametrosGenerales.BeginInvoke(delegate (IAsyncResult res)
            {
                try
                {
                    clbParametros.BeginInvoke(new MethodInvoker(mostrarParametros));
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }, null);
        }

        private void mostrarParametros()
        {
            cargando = true;
            idParametro.Clear();
            clbParametros.Items.Clear();
            if (oSeguridad.tablaSeguridad != null)
            {
                foreach (DataRow row in oSeguridad.tablaSeguridad.Rows)
                {
                    idParametro.Add(int.Parse(row["idParametro"].ToString()));
                    clbParametros.Items.Add(row["descripcion"].ToString(), bool.Parse(row["activo"].ToString()));
                }
            }
            cargando = false;
        }

        private void clbParametros_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (cargando)
            {
                return;
            }
            oSeguridad.parametro = idParametro[e.Index];
            oSeguridad.estatus = e.NewValue == CheckState.Checked ? 1 : 0;
            // Nonzero means failure, and the status is only re-read when the change returned 0.
            if (oSeguridad.CambiarEstatusParametro() != 0 || oSeguridad.ObtenerEstatusParametro() != 0)
            {
                MessageBox.Show("No se pudo cambiar el estatus del parámetro", Text);
                // Keeping CurrentValue leaves the item's check unchanged.
                e.NewValue = e.CurrentValue;
                return;
            }
            // Uses the first row of Globales.oQuery.Resultado after the re-read, so if the stored
            // activo is false after checking, the item stays unchecked.
            e.NewValue = bool.Parse(Globales.oQuery.Resultado.Rows[0]["activo"].ToString()) ? CheckState.Checked : CheckState.Unchecked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmParametrosGenerales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
