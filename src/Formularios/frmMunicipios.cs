/*
 * Maintains the municipio catalog: a searchable list, plus an entry group for adding or editing
 * one municipio with its state. Load fills the state combo on the UI thread, then loads the full
 * municipio list on a background thread while a loading image shows. Until that finishes,
 * cargandoInicial stops the search box from refiltering. idMunicipio and idEstado run parallel to
 * the list and combo items, and saving reloads the list and reapplies the current search text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmMunicipios : Form
    {
        /// <summary>
        /// True until the background load's callback runs; filtrarTabla returns early while it is
        /// set.
        /// </summary>
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Municipio oMunicipio = new Municipio();
        /// <summary>
        /// Municipio ids, as strings, for each lstMunicipios item at the same index.
        /// </summary>
        private List<string> idMunicipio = new List<string>();
        /// <summary>
        /// State ids, as strings, for each cboEstado item at the same index; matched against
        /// oMunicipio.idTabla when a municipio is opened.
        /// </summary>
        private List<string> idEstado = new List<string>();

        public frmMunicipios()
        {
            InitializeComponent();
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarMunicipios();
        }

        /// <summary>
        /// Runs on the worker thread during the initial load and on the UI thread after a save; it
        /// reaches the list only through delegados.modificarControles. The id list is cleared along
        /// with the list so both stay aligned.
        /// </summary>
        private void buscarMunicipios()
        {
            // idTabla also carries the state id when saving or opening a municipio, so it is
            // blanked before a full listing.
            oMunicipio.idTabla = "";
            idMunicipio.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstMunicipios, null, false, null);
            if (oMunicipio.ObtenerMunicipios() == 0)
            {
                foreach (DataRow row in oMunicipio.tablaMunicipios.Rows)
                {
                    idMunicipio.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstMunicipios, null, false, null);
                }
            }
        }

        private void filtrarTabla()
        {
            if (cargandoInicial)
            {
                return;
            }
            idMunicipio.Clear();
            lstMunicipios.Items.Clear();
            oMunicipio.idTabla = "";
            // Searches by the trimmed search text; the list and id list are rebuilt from the
            // result.
            oMunicipio.descripcion = txtBuscar.Text.Trim();
            if (oMunicipio.BuscarMunicipio() == 0)
            {
                foreach (DataRow row in oMunicipio.tablaMunicipios.Rows)
                {
                    idMunicipio.Add(row["idMunicipio"].ToString());
                    lstMunicipios.Items.Add(row["descripcion"].ToString());
                }
                oMunicipio.tablaMunicipios = null;
            }
        }

        private void cargaEstados()
        {
            idEstado.Clear();
            cboEstado.Items.Clear();
            if (oMunicipio.ObtenerEstados() == 0)
            {
                // States are read from the shared Globales.oQuery result rather than from a table
                // on oMunicipio.
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    idEstado.Add(row["idEstado"].ToString());
                    cboEstado.Items.Add(row["descripcion"].ToString());
                }
            }
        }

        private void frmMunicipios_Load(object sender, EventArgs e)
        {
            // States load first, so idEstado is ready before any municipio can be opened.
            cargaEstados();
            imgCargar.Visible = true;
            delegados.llamadaMunicipios = new Delegados.LlamadaMunicipios(cargaInicial);
            // BeginInvoke runs cargaInicial on a thread-pool thread; the callback runs once it
            // ends, clears cargandoInicial and hides the loading image through modificarControles.
            delegados.asyncrona = delegados.llamadaMunicipios.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstMunicipios_DoubleClick(object sender, EventArgs e)
        {
            if (lstMunicipios.SelectedIndex < 0)
            {
                return;
            }
            // Maps the list position to its id, e.g. the third item uses idMunicipio[2].
            oMunicipio.idMunicipio = int.Parse(idMunicipio[lstMunicipios.SelectedIndex]);
            if (oMunicipio.InformacionMunicipio() == 0)
            {
                txtInterno.Text = oMunicipio.idMunicipio.ToString();
                txtDescripcion.Text = oMunicipio.descripcion;
                // idTabla comes back as the state id; if it isn't in idEstado, IndexOf gives -1
                // and no state is selected.
                cboEstado.SelectedIndex = idEstado.IndexOf(oMunicipio.idTabla);
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            cboEstado.SelectedIndex = -1;
            lstMunicipios.Enabled = true;
            // Focus goes to the search box with its text selected, so typing replaces the filter.
            txtBuscar.Focus();
            txtBuscar.SelectAll();
        }

        private void Nuevo()
        {
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton5.Enabled = true;
            groupBox1.Enabled = true;
            // List and search box are locked so the selection cannot change during an edit.
            lstMunicipios.Enabled = false;
            txtBuscar.Enabled = false;
            txtDescripcion.Focus();
        }

        private void Cancelar()
        {
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton5.Enabled = false;
            // groupBox1 being disabled tells FormClosing that no edit is open.
            groupBox1.Enabled = false;
            lstMunicipios.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            // All missing fields are listed in one message; returns true only when none are
            // missing.
            string str = "";
            if (txtDescripcion.Text.Trim().Length == 0)
                str += "-->Una descripción para el Municipio.\n";
            if (cboEstado.SelectedIndex == -1)
                str += "-->Un Estado para el Municipio.\n";
            if (str.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, Text);
            return false;
        }

        private void guardarMunicipios()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // An empty txtInterno sends id 0, which is the case after Limpiar for a new municipio.
            oMunicipio.idMunicipio = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oMunicipio.descripcion = txtDescripcion.Text.Trim().ToUpper();
            oMunicipio.idTabla = idEstado[cboEstado.SelectedIndex];
            // On failure the form stays in edit mode with the entered values.
            if (oMunicipio.GuardarMunicipio() == 0)
            {
                Cancelar();
                Limpiar();
                buscarMunicipios();
                // buscarMunicipios loads the full list, then filtrarTabla replaces it with the
                // rows matching the search text, once the initial load has finished.
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Globales.Accion is shared state; here 2 marks a new municipio, 3 an edit and -1 a
            // cancel.
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Editing needs a municipio opened by double-click, which is what fills txtInterno.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Municipio", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarMunicipios();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Globales.Accion = -1;
            Cancelar();
            Limpiar();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrarTabla();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMunicipios_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only while groupBox1 is enabled, between Nuevo and Cancelar; answering No keeps
            // the form open.
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmMunicipios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtTexto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
