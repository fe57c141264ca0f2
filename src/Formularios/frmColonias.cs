/*
 * Maintains colonias: it reads every row once into an in-memory list, shows at most 100 matches
 * for the search text, loads a chosen row into the edit panel, then validates and saves, deletes,
 * exports to Excel, or sends the record to an internet service through the Colonia object. The
 * buttons move the form between a browse state (list and search active, panel off) and an edit
 * state (panel and Save/Cancel active, list and search off). Globales.Accion holds 2 after New, 3
 * after Edit and -1 after Cancel. cargarColonias must fill listaColonias before filtrarTabla can
 * work, and idMunicipio must stay index-aligned with the cboMunicipio items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using SelbeFen.Listas;

namespace SelbeFen.Formularios
{
    public partial class frmColonias : Form
    {
        /// <summary>
        /// Id text of the row last loaded by obtenerColonia. filtrarTabla uses it once to reselect
        /// that row after an edit is saved, then sets it back to null.
        /// </summary>
        string idColoniaSeleccionada;
        /// <summary>
        /// Helper used here only to clear cboMunicipio and add items to it.
        /// </summary>
        Delegados delegados = new Delegados();
        private Colonia oColonia = new Colonia();
        private Municipio oMunicipio = new Municipio();
        private List<string> idColonia = new List<string>();
        /// <summary>
        /// Parallel to cboMunicipio: entry i is the id of the municipio shown at combo index i.
        /// GuardarColonias maps SelectedIndex to an id through it, and obtenerColonia maps an id
        /// back to an index with IndexOf.
        /// </summary>
        private List<string> idMunicipio = new List<string>();
        private Reporte oReporte = new Reporte();
        /// <summary>
        /// Full copy of every colonia with flete and parametro already formatted, so searching
        /// filters this list without another database call.
        /// </summary>
        private List<ListaColonia> listaColonias = new List<ListaColonia>();

        public frmColonias()
        {
            InitializeComponent();
            // Centers the hidden progress image and applies the panel color to the form and its
            // two plain buttons.
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control>() { this, button2, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            // Colonias are loaded before municipios; each method clears its own list first, so
            // calling this again reloads both.
            cargarColonias();
            llenarMunicipios();
        }

        private void frmColonias_Load(object sender, EventArgs e)
        {
            // Data is loaded first, then the form is put in browse state: panel and send buttons
            // off, New/Edit/Delete on, Save/Cancel off.
            cargaInicial();
            contenedorPrincipal.Enabled = false;
            btnEnviarActualizar.Enabled = false;
            btnEnviarInsertar.Enabled = false;
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;

            // The security pass runs after the default enabled states are set.
            Seguridad seg = new Seguridad();
            seg.ActivarControles(this);
            txtBuscar.Focus();
        }

        private void llenarMunicipios()
        {
            // The id list and the combo are cleared together so their indexes stay aligned.
            idMunicipio.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, cboMunicipio, null, false, null);

            // A return of 0 is treated as success. Rows are read in table order, and each id is
            // added at the same index as its description.
            if (oMunicipio.ObtenerMunicipios() == 0)
            {
                foreach (DataRow municipio in oMunicipio.tablaMunicipios.Rows)
                {
                    idMunicipio.Add(municipio["idMunicipio"].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, municipio["descripcion"].ToString(), null, cboMunicipio, null, false, null);
                }
                // The table is released once its rows have been copied.
                oMunicipio.tablaMunicipios = null;
            }

            if (cboMunicipio.Items.Count > 0)
            {
                // Adds an extra "-1" entry with no matching id in idMunicipio. For example, 3
                // municipios give 4 combo items but 3 ids, so index 3 fails the range check in
                // validaEntradas.
                delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, "-1", null, cboMunicipio, null, false, null);
            }
        }

        private void cargarColonias()
        {
            // The description is cleared before buscarColonia runs.
            oColonia.descripcion = "";
            lstColonias.Items.Clear();
            listaColonias.Clear();

            if (oColonia.buscarColonia() == 0)
            {
                foreach (DataRow colonia in oColonia.tablaColonias.Rows)
                {
                    // Flete and Parametro are parsed and reformatted with "N", so 1500 becomes
                    // "1,500.00" under an en-US culture.
                    listaColonias.Add(new ListaColonia()
                    {
                        idColonia = colonia["idColonia"].ToString(),
                        descripcion = colonia["Colonia"].ToString(),
                        municipio = colonia["Municipio"].ToString(),
                        flete = double.Parse(colonia["Flete"].ToString()).ToString("N"),
                        parametro = double.Parse(colonia["Parametro"].ToString()).ToString("N"),
                        cp = colonia["CodigoPostal"].ToString()
                    });
                }

                oColonia.tablaColonias = null;
                lstColonias.Items.Clear();
                // Only the first 100 colonias are shown; any others appear only when the search
                // narrows the list. Column 0 holds the id and is hidden by its zero-width header.
                lstColonias.Items.AddRange(listaColonias.Select(c => new ListViewItem(new String[] { c.idColonia, c.descripcion, c.municipio, c.flete, c.parametro, c.cp })).Take(100).ToArray());
            }
        }

        private void filtrarTabla()
        {
            Cursor.Current = Cursors.WaitCursor;
            lstColonias.Items.Clear();
            // Contains is case-sensitive, so the search text is trimmed and upper-cased: "san "
            // becomes "SAN" and matches "SAN JUAN". A name stored in lower case would not match.
            // Results are capped at 100.
            lstColonias.Items.AddRange(listaColonias.Where(i => i.descripcion.Contains(txtBuscar.Text.Trim().ToUpper())).Select(c => new ListViewItem(new String[] { c.idColonia, c.descripcion, c.municipio, c.flete, c.parametro, c.cp })).Take(100).ToArray());

            // Reselection happens only in edit mode (Accion 3) and only when obtenerColonia has
            // recorded an id.
            if (idColoniaSeleccionada != null && Globales.Accion == 3 && lstColonias.Items.Count > 0)
            {
                lstColonias.Select();
                // Searches item text, which is the hidden id column. Prefix search is off, so "12"
                // does not match "123".
                ListViewItem itemSeleccionado = lstColonias.FindItemWithText(idColoniaSeleccionada, false, 0, false);
                if (itemSeleccionado != null)
                {
                    itemSeleccionado.Selected = true;
                }
                if (lstColonias.SelectedItems.Count > 0)
                {
                    lstColonias.SelectedItems[0].EnsureVisible();
                }
            }
            // Cleared on every call, so only the first refilter after a load can reselect. A later
            // keystroke in the search box will not.
            idColoniaSeleccionada = null;
            Cursor.Current = Cursors.Default;
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as the New toolbar button.
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
            lstColonias.Enabled = false;
            contenedorPrincipal.Enabled = true;
            btnEnviarActualizar.Enabled = true;
            btnEnviarInsertar.Enabled = true;
        }

        /// <summary>
        /// Switches to edit state. Search is disabled so the list cannot be refiltered while the
        /// panel is open.
        /// </summary>
        private void Nuevo()
        {
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = true;
            contenedorPrincipal.Enabled = true;
            btnEnviarActualizar.Enabled = true;
            btnEnviarInsertar.Enabled = true;
            txtBuscar.Enabled = false;
            txtColonia.Focus();
        }

        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // txtInterno is filled only by obtenerColonia, so Edit requires a loaded row.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Colonia", this.Text);
                return;
            }

            lstColonias.Enabled = false;
            Globales.Accion = 3;
            Nuevo();
            contenedorPrincipal.Enabled = true;
            btnEnviarActualizar.Enabled = true;
            btnEnviarInsertar.Enabled = true;
        }

        private void grabarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GuardarColonias();
        }

        private void borrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eliminar();
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as the Cancel toolbar button.
            Cancelar();
            Globales.Accion = -1;
            contenedorPrincipal.Enabled = false;
            btnEnviarActualizar.Enabled = false;
            btnEnviarInsertar.Enabled = false;
            lstColonias.Enabled = true;
            Limpiar();
            txtBuscar.Enabled = true;
            txtBuscar.Focus();
        }

        /// <summary>
        /// Restores the toolbar to browse state only; callers reset the panel, list and search
        /// themselves.
        /// </summary>
        private void Cancelar()
        {
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;
        }


        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Clearing first leaves txtInterno empty, so GuardarColonias sends id 0 for a new
            // colonia.
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
            lstColonias.Enabled = false;
            contenedorPrincipal.Enabled = true;
            btnEnviarActualizar.Enabled = true;
            btnEnviarInsertar.Enabled = true;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Edit needs a loaded row; the loaded values stay in the panel for editing, unlike
            // New, which clears them.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Colonia", this.Text);
                return;
            }

            lstColonias.Enabled = false;
            Globales.Accion = 3;
            Nuevo();
            contenedorPrincipal.Enabled = true;
            btnEnviarActualizar.Enabled = true;
            btnEnviarInsertar.Enabled = true;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            GuardarColonias();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            eliminar();
        }

        private void eliminar()
        {
            // Returns without a message when no colonia is loaded.
            if (txtInterno.Text.Trim().Length == 0)
            {
                return;
            }

            if (MessageBox.Show("¿Confirma que desea eliminar la colonia " + txtColonia.Text + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // The id comes from the loaded row in txtInterno, not from the current list selection.
            oColonia.idColonia = int.Parse(txtInterno.Text);

            // On success the form returns to browse state and reloads from the database, which
            // again shows the first 100 rows without the search filter.
            if (oColonia.EliminarColonia() == 0)
            {
                toolStripButton1.Enabled = true;
                toolStripButton2.Enabled = true;
                toolStripButton3.Enabled = false;
                toolStripButton4.Enabled = true;
                toolStripButton5.Enabled = false;
                contenedorPrincipal.Enabled = false;
                btnEnviarActualizar.Enabled = false;
                btnEnviarInsertar.Enabled = false;
                cargarColonias();
                lstColonias.Enabled = true;
                Limpiar();
                txtBuscar.Enabled = true;
                txtBuscar.Focus();
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Cancelar();
            // Accion -1 keeps filtrarTabla from reselecting a row after a cancel.
            Globales.Accion = -1;
            contenedorPrincipal.Enabled = false;
            btnEnviarActualizar.Enabled = false;
            btnEnviarInsertar.Enabled = false;
            lstColonias.Enabled = true;
            Limpiar();
            txtBuscar.Enabled = true;
            txtBuscar.Focus();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {

        }

        private void obtenerColonia()
        {
            // Invoked by double-click or Insert on the list, so there may be no selection.
            if (lstColonias.SelectedItems.Count == 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Reads the id from the first column, which is the item's Text.
            oColonia.idColonia = int.Parse(lstColonias.SelectedItems[0].Text);
            idColoniaSeleccionada = oColonia.idColonia.ToString();

            // InformacionColonia fills oColonia's fields, and the panel is populated from them
            // only when it returns 0.
            if (oColonia.InformacionColonia() == 0)
            {
                txtInterno.Text = oColonia.idColonia.ToString();
                txtColonia.Text = oColonia.descripcion;
                // If the id is not in idMunicipio, IndexOf returns -1 and the combo is left with
                // no selection.
                cboMunicipio.SelectedIndex = idMunicipio.IndexOf(oColonia.idMunicipio.ToString());
                txtFlete.Text = oColonia.flete.ToString("N");
                txtParametro.Text = oColonia.parametro.ToString("N");
                txtCP.Text = oColonia.cp;
                txtFleteDomingo.Text = oColonia.fleteDomingo.ToString("N");
                txtNemonico.Text = oColonia.nemonico;
            }
            Cursor.Current = Cursors.Default;
        }

        private void GuardarColonias()
        {
            if (!validaEntradas())
            {
                return;
            }

            // An empty txtInterno (New) gives id 0; otherwise the loaded id is kept, e.g. "57"
            // saves over colonia 57.
            oColonia.idColonia = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text);
            oColonia.descripcion = txtColonia.Text.Trim();
            oColonia.idMunicipio = int.Parse(idMunicipio[cboMunicipio.SelectedIndex]);
            // double.Parse accepts group separators by default, so the formatted "1,500.00" left
            // by obtenerColonia parses back to 1500 under an en-US culture.
            oColonia.flete = double.Parse(txtFlete.Text);
            oColonia.parametro = double.Parse(txtParametro.Text);
            oColonia.cp = txtCP.Text.Trim();
            // Sunday freight is not checked by validaEntradas; an empty box is stored as 0.
            oColonia.fleteDomingo = txtFleteDomingo.Text.Trim().Length == 0 ? 0 : double.Parse(txtFleteDomingo.Text);

            if (oColonia.GuardarColonia() == 0)
            {
                toolStripButton1.Enabled = true;
                toolStripButton2.Enabled = true;
                toolStripButton3.Enabled = false;
                toolStripButton4.Enabled = true;
                toolStripButton5.Enabled = false;
                contenedorPrincipal.Enabled = false;
                btnEnviarActualizar.Enabled = false;
                btnEnviarInsertar.Enabled = false;
                lstColonias.Enabled = true;
                Limpiar();
                // The list is reloaded, then filtrarTabla reapplies the current search text and,
                // in edit mode, reselects the saved row.
                cargarColonias();
                filtrarTabla();
                txtBuscar.Enabled = true;
                txtBuscar.Focus();
            }
        }

        private bool validaEntradas()
        {
            double valor = 0;
            // Every failed check adds a line, so all problems appear in one message box.
            String textoErrores = "";
            if (txtColonia.Text.Trim().Length == 0)
            {
                textoErrores += "-->Un nombre para la Colonia.\n";
            }

            // Also rejects the extra "-1" combo entry, whose index equals idMunicipio.Count.
            if (cboMunicipio.SelectedIndex < 0 || cboMunicipio.SelectedIndex >= idMunicipio.Count)
            {
                textoErrores += "-->Un Municipio para la Colonia.\n";
            }

            // The value must parse and be strictly positive, so the default "0.00" or an empty box
            // both fail.
            if (!(double.TryParse(txtFlete.Text.Trim(), out valor) && double.Parse(txtFlete.Text) > 0))
            {
                textoErrores += "-->Un flete mayor a 0 (cero).\n";
            }

            if (!(double.TryParse(txtParametro.Text.Trim(), out valor) && double.Parse(txtParametro.Text) > 0))
            {
                textoErrores += "-->Un parametro mayor a 0 (cero).\n";
            }

            // Only presence is checked here; the text box limits the code to 5 characters.
            if (txtCP.Text.Trim().Length == 0)
            {
                textoErrores += "-->Un Codigo postal para la colonia.\n";
            }

            if (textoErrores.Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n" + textoErrores, this.Text);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void Limpiar()
        {
            // The numeric boxes become empty rather than "0.00", so a new colonia must have flete
            // and parametro typed in.
            txtInterno.Text = "";
            txtNemonico.Text = "";
            txtColonia.Text = "";
            txtCP.Text = "";
            txtFlete.Text = "";
            txtFleteDomingo.Text = "";
            txtParametro.Text = "";
            cboMunicipio.SelectedIndex = -1;

            // Focus returns to the search box with its text selected.
            txtBuscar.Focus();
            txtBuscar.SelectAll();
        }

        private void txtColonia_Leave(object sender, EventArgs e)
        {
            // Names are stored upper-case, which matches the upper-cased search in filtrarTabla.
            txtColonia.Text = txtColonia.Text.ToUpper();
        }

        private void txtCP_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.Numeros(e);
        }

        private void txtFlete_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.soloNumeros(e, txtFlete);
        }

        private void txtParametro_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.soloNumeros(e, txtParametro);
        }


        private void txtFlete_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtFlete);
        }

        private void txtParametro_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtParametro);
        }

        private void frmColonias_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through Close, so the unsaved-changes prompt in FormClosing still
            // applies. KeyPreview is on, so the form sees the key before the focused control.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.soloNumeros(e, txtFleteDomingo);
        }

        private void txtFleteDomingo_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtFleteDomingo);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Exports only colonias with estatus 1, joined to their municipio in the same
                // sucursal, sorted by municipio and then by name.
                String miConsulta = "select A.idColonia as id, A.descripcion as Colonia, A.flete as Envio, A.fleteDomingo as EnvioDomingo, A.parametro as Parametro, A.cp as CodigoPostal, B.descripcion as Municipio, A.nemonico as codigoInterno from colonias A inner join municipios B on (A.idSucursal=B.idSucursal and A.idMunicipio=B.idMunicipio and A.estatus=1) order by B.descripcion,A.descripcion;";
                Globales.oQueryReportes.Limpiar();
                if (Globales.oQueryReportes.EjecutarSelect(miConsulta) == 0)
                {
                    // A non-zero result from EjecutarSelect is reported as having no data.
                    Globales.exportarExcel(Globales.oQueryReportes.Resultado, "reporteColonias", "Colonias");
                }
                else
                {
                    MessageBox.Show("No se encontró información para generar el Reporte de las Colonias", this.Text);
                }
            }
            catch
            {
                // Any exception during the query or export shows this generic message; the cursor
                // is restored on both paths.
                MessageBox.Show("No se pudo generar el Reporte de las Colonias", this.Text);
            }

            Cursor.Current = Cursors.Default;
        }

        private void frmColonias_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The panel is enabled only in edit state, so the prompt appears only during New or
            // Edit; answering No cancels the close.
            if (contenedorPrincipal.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void txtColonia_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtInterno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtColonia_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Wired to "Enviar Insertar". It sends oColonia as it stands, whose fields were set by
            // the last obtenerColonia or GuardarColonias, not by unsaved text in the panel.
            if (txtInterno.Text.Trim().Length == 0 || txtColonia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de validar que todos los campos de la Colonia estén llenos.", this.Text);
                return;
            }
            // The true flag is used by the insert button, and false by the update button below.
            oColonia.GuardarColoniaInternet(oColonia, true);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Wired to "Enviar Actualizar", with the same check and the same reliance on
            // oColonia's current field values.
            if (txtInterno.Text.Trim().Length == 0 || txtColonia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de validar que todos los campos de la Colonia estén llenos.", this.Text);
                return;
            }
            oColonia.GuardarColoniaInternet(oColonia, false);
        }

        private void button5_Click(object sender, EventArgs e)
        {

        }

        private void lstColonias_DoubleClick_1(object sender, EventArgs e)
        {
            obtenerColonia();
        }

        private void lstColonias_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert loads the selected row into the panel, the same as a double-click.
            if (e.KeyData == Keys.Insert)
            {
                if (lstColonias.Items.Count > 0 && lstColonias.SelectedItems.Count > 0)
                {
                    obtenerColonia();
                }
            }

            // Up on the first row moves focus back to the search box, the reverse of Down there.
            if (e.KeyData == Keys.Up)
            {
                if (lstColonias.Items.Count > 0 && lstColonias.SelectedItems.Count > 0 && lstColonias.SelectedItems[0].Index == 0)
                {
                    txtBuscar.Focus();
                }
            }
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list and selects its first row, so results can be browsed
            // from the keyboard.
            if (e.KeyData == Keys.Down)
            {
                if (lstColonias.Items.Count > 0)
                {
                    lstColonias.Select();
                    lstColonias.Items[0].Selected = true;
                }
            }
        }

        private void txtBuscar_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBuscar_TextChanged_1(object sender, EventArgs e)
        {
            // Every change to the text refilters the in-memory list and clears the pending
            // reselection id.
            filtrarTabla();
        }
    }
}
