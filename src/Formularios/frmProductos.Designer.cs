namespace SelbeFen.Formularios
{
    partial class frmProductos
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductos));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAltaProductos = new System.Windows.Forms.ToolStripButton();
            this.btnModificarProductos = new System.Windows.Forms.ToolStripButton();
            this.btnGuardarCambios = new System.Windows.Forms.ToolStripButton();
            this.btnBorrarProductos = new System.Windows.Forms.ToolStripButton();
            this.btnRegresar = new System.Windows.Forms.ToolStripButton();
            this.btnProductosContpaq = new System.Windows.Forms.ToolStripButton();
            this.toolImagenProducto = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMinimo = new System.Windows.Forms.TextBox();
            this.txtDescripcion2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboMarca = new System.Windows.Forms.ComboBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.cboLinea = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboProveedor = new System.Windows.Forms.ComboBox();
            this.txtBarra = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrecioCompra = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.txtPrecioVenta = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUbicacion = new System.Windows.Forms.TextBox();
            this.cboReferencia = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.esPropio = new System.Windows.Forms.CheckBox();
            this.esEstacionario = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCodigoCompuesto = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCantidadVenta = new System.Windows.Forms.TextBox();
            this.chkDisponible = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDiasProveedor = new System.Windows.Forms.TextBox();
            this.txtDiasSeguridad = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtClasificacion = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVentaDiaria = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtMaximo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCicloRevision = new System.Windows.Forms.TextBox();
            this.productosList = new System.Windows.Forms.ListView();
            this.productosListIdProducto = new System.Windows.Forms.ColumnHeader();
            this.productosListCodigoInterno = new System.Windows.Forms.ColumnHeader();
            this.productosListDescripcion = new System.Windows.Forms.ColumnHeader();
            this.productosListPrecioVenta = new System.Windows.Forms.ColumnHeader();
            this.label23 = new System.Windows.Forms.Label();
            this.cboDisponibilidad = new System.Windows.Forms.ComboBox();
            this.txtRestriccionCompra = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cboUnidadCompra = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCodigoFiscal = new System.Windows.Forms.TextBox();
            this.cboUnidadMedida = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtPorcentaje = new System.Windows.Forms.TextBox();
            this.grupoInformacionGeneral = new System.Windows.Forms.GroupBox();
            this.grupoInformacionSucursal = new System.Windows.Forms.GroupBox();
            this.toolStrip1.SuspendLayout();
            this.grupoInformacionGeneral.SuspendLayout();
            this.grupoInformacionSucursal.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAltaProductos,
            this.btnModificarProductos,
            this.btnGuardarCambios,
            this.btnBorrarProductos,
            this.btnRegresar,
            this.toolStripSeparator1,
            this.btnProductosContpaq,
            this.toolImagenProducto});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(848, 25);
            this.toolStrip1.TabIndex = 53;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAltaProductos
            // 
            this.btnAltaProductos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAltaProductos.Image = global::SelbeFen.Properties.Resources.nuevo;
            this.btnAltaProductos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAltaProductos.Name = "btnAltaProductos";
            this.btnAltaProductos.Size = new System.Drawing.Size(23, 22);
            this.btnAltaProductos.Tag = "221";
            this.btnAltaProductos.Text = "toolStripButton1";
            this.btnAltaProductos.ToolTipText = "Nuevo";
            this.btnAltaProductos.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // btnModificarProductos
            // 
            this.btnModificarProductos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnModificarProductos.Image = global::SelbeFen.Properties.Resources.editar;
            this.btnModificarProductos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModificarProductos.Name = "btnModificarProductos";
            this.btnModificarProductos.Size = new System.Drawing.Size(23, 22);
            this.btnModificarProductos.Tag = "222";
            this.btnModificarProductos.Text = "toolStripButton2";
            this.btnModificarProductos.ToolTipText = "Editar";
            this.btnModificarProductos.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnGuardarCambios
            // 
            this.btnGuardarCambios.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGuardarCambios.Image = global::SelbeFen.Properties.Resources.guardar;
            this.btnGuardarCambios.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGuardarCambios.Name = "btnGuardarCambios";
            this.btnGuardarCambios.Size = new System.Drawing.Size(23, 22);
            this.btnGuardarCambios.Text = "toolStripButton3";
            this.btnGuardarCambios.ToolTipText = "Grabar";
            this.btnGuardarCambios.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // btnBorrarProductos
            // 
            this.btnBorrarProductos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBorrarProductos.Image = global::SelbeFen.Properties.Resources.eliminar;
            this.btnBorrarProductos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBorrarProductos.Name = "btnBorrarProductos";
            this.btnBorrarProductos.Size = new System.Drawing.Size(23, 22);
            this.btnBorrarProductos.Tag = "223";
            this.btnBorrarProductos.Text = "toolStripButton4";
            this.btnBorrarProductos.ToolTipText = "Borrar";
            this.btnBorrarProductos.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRegresar.Image = global::SelbeFen.Properties.Resources._1689068621811559433;
            this.btnRegresar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(23, 22);
            this.btnRegresar.Text = "toolStripButton5";
            this.btnRegresar.ToolTipText = "Cancelar";
            this.btnRegresar.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // btnProductosContpaq
            // 
            this.btnProductosContpaq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnProductosContpaq.Image = ((System.Drawing.Image)(resources.GetObject("btnProductosContpaq.Image")));
            this.btnProductosContpaq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProductosContpaq.Name = "btnProductosContpaq";
            this.btnProductosContpaq.Size = new System.Drawing.Size(23, 22);
            this.btnProductosContpaq.Tag = "225";
            this.btnProductosContpaq.Text = "Productos ContPaq";
            this.btnProductosContpaq.ToolTipText = "Exportar Productos de ContPaq a Excel";
            this.btnProductosContpaq.Click += new System.EventHandler(this.productosContPaqExporta_Click);
            // 
            // toolImagenProducto
            // 
            this.toolImagenProducto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImagenProducto.Image = ((System.Drawing.Image)(resources.GetObject("toolImagenProducto.Image")));
            this.toolImagenProducto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImagenProducto.Name = "toolImagenProducto";
            this.toolImagenProducto.Size = new System.Drawing.Size(23, 22);
            this.toolImagenProducto.Tag = "0";
            this.toolImagenProducto.Text = "Imagen del Producto";
            this.toolImagenProducto.Click += new System.EventHandler(this.toolImagenProducto_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txtBuscar
            // 
            this.txtBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.txtBuscar.Location = new System.Drawing.Point(421, 34);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(421, 30);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(3, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 90;
            this.label10.Text = "Mínimo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(3, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 88;
            this.label2.Text = "Descripcion";
            // 
            // txtMinimo
            // 
            this.txtMinimo.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinimo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinimo.Location = new System.Drawing.Point(97, 85);
            this.txtMinimo.MaxLength = 50;
            this.txtMinimo.Name = "txtMinimo";
            this.txtMinimo.Size = new System.Drawing.Size(100, 20);
            this.txtMinimo.TabIndex = 23;
            this.txtMinimo.Text = "0.00";
            this.txtMinimo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMinimo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReorden_KeyPress);
            this.txtMinimo.Leave += new System.EventHandler(this.txtMinimo_Leave);
            // 
            // txtDescripcion2
            // 
            this.txtDescripcion2.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescripcion2.Location = new System.Drawing.Point(97, 61);
            this.txtDescripcion2.Multiline = true;
            this.txtDescripcion2.Name = "txtDescripcion2";
            this.txtDescripcion2.Size = new System.Drawing.Size(308, 47);
            this.txtDescripcion2.TabIndex = 3;
            this.txtDescripcion2.TextChanged += new System.EventHandler(this.txtDescripcion2_TextChanged);
            this.txtDescripcion2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescripcion2_KeyPress);
            this.txtDescripcion2.Leave += new System.EventHandler(this.txtDescripcion2_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Codigo:";
            // 
            // cboMarca
            // 
            this.cboMarca.BackColor = System.Drawing.SystemColors.Window;
            this.cboMarca.FormattingEnabled = true;
            this.cboMarca.Location = new System.Drawing.Point(97, 234);
            this.cboMarca.Name = "cboMarca";
            this.cboMarca.Size = new System.Drawing.Size(308, 21);
            this.cboMarca.TabIndex = 11;
            this.cboMarca.SelectedIndexChanged += new System.EventHandler(this.cboMarca_SelectedIndexChanged);
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigo.Location = new System.Drawing.Point(97, 14);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(140, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Tag = "0";
            this.txtCodigo.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigo_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(3, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 80;
            this.label4.Text = "Nombre";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescripcion.Location = new System.Drawing.Point(97, 37);
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(308, 20);
            this.txtDescripcion.TabIndex = 2;
            this.txtDescripcion.TextChanged += new System.EventHandler(this.txtDescripcion_TextChanged);
            this.txtDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescripcion_KeyPress);
            this.txtDescripcion.Leave += new System.EventHandler(this.txtDescripcion_Leave);
            // 
            // cboLinea
            // 
            this.cboLinea.BackColor = System.Drawing.SystemColors.Window;
            this.cboLinea.FormattingEnabled = true;
            this.cboLinea.Location = new System.Drawing.Point(97, 185);
            this.cboLinea.Name = "cboLinea";
            this.cboLinea.Size = new System.Drawing.Size(308, 21);
            this.cboLinea.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(3, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 81;
            this.label3.Text = "Codigo de Barras";
            // 
            // cboProveedor
            // 
            this.cboProveedor.BackColor = System.Drawing.SystemColors.Window;
            this.cboProveedor.FormattingEnabled = true;
            this.cboProveedor.Location = new System.Drawing.Point(97, 160);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new System.Drawing.Size(308, 21);
            this.cboProveedor.TabIndex = 7;
            // 
            // txtBarra
            // 
            this.txtBarra.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarra.Location = new System.Drawing.Point(97, 112);
            this.txtBarra.Name = "txtBarra";
            this.txtBarra.Size = new System.Drawing.Size(308, 20);
            this.txtBarra.TabIndex = 4;
            this.txtBarra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarra_KeyPress);
            this.txtBarra.Leave += new System.EventHandler(this.txtBarra_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(211, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "Precio de Compra";
            // 
            // txtPrecioCompra
            // 
            this.txtPrecioCompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrecioCompra.Location = new System.Drawing.Point(305, 136);
            this.txtPrecioCompra.Name = "txtPrecioCompra";
            this.txtPrecioCompra.Size = new System.Drawing.Size(100, 20);
            this.txtPrecioCompra.TabIndex = 6;
            this.txtPrecioCompra.Text = "0.00";
            this.txtPrecioCompra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrecioCompra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecioCompra_KeyPress);
            this.txtPrecioCompra.Leave += new System.EventHandler(this.txtPrecioCompra_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(3, 237);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 87;
            this.label11.Text = "SubFamilia:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(3, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 83;
            this.label7.Text = "Precio de Venta:";
            // 
            // txtFecha
            // 
            this.txtFecha.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtFecha.Location = new System.Drawing.Point(97, 210);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.Size = new System.Drawing.Size(100, 20);
            this.txtFecha.TabIndex = 9;
            this.txtFecha.TabStop = false;
            // 
            // txtPrecioVenta
            // 
            this.txtPrecioVenta.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrecioVenta.Location = new System.Drawing.Point(97, 136);
            this.txtPrecioVenta.Name = "txtPrecioVenta";
            this.txtPrecioVenta.Size = new System.Drawing.Size(100, 20);
            this.txtPrecioVenta.TabIndex = 5;
            this.txtPrecioVenta.Text = "0.00";
            this.txtPrecioVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrecioVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecioVenta_KeyPress);
            this.txtPrecioVenta.Leave += new System.EventHandler(this.txtPrecioVenta_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(3, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 13);
            this.label12.TabIndex = 86;
            this.label12.Text = "Familia";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(3, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 84;
            this.label6.Text = "Proveedor";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(3, 213);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Fecha Modific.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(3, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 92;
            this.label9.Text = "Cantidad:";
            // 
            // txtCantidad
            // 
            this.txtCantidad.BackColor = System.Drawing.SystemColors.Window;
            this.txtCantidad.Location = new System.Drawing.Point(97, 13);
            this.txtCantidad.MaxLength = 50;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(100, 20);
            this.txtCantidad.TabIndex = 17;
            this.txtCantidad.Text = "0.00";
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.txtCantidad.Leave += new System.EventHandler(this.txtCantidad_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(3, 161);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 94;
            this.label13.Text = "Ubicación:";
            // 
            // txtUbicacion
            // 
            this.txtUbicacion.BackColor = System.Drawing.SystemColors.Window;
            this.txtUbicacion.Location = new System.Drawing.Point(97, 158);
            this.txtUbicacion.MaxLength = 50;
            this.txtUbicacion.Name = "txtUbicacion";
            this.txtUbicacion.Size = new System.Drawing.Size(308, 20);
            this.txtUbicacion.TabIndex = 27;
            this.txtUbicacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUbicacion_KeyPress);
            this.txtUbicacion.Leave += new System.EventHandler(this.txtUbicacion_Leave);
            // 
            // cboReferencia
            // 
            this.cboReferencia.BackColor = System.Drawing.SystemColors.Window;
            this.cboReferencia.FormattingEnabled = true;
            this.cboReferencia.Location = new System.Drawing.Point(97, 259);
            this.cboReferencia.Name = "cboReferencia";
            this.cboReferencia.Size = new System.Drawing.Size(308, 21);
            this.cboReferencia.TabIndex = 12;
            this.cboReferencia.SelectedIndexChanged += new System.EventHandler(this.cboReferencia_SelectedIndexChanged);
            this.cboReferencia.Leave += new System.EventHandler(this.cboReferencia_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(3, 262);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 13);
            this.label14.TabIndex = 96;
            this.label14.Text = "Producto Ref.";
            // 
            // esPropio
            // 
            this.esPropio.AutoSize = true;
            this.esPropio.Location = new System.Drawing.Point(6, 191);
            this.esPropio.Name = "esPropio";
            this.esPropio.Size = new System.Drawing.Size(138, 17);
            this.esPropio.TabIndex = 28;
            this.esPropio.Text = "Es propio de la sucursal";
            this.esPropio.UseVisualStyleBackColor = true;
            // 
            // esEstacionario
            // 
            this.esEstacionario.AutoSize = true;
            this.esEstacionario.Location = new System.Drawing.Point(156, 191);
            this.esEstacionario.Name = "esEstacionario";
            this.esEstacionario.Size = new System.Drawing.Size(98, 17);
            this.esEstacionario.TabIndex = 29;
            this.esEstacionario.Text = "Es estacionario";
            this.esEstacionario.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(243, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 100;
            this.label15.Text = "Codigo Comp.";
            // 
            // txtCodigoCompuesto
            // 
            this.txtCodigoCompuesto.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtCodigoCompuesto.Location = new System.Drawing.Point(319, 14);
            this.txtCodigoCompuesto.Name = "txtCodigoCompuesto";
            this.txtCodigoCompuesto.ReadOnly = true;
            this.txtCodigoCompuesto.Size = new System.Drawing.Size(86, 20);
            this.txtCodigoCompuesto.TabIndex = 99;
            this.txtCodigoCompuesto.TabStop = false;
            this.txtCodigoCompuesto.Text = "000-000-0000";
            this.txtCodigoCompuesto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(3, 338);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 102;
            this.label16.Text = "Cantidad Venta:";
            // 
            // txtCantidadVenta
            // 
            this.txtCantidadVenta.BackColor = System.Drawing.SystemColors.Window;
            this.txtCantidadVenta.Location = new System.Drawing.Point(97, 335);
            this.txtCantidadVenta.MaxLength = 50;
            this.txtCantidadVenta.Name = "txtCantidadVenta";
            this.txtCantidadVenta.Size = new System.Drawing.Size(100, 20);
            this.txtCantidadVenta.TabIndex = 15;
            this.txtCantidadVenta.Text = "0.00";
            this.txtCantidadVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCantidadVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress_1);
            this.txtCantidadVenta.Leave += new System.EventHandler(this.txtCantidadVenta_Leave);
            // 
            // chkDisponible
            // 
            this.chkDisponible.AutoSize = true;
            this.chkDisponible.Location = new System.Drawing.Point(260, 191);
            this.chkDisponible.Name = "chkDisponible";
            this.chkDisponible.Size = new System.Drawing.Size(145, 17);
            this.chkDisponible.TabIndex = 30;
            this.chkDisponible.Text = "Disponible en Sucursales";
            this.chkDisponible.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(3, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 13);
            this.label17.TabIndex = 105;
            this.label17.Text = "Dias Entrega Prov.";
            // 
            // txtDiasProveedor
            // 
            this.txtDiasProveedor.BackColor = System.Drawing.SystemColors.Window;
            this.txtDiasProveedor.Location = new System.Drawing.Point(97, 61);
            this.txtDiasProveedor.MaxLength = 50;
            this.txtDiasProveedor.Name = "txtDiasProveedor";
            this.txtDiasProveedor.Size = new System.Drawing.Size(100, 20);
            this.txtDiasProveedor.TabIndex = 21;
            this.txtDiasProveedor.Text = "0.00";
            this.txtDiasProveedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasProveedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasProveedor_KeyPress);
            this.txtDiasProveedor.Leave += new System.EventHandler(this.txtDiasProveedor_Leave);
            // 
            // txtDiasSeguridad
            // 
            this.txtDiasSeguridad.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtDiasSeguridad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiasSeguridad.Location = new System.Drawing.Point(305, 61);
            this.txtDiasSeguridad.MaxLength = 50;
            this.txtDiasSeguridad.Name = "txtDiasSeguridad";
            this.txtDiasSeguridad.ReadOnly = true;
            this.txtDiasSeguridad.Size = new System.Drawing.Size(100, 20);
            this.txtDiasSeguridad.TabIndex = 22;
            this.txtDiasSeguridad.TabStop = false;
            this.txtDiasSeguridad.Text = "0.00";
            this.txtDiasSeguridad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiasSeguridad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasSeguridad_KeyPress);
            this.txtDiasSeguridad.Leave += new System.EventHandler(this.txtDiasSeguridad_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(211, 64);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 107;
            this.label18.Text = "Dias Seguridad";
            // 
            // txtClasificacion
            // 
            this.txtClasificacion.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtClasificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClasificacion.Location = new System.Drawing.Point(97, 37);
            this.txtClasificacion.MaxLength = 50;
            this.txtClasificacion.Name = "txtClasificacion";
            this.txtClasificacion.ReadOnly = true;
            this.txtClasificacion.Size = new System.Drawing.Size(100, 20);
            this.txtClasificacion.TabIndex = 19;
            this.txtClasificacion.TabStop = false;
            this.txtClasificacion.Text = "B";
            this.txtClasificacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(3, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 13);
            this.label19.TabIndex = 109;
            this.label19.Text = "Clasificación";
            // 
            // txtVentaDiaria
            // 
            this.txtVentaDiaria.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtVentaDiaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVentaDiaria.Location = new System.Drawing.Point(305, 37);
            this.txtVentaDiaria.MaxLength = 50;
            this.txtVentaDiaria.Name = "txtVentaDiaria";
            this.txtVentaDiaria.ReadOnly = true;
            this.txtVentaDiaria.Size = new System.Drawing.Size(100, 20);
            this.txtVentaDiaria.TabIndex = 20;
            this.txtVentaDiaria.TabStop = false;
            this.txtVentaDiaria.Text = "0.00";
            this.txtVentaDiaria.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVentaDiaria.Leave += new System.EventHandler(this.txtVentaDiaria_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(211, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 13);
            this.label20.TabIndex = 111;
            this.label20.Text = "Prom. Venta Diario";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(211, 88);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 113;
            this.label21.Text = "Máximo";
            // 
            // txtMaximo
            // 
            this.txtMaximo.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximo.Location = new System.Drawing.Point(305, 85);
            this.txtMaximo.MaxLength = 50;
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.Size = new System.Drawing.Size(100, 20);
            this.txtMaximo.TabIndex = 24;
            this.txtMaximo.Text = "0.00";
            this.txtMaximo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaximo.Leave += new System.EventHandler(this.txtMaximo_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(3, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 115;
            this.label22.Text = "Ciclo de Revisión";
            // 
            // txtCicloRevision
            // 
            this.txtCicloRevision.BackColor = System.Drawing.SystemColors.Window;
            this.txtCicloRevision.Location = new System.Drawing.Point(97, 109);
            this.txtCicloRevision.MaxLength = 50;
            this.txtCicloRevision.Name = "txtCicloRevision";
            this.txtCicloRevision.Size = new System.Drawing.Size(308, 20);
            this.txtCicloRevision.TabIndex = 25;
            this.txtCicloRevision.Text = "0.00";
            this.txtCicloRevision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCicloRevision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCicloRevision_KeyPress);
            this.txtCicloRevision.Leave += new System.EventHandler(this.txtCicloRevision_Leave);
            // 
            // productosList
            // 
            this.productosList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.productosListIdProducto,
            this.productosListCodigoInterno,
            this.productosListDescripcion,
            this.productosListPrecioVenta});
            this.productosList.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.productosList.FullRowSelect = true;
            this.productosList.HideSelection = false;
            this.productosList.Location = new System.Drawing.Point(421, 64);
            this.productosList.MultiSelect = false;
            this.productosList.Name = "productosList";
            this.productosList.Size = new System.Drawing.Size(421, 552);
            this.productosList.TabIndex = 31;
            this.productosList.UseCompatibleStateImageBehavior = false;
            this.productosList.View = System.Windows.Forms.View.Details;
            this.productosList.SelectedIndexChanged += new System.EventHandler(this.productosList_SelectedIndexChanged);
            this.productosList.DoubleClick += new System.EventHandler(this.productosList_DoubleClick);
            this.productosList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.productosList_KeyDown);
            // 
            // productosListIdProducto
            // 
            this.productosListIdProducto.Text = "idProducto";
            this.productosListIdProducto.Width = 0;
            // 
            // productosListCodigoInterno
            // 
            this.productosListCodigoInterno.DisplayIndex = 3;
            this.productosListCodigoInterno.Width = 0;
            // 
            // productosListDescripcion
            // 
            this.productosListDescripcion.DisplayIndex = 1;
            this.productosListDescripcion.Text = "Producto";
            this.productosListDescripcion.Width = 330;
            // 
            // productosListPrecioVenta
            // 
            this.productosListPrecioVenta.DisplayIndex = 2;
            this.productosListPrecioVenta.Text = "Precio";
            this.productosListPrecioVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.productosListPrecioVenta.Width = 70;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(3, 137);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 118;
            this.label23.Text = "Disponibilidad";
            // 
            // cboDisponibilidad
            // 
            this.cboDisponibilidad.BackColor = System.Drawing.SystemColors.Window;
            this.cboDisponibilidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisponibilidad.FormattingEnabled = true;
            this.cboDisponibilidad.Items.AddRange(new object[] {
            "SIEMPRE DISPONIBLE EN LA SUCURSAL",
            "SOBRE PEDIDO",
            "NO SE MANEJA EN LA SUCURSAL"});
            this.cboDisponibilidad.Location = new System.Drawing.Point(97, 133);
            this.cboDisponibilidad.Name = "cboDisponibilidad";
            this.cboDisponibilidad.Size = new System.Drawing.Size(307, 21);
            this.cboDisponibilidad.TabIndex = 26;
            // 
            // txtRestriccionCompra
            // 
            this.txtRestriccionCompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtRestriccionCompra.Location = new System.Drawing.Point(304, 13);
            this.txtRestriccionCompra.MaxLength = 50;
            this.txtRestriccionCompra.Name = "txtRestriccionCompra";
            this.txtRestriccionCompra.Size = new System.Drawing.Size(100, 20);
            this.txtRestriccionCompra.TabIndex = 18;
            this.txtRestriccionCompra.Text = "0.00";
            this.txtRestriccionCompra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRestriccionCompra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRestriccionCompra_KeyPress);
            this.txtRestriccionCompra.Leave += new System.EventHandler(this.txtRestriccionCompra_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(211, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 13);
            this.label24.TabIndex = 121;
            this.label24.Text = "Restricción";
            // 
            // cboUnidadCompra
            // 
            this.cboUnidadCompra.BackColor = System.Drawing.SystemColors.Window;
            this.cboUnidadCompra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnidadCompra.FormattingEnabled = true;
            this.cboUnidadCompra.Items.AddRange(new object[] {
            "PIEZAS",
            "KILOGRAMOS",
            "CAJAS",
            "BULTOS",
            "PAQUETES",
            "PARES",
            "METROS",
            "DOCENAS",
            "LITROS",
            "ROLLOS",
            "LOTO",
            "TONELADAS"});
            this.cboUnidadCompra.Location = new System.Drawing.Point(305, 335);
            this.cboUnidadCompra.Name = "cboUnidadCompra";
            this.cboUnidadCompra.Size = new System.Drawing.Size(100, 21);
            this.cboUnidadCompra.TabIndex = 16;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(211, 338);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 13);
            this.label25.TabIndex = 122;
            this.label25.Text = "U. Compra";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(3, 288);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(73, 13);
            this.label26.TabIndex = 124;
            this.label26.Text = "Codigo Fiscal:";
            // 
            // txtCodigoFiscal
            // 
            this.txtCodigoFiscal.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigoFiscal.Location = new System.Drawing.Point(97, 285);
            this.txtCodigoFiscal.MaxLength = 15;
            this.txtCodigoFiscal.Name = "txtCodigoFiscal";
            this.txtCodigoFiscal.Size = new System.Drawing.Size(308, 20);
            this.txtCodigoFiscal.TabIndex = 13;
            // 
            // cboUnidadMedida
            // 
            this.cboUnidadMedida.BackColor = System.Drawing.SystemColors.Window;
            this.cboUnidadMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnidadMedida.FormattingEnabled = true;
            this.cboUnidadMedida.Items.AddRange(new object[] {
            "PIEZAS",
            "KILOGRAMOS",
            "CAJAS",
            "BULTOS",
            "PAQUETES",
            "PARES",
            "METROS",
            "DOCENAS",
            "LITROS",
            "ROLLOS",
            "LOTO",
            "TONELADAS"});
            this.cboUnidadMedida.Location = new System.Drawing.Point(97, 310);
            this.cboUnidadMedida.Name = "cboUnidadMedida";
            this.cboUnidadMedida.Size = new System.Drawing.Size(308, 21);
            this.cboUnidadMedida.TabIndex = 14;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(3, 313);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 13);
            this.label27.TabIndex = 126;
            this.label27.Text = "Unidad Medida";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(210, 213);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 13);
            this.label28.TabIndex = 128;
            this.label28.Text = "Porcentaje";
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.BackColor = System.Drawing.SystemColors.Window;
            this.txtPorcentaje.Location = new System.Drawing.Point(304, 210);
            this.txtPorcentaje.MaxLength = 50;
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.Size = new System.Drawing.Size(100, 20);
            this.txtPorcentaje.TabIndex = 10;
            this.txtPorcentaje.Text = "0.00";
            this.txtPorcentaje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grupoInformacionGeneral
            // 
            this.grupoInformacionGeneral.Controls.Add(this.label1);
            this.grupoInformacionGeneral.Controls.Add(this.label5);
            this.grupoInformacionGeneral.Controls.Add(this.label28);
            this.grupoInformacionGeneral.Controls.Add(this.label6);
            this.grupoInformacionGeneral.Controls.Add(this.txtPorcentaje);
            this.grupoInformacionGeneral.Controls.Add(this.label12);
            this.grupoInformacionGeneral.Controls.Add(this.cboUnidadMedida);
            this.grupoInformacionGeneral.Controls.Add(this.txtPrecioVenta);
            this.grupoInformacionGeneral.Controls.Add(this.label27);
            this.grupoInformacionGeneral.Controls.Add(this.txtFecha);
            this.grupoInformacionGeneral.Controls.Add(this.label26);
            this.grupoInformacionGeneral.Controls.Add(this.label7);
            this.grupoInformacionGeneral.Controls.Add(this.txtCodigoFiscal);
            this.grupoInformacionGeneral.Controls.Add(this.label11);
            this.grupoInformacionGeneral.Controls.Add(this.cboUnidadCompra);
            this.grupoInformacionGeneral.Controls.Add(this.txtPrecioCompra);
            this.grupoInformacionGeneral.Controls.Add(this.label25);
            this.grupoInformacionGeneral.Controls.Add(this.label8);
            this.grupoInformacionGeneral.Controls.Add(this.txtBarra);
            this.grupoInformacionGeneral.Controls.Add(this.cboProveedor);
            this.grupoInformacionGeneral.Controls.Add(this.label3);
            this.grupoInformacionGeneral.Controls.Add(this.cboLinea);
            this.grupoInformacionGeneral.Controls.Add(this.txtDescripcion);
            this.grupoInformacionGeneral.Controls.Add(this.label4);
            this.grupoInformacionGeneral.Controls.Add(this.txtCodigo);
            this.grupoInformacionGeneral.Controls.Add(this.cboMarca);
            this.grupoInformacionGeneral.Controls.Add(this.txtDescripcion2);
            this.grupoInformacionGeneral.Controls.Add(this.label2);
            this.grupoInformacionGeneral.Controls.Add(this.label14);
            this.grupoInformacionGeneral.Controls.Add(this.cboReferencia);
            this.grupoInformacionGeneral.Controls.Add(this.txtCodigoCompuesto);
            this.grupoInformacionGeneral.Controls.Add(this.label15);
            this.grupoInformacionGeneral.Controls.Add(this.txtCantidadVenta);
            this.grupoInformacionGeneral.Controls.Add(this.label16);
            this.grupoInformacionGeneral.Enabled = false;
            this.grupoInformacionGeneral.Location = new System.Drawing.Point(5, 29);
            this.grupoInformacionGeneral.Name = "grupoInformacionGeneral";
            this.grupoInformacionGeneral.Size = new System.Drawing.Size(411, 363);
            this.grupoInformacionGeneral.TabIndex = 130;
            this.grupoInformacionGeneral.TabStop = false;
            this.grupoInformacionGeneral.Text = "Información General";
            // 
            // grupoInformacionSucursal
            // 
            this.grupoInformacionSucursal.Controls.Add(this.label9);
            this.grupoInformacionSucursal.Controls.Add(this.txtRestriccionCompra);
            this.grupoInformacionSucursal.Controls.Add(this.label24);
            this.grupoInformacionSucursal.Controls.Add(this.txtMinimo);
            this.grupoInformacionSucursal.Controls.Add(this.cboDisponibilidad);
            this.grupoInformacionSucursal.Controls.Add(this.label10);
            this.grupoInformacionSucursal.Controls.Add(this.label23);
            this.grupoInformacionSucursal.Controls.Add(this.txtCantidad);
            this.grupoInformacionSucursal.Controls.Add(this.label22);
            this.grupoInformacionSucursal.Controls.Add(this.txtUbicacion);
            this.grupoInformacionSucursal.Controls.Add(this.txtCicloRevision);
            this.grupoInformacionSucursal.Controls.Add(this.label13);
            this.grupoInformacionSucursal.Controls.Add(this.label21);
            this.grupoInformacionSucursal.Controls.Add(this.esPropio);
            this.grupoInformacionSucursal.Controls.Add(this.txtMaximo);
            this.grupoInformacionSucursal.Controls.Add(this.esEstacionario);
            this.grupoInformacionSucursal.Controls.Add(this.txtVentaDiaria);
            this.grupoInformacionSucursal.Controls.Add(this.chkDisponible);
            this.grupoInformacionSucursal.Controls.Add(this.txtClasificacion);
            this.grupoInformacionSucursal.Controls.Add(this.txtDiasProveedor);
            this.grupoInformacionSucursal.Controls.Add(this.label19);
            this.grupoInformacionSucursal.Controls.Add(this.label18);
            this.grupoInformacionSucursal.Controls.Add(this.txtDiasSeguridad);
            this.grupoInformacionSucursal.Controls.Add(this.label17);
            this.grupoInformacionSucursal.Controls.Add(this.label20);
            this.grupoInformacionSucursal.Enabled = false;
            this.grupoInformacionSucursal.Location = new System.Drawing.Point(5, 400);
            this.grupoInformacionSucursal.Name = "grupoInformacionSucursal";
            this.grupoInformacionSucursal.Size = new System.Drawing.Size(411, 216);
            this.grupoInformacionSucursal.TabIndex = 131;
            this.grupoInformacionSucursal.TabStop = false;
            this.grupoInformacionSucursal.Text = "Información de la Sucursal";
            // 
            // frmProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(848, 622);
            this.Controls.Add(this.grupoInformacionSucursal);
            this.Controls.Add(this.grupoInformacionGeneral);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.productosList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProductos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductos_FormClosing);
            this.Load += new System.EventHandler(this.frmProductos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductos_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grupoInformacionGeneral.ResumeLayout(false);
            this.grupoInformacionGeneral.PerformLayout();
            this.grupoInformacionSucursal.ResumeLayout(false);
            this.grupoInformacionSucursal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton btnBorrarProductos;
        private System.Windows.Forms.ToolStripButton btnRegresar;
        private System.Windows.Forms.ToolStripButton btnGuardarCambios;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAltaProductos;
        private System.Windows.Forms.ToolStripButton btnModificarProductos;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMinimo;
        private System.Windows.Forms.TextBox txtDescripcion2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboMarca;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.ComboBox cboLinea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboProveedor;
        private System.Windows.Forms.TextBox txtBarra;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPrecioCompra;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFecha;
        private System.Windows.Forms.TextBox txtPrecioVenta;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtUbicacion;
        private System.Windows.Forms.ComboBox cboReferencia;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox esPropio;
        private System.Windows.Forms.CheckBox esEstacionario;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtCodigoCompuesto;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCantidadVenta;
        private System.Windows.Forms.CheckBox chkDisponible;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtDiasProveedor;
        private System.Windows.Forms.TextBox txtDiasSeguridad;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtClasificacion;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtVentaDiaria;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtMaximo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCicloRevision;
        private System.Windows.Forms.ListView productosList;
        private System.Windows.Forms.ColumnHeader productosListDescripcion;
        private System.Windows.Forms.ColumnHeader productosListPrecioVenta;
        private System.Windows.Forms.ColumnHeader productosListIdProducto;
        private System.Windows.Forms.ColumnHeader productosListCodigoInterno;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboDisponibilidad;
        private System.Windows.Forms.TextBox txtRestriccionCompra;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cboUnidadCompra;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtCodigoFiscal;
        private System.Windows.Forms.ComboBox cboUnidadMedida;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtPorcentaje;
        private System.Windows.Forms.ToolStripButton btnProductosContpaq;
        private System.Windows.Forms.GroupBox grupoInformacionGeneral;
        private System.Windows.Forms.GroupBox grupoInformacionSucursal;
        private System.Windows.Forms.ToolStripButton toolImagenProducto;
    }
}
