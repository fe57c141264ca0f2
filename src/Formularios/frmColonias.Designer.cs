namespace SelbeFen.Formularios
{
    partial class frmColonias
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColonias));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contenedorPrincipal = new System.Windows.Forms.GroupBox();
            this.txtFleteDomingo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInterno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtParametro = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFlete = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtColonia = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEnviarActualizar = new System.Windows.Forms.Button();
            this.btnEnviarInsertar = new System.Windows.Forms.Button();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.lstColonias = new System.Windows.Forms.ListView();
            this.idColoniaHeader = new System.Windows.Forms.ColumnHeader();
            this.coloniaNombreHeader = new System.Windows.Forms.ColumnHeader();
            this.municipiColoniaHeader = new System.Windows.Forms.ColumnHeader();
            this.coloniaFleteHeader = new System.Windows.Forms.ColumnHeader();
            this.parametroColoniaHeader = new System.Windows.Forms.ColumnHeader();
            this.codigoPostalHeader = new System.Windows.Forms.ColumnHeader();
            this.txtNemonico = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.contenedorPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(967, 25);
            this.toolStrip1.TabIndex = 75;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::SelbeFen.Properties.Resources.nuevo;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "291";
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Nuevo";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::SelbeFen.Properties.Resources.editar;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Tag = "292";
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Editar";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::SelbeFen.Properties.Resources.guardar;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Grabar";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::SelbeFen.Properties.Resources.eliminar;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Tag = "293";
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Borrar";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::SelbeFen.Properties.Resources._1689068621811559433;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Cancelar";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contenedorPrincipal
            // 
            this.contenedorPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.contenedorPrincipal.Controls.Add(this.txtNemonico);
            this.contenedorPrincipal.Controls.Add(this.txtFleteDomingo);
            this.contenedorPrincipal.Controls.Add(this.label7);
            this.contenedorPrincipal.Controls.Add(this.txtInterno);
            this.contenedorPrincipal.Controls.Add(this.label1);
            this.contenedorPrincipal.Controls.Add(this.txtCP);
            this.contenedorPrincipal.Controls.Add(this.label6);
            this.contenedorPrincipal.Controls.Add(this.txtParametro);
            this.contenedorPrincipal.Controls.Add(this.label5);
            this.contenedorPrincipal.Controls.Add(this.txtFlete);
            this.contenedorPrincipal.Controls.Add(this.label4);
            this.contenedorPrincipal.Controls.Add(this.cboMunicipio);
            this.contenedorPrincipal.Controls.Add(this.label3);
            this.contenedorPrincipal.Controls.Add(this.txtColonia);
            this.contenedorPrincipal.Controls.Add(this.label2);
            this.contenedorPrincipal.Location = new System.Drawing.Point(6, 29);
            this.contenedorPrincipal.Name = "contenedorPrincipal";
            this.contenedorPrincipal.Size = new System.Drawing.Size(284, 192);
            this.contenedorPrincipal.TabIndex = 76;
            this.contenedorPrincipal.TabStop = false;
            this.contenedorPrincipal.Text = "Nueva Colonia";
            // 
            // txtFleteDomingo
            // 
            this.txtFleteDomingo.Location = new System.Drawing.Point(67, 162);
            this.txtFleteDomingo.Name = "txtFleteDomingo";
            this.txtFleteDomingo.Size = new System.Drawing.Size(65, 20);
            this.txtFleteDomingo.TabIndex = 5;
            this.txtFleteDomingo.Text = "0.00";
            this.txtFleteDomingo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.txtFleteDomingo.Leave += new System.EventHandler(this.txtFleteDomingo_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Envio Dom.:";
            // 
            // txtInterno
            // 
            this.txtInterno.Enabled = false;
            this.txtInterno.Location = new System.Drawing.Point(67, 17);
            this.txtInterno.Name = "txtInterno";
            this.txtInterno.Size = new System.Drawing.Size(209, 20);
            this.txtInterno.TabIndex = 20;
            this.txtInterno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterno_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "# Interno:";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(211, 162);
            this.txtCP.MaxLength = 5;
            this.txtCP.Name = "txtCP";
            this.txtCP.Size = new System.Drawing.Size(65, 20);
            this.txtCP.TabIndex = 6;
            this.txtCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCP_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(148, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "CP:";
            // 
            // txtParametro
            // 
            this.txtParametro.Location = new System.Drawing.Point(211, 126);
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.Size = new System.Drawing.Size(65, 20);
            this.txtParametro.TabIndex = 4;
            this.txtParametro.Text = "0.00";
            this.txtParametro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParametro_KeyPress);
            this.txtParametro.Leave += new System.EventHandler(this.txtParametro_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Parametro:";
            // 
            // txtFlete
            // 
            this.txtFlete.Location = new System.Drawing.Point(67, 126);
            this.txtFlete.Name = "txtFlete";
            this.txtFlete.Size = new System.Drawing.Size(65, 20);
            this.txtFlete.TabIndex = 3;
            this.txtFlete.Text = "0.00";
            this.txtFlete.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlete_KeyPress);
            this.txtFlete.Leave += new System.EventHandler(this.txtFlete_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Envio:";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(67, 85);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(209, 21);
            this.cboMunicipio.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Municipio:";
            // 
            // txtColonia
            // 
            this.txtColonia.Location = new System.Drawing.Point(67, 49);
            this.txtColonia.MaxLength = 35;
            this.txtColonia.Name = "txtColonia";
            this.txtColonia.Size = new System.Drawing.Size(209, 20);
            this.txtColonia.TabIndex = 1;
            this.txtColonia.TextChanged += new System.EventHandler(this.txtColonia_TextChanged);
            this.txtColonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtColonia_KeyPress);
            this.txtColonia.Leave += new System.EventHandler(this.txtColonia_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Colonia:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(4, 226);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 44);
            this.button2.TabIndex = 77;
            this.button2.Text = "Exportar Excel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // imgCargar
            // 
            this.imgCargar.Image = global::SelbeFen.Properties.Resources.progreso2;
            this.imgCargar.Location = new System.Drawing.Point(378, 193);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(226, 19);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCargar.TabIndex = 118;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::SelbeFen.Properties.Resources.salir2;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(222, 226);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 44);
            this.button1.TabIndex = 7;
            this.button1.Text = "Salir";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnEnviarActualizar
            // 
            this.btnEnviarActualizar.Enabled = false;
            this.btnEnviarActualizar.Location = new System.Drawing.Point(150, 226);
            this.btnEnviarActualizar.Name = "btnEnviarActualizar";
            this.btnEnviarActualizar.Size = new System.Drawing.Size(70, 44);
            this.btnEnviarActualizar.TabIndex = 119;
            this.btnEnviarActualizar.Text = "Enviar Actualizar";
            this.btnEnviarActualizar.UseVisualStyleBackColor = true;
            this.btnEnviarActualizar.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnEnviarInsertar
            // 
            this.btnEnviarInsertar.Enabled = false;
            this.btnEnviarInsertar.Location = new System.Drawing.Point(77, 226);
            this.btnEnviarInsertar.Name = "btnEnviarInsertar";
            this.btnEnviarInsertar.Size = new System.Drawing.Size(70, 44);
            this.btnEnviarInsertar.TabIndex = 120;
            this.btnEnviarInsertar.Text = "Enviar Insertar";
            this.btnEnviarInsertar.UseVisualStyleBackColor = true;
            this.btnEnviarInsertar.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtBuscar
            // 
            this.txtBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.txtBuscar.Location = new System.Drawing.Point(294, 35);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(664, 30);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged_1);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress_1);
            // 
            // lstColonias
            // 
            this.lstColonias.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColoniaHeader,
            this.coloniaNombreHeader,
            this.municipiColoniaHeader,
            this.coloniaFleteHeader,
            this.parametroColoniaHeader,
            this.codigoPostalHeader});
            this.lstColonias.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lstColonias.FullRowSelect = true;
            this.lstColonias.HideSelection = false;
            this.lstColonias.Location = new System.Drawing.Point(294, 65);
            this.lstColonias.MultiSelect = false;
            this.lstColonias.Name = "lstColonias";
            this.lstColonias.Size = new System.Drawing.Size(664, 205);
            this.lstColonias.TabIndex = 122;
            this.lstColonias.TabStop = false;
            this.lstColonias.UseCompatibleStateImageBehavior = false;
            this.lstColonias.View = System.Windows.Forms.View.Details;
            this.lstColonias.DoubleClick += new System.EventHandler(this.lstColonias_DoubleClick_1);
            this.lstColonias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstColonias_KeyDown);
            // 
            // idColoniaHeader
            // 
            this.idColoniaHeader.Text = "id";
            this.idColoniaHeader.Width = 0;
            // 
            // coloniaNombreHeader
            // 
            this.coloniaNombreHeader.Text = "Colonia";
            this.coloniaNombreHeader.Width = 280;
            // 
            // municipiColoniaHeader
            // 
            this.municipiColoniaHeader.Text = "Municipio";
            this.municipiColoniaHeader.Width = 140;
            // 
            // coloniaFleteHeader
            // 
            this.coloniaFleteHeader.Text = "Flete";
            this.coloniaFleteHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.coloniaFleteHeader.Width = 70;
            // 
            // parametroColoniaHeader
            // 
            this.parametroColoniaHeader.Text = "Parámetro";
            this.parametroColoniaHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parametroColoniaHeader.Width = 90;
            // 
            // codigoPostalHeader
            // 
            this.codigoPostalHeader.Text = "C. P.";
            // 
            // txtNemonico
            // 
            this.txtNemonico.Enabled = false;
            this.txtNemonico.Location = new System.Drawing.Point(67, 17);
            this.txtNemonico.Name = "txtNemonico";
            this.txtNemonico.Size = new System.Drawing.Size(209, 20);
            this.txtNemonico.TabIndex = 24;
            this.txtNemonico.TabStop = false;
            // 
            // frmColonias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(967, 279);
            this.Controls.Add(this.lstColonias);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.btnEnviarInsertar);
            this.Controls.Add(this.btnEnviarActualizar);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.contenedorPrincipal);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmColonias";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Colonias";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmColonias_FormClosing);
            this.Load += new System.EventHandler(this.frmColonias_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmColonias_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contenedorPrincipal.ResumeLayout(false);
            this.contenedorPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox contenedorPrincipal;
        private System.Windows.Forms.TextBox txtCP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParametro;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFlete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtColonia;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInterno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtFleteDomingo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox imgCargar;
        private System.Windows.Forms.Button btnEnviarActualizar;
        private System.Windows.Forms.Button btnEnviarInsertar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.ListView lstColonias;
        private System.Windows.Forms.ColumnHeader idColoniaHeader;
        private System.Windows.Forms.ColumnHeader coloniaNombreHeader;
        private System.Windows.Forms.ColumnHeader municipiColoniaHeader;
        private System.Windows.Forms.ColumnHeader coloniaFleteHeader;
        private System.Windows.Forms.ColumnHeader parametroColoniaHeader;
        private System.Windows.Forms.ColumnHeader codigoPostalHeader;
        private System.Windows.Forms.TextBox txtNemonico;
    }
}
