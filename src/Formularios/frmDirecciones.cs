/*
 * Lets the user browse, add, edit and delete a client's delivery addresses, then pick one for an
 * order. inicializa stores the client id and the Pedido, then shows the form modally. Load fills
 * the municipio combo first, then the client's addresses. The idMunicipio and idColonia lists run
 * parallel to the two combo boxes, so a combo index maps to the database id at the same position.
 * The shared Globales.Accion value, set by the toolbar buttons, decides in guardarDireccion which
 * opcion a save sends, and btnRegresar copies the grid's current row into the Pedido and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmDirecciones : Form
    {
        private DireccionesCliente oDirecciones = new DireccionesCliente();
        private Municipio oMunicipio = new Municipio();
        private Colonia oColonia = new Colonia();
        private Pedido oPedido;
        private string idCliente;
        /// <summary>
        /// Holds the municipio id for each cboMunicipio item at the same index; it is refilled
        /// together with the combo.
        /// </summary>
        private List<int> idMunicipio = new List<int>();
        /// <summary>
        /// Same pairing for cboColonia; it is rebuilt each time the selected municipio changes, so
        /// it holds only the colonias of that municipio.
        /// </summary>
        private List<int> idColonia = new List<int>();

        public frmDirecciones()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, button1, btnRegresar }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void inicializa(string idCliente, IWin32Window owner, ref Pedido oPedido)
        {
            this.idCliente = idCliente;
            this.oPedido = oPedido;
            ShowDialog(owner);
        }

        private void frmDirecciones_Load(object sender, EventArgs e)
        {
            // Municipios must be loaded before any address row is opened, because the double-click
            // handler looks up the row's municipio in idMunicipio.
            cargarMunicipios();
            buscarDirecciones();
            // Starts in browse mode: entry fields locked, grid enabled, save and cancel buttons
            // off.
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void cargarMunicipios()
        {
            idMunicipio.Clear();
            cboMunicipio.Items.Clear();
            oMunicipio.idTabla = "";
            if (oMunicipio.ObtenerMunicipios() == 0)
            {
                foreach (DataRow row in oMunicipio.tablaMunicipios.Rows)
                {
                    idMunicipio.Add(int.Parse(row["idMunicipio"].ToString()));
                    cboMunicipio.Items.Add(row["descripcion"].ToString());
                }
                oMunicipio.tablaMunicipios = null;
            }
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            idColonia.Clear();
            cboColonia.Items.Clear();
            // Limpiar sets the index to -1, which lands here and leaves the colonia combo and its
            // id list empty.
            if (cboMunicipio.SelectedIndex == -1)
            {
                return;
            }
            // The combo index maps straight to the id list, e.g. item 2 uses idMunicipio[2] to
            // filter the colonias.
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

        private void buscarDirecciones()
        {
            // opcion 0 is the query case of OperacionDirecciones; guardarDireccion uses 1 or 2 and
            // eliminar uses 3.
            oDirecciones.opcion = 0;
            oDirecciones.idCliente = idCliente;
            if (oDirecciones.OperacionDirecciones() == 0)
            {
                // Globales.oQueryDirecciones also carries the result of saves and deletes, so the
                // grid gets its own copy of the rows.
                dgvDirecciones.DataSource = Globales.oQueryDirecciones.Resultado.Copy();
            }
            else
            {
                dgvDirecciones.DataSource = null;
            }
        }

        private void dgvDirecciones_DoubleClick(object sender, EventArgs e)
        {
            // Ignores the double-click while the grid is locked during an edit, so the fields
            // being typed are not overwritten.
            if (dgvDirecciones.CurrentRow == null || !dgvDirecciones.Enabled)
            {
                return;
            }
            DataGridViewRow fila = dgvDirecciones.CurrentRow;
            txtInterno.Text = fila.Cells["idDireccion"].Value.ToString();
            txtDireccion.Text = fila.Cells["direccion"].Value.ToString();
            txtEntreCalles.Text = fila.Cells["entrecalles"].Value.ToString();
            txtReferencias.Text = fila.Cells["referencias"].Value.ToString();
            txtRecibe.Text = fila.Cells["recibe"].Value.ToString();
            // Setting the municipio first raises cboMunicipio_SelectedIndexChanged, which reloads
            // idColonia for that municipio; only then can the colonia id be found. An id missing
            // from a list gives IndexOf -1, which leaves that combo with no selection.
            cboMunicipio.SelectedIndex = idMunicipio.IndexOf(int.Parse(fila.Cells["idMunicipio"].Value.ToString()));
            cboColonia.SelectedIndex = idColonia.IndexOf(int.Parse(fila.Cells["idColonia"].Value.ToString()));
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDireccion.Text = "";
            txtEntreCalles.Text = "";
            txtReferencias.Text = "";
            txtRecibe.Text = "";
            // Clearing the municipio also empties the colonia combo and its id list through the
            // SelectedIndexChanged handler.
            cboMunicipio.SelectedIndex = -1;
        }

        private void Cancelar()
        {
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;
            // groupBox1 being disabled is also what tells FormClosing that no edit is in progress.
            groupBox1.Enabled = false;
            dgvDirecciones.Enabled = true;
        }

        /// <summary>
        /// Reverse of Cancelar; the grid is locked so the loaded address stays put while the user
        /// types.
        /// </summary>
        private void Nuevo()
        {
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = true;
            groupBox1.Enabled = true;
            dgvDirecciones.Enabled = false;
            txtDireccion.Focus();
        }

        private bool validaEntradas()
        {
            // Collects every missing field into one message instead of stopping at the first, e.g.
            // an empty address and no colonia give two lines; returns true only when nothing is
            // missing.
            string str = "";
            if (txtDireccion.Text.Trim().Length == 0)
                str += "-->Una dirección de entrega.\n";
            if (cboMunicipio.SelectedIndex == -1)
                str += "-->Un Municipio para la dirección.\n";
            if (cboColonia.SelectedIndex == -1)
                str += "-->Una Colonia para la dirección.\n";
            if (str.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, Text);
            return false;
        }

        private void guardarDireccion()
        {
            if (!validaEntradas())
            {
                return;
            }
            // Accion 2 comes from toolStripButton1 (new address) and maps to opcion 1; any other
            // value, such as 3 set by toolStripButton2, maps to opcion 2.
            oDirecciones.opcion = Globales.Accion == 2 ? 1 : 2;
            // An empty txtInterno sends id 0, which is the case for a new address after Limpiar.
            oDirecciones.idDireccion = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oDirecciones.idCliente = idCliente;
            oDirecciones.idMunicipio = idMunicipio[cboMunicipio.SelectedIndex];
            oDirecciones.idColonia = idColonia[cboColonia.SelectedIndex];
            oDirecciones.idCp = 0;
            // Text fields are trimmed and upper-cased before saving, so "  calle 5 " is stored as
            // "CALLE 5".
            oDirecciones.direccion = txtDireccion.Text.Trim().ToUpper();
            oDirecciones.entrecalles = txtEntreCalles.Text.Trim().ToUpper();
            oDirecciones.referencias = txtReferencias.Text.Trim().ToUpper();
            oDirecciones.recibe = txtRecibe.Text.Trim().ToUpper();
            oDirecciones.estatus = 1;
            // Success needs both a 0 return and a first result cell of "0"; anything else shows
            // the message and keeps the form in edit mode.
            if (oDirecciones.OperacionDirecciones() == 0 && Globales.oQueryDirecciones.Resultado.Rows[0][0].ToString() == "0")
            {
                // On success the form returns to browse mode, clears the fields and reloads the
                // grid so the saved row appears.
                Cancelar();
                Limpiar();
                buscarDirecciones();
            }
            else
            {
                MessageBox.Show("No se pudo guardar los cambios", Text);
            }
        }

        private void eliminar()
        {
            // Delete works on the address loaded into the fields by a double-click, not on the
            // grid's current row.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Dirección", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar la Dirección " + txtDireccion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oDirecciones.opcion = 3;
            oDirecciones.idDireccion = int.Parse(txtInterno.Text.Trim());
            oDirecciones.idCliente = idCliente;
            // Same two-part success check as guardarDireccion; the form stays in browse mode
            // either way.
            if (oDirecciones.OperacionDirecciones() == 0 && Globales.oQueryDirecciones.Resultado.Rows[0][0].ToString() == "0")
            {
                Limpiar();
                buscarDirecciones();
            }
            else
            {
                MessageBox.Show("No se pudo eliminar la Dirección", Text);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Globales.Accion is global state read by guardarDireccion; 2 marks a new address.
            // Limpiar runs first so txtInterno is empty and the save sends id 0.
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Dirección", Text);
                return;
            }
            // 3 marks an edit of the address already loaded into the fields; Limpiar is not
            // called, so they keep their values.
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarDireccion();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            eliminar();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // -1 resets the shared action after cancelling.
            Globales.Accion = -1;
            Cancelar();
            Limpiar();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            // Uses the grid's current row, which can differ from the address loaded into the
            // fields.
            if (dgvDirecciones.CurrentRow == null)
            {
                MessageBox.Show("Favor de seleccionar una Dirección", Text);
                return;
            }
            DataGridViewRow fila = dgvDirecciones.CurrentRow;
            // Fills the Pedido received in inicializa; flete, parametro and fleteDomingo are
            // parsed as numbers using the current culture.
            oPedido.direccionEntrega = fila.Cells["direccion"].Value.ToString();
            oPedido.entreCalles = fila.Cells["entrecalles"].Value.ToString();
            oPedido.referencias = fila.Cells["referencias"].Value.ToString();
            oPedido.recibe = fila.Cells["recibe"].Value.ToString();
            oPedido.flete = double.Parse(fila.Cells["flete"].Value.ToString());
            oPedido.parametro = double.Parse(fila.Cells["parametro"].Value.ToString());
            oPedido.fleteDomingo = double.Parse(fila.Cells["fleteDomingo"].Value.ToString());
            // Close still goes through FormClosing, so an open edit asks for confirmation first.
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDirecciones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // groupBox1 is enabled only between Nuevo and Cancelar, so the prompt appears only
            // while an address is being entered or edited; answering No keeps the form open.
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmDirecciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtTexto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared key filter for every text box wired to this handler.
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
