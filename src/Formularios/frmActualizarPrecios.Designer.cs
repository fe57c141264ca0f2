namespace SelbeFen.Formularios
{
    partial class frmActualizarPrecios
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActualizarPrecios));
            this.btnCargar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboHojas = new System.Windows.Forms.ComboBox();
            this.datosExcel = new System.Windows.Forms.DataGridView();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnTerminar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.registros = new System.Windows.Forms.Label();
            this.rdProductos = new System.Windows.Forms.RadioButton();
            this.rdColonias = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.rdActualizaRestriccion = new System.Windows.Forms.RadioButton();
            this.rdMaximosMinimos = new System.Windows.Forms.RadioButton();
            this.cboCampos = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.datosExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCargar
            // 
            this.btnCargar.Location = new System.Drawing.Point(12, 34);
            this.btnCargar.Name = "btnCargar";
            this.btnCargar.Size = new System.Drawing.Size(104, 23);
            this.btnCargar.TabIndex = 0;
            this.btnCargar.Text = "Cargar Archivo";
            this.btnCargar.UseVisualStyleBackColor = true;
            this.btnCargar.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(122, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seleccionar hoja:";
            // 
            // comboHojas
            // 
            this.comboHojas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHojas.Enabled = false;
            this.comboHojas.FormattingEnabled = true;
            this.comboHojas.Location = new System.Drawing.Point(217, 36);
            this.comboHojas.Name = "comboHojas";
            this.comboHojas.Size = new System.Drawing.Size(166, 21);
            this.comboHojas.TabIndex = 1;
            this.comboHojas.SelectedIndexChanged += new System.EventHandler(this.comboHojas_SelectedIndexChanged);
            // 
            // datosExcel
            // 
            this.datosExcel.AllowUserToAddRows = false;
            this.datosExcel.AllowUserToDeleteRows = false;
            this.datosExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datosExcel.Location = new System.Drawing.Point(12, 63);
            this.datosExcel.Name = "datosExcel";
            this.datosExcel.ReadOnly = true;
            this.datosExcel.RowHeadersVisible = false;
            this.datosExcel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.datosExcel.Size = new System.Drawing.Size(754, 349);
            this.datosExcel.TabIndex = 4;
            this.datosExcel.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.datosExcel_ColumnWidthChanged);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Enabled = false;
            this.btnIniciar.Location = new System.Drawing.Point(599, 34);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(91, 23);
            this.btnIniciar.TabIndex = 2;
            this.btnIniciar.Text = "Iniciar Proceso";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnTerminar
            // 
            this.btnTerminar.Location = new System.Drawing.Point(696, 34);
            this.btnTerminar.Name = "btnTerminar";
            this.btnTerminar.Size = new System.Drawing.Size(70, 23);
            this.btnTerminar.TabIndex = 3;
            this.btnTerminar.Text = "Terminar";
            this.btnTerminar.UseVisualStyleBackColor = true;
            this.btnTerminar.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(389, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Reg.";
            // 
            // registros
            // 
            this.registros.AutoSize = true;
            this.registros.BackColor = System.Drawing.Color.Transparent;
            this.registros.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.registros.Location = new System.Drawing.Point(425, 31);
            this.registros.Name = "registros";
            this.registros.Size = new System.Drawing.Size(0, 24);
            this.registros.TabIndex = 6;
            // 
            // rdProductos
            // 
            this.rdProductos.AutoSize = true;
            this.rdProductos.BackColor = System.Drawing.Color.Transparent;
            this.rdProductos.Checked = true;
            this.rdProductos.Location = new System.Drawing.Point(12, 9);
            this.rdProductos.Name = "rdProductos";
            this.rdProductos.Size = new System.Drawing.Size(169, 17);
            this.rdProductos.TabIndex = 7;
            this.rdProductos.TabStop = true;
            this.rdProductos.Text = "Actualizar precio de Productos";
            this.rdProductos.UseVisualStyleBackColor = false;
            // 
            // rdColonias
            // 
            this.rdColonias.AutoSize = true;
            this.rdColonias.BackColor = System.Drawing.Color.Transparent;
            this.rdColonias.Location = new System.Drawing.Point(187, 9);
            this.rdColonias.Name = "rdColonias";
            this.rdColonias.Size = new System.Drawing.Size(185, 17);
            this.rdColonias.TabIndex = 8;
            this.rdColonias.Text = "Actualizar Parametros de Colonias";
            this.rdColonias.UseVisualStyleBackColor = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(12, 447);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(754, 121);
            this.textBox1.TabIndex = 9;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(509, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "Mezclar Hojas";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // rdActualizaRestriccion
            // 
            this.rdActualizaRestriccion.AutoSize = true;
            this.rdActualizaRestriccion.BackColor = System.Drawing.Color.Transparent;
            this.rdActualizaRestriccion.Location = new System.Drawing.Point(378, 9);
            this.rdActualizaRestriccion.Name = "rdActualizaRestriccion";
            this.rdActualizaRestriccion.Size = new System.Drawing.Size(180, 17);
            this.rdActualizaRestriccion.TabIndex = 11;
            this.rdActualizaRestriccion.Text = "Actualizar Restriccion de compra";
            this.rdActualizaRestriccion.UseVisualStyleBackColor = false;
            // 
            // rdMaximosMinimos
            // 
            this.rdMaximosMinimos.AutoSize = true;
            this.rdMaximosMinimos.BackColor = System.Drawing.Color.Transparent;
            this.rdMaximosMinimos.Location = new System.Drawing.Point(564, 9);
            this.rdMaximosMinimos.Name = "rdMaximosMinimos";
            this.rdMaximosMinimos.Size = new System.Drawing.Size(50, 17);
            this.rdMaximosMinimos.TabIndex = 12;
            this.rdMaximosMinimos.Text = "Otros";
            this.rdMaximosMinimos.UseVisualStyleBackColor = false;
            this.rdMaximosMinimos.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // cboCampos
            // 
            this.cboCampos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCampos.FormattingEnabled = true;
            this.cboCampos.Items.AddRange(new object[] {
            "Unidad de Compra",
            "Restriccion de Compra",
            "Max. y Min.",
            "disponibilidad",
            "Datos inventario",
            "ubicacion"});
            this.cboCampos.Location = new System.Drawing.Point(620, 8);
            this.cboCampos.Name = "cboCampos";
            this.cboCampos.Size = new System.Drawing.Size(146, 21);
            this.cboCampos.TabIndex = 13;
            // 
            // frmActualizarPrecios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(778, 423);
            this.Controls.Add(this.cboCampos);
            this.Controls.Add(this.rdMaximosMinimos);
            this.Controls.Add(this.rdActualizaRestriccion);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.rdColonias);
            this.Controls.Add(this.rdProductos);
            this.Controls.Add(this.registros);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnTerminar);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.datosExcel);
            this.Controls.Add(this.comboHojas);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCargar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmActualizarPrecios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización de Precios de Productos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActualizarPrecios_FormClosing);
            this.Load += new System.EventHandler(this.frmActualizarPrecios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmActualizarPrecios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.datosExcel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCargar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboHojas;
        private System.Windows.Forms.DataGridView datosExcel;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnTerminar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label registros;
        private System.Windows.Forms.RadioButton rdProductos;
        private System.Windows.Forms.RadioButton rdColonias;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton rdActualizaRestriccion;
        private System.Windows.Forms.RadioButton rdMaximosMinimos;
        private System.Windows.Forms.ComboBox cboCampos;
    }
}
