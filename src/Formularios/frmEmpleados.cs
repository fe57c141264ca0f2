/*
 * Maintains employee records in a Windows Forms window, with a searchable list on the right and an
 * edit panel on the left. On load it caches all employees, branches and salary categories. The
 * list then shows either the employees of the branch picked in the toolbar combo or, while typing
 * in the search box, every cached employee whose name contains the text. Selecting a row fills the
 * panel through oEmpleado, and the same object carries the save, delete and image calls, so its
 * fields persist between operations. New and Edit enable the panel and the toolbar's Save and
 * Cancel buttons, and a successful save or delete reloads the cache and returns to browse mode.
 */
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;
using SelbeFen.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public class frmEmpleados : Form
    {
        /// <summary>
        /// When true, pressing Enter on a selected row sends its code to Opener and closes the
        /// form, so Opener must be set before the form is shown with this flag.
        /// </summary>
        public bool permiteRegreso;
        public bool esRegistro;
        private IContainer components;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator1;
        private GroupBox groupBox1;
        private Label label7;
        private TextBox txtFechaModi;
        private Label label4;
        private TextBox txtFechaReg;
        private ComboBox cboSucursal;
        private Label label9;
        private TextBox txtPaterno;
        private Label label3;
        private TextBox txtNombre;
        private Label label1;
        private TextBox txtMaterno;
        private Label label2;
        private TextBox txtTelefono;
        private Label label6;
        private TextBox txtDireccion;
        private Label label5;
        private Label label8;
        private TextBox txtEmpleado;
        private ComboBox cboPuesto;
        private Label label10;
        private Label label11;
        private DateTimePicker txtFechaIngreso;
        private Label label12;
        private TextBox txtNumeroSeguro;
        private TextBox txtBuscar;
        private ListView lstEmpleados;
        private ColumnHeader empleadoCodigoInterno;
        private ColumnHeader empleadoDescripcion;
        private ToolStripComboBox cboSucursalEmpleado;
        private ComboBox cboCategoria;
        private Label label14;
        private Label lblSueldo;
        private TextBox txtSueldo;
        private PictureBox imgEmpleado;
        private Label label13;
        private TextBox txtNumeroChecador;
        private DateTimePicker txtFechaNacimiento;
        private Label label15;
        private Label label16;
        private TextBox txtCurp;
        private Label label17;
        private TextBox txtRFC;
        private ToolStripButton toolImagenEmpleado;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolCalendarioEmpleado;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Single employee object reused for lookup, save, delete and image upload; fields left
        /// from one operation stay set for the next unless overwritten or cleared by Limpiar.
        /// </summary>
        private Empleado oEmpleado = new Empleado();
        private Sucursal oSucursal = new Sucursal();
        /// <summary>
        /// Per-index branch ids: position i holds the id of the branch shown at position i in both
        /// cboSucursal and cboSucursalEmpleado, so the lists must be filled together.
        /// </summary>
        private List<string> idEmpleado = new List<string>();
        private List<string> idSucursal = new List<string>();
        private DataTable tabla = new DataTable();
        /// <summary>
        /// In-memory copy of every employee (code, name, branch id) that both the branch filter and
        /// the text search read, so the database is queried only when it is reloaded.
        /// </summary>
        private List<ListaEmpleado> listaEmpleados = new List<ListaEmpleado>();
        /// <summary>
        /// Categories as returned by CategoriasEmpleado; the code looks entries up by the text
        /// shown in cboCategoria, so the keys are expected to equal the descriptions added to that
        /// combo.
        /// </summary>
        private Dictionary<string, ListaCategoria> listaCategoriasEmpleado = new Dictionary<string, ListaCategoria>();
        /// <summary>
        /// Query object passed to the category and image calls on oEmpleado.
        /// </summary>
        private Query oQuery = new Query();

        /// <summary>
        /// Builds the controls, adds two columns to tabla and applies the panel color scheme to the
        /// form.
        /// </summary>
        public frmEmpleados()
        {
            this.InitializeComponent();
            this.tabla.Columns.Add("codigoInterno");
            this.tabla.Columns.Add("Nombre");
            Globales.cambiarColor(new List<Control>()
            {
                (Control) this
            }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public Modulos.interfaceEmpleados Opener { get; set; }

        /// <summary>
        /// The order matters: setting the branch combo in CargarSucursales fires its
        /// SelectedIndexChanged handler, which filters listaEmpleados, so the employee cache has to
        /// be filled first or the initial list comes up empty.
        /// </summary>
        private void cargaInicial()
        {
            this.cargarEmpleados();
            this.CargarSucursales();
            this.cargaCategorias();
        }

        /// <summary>
        /// Fills cboCategoria with category descriptions in dictionary order; when no categories
        /// come back the combo stays empty.
        /// </summary>
        private void cargaCategorias()
        {
            this.listaCategoriasEmpleado = this.oEmpleado.CategoriasEmpleado(this.oQuery);
            if (this.listaCategoriasEmpleado.Count <= 0)
                return;
            foreach (ListaCategoria listaCategoria in (IEnumerable<ListaCategoria>)this.listaCategoriasEmpleado.Values)
                this.cboCategoria.Items.Add(listaCategoria.descripcion);
        }

        /// <summary>
        /// Sets up browse mode: panel disabled, only New and Edit enabled (each by its permission
        /// code), and Save, Delete and Cancel disabled.
        /// </summary>
        private void frmEmpleados_Load(object sender, EventArgs e)
        {
            this.Size = new Size(797, 438);
            this.cargaInicial();
            this.groupBox1.Enabled = false;
            // ActivarControles runs before the explicit enabling below, so the button states set
            // afterwards are the ones that remain.
            new Seguridad().ActivarControles(this);
            this.toolStripButton1.Enabled = Globales.permisosUsuario.Contains("261");
            this.toolStripButton2.Enabled = Globales.permisosUsuario.Contains("262");
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton5.Enabled = false;
            // Requires cargaCategorias to have added at least one item; index 0 on an empty combo
            // throws.
            this.cboCategoria.SelectedIndex = 0;
            // The salary label and box are shown only to users holding permission "2601";
            // validation still checks the salary value even when the box is hidden.
            this.lblSueldo.Visible = Globales.permisosUsuario.Contains("2601");
            this.txtSueldo.Visible = Globales.permisosUsuario.Contains("2601");
        }

        /// <summary>
        /// A return code other than 0 from CargarSucursales leaves both combos and idSucursal
        /// untouched.
        /// </summary>
        private void CargarSucursales()
        {
            if (this.oSucursal.CargarSucursales() != 0)
                return;
            this.idSucursal.Clear();
            this.cboSucursal.Items.Clear();
            // Each row adds one entry to idSucursal and one to each combo in the same pass,
            // keeping the three lists aligned by index.
            foreach (DataRow tablaSucursale in this.oSucursal.tablaSucursales.Rows)
            {
                this.idSucursal.Add(tablaSucursale["idSucursal"].ToString());
                this.cboSucursal.Items.Add(tablaSucursale["descripcion"].ToString());
                this.cboSucursalEmpleado.Items.Add(tablaSucursale["descripcion"].ToString());
            }
            // The loaded table is dropped once its rows have been copied into the combos.
            this.oSucursal.tablaSucursales = null;
            // The edit panel's branch combo starts unselected so validation can tell when a branch
            // has not been chosen.
            this.cboSucursal.SelectedIndex = -1;
            // Preselects the toolbar combo with the branch configured under the "sucursal" app
            // setting, which triggers the branch filter; if that id is not among the loaded
            // branches IndexOf gives -1 and no branch is selected.
            this.cboSucursalEmpleado.SelectedIndex = this.idSucursal.IndexOf(ConfigurationManager.AppSettings["sucursal"].ToString());
        }

        /// <summary>
        /// Refreshes listaEmpleados from CargarEmpleados; the list view is cleared here but is only
        /// refilled later by filtrarTabla or the branch filter.
        /// </summary>
        private void cargarEmpleados()
        {
            // nombreCompleto is reset to empty before every load so a value left from an earlier
            // call is not sent with this one.
            this.oEmpleado.nombreCompleto = "";
            this.lstEmpleados.Items.Clear();
            this.listaEmpleados.Clear();
            if (this.oEmpleado.CargarEmpleados() != 0)
                return;
            foreach (DataRow tablaEmpleado in (InternalDataCollectionBase)this.oEmpleado.tablaEmpleados.Rows)
            {
                List<ListaEmpleado> listaEmpleados = this.listaEmpleados;
                ListaEmpleado listaEmpleado = new ListaEmpleado();
                listaEmpleado.codigoInterno = tablaEmpleado["codigoInterno"].ToString();
                listaEmpleado.nombre = tablaEmpleado["nombre"].ToString();
                // int.Parse requires the idSucursal column to hold a plain integer; any other
                // value throws here and stops the load.
                listaEmpleado.idSucursal = int.Parse(tablaEmpleado["idSucursal"].ToString());
                listaEmpleados.Add(listaEmpleado);
            }
            // The source table is released once copied into listaEmpleados.
            this.oEmpleado.tablaEmpleados = (DataTable)null;
        }

        /// <summary>
        /// Lists only the cached employees whose idSucursal equals the id at the toolbar combo's
        /// selected index; the id string is parsed once per employee inside the predicate.
        /// </summary>
        private void cargarEmpleadosPorSucursal()
        {
            this.lstEmpleados.Items.Clear();
            this.lstEmpleados.Items.AddRange(Enumerable.ToArray<ListViewItem>(Enumerable.Select<ListaEmpleado, ListViewItem>(Enumerable.Where<ListaEmpleado>((IEnumerable<ListaEmpleado>)this.listaEmpleados, (Func<ListaEmpleado, bool>)(i => i.idSucursal == int.Parse(this.idSucursal[this.cboSucursalEmpleado.SelectedIndex]))), (Func<ListaEmpleado, ListViewItem>)(c => new ListViewItem(new string[2]{ c.codigoInterno, c.nombre })))));
        }

        /// <summary>
        /// Searches all cached employees regardless of the selected branch. The text is trimmed and
        /// upper-cased and matched with a case-sensitive Contains, so names are found only if
        /// stored in upper case: typing " ana" searches "ANA", which matches "JUANA LOPEZ" but not
        /// "Juana Lopez". Empty text matches every employee.
        /// </summary>
        private void filtrarTabla()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.lstEmpleados.Items.Clear();
            this.lstEmpleados.Items.AddRange(Enumerable.ToArray<ListViewItem>(Enumerable.Select<ListaEmpleado, ListViewItem>(Enumerable.Where<ListaEmpleado>((IEnumerable<ListaEmpleado>)this.listaEmpleados, (Func<ListaEmpleado, bool>)(i => i.nombre.Contains(this.txtBuscar.Text.Trim().ToUpper()))), (Func<ListaEmpleado, ListViewItem>)(c => new ListViewItem(new string[2]{ c.codigoInterno, c.nombre })))));
            Cursor.Current = Cursors.Default;
        }

        private void ventasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts a new record: Accion is set to 2, the panel is cleared and then opened for input,
        /// and the list and branch filter are locked until Save or Cancel.
        /// </summary>
        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            this.Limpiar();
            this.Nuevo();
            this.lstEmpleados.Enabled = false;
            this.cboSucursalEmpleado.Enabled = false;
            this.groupBox1.Enabled = true;
        }

        /// <summary>
        /// Shared toolbar state for both new and edit modes: only Save and Cancel are enabled, and
        /// Delete stays off unless the edit handler turns it back on. Both date boxes are set to
        /// today's date in yyyy-MM-dd form in either mode.
        /// </summary>
        private void Nuevo()
        {
            this.toolStripButton1.Enabled = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton3.Enabled = true;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton5.Enabled = true;
            this.groupBox1.Enabled = true;
            this.txtBuscar.Enabled = false;
            this.txtNumeroChecador.Focus();
            this.txtFechaModi.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.txtFechaReg.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Resets every panel field to its empty default and returns focus to the search box with
        /// its text selected, but leaves the search text itself in place.
        /// </summary>
        private void Limpiar()
        {
            this.txtEmpleado.Text = "";
            this.txtNombre.Text = "";
            this.txtPaterno.Text = "";
            this.txtMaterno.Text = "";
            this.txtTelefono.Text = "";
            this.txtDireccion.Text = "";
            this.cboSucursal.SelectedIndex = -1;
            this.txtFechaModi.Text = "";
            this.txtFechaReg.Text = "";
            this.txtNumeroSeguro.Text = "";
            this.txtSueldo.Text = "0.00";
            // Like the load handler, this assumes the category combo has at least one item.
            this.cboCategoria.SelectedIndex = 0;
            this.txtNumeroChecador.Text = "";
            this.txtFechaNacimiento.Value = DateTime.Now;
            this.txtCurp.Text = "";
            this.txtRFC.Text = "";
            this.lstEmpleados.Enabled = true;
            this.cboSucursalEmpleado.Enabled = true;
            this.txtBuscar.Focus();
            this.txtBuscar.SelectAll();
            this.imgEmpleado.Image = null;
            this.imgEmpleado.ImageLocation = null;
            // Clears the image name carried by oEmpleado so a photo from a previously viewed
            // employee is not saved with the next record.
            this.oEmpleado.imagen = "";
            this.cboPuesto.SelectedIndex = -1;
        }

        /// <summary>
        /// Collects every missing or invalid field into one message instead of stopping at the
        /// first. The category lookup and double.Parse run before any check, so an unknown category
        /// text or a non-numeric salary throws rather than being reported in the message.
        /// </summary>
        private bool validaEntradas()
        {
            string str = "";
            ListaCategoria listaCategoria = this.listaCategoriasEmpleado[this.cboCategoria.Text];
            double sueldo = double.Parse(this.txtSueldo.Text.Trim());
            if (this.txtNombre.Text.Trim().Length == 0)
                str += "-->Un nombre de empleado.\n";
            if (this.txtPaterno.Text.Trim().Length == 0)
                str += "-->Un apellido paterno.\n";
            if (this.txtMaterno.Text.Trim().Length == 0)
                str += "-->Un apellido materno.\n";
            if (this.txtTelefono.Text.Trim().Length == 0)
                str += "-->Un telefono para el empleado.\n";
            if (this.txtDireccion.Text.Trim().Length == 0)
                str += "-->Una direccion para el empleado.\n";
            if (this.cboSucursal.SelectedIndex == -1)
                str += "-->Una sucursal para el empleado.\n";
            if (this.cboPuesto.SelectedIndex == -1)
                str += "-->Un puesto para el empleado.\n";
            // The salary must fall within the category's range inclusive at both ends: with min
            // 5000 and max 8000, 8000 passes and 8000.01 is reported.
            if (!(sueldo >= listaCategoria.sueldoMinimo) || !(sueldo <= listaCategoria.sueldoMaximo))
                str += "-->El sueldo especificado no corresponde con la Categoría seleccionada.\n";
            if (str.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, this.Text);
            return false;
        }

        /// <summary>
        /// Copies the panel into oEmpleado and calls GuardarEmpleado. A non-zero return leaves the
        /// form in edit mode with the entered data intact; on 0 the form returns to browse mode and
        /// reloads the cache.
        /// </summary>
        private void GuardarEmpleado()
        {
            if (!this.validaEntradas())
                return;
            // An empty code is passed as "" for a new record; in edit mode it holds the code
            // loaded from the selected row.
            this.oEmpleado.codigoInterno = this.txtEmpleado.Text.Trim().Length == 0 ? "" : this.txtEmpleado.Text.Trim();
            this.oEmpleado.nombre = this.txtNombre.Text;
            this.oEmpleado.paterno = this.txtPaterno.Text;
            this.oEmpleado.materno = this.txtMaterno.Text;
            this.oEmpleado.telefono = this.txtTelefono.Text;
            this.oEmpleado.direccion = this.txtDireccion.Text;
            this.oEmpleado.idSucursal = int.Parse(this.idSucursal[this.cboSucursal.SelectedIndex]);
            // The puesto combo index is cast directly to Empleado.PuestoEmpleado, so the item
            // order set in InitializeComponent must match that enum's order.
            this.oEmpleado.puesto = (Empleado.PuestoEmpleado)this.cboPuesto.SelectedIndex;
            this.oEmpleado.idCategoria = this.listaCategoriasEmpleado[this.cboCategoria.Text].idCategoria;
            // Accepts the group-separated text written by cargarDatosEmpleado, because
            // double.Parse allows thousands separators: "12,345.50" becomes 12345.5 under a
            // culture that uses those separators.
            this.oEmpleado.sueldo = double.Parse(this.txtSueldo.Text.Trim());
            this.oEmpleado.fechaIngreso = this.txtFechaIngreso.Value.ToString("yyyy-MM-dd");
            this.oEmpleado.numeroSeguro = this.txtNumeroSeguro.Text.Trim();
            this.oEmpleado.numeroChecador = this.txtNumeroChecador.Text.Trim();
            this.oEmpleado.fechaNacimiento = this.txtFechaNacimiento.Value.ToString("yyyy-MM-dd");
            this.oEmpleado.curp = this.txtCurp.Text.Trim();
            this.oEmpleado.rfc = this.txtRFC.Text.Trim();
            // Only a displayed picture overwrites the image name; if the stored file was missing
            // locally, oEmpleado.imagen keeps the name that buscarEmpleado loaded.
            if (this.imgEmpleado.ImageLocation != null)
                this.oEmpleado.imagen = Path.GetFileName(this.imgEmpleado.ImageLocation);
            if (this.oEmpleado.GuardarEmpleado() != 0)
                return;
            this.toolStripButton1.Enabled = Globales.permisosUsuario.Contains("261");
            this.toolStripButton2.Enabled = Globales.permisosUsuario.Contains("262");
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton5.Enabled = false;
            this.groupBox1.Enabled = false;
            this.lstEmpleados.Enabled = true;
            this.cboSucursalEmpleado.Enabled = true;
            this.Limpiar();
            // Reloads from the database so the saved changes appear, then reapplies the search
            // text that Limpiar left in the box.
            this.cargarEmpleados();
            this.filtrarTabla();
            this.txtBuscar.Enabled = true;
            this.txtBuscar.Focus();
        }

        /// <summary>
        /// Edit requires a loaded employee, detected by a non-empty code box; Accion is set to 3
        /// before the panel is opened.
        /// </summary>
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.txtEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", this.Text);
            }
            else
            {
                Globales.Accion = 3;
                this.Nuevo();
                this.lstEmpleados.Enabled = false;
                this.cboSucursalEmpleado.Enabled = false;
                this.groupBox1.Enabled = true;
            }
        }

        private void grabarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GuardarEmpleado();
        }

        private void borrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves the record unsaved: toolbar back to browse state, Accion set to -1, panel
        /// disabled and cleared.
        /// </summary>
        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cancelar();
            Globales.Accion = -1;
            this.groupBox1.Enabled = false;
            this.lstEmpleados.Enabled = true;
            this.cboSucursalEmpleado.Enabled = true;
            this.Limpiar();
            this.txtBuscar.Enabled = true;
            this.txtBuscar.Focus();
        }

        private void Cancelar()
        {
            this.toolStripButton1.Enabled = Globales.permisosUsuario.Contains("261");
            this.toolStripButton2.Enabled = Globales.permisosUsuario.Contains("262");
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton5.Enabled = false;
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toolbar New button; it follows the same steps as nuevoToolStripMenuItem_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            this.Limpiar();
            this.Nuevo();
            this.lstEmpleados.Enabled = false;
            this.cboSucursalEmpleado.Enabled = false;
            this.groupBox1.Enabled = true;
        }

        /// <summary>
        /// Toolbar Edit button; unlike the menu version it also enables Delete for users holding
        /// permission "263", so deleting is only possible from edit mode.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (this.txtEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", this.Text);
            }
            else
            {
                Globales.Accion = 3;
                this.Nuevo();
                this.lstEmpleados.Enabled = false;
                this.groupBox1.Enabled = true;
                this.cboSucursalEmpleado.Enabled = false;
                this.toolStripButton4.Enabled = Globales.permisosUsuario.Contains("263");
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.GuardarEmpleado();
        }

        /// <summary>
        /// Deletion needs a loaded employee; the confirmation and database call happen in
        /// eliminarEmpleado.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (this.txtEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", this.Text);
            }
            else
                this.eliminarEmpleado();
        }

        /// <summary>
        /// Asks for confirmation showing the code and full name, then deletes by code; on success
        /// it resets to browse mode and reloads the list, and on failure it only shows a message
        /// and stays in edit mode.
        /// </summary>
        private void eliminarEmpleado()
        {
            if (MessageBox.Show("¿Confirma que desea eliminar el Empleado [" + this.txtEmpleado.Text.Trim() + "] - " + string.Format("{0} {1} {2}", this.txtNombre.Text.Trim(), this.txtPaterno.Text.Trim(), this.txtMaterno.Text.Trim()) + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            this.oEmpleado.codigoInterno = this.txtEmpleado.Text.Trim().Length == 0 ? "" : this.txtEmpleado.Text.Trim();
            if (this.oEmpleado.EliminarEmpleado() == 0)
            {
                this.toolStripButton1.Enabled = Globales.permisosUsuario.Contains("261");
                this.toolStripButton2.Enabled = Globales.permisosUsuario.Contains("262");
                this.toolStripButton3.Enabled = false;
                this.toolStripButton4.Enabled = false;
                this.toolStripButton5.Enabled = false;
                this.groupBox1.Enabled = false;
                this.lstEmpleados.Enabled = true;
                this.cboSucursalEmpleado.Enabled = true;
                this.Limpiar();
                this.cargarEmpleados();
                this.filtrarTabla();
                this.txtBuscar.Enabled = true;
                this.txtBuscar.Focus();
                MessageBox.Show("Se eliminó al empleado correctamente", this.Text);
            }
            else
            {
                MessageBox.Show("No se pudo eliminar al Empleado seleccionado", this.Text);
            }
        }

        /// <summary>
        /// Toolbar Cancel button; it follows the same steps as cancelarToolStripMenuItem_Click.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.Cancelar();
            Globales.Accion = -1;
            this.groupBox1.Enabled = false;
            this.lstEmpleados.Enabled = true;
            this.cboSucursalEmpleado.Enabled = true;
            this.Limpiar();
            this.txtBuscar.Enabled = true;
            this.txtBuscar.Focus();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form receives keys before the focused control because KeyPreview is on: Escape
        /// closes the form (through the FormClosing check) and F2 moves focus to the search box
        /// from anywhere.
        /// </summary>
        private void frmEmpleados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
            if (e.KeyData != Keys.F2)
                return;
            this.txtBuscar.Focus();
        }

        /// <summary>
        /// Loads the selected row's full record by code and fills the panel without enabling it, so
        /// the data can be viewed but not changed until Edit is pressed. If buscarEmpleado returns
        /// non-zero, the panel keeps whatever it showed before.
        /// </summary>
        private void cargarDatosEmpleado()
        {
            if (this.lstEmpleados.SelectedItems.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // The first column of a list item holds codigoInterno, so the item's Text is the
            // lookup key.
            this.oEmpleado.codigoInterno = this.lstEmpleados.SelectedItems[0].Text;
            if (this.oEmpleado.buscarEmpleado() == 0)
            {
                this.txtEmpleado.Text = this.oEmpleado.codigoInterno;
                this.txtNombre.Text = this.oEmpleado.nombre;
                this.txtPaterno.Text = this.oEmpleado.paterno;
                this.txtMaterno.Text = this.oEmpleado.materno;
                this.txtTelefono.Text = this.oEmpleado.telefono;
                this.txtDireccion.Text = this.oEmpleado.direccion;
                this.cboSucursal.SelectedIndex = this.idSucursal.IndexOf(this.oEmpleado.idSucursal.ToString());
                this.txtFechaReg.Text = this.oEmpleado.fechaRegistro;
                this.txtFechaModi.Text = DateTime.Now.ToString("yyyy-MM-dd");
                // The enum value becomes the combo index, which relies on the same item order used
                // when saving.
                this.cboPuesto.SelectedIndex = (int)this.oEmpleado.puesto;
                // When no category has that id, obtenerCategoria returns "" and the combo is left
                // without a matching selection.
                this.cboCategoria.Text = this.obtenerCategoria(this.oEmpleado.idCategoria);
                // Format "N" adds group separators and two decimals, for example 12345.5 shows as
                // "12,345.50" under such a culture.
                this.txtSueldo.Text = this.oEmpleado.sueldo.ToString("N");
                // Reads the date by fixed positions, day at 0, month at 3 and year at 6, so
                // "15/03/2021" becomes day 15, month 3, year 2021; any separator works but the
                // layout must be dd?MM?yyyy.
                this.txtFechaIngreso.Value = new DateTime(int.Parse(this.oEmpleado.fechaIngreso.Substring(6, 4)), int.Parse(this.oEmpleado.fechaIngreso.Substring(3, 2)), int.Parse(this.oEmpleado.fechaIngreso.Substring(0, 2)));
                this.txtNumeroSeguro.Text = this.oEmpleado.numeroSeguro;
                this.txtNumeroChecador.Text = this.oEmpleado.numeroChecador;
                this.txtFechaNacimiento.Value = new DateTime(int.Parse(this.oEmpleado.fechaNacimiento.Substring(6, 4)), int.Parse(this.oEmpleado.fechaNacimiento.Substring(3, 2)), int.Parse(this.oEmpleado.fechaNacimiento.Substring(0, 2)));
                this.txtCurp.Text = this.oEmpleado.curp;
                this.txtRFC.Text = this.oEmpleado.rfc;
                // The photo is shown only if a name is stored and the file exists in the local
                // images folder; otherwise the picture and its location are cleared.
                if (this.oEmpleado.imagen.Trim().Length > 0 && File.Exists(Globales.direccionImagenesEmpleadosLocal + this.oEmpleado.imagen))
                    this.imgEmpleado.Load(Globales.direccionImagenesEmpleadosLocal + this.oEmpleado.imagen);
                else
                {
                    this.imgEmpleado.Image = null;
                    this.imgEmpleado.ImageLocation = null;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Linear search over the category values for the first matching id, returning its
        /// description or "" when none matches.
        /// </summary>
        private string obtenerCategoria(int idCategoria)
        {
            string str = "";
            foreach (ListaCategoria listaCategoria in (IEnumerable<ListaCategoria>)this.listaCategoriasEmpleado.Values)
            {
                if (listaCategoria.idCategoria == idCategoria)
                {
                    str = listaCategoria.descripcion;
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// The name and address boxes are upper-cased on leave, which keeps new entries in the form
        /// the search in filtrarTabla can match.
        /// </summary>
        private void txtNombre_Leave(object sender, EventArgs e)
        {
            this.txtNombre.Text = this.txtNombre.Text.ToUpper();
        }

        private void txtPaterno_Leave(object sender, EventArgs e)
        {
            this.txtPaterno.Text = this.txtPaterno.Text.ToUpper();
        }

        private void txtMaterno_Leave(object sender, EventArgs e)
        {
            this.txtMaterno.Text = this.txtMaterno.Text.ToUpper();
        }

        private void txtDireccion_Leave(object sender, EventArgs e)
        {
            this.txtDireccion.Text = this.txtDireccion.Text.ToUpper();
        }

        /// <summary>
        /// Two filters from Globales are applied in sequence to each key typed in the social
        /// security number box.
        /// </summary>
        private void txtNumeroSeguro_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.soloNumeros(e, this.txtNumeroSeguro);
        }

        /// <summary>
        /// Filters on every keystroke, so the list always reflects the current search text.
        /// </summary>
        private void txtBuscar_TextChanged_1(object sender, EventArgs e)
        {
            this.filtrarTabla();
        }

        /// <summary>
        /// Down arrow in the search box moves focus into the list and selects its first row, if
        /// there is one.
        /// </summary>
        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Down || this.lstEmpleados.Items.Count <= 0)
                return;
            this.lstEmpleados.Select();
            this.lstEmpleados.Items[0].Selected = true;
        }

        /// <summary>
        /// The three key checks are independent: Insert loads the selected row, Up on the first row
        /// returns to the search box, and Enter hands the selected code to Opener and closes the
        /// form, but only when permiteRegreso is set.
        /// </summary>
        private void lstEmpleados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Insert && this.lstEmpleados.Items.Count > 0 && this.lstEmpleados.SelectedItems.Count > 0)
                this.cargarDatosEmpleado();
            if (e.KeyData == Keys.Up && this.lstEmpleados.Items.Count > 0 && (this.lstEmpleados.SelectedItems.Count > 0 && this.lstEmpleados.SelectedItems[0].Index == 0))
                this.txtBuscar.Focus();
            if (e.KeyData != Keys.Return || this.lstEmpleados.Items.Count <= 0 || (this.lstEmpleados.SelectedItems.Count <= 0 || !this.permiteRegreso))
                return;
            this.Opener.estableceCodigoEmpleado(this.lstEmpleados.SelectedItems[0].Text);
            this.Close();
        }

        private void lstEmpleados_DoubleClick(object sender, EventArgs e)
        {
            this.cargarDatosEmpleado();
        }

        /// <summary>
        /// txtNombre sits inside groupBox1, so its Enabled reads false whenever the panel is
        /// disabled; the prompt therefore appears only during new or edit mode, and answering No
        /// cancels the close.
        /// </summary>
        private void frmEmpleados_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.txtNombre.Enabled || MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", this.Text, MessageBoxButtons.YesNo) != DialogResult.No)
                return;
            e.Cancel = true;
        }

        private void txtNombre_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        private void txtSueldo_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(this.txtSueldo);
        }

        /// <summary>
        /// Fires on user selection and also when CargarSucursales preselects the configured branch.
        /// </summary>
        private void cboSucursalEmpleado_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cargarEmpleadosPorSucursal();
        }

        private void txtEmpleado_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtNombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtPaterno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtMaterno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtDireccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtFechaReg_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtFechaModi_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// Requires a loaded employee. Copies the chosen JPEG or PNG into the local employee images
        /// folder, creating the folder if needed, under a name built from the current time to
        /// hundredths of a second plus the original extension. It then shows the copy and stores
        /// the new name through guardarImagenEmpleado at once, without waiting for Save.
        /// </summary>
        private void toolImagenEmpleado_Click(object sender, EventArgs e)
        {
            if (this.txtEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", this.Text);
            }
            else
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Imágenes JPEG|*.jpeg| Imágenes JPG|*.jpg| Imágenes PNG|*.png";
                openFileDialog.FileName = null;
                if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                try
                {
                    if (!Directory.Exists(Globales.direccionImagenesEmpleadosLocal))
                        Directory.CreateDirectory(Globales.direccionImagenesEmpleadosLocal);
                    string fileName = openFileDialog.FileName;
                    string extension = Path.GetExtension(fileName);
                    string str1 = DateTime.Now.ToString("yyyyMMddHHmmssff") + extension;
                    string str2 = Globales.direccionImagenesEmpleadosLocal + str1;
                    File.Copy(fileName, str2);
                    this.imgEmpleado.Load(str2);
                    this.oEmpleado.imagen = str1;
                    this.oEmpleado.codigoInterno = this.txtEmpleado.Text.Trim().Length == 0 ? "" : this.txtEmpleado.Text.Trim();
                    this.oEmpleado.guardarImagenEmpleado(this.oQuery);
                }
                catch
                {
                    MessageBox.Show("La imagen no se pudo cargar. Favor de validar", this.Text);
                }
            }
        }

        /// <summary>
        /// Opens the attendance calendar for the loaded employee, passing this form, the code and
        /// the full name built from name and both surnames.
        /// </summary>
        private void toolCalendarioEmpleado_Click(object sender, EventArgs e)
        {
            if (this.txtEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", this.Text);
            }
            else
                new frmAsistenciaEmpleado().inicializar(this, this.txtEmpleado.Text.Trim(), string.Format("{0} {1} {2}", this.txtNombre.Text.Trim(), this.txtPaterno.Text.Trim(), this.txtMaterno.Text.Trim()));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The Tag values "261", "262"
        /// and "263" on New, Edit and Delete are the same codes the handlers check in
        /// Globales.permisosUsuario. The employee code box is disabled, so codes are only filled in
        /// from a loaded record, and cboPuesto's item order is what the puesto casts rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmEmpleados));
            this.imageList1 = new ImageList(this.components);
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.cboSucursalEmpleado = new ToolStripComboBox();
            this.groupBox1 = new GroupBox();
            this.label17 = new Label();
            this.txtRFC = new TextBox();
            this.label16 = new Label();
            this.txtCurp = new TextBox();
            this.txtFechaNacimiento = new DateTimePicker();
            this.label15 = new Label();
            this.label13 = new Label();
            this.txtNumeroChecador = new TextBox();
            this.lblSueldo = new Label();
            this.txtSueldo = new TextBox();
            this.cboCategoria = new ComboBox();
            this.label12 = new Label();
            this.txtNumeroSeguro = new TextBox();
            this.txtFechaIngreso = new DateTimePicker();
            this.cboPuesto = new ComboBox();
            this.label8 = new Label();
            this.txtEmpleado = new TextBox();
            this.txtFechaModi = new TextBox();
            this.label4 = new Label();
            this.txtFechaReg = new TextBox();
            this.cboSucursal = new ComboBox();
            this.label9 = new Label();
            this.txtPaterno = new TextBox();
            this.label3 = new Label();
            this.txtNombre = new TextBox();
            this.label1 = new Label();
            this.txtMaterno = new TextBox();
            this.label2 = new Label();
            this.txtTelefono = new TextBox();
            this.label6 = new Label();
            this.txtDireccion = new TextBox();
            this.label5 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label7 = new Label();
            this.label14 = new Label();
            this.txtBuscar = new TextBox();
            this.lstEmpleados = new ListView();
            this.empleadoCodigoInterno = new ColumnHeader();
            this.empleadoDescripcion = new ColumnHeader();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.imgEmpleado = new PictureBox();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolImagenEmpleado = new ToolStripButton();
            this.toolCalendarioEmpleado = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.imgEmpleado).BeginInit();
            this.SuspendLayout();
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
            (ToolStripItem) this.toolStripButton1,
            (ToolStripItem) this.toolStripButton2,
            (ToolStripItem) this.toolStripButton3,
            (ToolStripItem) this.toolStripButton4,
            (ToolStripItem) this.toolStripButton5,
            (ToolStripItem) this.toolStripSeparator1,
            (ToolStripItem) this.toolImagenEmpleado,
            (ToolStripItem) this.toolStripSeparator2,
            (ToolStripItem) this.toolCalendarioEmpleado,
            (ToolStripItem) this.toolStripSeparator3,
            (ToolStripItem) this.cboSucursalEmpleado
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(791, 25);
            this.toolStrip1.TabIndex = 69;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            this.cboSucursalEmpleado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSucursalEmpleado.Name = "cboSucursalEmpleado";
            this.cboSucursalEmpleado.Size = new Size(121, 25);
            this.cboSucursalEmpleado.SelectedIndexChanged += new EventHandler(cboSucursalEmpleado_SelectedIndexChanged);
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add((Control)this.label17);
            this.groupBox1.Controls.Add((Control)this.txtRFC);
            this.groupBox1.Controls.Add((Control)this.label16);
            this.groupBox1.Controls.Add((Control)this.txtCurp);
            this.groupBox1.Controls.Add((Control)this.txtFechaNacimiento);
            this.groupBox1.Controls.Add((Control)this.label15);
            this.groupBox1.Controls.Add((Control)this.label13);
            this.groupBox1.Controls.Add((Control)this.txtNumeroChecador);
            this.groupBox1.Controls.Add((Control)this.imgEmpleado);
            this.groupBox1.Controls.Add((Control)this.lblSueldo);
            this.groupBox1.Controls.Add((Control)this.txtSueldo);
            this.groupBox1.Controls.Add((Control)this.cboCategoria);
            this.groupBox1.Controls.Add((Control)this.label12);
            this.groupBox1.Controls.Add((Control)this.txtNumeroSeguro);
            this.groupBox1.Controls.Add((Control)this.txtFechaIngreso);
            this.groupBox1.Controls.Add((Control)this.cboPuesto);
            this.groupBox1.Controls.Add((Control)this.label8);
            this.groupBox1.Controls.Add((Control)this.txtEmpleado);
            this.groupBox1.Controls.Add((Control)this.txtFechaModi);
            this.groupBox1.Controls.Add((Control)this.label4);
            this.groupBox1.Controls.Add((Control)this.txtFechaReg);
            this.groupBox1.Controls.Add((Control)this.cboSucursal);
            this.groupBox1.Controls.Add((Control)this.label9);
            this.groupBox1.Controls.Add((Control)this.txtPaterno);
            this.groupBox1.Controls.Add((Control)this.label3);
            this.groupBox1.Controls.Add((Control)this.txtNombre);
            this.groupBox1.Controls.Add((Control)this.label1);
            this.groupBox1.Controls.Add((Control)this.txtMaterno);
            this.groupBox1.Controls.Add((Control)this.label2);
            this.groupBox1.Controls.Add((Control)this.txtTelefono);
            this.groupBox1.Controls.Add((Control)this.label6);
            this.groupBox1.Controls.Add((Control)this.txtDireccion);
            this.groupBox1.Controls.Add((Control)this.label5);
            this.groupBox1.Controls.Add((Control)this.label11);
            this.groupBox1.Controls.Add((Control)this.label10);
            this.groupBox1.Controls.Add((Control)this.label7);
            this.groupBox1.Controls.Add((Control)this.label14);
            this.groupBox1.Location = new Point(6, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(366, 369);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Información del Empleado";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(11, 342);
            this.label17.Name = "label17";
            this.label17.Size = new Size(40, 13);
            this.label17.TabIndex = 129;
            this.label17.Text = "R.F.C.:";
            this.txtRFC.BackColor = SystemColors.Window;
            this.txtRFC.Location = new Point(81, 339);
            this.txtRFC.MaxLength = 13;
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.Size = new Size(122, 20);
            this.txtRFC.TabIndex = 17;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(11, 316);
            this.label16.Name = "label16";
            this.label16.Size = new Size(40, 13);
            this.label16.TabIndex = 127;
            this.label16.Text = "CURP:";
            this.txtCurp.BackColor = SystemColors.Window;
            this.txtCurp.Location = new Point(81, 313);
            this.txtCurp.MaxLength = 18;
            this.txtCurp.Name = "txtCurp";
            this.txtCurp.Size = new Size(122, 20);
            this.txtCurp.TabIndex = 15;
            this.txtFechaNacimiento.CustomFormat = "dd/MM/yyyy";
            this.txtFechaNacimiento.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.txtFechaNacimiento.Format = DateTimePickerFormat.Custom;
            this.txtFechaNacimiento.Location = new Point(81, 260);
            this.txtFechaNacimiento.Name = "txtFechaNacimiento";
            this.txtFechaNacimiento.Size = new Size(122, 20);
            this.txtFechaNacimiento.TabIndex = 11;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(11, 263);
            this.label15.Name = "label15";
            this.label15.Size = new Size(72, 13);
            this.label15.TabIndex = 125;
            this.label15.Text = "F. Nacimiento";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(11, 46);
            this.label13.Name = "label13";
            this.label13.Size = new Size(66, 13);
            this.label13.TabIndex = 123;
            this.label13.Text = "# Checador:";
            this.txtNumeroChecador.BackColor = SystemColors.Window;
            this.txtNumeroChecador.Location = new Point(81, 43);
            this.txtNumeroChecador.MaxLength = 15;
            this.txtNumeroChecador.Name = "txtNumeroChecador";
            this.txtNumeroChecador.Size = new Size(154, 20);
            this.txtNumeroChecador.TabIndex = 2;
            this.lblSueldo.AutoSize = true;
            this.lblSueldo.Location = new Point(203, 342);
            this.lblSueldo.Name = "lblSueldo";
            this.lblSueldo.Size = new Size(40, 13);
            this.lblSueldo.TabIndex = 71;
            this.lblSueldo.Text = "Sueldo";
            this.txtSueldo.BackColor = SystemColors.Window;
            this.txtSueldo.Location = new Point(257, 339);
            this.txtSueldo.MaxLength = 12;
            this.txtSueldo.Name = "txtSueldo";
            this.txtSueldo.Size = new Size(102, 20);
            this.txtSueldo.TabIndex = 18;
            this.txtSueldo.Text = "0.00";
            this.txtSueldo.TextAlign = HorizontalAlignment.Right;
            this.txtSueldo.Leave += new EventHandler(this.txtSueldo_Leave);
            this.cboCategoria.BackColor = SystemColors.Window;
            this.cboCategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCategoria.FormattingEnabled = true;
            this.cboCategoria.Location = new Point(257, 313);
            this.cboCategoria.Name = "cboCategoria";
            this.cboCategoria.Size = new Size(102, 21);
            this.cboCategoria.TabIndex = 16;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(11, 289);
            this.label12.Name = "label12";
            this.label12.Size = new Size(70, 13);
            this.label12.TabIndex = 65;
            this.label12.Text = "Número S.S.:";
            this.txtNumeroSeguro.BackColor = SystemColors.Window;
            this.txtNumeroSeguro.Location = new Point(81, 286);
            this.txtNumeroSeguro.MaxLength = 11;
            this.txtNumeroSeguro.Name = "txtNumeroSeguro";
            this.txtNumeroSeguro.Size = new Size(122, 20);
            this.txtNumeroSeguro.TabIndex = 13;
            this.txtNumeroSeguro.KeyPress += new KeyPressEventHandler(this.txtNumeroSeguro_KeyPress);
            this.txtFechaIngreso.CustomFormat = "dd/MM/yyyy";
            this.txtFechaIngreso.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.txtFechaIngreso.Format = DateTimePickerFormat.Custom;
            this.txtFechaIngreso.Location = new Point(257, 234);
            this.txtFechaIngreso.Name = "txtFechaIngreso";
            this.txtFechaIngreso.Size = new Size(102, 20);
            this.txtFechaIngreso.TabIndex = 10;
            this.cboPuesto.BackColor = SystemColors.Window;
            this.cboPuesto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPuesto.FormattingEnabled = true;
            this.cboPuesto.Items.AddRange(new object[]
            {
            "Ayudante",
            "Gerente",
            "Vendedor",
            "Secretaria",
            "Chofer",
            "Supervisor",
            "Montacarguista",
            "Cajero",
            "Operador Retro"
            });
            this.cboPuesto.Location = new Point(257, 286);
            this.cboPuesto.Name = "cboPuesto";
            this.cboPuesto.Size = new Size(102, 21);
            this.cboPuesto.TabIndex = 14;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 22);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "# Interno:";
            this.txtEmpleado.BackColor = SystemColors.Window;
            this.txtEmpleado.Enabled = false;
            this.txtEmpleado.Location = new Point(81, 19);
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.Size = new Size(154, 20);
            this.txtEmpleado.TabIndex = 1;
            this.txtEmpleado.KeyPress += new KeyPressEventHandler(this.txtEmpleado_KeyPress);
            this.txtFechaModi.BackColor = SystemColors.Window;
            this.txtFechaModi.Enabled = false;
            this.txtFechaModi.Location = new Point(257, 260);
            this.txtFechaModi.Name = "txtFechaModi";
            this.txtFechaModi.ReadOnly = true;
            this.txtFechaModi.Size = new Size(102, 20);
            this.txtFechaModi.TabIndex = 12;
            this.txtFechaModi.TabStop = false;
            this.txtFechaModi.KeyPress += new KeyPressEventHandler(this.txtFechaModi_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 237);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Fecha Alta:";
            this.txtFechaReg.BackColor = SystemColors.Window;
            this.txtFechaReg.Enabled = false;
            this.txtFechaReg.Location = new Point(81, 234);
            this.txtFechaReg.Name = "txtFechaReg";
            this.txtFechaReg.ReadOnly = true;
            this.txtFechaReg.Size = new Size(122, 20);
            this.txtFechaReg.TabIndex = 9;
            this.txtFechaReg.TabStop = false;
            this.txtFechaReg.KeyPress += new KeyPressEventHandler(this.txtFechaReg_KeyPress);
            this.cboSucursal.BackColor = SystemColors.Window;
            this.cboSucursal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new Point(81, 66);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new Size(154, 21);
            this.cboSucursal.TabIndex = 3;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 118);
            this.label9.Name = "label9";
            this.label9.Size = new Size(47, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Paterno:";
            this.txtPaterno.BackColor = SystemColors.Window;
            this.txtPaterno.Location = new Point(81, 115);
            this.txtPaterno.MaxLength = 50;
            this.txtPaterno.Name = "txtPaterno";
            this.txtPaterno.Size = new Size(154, 20);
            this.txtPaterno.TabIndex = 5;
            this.txtPaterno.KeyPress += new KeyPressEventHandler(this.txtPaterno_KeyPress);
            this.txtPaterno.Leave += new EventHandler(this.txtPaterno_Leave);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Nombre:";
            this.txtNombre.BackColor = SystemColors.Window;
            this.txtNombre.Location = new Point(81, 91);
            this.txtNombre.MaxLength = 50;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(154, 20);
            this.txtNombre.TabIndex = 4;
            this.txtNombre.TextChanged += new EventHandler(this.txtNombre_TextChanged);
            this.txtNombre.KeyPress += new KeyPressEventHandler(this.txtNombre_KeyPress);
            this.txtNombre.Leave += new EventHandler(this.txtNombre_Leave);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 142);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Materno:";
            this.txtMaterno.BackColor = SystemColors.Window;
            this.txtMaterno.Location = new Point(81, 139);
            this.txtMaterno.MaxLength = 50;
            this.txtMaterno.Name = "txtMaterno";
            this.txtMaterno.Size = new Size(154, 20);
            this.txtMaterno.TabIndex = 6;
            this.txtMaterno.KeyPress += new KeyPressEventHandler(this.txtMaterno_KeyPress);
            this.txtMaterno.Leave += new EventHandler(this.txtMaterno_Leave);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 166);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Telefono:";
            this.txtTelefono.BackColor = SystemColors.Window;
            this.txtTelefono.Location = new Point(81, 163);
            this.txtTelefono.MaxLength = 20;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new Size(154, 20);
            this.txtTelefono.TabIndex = 7;
            this.txtTelefono.KeyPress += new KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(11, 70);
            this.label6.Name = "label6";
            this.label6.Size = new Size(51, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "Sucursal:";
            this.txtDireccion.BackColor = SystemColors.Window;
            this.txtDireccion.Location = new Point(81, 188);
            this.txtDireccion.MaxLength = (int)byte.MaxValue;
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new Size(278, 40);
            this.txtDireccion.TabIndex = 8;
            this.txtDireccion.KeyPress += new KeyPressEventHandler(this.txtDireccion_KeyPress);
            this.txtDireccion.Leave += new EventHandler(this.txtDireccion_Leave);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(11, 191);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Dirección:";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(203, 237);
            this.label11.Name = "label11";
            this.label11.Size = new Size(57, 13);
            this.label11.TabIndex = 62;
            this.label11.Text = "F. Ingreso:";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(203, 289);
            this.label10.Name = "label10";
            this.label10.Size = new Size(43, 13);
            this.label10.TabIndex = 60;
            this.label10.Text = "Puesto:";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(203, 263);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 13);
            this.label7.TabIndex = 55;
            this.label7.Text = "F. Estatus:";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(203, 316);
            this.label14.Name = "label14";
            this.label14.Size = new Size(57, 13);
            this.label14.TabIndex = 69;
            this.label14.Text = "Categoría:";
            this.txtBuscar.BorderStyle = BorderStyle.FixedSingle;
            this.txtBuscar.Font = new Font("Microsoft Sans Serif", 15f);
            this.txtBuscar.Location = new Point(378, 38);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new Size(407, 30);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new EventHandler(this.txtBuscar_TextChanged_1);
            this.txtBuscar.KeyDown += new KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyPress += new KeyPressEventHandler(this.txtBuscar_KeyPress);
            this.lstEmpleados.Columns.AddRange(new ColumnHeader[2]
            {
            this.empleadoCodigoInterno,
            this.empleadoDescripcion
            });
            this.lstEmpleados.Font = new Font("Arial", 10f, FontStyle.Bold);
            this.lstEmpleados.FullRowSelect = true;
            this.lstEmpleados.HideSelection = false;
            this.lstEmpleados.Location = new Point(378, 68);
            this.lstEmpleados.MultiSelect = false;
            this.lstEmpleados.Name = "lstEmpleados";
            this.lstEmpleados.Size = new Size(406, 334);
            this.lstEmpleados.TabIndex = 19;
            this.lstEmpleados.TabStop = false;
            this.lstEmpleados.UseCompatibleStateImageBehavior = false;
            this.lstEmpleados.View = View.Details;
            this.lstEmpleados.DoubleClick += new EventHandler(this.lstEmpleados_DoubleClick);
            this.lstEmpleados.KeyDown += new KeyEventHandler(this.lstEmpleados_KeyDown);
            this.empleadoCodigoInterno.Text = "Código";
            this.empleadoDescripcion.Text = "Empleado";
            this.empleadoDescripcion.Width = 325;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            this.imgEmpleado.Location = new Point(241, 19);
            this.imgEmpleado.Name = "imgEmpleado";
            this.imgEmpleado.Size = new Size(118, 164);
            this.imgEmpleado.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgEmpleado.TabIndex = 121;
            this.imgEmpleado.TabStop = false;
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = (Image)Resources.nuevo;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Tag = "261";
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Nuevo";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = (Image)Resources.editar;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Tag = "262";
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Editar";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = (Image)Resources.guardar;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Grabar";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = (Image)Resources.eliminar;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Tag = "263";
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Borrar";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = (Image)Resources._1689068621811559433;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(23, 22);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Cancelar";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            this.toolImagenEmpleado.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolImagenEmpleado.Image = (Image)componentResourceManager.GetObject("toolImagenEmpleado.Image");
            this.toolImagenEmpleado.ImageTransparentColor = Color.Magenta;
            this.toolImagenEmpleado.Name = "toolImagenEmpleado";
            this.toolImagenEmpleado.Size = new Size(23, 22);
            this.toolImagenEmpleado.Tag = "0";
            this.toolImagenEmpleado.Text = "Imagen del Producto";
            this.toolImagenEmpleado.Click += new EventHandler(this.toolImagenEmpleado_Click);
            this.toolCalendarioEmpleado.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolCalendarioEmpleado.Image = (Image)componentResourceManager.GetObject("toolCalendarioEmpleado.Image");
            this.toolCalendarioEmpleado.ImageTransparentColor = Color.Magenta;
            this.toolCalendarioEmpleado.Name = "toolCalendarioEmpleado";
            this.toolCalendarioEmpleado.Size = new Size(23, 22);
            this.toolCalendarioEmpleado.Tag = "0";
            this.toolCalendarioEmpleado.Text = "Calendario de Asistencia";
            this.toolCalendarioEmpleado.Click += new EventHandler(this.toolCalendarioEmpleado_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Tan;
            this.ClientSize = new Size(791, 409);
            this.Controls.Add((Control)this.txtBuscar);
            this.Controls.Add((Control)this.lstEmpleados);
            this.Controls.Add((Control)this.groupBox1);
            this.Controls.Add((Control)this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = nameof(frmEmpleados);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Empleados";
            this.FormClosing += new FormClosingEventHandler(this.frmEmpleados_FormClosing);
            this.Load += new EventHandler(this.frmEmpleados_Load);
            this.KeyDown += new KeyEventHandler(this.frmEmpleados_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.imgEmpleado).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
