/*
 * Maintains customers through a searchable grid, an edit panel with the delivery address and an
 * optional fiscal address, and cascading state, municipality and colonia combo boxes. At Load the
 * states load synchronously, while the customer list loads on a background delegate. Choosing a
 * state fills the municipalities and choosing a municipality fills the colonias, each combo kept
 * in step with a parallel id list. Saving writes the customer, reloads the list, and then writes
 * the fiscal address when an RFC was typed. When opened for registration, the form starts in new
 * mode with a phone number and, after a save, hands that phone to Opener and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmClientes : Form
    {
        /// <summary>
        /// Receives a phone number through establecerNumeroBuscado, either from btnRegresar or
        /// after a registration save; it may be null, and both callers check for that.
        /// </summary>
        public interfaces Opener;
        /// <summary>
        /// Shows btnRegresar and, together with esRegistro, lets the form close itself after
        /// saving.
        /// </summary>
        public bool permiteRegreso;
        /// <summary>
        /// Starts the form in new mode with Globales.numeroTelefonico as the phone.
        /// </summary>
        public bool esRegistro;

        /// <summary>
        /// True until the background load finishes; txtBuscar_TextChanged ignores changes
        /// meanwhile.
        /// </summary>
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Cliente oCliente = new Cliente();
        private DireccionFiscal oDireccionFiscal = new DireccionFiscal();
        private Municipio oMunicipio = new Municipio();
        private Colonia oColonia = new Colonia();
        private DataTable tabla = new DataTable();
        /// <summary>
        /// Each id list is parallel to its combo box items, so item i of a combo maps to entry i of
        /// its list.
        /// </summary>
        private List<int> idEstado = new List<int>();
        private List<int> idMunicipio = new List<int>();
        private List<int> idColonia = new List<int>();

        public frmClientes()
        {
            InitializeComponent();
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarClientes();
        }

        private void buscarClientes()
        {
            // Clears any earlier table so a failed call cannot leave a stale one to be taken. Once
            // the form holds the fetched table, it is detached from oCliente.
            oCliente.tablaClientes = null;
            if (oCliente.ObtenerClientes() == 0 && oCliente.tablaClientes != null)
            {
                tabla = oCliente.tablaClientes;
                oCliente.tablaClientes = null;
            }
            else
            {
                // An empty table with no columns; txtBuscar_TextChanged checks the column count so
                // its filter on descripcion and telefono is never applied to this table.
                tabla = new DataTable();
            }
            delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_DATOS_GRID, "", tabla, null, dgvClientes, false, null);
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            btnRegresar.Visible = permiteRegreso;
            // States load synchronously before the customer list, so the combo is ready even while
            // the grid is still loading.
            cargaEstados();
            delegados.llamadaClientes = new Delegados.LlamadaClientes(cargaInicial);
            // BeginInvoke runs cargaInicial on a thread-pool thread, and the rest of Load
            // continues meanwhile. When it finishes, the callback clears cargandoInicial and hides
            // the loading image through delegados.
            delegados.asyncrona = delegados.llamadaClientes.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
            if (esRegistro)
            {
                // Registration reuses the first toolbar button's handler to clear the fields and
                // enter new mode, then puts the caller's phone in place.
                toolStripButton1_Click(null, null);
                txtTelefono.Text = Globales.numeroTelefonico;
                txtNombre.Focus();
            }
        }

        private void cargaEstados()
        {
            idEstado.Clear();
            cboEstado.Items.Clear();
            if (oMunicipio.ObtenerEstados() == 0)
            {
                // Reads Globales.oQuery.Resultado, the shared query result, rather than a table on
                // oMunicipio.
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    idEstado.Add(int.Parse(row["idEstado"].ToString()));
                    cboEstado.Items.Add(row["descripcion"].ToString());
                }
            }
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the state empties both the municipality and colonia lists first, so a
            // cleared state (index -1, as Limpiar sets) leaves both combos empty.
            idMunicipio.Clear();
            cboMunicipio.Items.Clear();
            idColonia.Clear();
            cboColonia.Items.Clear();
            if (cboEstado.SelectedIndex == -1)
            {
                return;
            }
            oMunicipio.idTabla = idEstado[cboEstado.SelectedIndex].ToString();
            if (oMunicipio.ObtenerMunicipios() == 0)
            {
                foreach (DataRow row in oMunicipio.tablaMunicipios.Rows)
                {
                    idMunicipio.Add(int.Parse(row["idMunicipio"].ToString()));
                    cboMunicipio.Items.Add(row["descripcion"].ToString());
                }
                // Detaches the table once its rows are copied into the combo and idMunicipio.
                oMunicipio.tablaMunicipios = null;
            }
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the colonia list depends on the municipality, so only it is emptied here.
            idColonia.Clear();
            cboColonia.Items.Clear();
            if (cboMunicipio.SelectedIndex == -1)
            {
                return;
            }
            oColonia.idMunicipio = idMunicipio[cboMunicipio.SelectedIndex];
            if (oColonia.ObtenerColonias() == 0)
            {
                foreach (DataRow row in oColonia.tablaColonias.Rows)
                {
                    idColonia.Add(int.Parse(row["idColonia"].ToString()));
                    cboColonia.Items.Add(row["descripcion"].ToString());
                }
                oColonia.tablaColonias = null;
            }
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            if (cargandoInicial || tabla.Columns.Count == 0)
            {
                return;
            }
            string texto = Globales.escaparFiltro(txtBuscar.Text.Trim());
            // Matches either the name or the phone anywhere in the text; for example, 55 keeps
            // every customer whose telefono contains 55. Filtering the DefaultView hides rows
            // without reloading.
            tabla.DefaultView.RowFilter = "descripcion like '%" + texto + "%' or telefono like '%" + texto + "%'";
        }

        private void dgvClientes_DoubleClick(object sender, EventArgs e)
        {
            // The grid is disabled in edit mode, so double-clicks then do nothing.
            if (dgvClientes.CurrentRow == null || !dgvClientes.Enabled)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Limpiar resets cboEstado to -1, which empties the dependent combos before the
            // customer's values are set.
            Limpiar();
            oCliente = new Cliente();
            oCliente.idCliente = int.Parse(dgvClientes.CurrentRow.Cells["idCliente"].Value.ToString());
            if (oCliente.BuscarClientes() == 0)
            {
                txtInterno.Text = oCliente.idCliente.ToString();
                txtNombre.Text = oCliente.descripcion;
                txtTelefono.Text = oCliente.telefono;
                txtCelular.Text = oCliente.celular;
                txtDireccion.Text = oCliente.direccion;
                txtEntreCalles.Text = oCliente.entreCalles;
                txtReferencias.Text = oCliente.referencias;
                txtRecibe.Text = oCliente.recibe;
                txtAlerta.Text = oCliente.alerta;
                // Order matters here. Setting the state fills the municipalities through
                // cboEstado_SelectedIndexChanged, and setting the municipality fills the colonias,
                // so each lookup finds its list already loaded. IndexOf gives -1 for an id not in
                // the list, which leaves that combo unselected.
                cboEstado.SelectedIndex = idEstado.IndexOf(oCliente.idEstado);
                cboMunicipio.SelectedIndex = idMunicipio.IndexOf(oCliente.idMunicipio);
                cboColonia.SelectedIndex = idColonia.IndexOf(oCliente.idColonia);
                oDireccionFiscal = new DireccionFiscal();
                oDireccionFiscal.opcion = 1;
                oDireccionFiscal.idCliente = oCliente.idCliente;
                // The fiscal fields stay blank unless this read returns 0; the read uses opcion 1
                // and the later save uses opcion 2.
                if (oDireccionFiscal.obtenerDireccionFiscalCliente() == 0)
                {
                    txtRFC.Text = oDireccionFiscal.rfc;
                    txtCalle.Text = oDireccionFiscal.calle;
                    txtExterior.Text = oDireccionFiscal.noExterior;
                    txtInterior.Text = oDireccionFiscal.noInterior;
                    txtCodigoPostal.Text = oDireccionFiscal.codigoPostal;
                    txtCorreo.Text = oDireccionFiscal.correoElectronico;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void Limpiar()
        {
            foreach (Control c in groupBox1.Controls)
            {
                if (c is TextBox) c.Text = "";
            }
            foreach (Control c in groupBox2.Controls)
            {
                if (c is TextBox) c.Text = "";
            }
            // Resetting the state combo also empties the municipality and colonia combos through
            // its change handler.
            cboEstado.SelectedIndex = -1;
        }

        private void Nuevo()
        {
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = true;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            // Disabling the grid and search box keeps the loaded customer fixed while editing;
            // groupBox1.Enabled is what FormClosing checks.
            dgvClientes.Enabled = false;
            txtBuscar.Enabled = false;
            txtNombre.Focus();
        }

        private void Cancelar()
        {
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            dgvClientes.Enabled = true;
            txtBuscar.Enabled = true;
        }

        /// <summary>
        /// Collects every missing field into one message rather than stopping at the first. The
        /// state is not checked itself, but a municipality can only be chosen after a state, so
        /// passing this check also means cboEstado has a selection.
        /// </summary>
        private bool validaEntradas()
        {
            string str = "";
            if (txtNombre.Text.Trim().Length == 0)
                str += "-->Un nombre para el Cliente.\n";
            if (txtTelefono.Text.Trim().Length == 0)
                str += "-->Un número telefónico para el Cliente.\n";
            if (txtDireccion.Text.Trim().Length == 0)
                str += "-->Una dirección para el Cliente.\n";
            if (cboMunicipio.SelectedIndex == -1)
                str += "-->Un Municipio para el Cliente.\n";
            if (cboColonia.SelectedIndex == -1)
                str += "-->Una Colonia para el Cliente.\n";
            if (str.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, Text);
            return false;
        }

        private void guardarClientes()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            oCliente = new Cliente();
            // An empty txtInterno sends id 0, for a new customer.
            oCliente.idCliente = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            // Name and address texts are upper-cased, while phone, mobile and alert keep the typed
            // case.
            oCliente.descripcion = txtNombre.Text.Trim().ToUpper();
            oCliente.telefono = txtTelefono.Text.Trim();
            oCliente.celular = txtCelular.Text.Trim();
            oCliente.direccion = txtDireccion.Text.Trim().ToUpper();
            oCliente.rfcCliente = txtEntreCalles.Text.Trim().ToUpper();
            oCliente.referencias = txtReferencias.Text.Trim().ToUpper();
            oCliente.recibe = txtRecibe.Text.Trim().ToUpper();
            oCliente.idMunicipio = idMunicipio[cboMunicipio.SelectedIndex];
            oCliente.idColonia = idColonia[cboColonia.SelectedIndex];
            oCliente.alerta = txtAlerta.Text.Trim();
            if (oCliente.GuardarDatos() == 0)
            {
                // The phone is kept before buscarClientes replaces the table, because it finds the
                // customer in the reloaded list and is what gets handed to Opener.
                string telefono = oCliente.telefono;
                buscarClientes();
                if (txtRFC.Text.Trim().Length > 0)
                {
                    // Looks up the saved customer's id by phone in the fresh table; with no match
                    // it falls back to oCliente.idCliente.
                    DataRow[] fila = tabla.Select("telefono='" + Globales.escaparFiltro(telefono) + "'");
                    oDireccionFiscal = new DireccionFiscal();
                    oDireccionFiscal.opcion = 2;
                    oDireccionFiscal.idCliente = fila.Length > 0 ? int.Parse(fila[0]["idCliente"].ToString()) : oCliente.idCliente;
                    oDireccionFiscal.rfc = txtRFC.Text.Trim().ToUpper();
                    oDireccionFiscal.calle = txtCalle.Text.Trim().ToUpper();
                    oDireccionFiscal.noExterior = txtExterior.Text.Trim();
                    oDireccionFiscal.noInterior = txtInterior.Text.Trim();
                    oDireccionFiscal.referencia = oCliente.referencias;
                    oDireccionFiscal.pais = "MEXICO";
                    // The index is in range because validation required a municipality, which can
                    // only be chosen after a state.
                    oDireccionFiscal.estado = idEstado[cboEstado.SelectedIndex];
                    oDireccionFiscal.municipio = oCliente.idMunicipio;
                    oDireccionFiscal.colonia = oCliente.idColonia;
                    oDireccionFiscal.codigoPostal = txtCodigoPostal.Text.Trim();
                    oDireccionFiscal.nuevaColonia = "";
                    oDireccionFiscal.telefono = telefono;
                    oDireccionFiscal.fax = "";
                    oDireccionFiscal.correoElectronico = txtCorreo.Text.Trim();
                    oDireccionFiscal.idUsuario = Globales.Usuario;
                    // A failed fiscal save only shows a message; the customer itself stays saved,
                    // and the form still returns to browse mode.
                    if (oDireccionFiscal.guardarDireccionFiscal() != 0)
                    {
                        MessageBox.Show("No se pudo guardar la dirección Fiscal del Cliente", Text);
                    }
                }
                Cancelar();
                Limpiar();
                // Reapplies the search filter to the new table's DefaultView, since buscarClientes
                // replaced the table.
                txtBuscar_TextChanged(null, null);
                txtBuscar.Focus();
                // In registration mode the saved phone goes back to Opener and the form closes.
                if (esRegistro && permiteRegreso && Opener != null)
                {
                    Opener.establecerNumeroBuscado(telefono);
                    Close();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Cliente", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar el Cliente " + txtNombre.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // Reuses the current oCliente, setting only its id from txtInterno.
            oCliente.idCliente = int.Parse(txtInterno.Text.Trim());
            if (oCliente.EliminarClientes() == 0)
            {
                Limpiar();
                buscarClientes();
                txtBuscar_TextChanged(null, null);
            }
            else
            {
                MessageBox.Show("No se pudo eliminar el Cliente", Text);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Cliente", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
            // The phone cannot be changed while editing an existing customer; toolStripButton3 and
            // toolStripButton5 enable it again.
            txtTelefono.Enabled = false;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarClientes();
            // The phone box is enabled again whether or not the save succeeded.
            txtTelefono.Enabled = true;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            eliminar();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Globales.Accion = -1;
            Cancelar();
            Limpiar();
            txtTelefono.Enabled = true;
            txtBuscar.Focus();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (dgvClientes.CurrentRow == null)
            {
                MessageBox.Show("Favor de seleccionar un Cliente", Text);
                return;
            }
            if (Opener != null)
            {
                // Returns the phone of the selected grid row, not of the customer loaded in the
                // edit panel.
                Opener.establecerNumeroBuscado(dgvClientes.CurrentRow.Cells["telefono"].Value.ToString());
            }
            Close();
        }

        private void btnDirecciones_Click(object sender, EventArgs e)
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Cliente", Text);
                return;
            }
            Pedido oPedido = new Pedido();
            // Opens the address form with this customer's id, this form and a fresh Pedido passed
            // by reference.
            new frmDirecciones().inicializa(txtInterno.Text.Trim(), this, ref oPedido);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmClientes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both group boxes are toggled together, so checking groupBox1 is enough to detect
            // edit mode.
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmClientes_KeyDown(object sender, KeyEventArgs e)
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

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Input on number fields passes through Globales.Numeros, while text fields use
            // validaCaracteresEspeciales.
            Globales.Numeros(e);
        }
    }
}
