/*
 * Windows Forms screen for listing, searching, adding, editing and deleting branch records through
 * a Sucursal object. On load, the branch list is read on a background delegate into a local
 * two-column DataTable and a parallel list of ids. The search box filters that table to refill the
 * list box. Double-clicking an item loads the full record into the grouped text boxes. The toolbar
 * switches between browsing (new, edit and delete enabled, fields disabled) and editing (save and
 * cancel enabled, list and search disabled); Globales.Accion is set to 2 for new, 3 for edit and
 * -1 on cancel. Save and delete treat a zero return from Sucursal as success, then restore
 * browsing and reload the list.
 */
namespace SelbeFen.Formularios
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SelbeFen.Clases;
    using SelbeFen.Modulos;
    using SelbeFen.Properties;

    public class frmSucursales : Form
    {
        /// <summary>
        /// True while the initial background load runs; filtrarTabla returns at once while it is
        /// set, so a keystroke during loading cannot clear the list being filled. Load sets it and
        /// the load callback resets it.
        /// </summary>
        private bool cargandoInicial;
        /// <summary>
        /// Lock object used by filtrarTablaEnOrden so that background filters started by successive
        /// keystrokes do not interleave their clearing and adding on lstSucursales and idSucursal.
        /// </summary>
        private readonly object bloqueoFiltro = new object();
        private IContainer components = null;
        private Button button1;
        /// <summary>
        /// Ids in the same order as the items in lstSucursales; a list box SelectedIndex is used
        /// directly as an index here, so both must always be cleared and filled together.
        /// </summary>
        private List<string> idSucursal = new List<string>();
        private Delegados delegados = new Delegados();
        private TextBox txtInterno;
        private Label label1;
        private ListBox lstSucursales;
        private TextBox txtBuscar;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator1;
        private GroupBox groupBox1;
        private TextBox txtDescripcion;
        private Label label2;
        private ImageList imageList1;
        private TextBox txtTelefono;
        private Label label3;
        private Sucursal oSucursal = new Sucursal();
        private TextBox txtDireccion;
        private Label label4;
        private TextBox txtFax;
        private Label label5;
        private TextBox txtMail;
        private Label label6;
        private TextBox txtPropietario;
        private Label label7;
        private PictureBox imgCargar;
        /// <summary>
        /// Local copy of the branches with only idSucursal and descripcion, used as the filter
        /// source so searching does not query Sucursal again.
        /// </summary>
        private DataTable tabla = new DataTable();
        private TextBox txtCodigoPostal;
        private Label label8;

        public frmSucursales()
        {
            this.InitializeComponent();
            // These column names must match the ones read in buscarSucursales and the Select
            // expression in filtrarTabla.
            this.tabla.Columns.Add("idSucursal");
            this.tabla.Columns.Add("descripcion");
            Globales.centrarControl(this.imgCargar);
            Globales.cambiarColor(new List<Control> { this, this.button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Browsing toolbar state: new, edit and delete enabled, save and cancel disabled.
        /// eliminar, guardarSucursales and Load set the same five values inline.
        /// </summary>
        private void Cancelar()
        {
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = true;
            this.toolStripButton5.Enabled = false;
        }

        private void cargaInicial()
        {
            this.buscarSucursales();
        }

        private void borrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.eliminar();
        }

        /// <summary>
        /// Runs on a background thread when called from cargaInicial and on the UI thread after a
        /// save or delete. Clears the id list, the list box and tabla before refilling all three
        /// from the same rows, so their indexes stay aligned.
        /// </summary>
        private void buscarSucursales()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.oSucursal.descripcion = "";
            this.idSucursal.Clear();
            this.delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, this.lstSucursales, null, false, null);
            this.tabla.Rows.Clear();
            // Rows are copied only on a zero return; otherwise the list, ids and table remain
            // empty.
            if (this.oSucursal.CargarSucursales() == 0)
            {
                foreach (DataRow row in this.oSucursal.tablaSucursales.Rows)
                {
                    this.idSucursal.Add(row["idSucursal"].ToString());
                    this.delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row["descripcion"].ToString(), null, this.lstSucursales, null, false, null);
                    this.tabla.Rows.Add(new object[] { row["idSucursal"].ToString(), row["descripcion"].ToString() });
                }
                // After copying, the rows are held only in tabla.
                this.oSucursal.tablaSucursales = null;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Does nothing when no record is loaded (txtInterno empty). Any answer other than No goes
        /// ahead. On failure a message is shown and the form stays as it was.
        /// </summary>
        private void eliminar()
        {
            if (this.txtInterno.Text.Trim().Length != 0)
            {
                if (MessageBox.Show("¿Confirma que desea eliminar la Sucursal " + this.txtDescripcion.Text.Trim() + "?", base.Text, MessageBoxButtons.YesNo) != DialogResult.No)
                {
                    this.oSucursal.idSucursal = int.Parse(this.txtInterno.Text.Trim());
                    if (this.oSucursal.EliminarSucursal() == 0)
                    {
                        this.toolStripButton1.Enabled = true;
                        this.toolStripButton2.Enabled = true;
                        this.toolStripButton3.Enabled = false;
                        this.toolStripButton4.Enabled = true;
                        this.toolStripButton5.Enabled = false;
                        this.groupBox1.Enabled = false;
                        this.lstSucursales.Enabled = true;
                        // The list is reloaded before Limpiar clears the fields, so the deleted
                        // branch disappears from the list.
                        this.buscarSucursales();
                        this.Limpiar();
                        this.txtBuscar.Enabled = true;
                        this.txtBuscar.Focus();
                    }
                    else
                    {
                        MessageBox.Show("No se pudo eliminar la Sucursal", base.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Same behaviour as toolStripButton2_Click. Edit keeps the loaded values because Limpiar
        /// is not called, and the list is disabled so the selection cannot change mid-edit.
        /// </summary>
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Sucursal", base.Text);
            }
            else
            {
                Globales.Accion = 3;
                this.Nuevo();
                this.lstSucursales.Enabled = false;
                this.groupBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the list from rows of tabla whose descripcion contains the search text, escaped
        /// by Globales.escaparFiltro; typing "nor" gives the filter descripcion like '%nor%'. Rows
        /// come back in tabla order, and ids are added alongside each item.
        /// </summary>
        private void filtrarTabla()
        {
            if (!this.cargandoInicial)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.idSucursal.Clear();
                this.delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, this.lstSucursales, null, false, null);
                foreach (DataRow row in this.tabla.Select("descripcion like '%" + Globales.escaparFiltro(this.txtBuscar.Text) + "%'"))
                {
                    this.idSucursal.Add(row["idSucursal"].ToString());
                    this.delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row["descripcion"].ToString(), null, this.lstSucursales, null, false, null);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// txtDescripcion is enabled only while the group box is, that is while adding or editing;
        /// answering No cancels the close.
        /// </summary>
        private void frmSucursales_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.txtDescripcion.Enabled && (MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", base.Text, MessageBoxButtons.YesNo) == DialogResult.No))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even when a child
        /// control has focus; the close still passes through the FormClosing prompt.
        /// </summary>
        private void frmSucursales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// The flag is raised before the background load starts. The completion callback clears it
        /// and calls MOSTRAR_OCULTAR on the progress image. The lines after BeginInvoke run on the
        /// UI thread while the load is still in progress.
        /// </summary>
        private void frmSucursales_Load(object sender, EventArgs e)
        {
            this.imgCargar.Visible = true;
            this.cargandoInicial = true;
            this.delegados.llamadaSucursales = new Delegados.LlamadaSucursales(this.cargaInicial);
            this.delegados.asyncrona = this.delegados.llamadaSucursales.BeginInvoke(delegate (IAsyncResult res)
            {
                this.cargandoInicial = false;
                this.delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, this.imgCargar, null, false, null);
            }, null);
            this.groupBox1.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = true;
            this.toolStripButton5.Enabled = false;
            // Runs after the default toolbar and group box states are set, so nothing later in
            // this method overwrites what it changes.
            new Seguridad().ActivarControles(this);
        }

        private void grabarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.guardarSucursales();
        }

        /// <summary>
        /// An empty txtInterno sends id 0 (a new branch); otherwise the loaded id is sent. Every
        /// field is trimmed. On a nonzero return the form stays in edit mode with no message. The
        /// cursor is reset in both cases.
        /// </summary>
        private void guardarSucursales()
        {
            if (this.validaEntradas())
            {
                Cursor.Current = Cursors.WaitCursor;
                this.oSucursal.idSucursal = (this.txtInterno.Text.Trim().Length == 0) ? 0 : int.Parse(this.txtInterno.Text.Trim());
                this.oSucursal.descripcion = this.txtDescripcion.Text.Trim();
                this.oSucursal.telefono = this.txtTelefono.Text.Trim();
                this.oSucursal.direccion = this.txtDireccion.Text.Trim();
                this.oSucursal.propietario = this.txtPropietario.Text.Trim();
                this.oSucursal.email = this.txtMail.Text.Trim();
                this.oSucursal.fax = this.txtFax.Text.Trim();
                this.oSucursal.codigoPostal = this.txtCodigoPostal.Text.Trim();
                if (this.oSucursal.GuardarSucursales() == 0)
                {
                    this.toolStripButton1.Enabled = true;
                    this.toolStripButton2.Enabled = true;
                    this.toolStripButton3.Enabled = false;
                    this.toolStripButton4.Enabled = true;
                    this.toolStripButton5.Enabled = false;
                    this.groupBox1.Enabled = false;
                    this.lstSucursales.Enabled = true;
                    this.Limpiar();
                    // After reloading, filtrarTabla reapplies the current search text so the list
                    // again matches the filter shown in txtBuscar.
                    this.buscarSucursales();
                    this.filtrarTabla();
                    this.txtBuscar.Enabled = true;
                    this.txtBuscar.Focus();
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the controls and wires the toolbar, list, text box and form events.
        /// txtCodigoPostal is limited to 5 characters, imgCargar starts hidden, and KeyPreview
        /// sends key presses to the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSucursales));
            this.button1 = new Button();
            this.txtInterno = new TextBox();
            this.label1 = new Label();
            this.lstSucursales = new ListBox();
            this.txtBuscar = new TextBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.groupBox1 = new GroupBox();
            this.txtMail = new TextBox();
            this.label6 = new Label();
            this.txtPropietario = new TextBox();
            this.label7 = new Label();
            this.txtDireccion = new TextBox();
            this.label4 = new Label();
            this.txtFax = new TextBox();
            this.label5 = new Label();
            this.txtTelefono = new TextBox();
            this.label3 = new Label();
            this.txtDescripcion = new TextBox();
            this.label2 = new Label();
            this.imageList1 = new ImageList(this.components);
            this.imgCargar = new PictureBox();
            this.txtCodigoPostal = new TextBox();
            this.label8 = new Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.imgCargar).BeginInit();
            base.SuspendLayout();
            this.button1.BackgroundImage = Resources.salir2;
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(0x1df, 0xe4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x99, 0x2b);
            this.button1.TabIndex = 10;
            this.button1.Text = "Salir";
            this.button1.TextAlign = ContentAlignment.BottomCenter;
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.txtInterno.Enabled = false;
            this.txtInterno.Location = new Point(70, 0x11);
            this.txtInterno.Name = "txtInterno";
            this.txtInterno.Size = new Size(0x121, 20);
            this.txtInterno.TabIndex = 2;
            this.txtInterno.KeyPress += new KeyPressEventHandler(this.txtInterno_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 13);
            this.label1.TabIndex = 0x15;
            this.label1.Text = "# Interno:";
            this.lstSucursales.FormattingEnabled = true;
            this.lstSucursales.Location = new Point(0x17a, 0x3e);
            this.lstSucursales.Name = "lstSucursales";
            this.lstSucursales.Size = new Size(0xfe, 160);
            this.lstSucursales.TabIndex = 1;
            this.lstSucursales.DoubleClick += new EventHandler(this.lstSucursales_DoubleClick);
            this.txtBuscar.Location = new Point(0x17a, 0x24);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new Size(0xfe, 20);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyPress += new KeyPressEventHandler(this.txtBuscar_KeyPress);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4, this.toolStripButton5, this.toolStripSeparator1 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x27e, 0x19);
            this.toolStrip1.TabIndex = 0x51;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = Resources.nuevo;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(0x17, 0x16);
            this.toolStripButton1.Tag = "2011";
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Nuevo";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = Resources.editar;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(0x17, 0x16);
            this.toolStripButton2.Tag = "2012";
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Editar";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = Resources.guardar;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(0x17, 0x16);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Grabar";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = Resources.eliminar;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(0x17, 0x16);
            this.toolStripButton4.Tag = "2013";
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Borrar";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = Resources._1689068621811559433;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(0x17, 0x16);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Cancelar";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x19);
            this.groupBox1.Controls.Add(this.txtCodigoPostal);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtMail);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtPropietario);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtDireccion);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTelefono);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtInterno);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDescripcion);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(4, 0x21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x170, 0xee);
            this.groupBox1.TabIndex = 0x52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Información de la Sucursal";
            this.txtMail.Location = new Point(0x45, 0xcf);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new Size(290, 20);
            this.txtMail.TabIndex = 9;
            this.txtMail.KeyPress += new KeyPressEventHandler(this.txtMail_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(2, 210);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x27, 13);
            this.label6.TabIndex = 0x1f;
            this.label6.Text = "E-Mail:";
            this.txtPropietario.Location = new Point(0x45, 0xb5);
            this.txtPropietario.Name = "txtPropietario";
            this.txtPropietario.Size = new Size(290, 20);
            this.txtPropietario.TabIndex = 8;
            this.txtPropietario.KeyPress += new KeyPressEventHandler(this.txtPropietario_KeyPress);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 0xb8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(60, 13);
            this.label7.TabIndex = 0x1d;
            this.label7.Text = "Propietario:";
            this.txtDireccion.Location = new Point(0x45, 0x79);
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new Size(290, 0x36);
            this.txtDireccion.TabIndex = 7;
            this.txtDireccion.KeyPress += new KeyPressEventHandler(this.txtDireccion_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(2, 0x7c);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x37, 13);
            this.label4.TabIndex = 0x1b;
            this.label4.Text = "Dirección:";
            this.txtFax.Location = new Point(0x45, 0x5f);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(0x74, 20);
            this.txtFax.TabIndex = 5;
            this.txtFax.KeyPress += new KeyPressEventHandler(this.txtFax_KeyPress);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 0x62);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1b, 13);
            this.label5.TabIndex = 0x19;
            this.label5.Text = "Fax:";
            this.txtTelefono.Location = new Point(0x45, 0x45);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new Size(290, 20);
            this.txtTelefono.TabIndex = 4;
            this.txtTelefono.KeyPress += new KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(2, 0x48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x34, 13);
            this.label3.TabIndex = 0x17;
            this.label3.Text = "Telefono:";
            this.txtDescripcion.Location = new Point(0x45, 0x2b);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(290, 20);
            this.txtDescripcion.TabIndex = 3;
            this.txtDescripcion.TextChanged += new EventHandler(this.txtDescripcion_TextChanged);
            this.txtDescripcion.KeyPress += new KeyPressEventHandler(this.txtDescripcion_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 0x2e);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x42, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Descripción:";
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(0x10, 0x10);
            this.imageList1.TransparentColor = Color.Transparent;
            this.imgCargar.Image = Resources.progreso2;
            this.imgCargar.Location = new Point(0xce, 0x75);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new Size(0xe2, 0x13);
            this.imgCargar.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgCargar.TabIndex = 0x76;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            this.txtCodigoPostal.Location = new Point(0x108, 0x5f);
            this.txtCodigoPostal.MaxLength = 5;
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new Size(0x5f, 20);
            this.txtCodigoPostal.TabIndex = 6;
            this.txtCodigoPostal.KeyPress += new KeyPressEventHandler(this.txtCodigoPostal_KeyPress);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xbf, 0x62);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 13);
            this.label8.TabIndex = 0x21;
            this.label8.Text = "Código Postal";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Tan;
            base.ClientSize = new Size(0x27e, 0x11a);
            base.Controls.Add(this.imgCargar);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.lstSucursales);
            base.Controls.Add(this.txtBuscar);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmSucursales";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sucursales";
            base.FormClosing += new FormClosingEventHandler(this.frmSucursales_FormClosing);
            base.Load += new EventHandler(this.frmSucursales_Load);
            base.KeyDown += new KeyEventHandler(this.frmSucursales_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.imgCargar).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Maps the selected position to an id; for example, the third item (index 2) reads
        /// idSucursal[2]. Filling txtInterno is what lets edit and delete proceed later; the
        /// toolbar state is not changed here.
        /// </summary>
        private void lstSucursales_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstSucursales.SelectedIndex >= 0)
            {
                this.oSucursal.idSucursal = int.Parse(this.idSucursal[this.lstSucursales.SelectedIndex]);
                if (this.oSucursal.ObtenerSucursal() == 0)
                {
                    this.txtInterno.Text = this.oSucursal.idSucursal.ToString();
                    this.txtDescripcion.Text = this.oSucursal.descripcion;
                    this.txtTelefono.Text = this.oSucursal.telefono;
                    this.txtFax.Text = this.oSucursal.fax;
                    this.txtDireccion.Text = this.oSucursal.direccion;
                    this.txtPropietario.Text = this.oSucursal.propietario;
                    this.txtMail.Text = this.oSucursal.email;
                    this.txtCodigoPostal.Text = this.oSucursal.codigoPostal;
                }
            }
        }

        /// <summary>
        /// Clearing txtInterno also clears the current selection as far as edit and delete are
        /// concerned, since both test it for emptiness. Focus goes back to the search box with its
        /// text selected.
        /// </summary>
        private void Limpiar()
        {
            this.txtInterno.Text = "";
            this.txtDescripcion.Text = "";
            this.txtTelefono.Text = "";
            this.txtFax.Text = "";
            this.txtDireccion.Text = "";
            this.txtPropietario.Text = "";
            this.txtMail.Text = "";
            this.lstSucursales.Enabled = true;
            this.txtCodigoPostal.Text = "";
            this.txtBuscar.Focus();
            this.txtBuscar.SelectAll();
        }

        /// <summary>
        /// Editing state shared by new and edit; only the toolbar, group box and search box are
        /// changed, so field contents are left as they are.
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
            this.txtDescripcion.Focus();
        }

        /// <summary>
        /// Same steps as toolStripButton1_Click: clear the fields, enter editing state and lock the
        /// list.
        /// </summary>
        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            this.Limpiar();
            this.Nuevo();
            this.lstSucursales.Enabled = false;
            this.groupBox1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Collects every missing required field into one message instead of stopping at the first;
        /// for example, an empty name and postal code produce two lines. Telefono, fax and email
        /// are not checked.
        /// </summary>
        private bool validaEntradas()
        {
            string str = "";
            if (this.txtDescripcion.Text.Trim().Length == 0)
            {
                str = str + "-->Un nombre para la Sucursal.\n";
            }
            if (this.txtDireccion.Text.Trim().Length == 0)
            {
                str = str + "-->Una dirección para la Sucursal.\n";
            }
            if (this.txtPropietario.Text.Trim().Length == 0)
            {
                str = str + "-->Un propietario para la Sucursal.\n";
            }
            if (this.txtCodigoPostal.Text.Trim().Length == 0)
            {
                str = str + "-->Un Código Postal para la Sucursal.\n";
            }
            if (str.Length == 0)
            {
                return true;
            }
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, base.Text);
            return false;
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            this.Limpiar();
            this.Nuevo();
            this.lstSucursales.Enabled = false;
            this.groupBox1.Enabled = true;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (this.txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Sucursal", base.Text);
            }
            else
            {
                Globales.Accion = 3;
                this.Nuevo();
                this.lstSucursales.Enabled = false;
                this.groupBox1.Enabled = true;
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.guardarSucursales();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.eliminar();
        }

        /// <summary>
        /// Discards anything typed, since Limpiar clears every field, and returns to browsing with
        /// Accion set to -1.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.Cancelar();
            Globales.Accion = -1;
            this.groupBox1.Enabled = false;
            this.lstSucursales.Enabled = true;
            this.Limpiar();
            this.txtBuscar.Enabled = true;
            this.txtBuscar.Focus();
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// Wraps filtrarTabla in the lock so that only one filter at a time rebuilds the list and
        /// the id list.
        /// </summary>
        private void filtrarTablaEnOrden()
        {
            lock (this.bloqueoFiltro)
            {
                this.filtrarTabla();
            }
        }

        /// <summary>
        /// Each text change starts a new background filter and overwrites
        /// delegados.llamadaSucursales and asyncrona. The progress image is shown here, and the
        /// completion callback calls MOSTRAR_OCULTAR on it.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            this.imgCargar.Visible = true;
            this.delegados.llamadaSucursales = new Delegados.LlamadaSucursales(this.filtrarTablaEnOrden);
            this.delegados.asyncrona = this.delegados.llamadaSucursales.BeginInvoke(delegate (IAsyncResult res)
            {
                this.delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, this.imgCargar, null, false, null);
            }, null);
        }

        private void txtCodigoPostal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The postal code box uses Globales.Numeros, while every other text box uses
            // validaCaracteresEspeciales.
            Globales.Numeros(e);
        }

        private void txtDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtDescripcion_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDireccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtInterno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtMail_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtPropietario_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
