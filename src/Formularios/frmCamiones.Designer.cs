namespace SelbeFen.Formularios
{
    partial class frmCamiones
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCamiones));
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigoCamion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNombreCamion = new System.Windows.Forms.TextBox();
            this.grupoCamiones = new System.Windows.Forms.GroupBox();
            this.cboCombustible = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboModeloCamion = new System.Windows.Forms.ComboBox();
            this.cboTipoCamion = new System.Windows.Forms.ComboBox();
            this.txtFechaEstatus = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cboSucursalCamion = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboEstatusActual = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboChofer = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAdaptacion = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCapacidad = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNumeroSerie = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPlacas = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.lstCamiones = new System.Windows.Forms.ListView();
            this.camionCodigoInterno = new System.Windows.Forms.ColumnHeader();
            this.camionDescripcion = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.barraCamiones = new System.Windows.Forms.ToolStrip();
            this.barraNuevoCamion = new System.Windows.Forms.ToolStripButton();
            this.barraEditarCamion = new System.Windows.Forms.ToolStripButton();
            this.barraGrabarCamion = new System.Windows.Forms.ToolStripButton();
            this.barraEliminarCamion = new System.Windows.Forms.ToolStripButton();
            this.barraRegresarCamion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.grupoCamiones.SuspendLayout();
            this.barraCamiones.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 83;
            this.label1.Text = "Codigo Interno";
            // 
            // txtCodigoCamion
            // 
            this.txtCodigoCamion.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigoCamion.Location = new System.Drawing.Point(104, 19);
            this.txtCodigoCamion.Name = "txtCodigoCamion";
            this.txtCodigoCamion.Size = new System.Drawing.Size(119, 20);
            this.txtCodigoCamion.TabIndex = 1;
            this.txtCodigoCamion.Tag = "0";
            this.txtCodigoCamion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoCamion_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 84;
            this.label4.Text = "Nombre";
            // 
            // txtNombreCamion
            // 
            this.txtNombreCamion.BackColor = System.Drawing.SystemColors.Window;
            this.txtNombreCamion.Location = new System.Drawing.Point(104, 45);
            this.txtNombreCamion.MaxLength = 50;
            this.txtNombreCamion.Name = "txtNombreCamion";
            this.txtNombreCamion.Size = new System.Drawing.Size(308, 20);
            this.txtNombreCamion.TabIndex = 2;
            this.txtNombreCamion.TextChanged += new System.EventHandler(this.txtNombreCamion_TextChanged);
            this.txtNombreCamion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNombreCamion_KeyPress);
            // 
            // grupoCamiones
            // 
            this.grupoCamiones.Controls.Add(this.cboCombustible);
            this.grupoCamiones.Controls.Add(this.label14);
            this.grupoCamiones.Controls.Add(this.cboModeloCamion);
            this.grupoCamiones.Controls.Add(this.cboTipoCamion);
            this.grupoCamiones.Controls.Add(this.txtFechaEstatus);
            this.grupoCamiones.Controls.Add(this.label13);
            this.grupoCamiones.Controls.Add(this.cboSucursalCamion);
            this.grupoCamiones.Controls.Add(this.label12);
            this.grupoCamiones.Controls.Add(this.cboEstatusActual);
            this.grupoCamiones.Controls.Add(this.label11);
            this.grupoCamiones.Controls.Add(this.cboChofer);
            this.grupoCamiones.Controls.Add(this.label10);
            this.grupoCamiones.Controls.Add(this.txtAdaptacion);
            this.grupoCamiones.Controls.Add(this.label9);
            this.grupoCamiones.Controls.Add(this.label8);
            this.grupoCamiones.Controls.Add(this.label7);
            this.grupoCamiones.Controls.Add(this.txtCapacidad);
            this.grupoCamiones.Controls.Add(this.label6);
            this.grupoCamiones.Controls.Add(this.txtNumeroSerie);
            this.grupoCamiones.Controls.Add(this.label5);
            this.grupoCamiones.Controls.Add(this.txtPlacas);
            this.grupoCamiones.Controls.Add(this.label3);
            this.grupoCamiones.Controls.Add(this.txtDescripcion);
            this.grupoCamiones.Controls.Add(this.label2);
            this.grupoCamiones.Controls.Add(this.txtCodigoCamion);
            this.grupoCamiones.Controls.Add(this.label1);
            this.grupoCamiones.Controls.Add(this.txtNombreCamion);
            this.grupoCamiones.Controls.Add(this.label4);
            this.grupoCamiones.Enabled = false;
            this.grupoCamiones.Location = new System.Drawing.Point(8, 33);
            this.grupoCamiones.Name = "grupoCamiones";
            this.grupoCamiones.Size = new System.Drawing.Size(426, 289);
            this.grupoCamiones.TabIndex = 85;
            this.grupoCamiones.TabStop = false;
            this.grupoCamiones.Text = "Informacion de los Camiones";
            // 
            // cboCombustible
            // 
            this.cboCombustible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCombustible.FormattingEnabled = true;
            this.cboCombustible.Items.AddRange(new object[] {
            "Gasolina",
            "Diesel",
            "Gas"});
            this.cboCombustible.Location = new System.Drawing.Point(292, 19);
            this.cboCombustible.Name = "cboCombustible";
            this.cboCombustible.Size = new System.Drawing.Size(120, 21);
            this.cboCombustible.TabIndex = 109;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(226, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 13);
            this.label14.TabIndex = 110;
            this.label14.Text = "Combustible";
            // 
            // cboModeloCamion
            // 
            this.cboModeloCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModeloCamion.FormattingEnabled = true;
            this.cboModeloCamion.Items.AddRange(new object[] {
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020"});
            this.cboModeloCamion.Location = new System.Drawing.Point(278, 149);
            this.cboModeloCamion.Name = "cboModeloCamion";
            this.cboModeloCamion.Size = new System.Drawing.Size(134, 21);
            this.cboModeloCamion.TabIndex = 8;
            // 
            // cboTipoCamion
            // 
            this.cboTipoCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoCamion.FormattingEnabled = true;
            this.cboTipoCamion.Items.AddRange(new object[] {
            "Pickup",
            "Volteo",
            "Trailer",
            "Plataforma",
            "Montacargas",
            "Minicargador",
            "Remolque",
            "Retro",
            "Carro"});
            this.cboTipoCamion.Location = new System.Drawing.Point(104, 148);
            this.cboTipoCamion.Name = "cboTipoCamion";
            this.cboTipoCamion.Size = new System.Drawing.Size(119, 21);
            this.cboTipoCamion.TabIndex = 7;
            // 
            // txtFechaEstatus
            // 
            this.txtFechaEstatus.BackColor = System.Drawing.SystemColors.Window;
            this.txtFechaEstatus.Location = new System.Drawing.Point(323, 255);
            this.txtFechaEstatus.MaxLength = 50;
            this.txtFechaEstatus.Name = "txtFechaEstatus";
            this.txtFechaEstatus.ReadOnly = true;
            this.txtFechaEstatus.Size = new System.Drawing.Size(89, 20);
            this.txtFechaEstatus.TabIndex = 13;
            this.txtFechaEstatus.Text = "2017-01-01";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(226, 258);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 108;
            this.label13.Text = "Fecha Estatus:";
            // 
            // cboSucursalCamion
            // 
            this.cboSucursalCamion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursalCamion.FormattingEnabled = true;
            this.cboSucursalCamion.Location = new System.Drawing.Point(104, 255);
            this.cboSucursalCamion.Name = "cboSucursalCamion";
            this.cboSucursalCamion.Size = new System.Drawing.Size(119, 21);
            this.cboSucursalCamion.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(10, 258);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 105;
            this.label12.Text = "Sucursal";
            // 
            // cboEstatusActual
            // 
            this.cboEstatusActual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatusActual.FormattingEnabled = true;
            this.cboEstatusActual.Items.AddRange(new object[] {
            "Operación",
            "Reparación"});
            this.cboEstatusActual.Location = new System.Drawing.Point(104, 228);
            this.cboEstatusActual.Name = "cboEstatusActual";
            this.cboEstatusActual.Size = new System.Drawing.Size(308, 21);
            this.cboEstatusActual.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(10, 231);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 13);
            this.label11.TabIndex = 103;
            this.label11.Text = "Estatus Actual";
            // 
            // cboChofer
            // 
            this.cboChofer.FormattingEnabled = true;
            this.cboChofer.Location = new System.Drawing.Point(104, 201);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new System.Drawing.Size(308, 21);
            this.cboChofer.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(10, 204);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 100;
            this.label10.Text = "Chofer";
            // 
            // txtAdaptacion
            // 
            this.txtAdaptacion.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdaptacion.Location = new System.Drawing.Point(104, 175);
            this.txtAdaptacion.MaxLength = 50;
            this.txtAdaptacion.Name = "txtAdaptacion";
            this.txtAdaptacion.Size = new System.Drawing.Size(308, 20);
            this.txtAdaptacion.TabIndex = 9;
            this.txtAdaptacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdaptacion_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(10, 178);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 98;
            this.label9.Text = "Adaptacion";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(226, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 96;
            this.label8.Text = "Modelo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(10, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 94;
            this.label7.Text = "Tipo";
            // 
            // txtCapacidad
            // 
            this.txtCapacidad.BackColor = System.Drawing.SystemColors.Window;
            this.txtCapacidad.Location = new System.Drawing.Point(104, 123);
            this.txtCapacidad.MaxLength = 50;
            this.txtCapacidad.Name = "txtCapacidad";
            this.txtCapacidad.Size = new System.Drawing.Size(308, 20);
            this.txtCapacidad.TabIndex = 6;
            this.txtCapacidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCapacidad_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 92;
            this.label6.Text = "Capacidad";
            // 
            // txtNumeroSerie
            // 
            this.txtNumeroSerie.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumeroSerie.Location = new System.Drawing.Point(278, 97);
            this.txtNumeroSerie.MaxLength = 50;
            this.txtNumeroSerie.Name = "txtNumeroSerie";
            this.txtNumeroSerie.Size = new System.Drawing.Size(134, 20);
            this.txtNumeroSerie.TabIndex = 5;
            this.txtNumeroSerie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroSerie_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(226, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 90;
            this.label5.Text = "No. Serie";
            // 
            // txtPlacas
            // 
            this.txtPlacas.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlacas.Location = new System.Drawing.Point(104, 97);
            this.txtPlacas.MaxLength = 50;
            this.txtPlacas.Name = "txtPlacas";
            this.txtPlacas.Size = new System.Drawing.Size(119, 20);
            this.txtPlacas.TabIndex = 4;
            this.txtPlacas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlacas_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 88;
            this.label3.Text = "Placas";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescripcion.Location = new System.Drawing.Point(104, 71);
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(308, 20);
            this.txtDescripcion.TabIndex = 3;
            this.txtDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescripcion_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "Descripción";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Location = new System.Drawing.Point(551, 260);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(56, 17);
            this.chkActivo.TabIndex = 14;
            this.chkActivo.TabStop = false;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // txtBuscar
            // 
            this.txtBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.txtBuscar.Location = new System.Drawing.Point(441, 39);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(345, 30);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown_1);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // lstCamiones
            // 
            this.lstCamiones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.camionCodigoInterno,
            this.camionDescripcion,
            this.columnHeader1});
            this.lstCamiones.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lstCamiones.FullRowSelect = true;
            this.lstCamiones.HideSelection = false;
            this.lstCamiones.Location = new System.Drawing.Point(441, 69);
            this.lstCamiones.MultiSelect = false;
            this.lstCamiones.Name = "lstCamiones";
            this.lstCamiones.Size = new System.Drawing.Size(345, 253);
            this.lstCamiones.TabIndex = 0;
            this.lstCamiones.TabStop = false;
            this.lstCamiones.UseCompatibleStateImageBehavior = false;
            this.lstCamiones.View = System.Windows.Forms.View.Details;
            this.lstCamiones.DoubleClick += new System.EventHandler(this.lstCamiones_DoubleClick);
            this.lstCamiones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCamiones_KeyDown_1);
            // 
            // camionCodigoInterno
            // 
            this.camionCodigoInterno.Text = "Codigo";
            this.camionCodigoInterno.Width = 80;
            // 
            // camionDescripcion
            // 
            this.camionDescripcion.Text = "Descripcion";
            this.camionDescripcion.Width = 245;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Km Actual";
            this.columnHeader1.Width = 0;
            // 
            // barraCamiones
            // 
            this.barraCamiones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barraNuevoCamion,
            this.barraEditarCamion,
            this.barraGrabarCamion,
            this.barraEliminarCamion,
            this.barraRegresarCamion,
            this.toolStripSeparator1});
            this.barraCamiones.Location = new System.Drawing.Point(0, 0);
            this.barraCamiones.Name = "barraCamiones";
            this.barraCamiones.Size = new System.Drawing.Size(796, 25);
            this.barraCamiones.TabIndex = 86;
            this.barraCamiones.TabStop = true;
            this.barraCamiones.Text = "toolStrip1";
            // 
            // barraNuevoCamion
            // 
            this.barraNuevoCamion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barraNuevoCamion.Image = global::SelbeFen.Properties.Resources.nuevo;
            this.barraNuevoCamion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barraNuevoCamion.Name = "barraNuevoCamion";
            this.barraNuevoCamion.Size = new System.Drawing.Size(23, 22);
            this.barraNuevoCamion.Tag = "221";
            this.barraNuevoCamion.Text = "toolStripButton1";
            this.barraNuevoCamion.ToolTipText = "Nuevo";
            this.barraNuevoCamion.Click += new System.EventHandler(this.barraNuevoCamion_Click);
            // 
            // barraEditarCamion
            // 
            this.barraEditarCamion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barraEditarCamion.Image = global::SelbeFen.Properties.Resources.editar;
            this.barraEditarCamion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barraEditarCamion.Name = "barraEditarCamion";
            this.barraEditarCamion.Size = new System.Drawing.Size(23, 22);
            this.barraEditarCamion.Tag = "222";
            this.barraEditarCamion.Text = "toolStripButton2";
            this.barraEditarCamion.ToolTipText = "Editar";
            this.barraEditarCamion.Click += new System.EventHandler(this.barraEditarCamion_Click);
            // 
            // barraGrabarCamion
            // 
            this.barraGrabarCamion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barraGrabarCamion.Enabled = false;
            this.barraGrabarCamion.Image = global::SelbeFen.Properties.Resources.guardar;
            this.barraGrabarCamion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barraGrabarCamion.Name = "barraGrabarCamion";
            this.barraGrabarCamion.Size = new System.Drawing.Size(23, 22);
            this.barraGrabarCamion.Text = "toolStripButton3";
            this.barraGrabarCamion.ToolTipText = "Grabar";
            this.barraGrabarCamion.Click += new System.EventHandler(this.barraGrabarCamion_Click);
            // 
            // barraEliminarCamion
            // 
            this.barraEliminarCamion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barraEliminarCamion.Enabled = false;
            this.barraEliminarCamion.Image = global::SelbeFen.Properties.Resources.eliminar;
            this.barraEliminarCamion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barraEliminarCamion.Name = "barraEliminarCamion";
            this.barraEliminarCamion.Size = new System.Drawing.Size(23, 22);
            this.barraEliminarCamion.Tag = "223";
            this.barraEliminarCamion.Text = "toolStripButton4";
            this.barraEliminarCamion.ToolTipText = "Borrar";
            this.barraEliminarCamion.Click += new System.EventHandler(this.barraEliminarCamion_Click);
            // 
            // barraRegresarCamion
            // 
            this.barraRegresarCamion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barraRegresarCamion.Enabled = false;
            this.barraRegresarCamion.Image = global::SelbeFen.Properties.Resources._1689068621811559433;
            this.barraRegresarCamion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barraRegresarCamion.Name = "barraRegresarCamion";
            this.barraRegresarCamion.Size = new System.Drawing.Size(23, 22);
            this.barraRegresarCamion.Text = "toolStripButton5";
            this.barraRegresarCamion.ToolTipText = "Cancelar";
            this.barraRegresarCamion.Click += new System.EventHandler(this.barraRegresarCamion_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // frmCamiones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(796, 329);
            this.Controls.Add(this.barraCamiones);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lstCamiones);
            this.Controls.Add(this.grupoCamiones);
            this.Controls.Add(this.chkActivo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCamiones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camiones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCamiones_FormClosing);
            this.Load += new System.EventHandler(this.frmCamiones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCamiones_KeyDown);
            this.grupoCamiones.ResumeLayout(false);
            this.grupoCamiones.PerformLayout();
            this.barraCamiones.ResumeLayout(false);
            this.barraCamiones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigoCamion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNombreCamion;
        private System.Windows.Forms.GroupBox grupoCamiones;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPlacas;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNumeroSerie;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCapacidad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAdaptacion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboChofer;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.ComboBox cboEstatusActual;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboSucursalCamion;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.ListView lstCamiones;
        private System.Windows.Forms.ColumnHeader camionCodigoInterno;
        private System.Windows.Forms.ColumnHeader camionDescripcion;
        private System.Windows.Forms.TextBox txtFechaEstatus;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStrip barraCamiones;
        private System.Windows.Forms.ToolStripButton barraNuevoCamion;
        private System.Windows.Forms.ToolStripButton barraEditarCamion;
        private System.Windows.Forms.ToolStripButton barraGrabarCamion;
        private System.Windows.Forms.ToolStripButton barraEliminarCamion;
        private System.Windows.Forms.ToolStripButton barraRegresarCamion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ComboBox cboTipoCamion;
        private System.Windows.Forms.ComboBox cboModeloCamion;
        private System.Windows.Forms.ComboBox cboCombustible;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
