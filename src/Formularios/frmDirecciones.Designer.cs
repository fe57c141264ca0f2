namespace SelbeFen.Formularios
{
    partial class frmDirecciones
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblInterno = new System.Windows.Forms.Label();
            this.txtInterno = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblEntreCalles = new System.Windows.Forms.Label();
            this.txtEntreCalles = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.lblRecibe = new System.Windows.Forms.Label();
            this.txtRecibe = new System.Windows.Forms.TextBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblColonia = new System.Windows.Forms.Label();
            this.cboColonia = new System.Windows.Forms.ComboBox();
            this.dgvDirecciones = new System.Windows.Forms.DataGridView();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirecciones)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(960, 25);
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
            this.toolStripButton1.Tag = "0";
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
            this.toolStripButton2.Tag = "0";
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
            this.toolStripButton4.Tag = "0";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblInterno);
            this.groupBox1.Controls.Add(this.txtInterno);
            this.groupBox1.Controls.Add(this.lblDireccion);
            this.groupBox1.Controls.Add(this.txtDireccion);
            this.groupBox1.Controls.Add(this.lblEntreCalles);
            this.groupBox1.Controls.Add(this.txtEntreCalles);
            this.groupBox1.Controls.Add(this.lblReferencias);
            this.groupBox1.Controls.Add(this.txtReferencias);
            this.groupBox1.Controls.Add(this.lblRecibe);
            this.groupBox1.Controls.Add(this.txtRecibe);
            this.groupBox1.Controls.Add(this.lblMunicipio);
            this.groupBox1.Controls.Add(this.cboMunicipio);
            this.groupBox1.Controls.Add(this.lblColonia);
            this.groupBox1.Controls.Add(this.cboColonia);
            this.groupBox1.Location = new System.Drawing.Point(4, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 204);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Dirección de Entrega";
            // 
            // lblInterno
            // 
            this.lblInterno.AutoSize = true;
            this.lblInterno.Location = new System.Drawing.Point(6, 21);
            this.lblInterno.Name = "lblInterno";
            this.lblInterno.TabIndex = 1;
            this.lblInterno.Text = "# Interno:";
            // 
            // txtInterno
            // 
            this.txtInterno.Enabled = false;
            this.txtInterno.Location = new System.Drawing.Point(90, 18);
            this.txtInterno.Name = "txtInterno";
            this.txtInterno.Size = new System.Drawing.Size(100, 20);
            this.txtInterno.TabIndex = 2;
            this.txtInterno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTexto_KeyPress);
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(6, 47);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.TabIndex = 3;
            this.lblDireccion.Text = "Dirección:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(90, 44);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(340, 20);
            this.txtDireccion.TabIndex = 4;
            this.txtDireccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTexto_KeyPress);
            // 
            // lblEntreCalles
            // 
            this.lblEntreCalles.AutoSize = true;
            this.lblEntreCalles.Location = new System.Drawing.Point(6, 73);
            this.lblEntreCalles.Name = "lblEntreCalles";
            this.lblEntreCalles.TabIndex = 5;
            this.lblEntreCalles.Text = "Entre calles:";
            // 
            // txtEntreCalles
            // 
            this.txtEntreCalles.Location = new System.Drawing.Point(90, 70);
            this.txtEntreCalles.Name = "txtEntreCalles";
            this.txtEntreCalles.Size = new System.Drawing.Size(340, 20);
            this.txtEntreCalles.TabIndex = 6;
            this.txtEntreCalles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTexto_KeyPress);
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.Location = new System.Drawing.Point(6, 99);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.TabIndex = 7;
            this.lblReferencias.Text = "Referencias:";
            // 
            // txtReferencias
            // 
            this.txtReferencias.Location = new System.Drawing.Point(90, 96);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new System.Drawing.Size(340, 20);
            this.txtReferencias.TabIndex = 8;
            this.txtReferencias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTexto_KeyPress);
            // 
            // lblRecibe
            // 
            this.lblRecibe.AutoSize = true;
            this.lblRecibe.Location = new System.Drawing.Point(6, 125);
            this.lblRecibe.Name = "lblRecibe";
            this.lblRecibe.TabIndex = 9;
            this.lblRecibe.Text = "Recibe:";
            // 
            // txtRecibe
            // 
            this.txtRecibe.Location = new System.Drawing.Point(90, 122);
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new System.Drawing.Size(340, 20);
            this.txtRecibe.TabIndex = 10;
            this.txtRecibe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTexto_KeyPress);
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Location = new System.Drawing.Point(6, 151);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.TabIndex = 11;
            this.lblMunicipio.Text = "Municipio:";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Location = new System.Drawing.Point(90, 148);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(340, 21);
            this.cboMunicipio.TabIndex = 12;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            // 
            // lblColonia
            // 
            this.lblColonia.AutoSize = true;
            this.lblColonia.Location = new System.Drawing.Point(6, 177);
            this.lblColonia.Name = "lblColonia";
            this.lblColonia.TabIndex = 13;
            this.lblColonia.Text = "Colonia:";
            // 
            // cboColonia
            // 
            this.cboColonia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColonia.Location = new System.Drawing.Point(90, 174);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.Size = new System.Drawing.Size(340, 21);
            this.cboColonia.TabIndex = 14;
            // 
            // dgvDirecciones
            // 
            this.dgvDirecciones.AllowUserToAddRows = false;
            this.dgvDirecciones.AllowUserToDeleteRows = false;
            this.dgvDirecciones.ReadOnly = true;
            this.dgvDirecciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDirecciones.MultiSelect = false;
            this.dgvDirecciones.RowHeadersVisible = false;
            this.dgvDirecciones.Location = new System.Drawing.Point(452, 32);
            this.dgvDirecciones.Name = "dgvDirecciones";
            this.dgvDirecciones.Size = new System.Drawing.Size(500, 200);
            this.dgvDirecciones.TabIndex = 15;
            this.dgvDirecciones.DoubleClick += new System.EventHandler(this.dgvDirecciones_DoubleClick);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Visible = false;
            this.btnRegresar.Location = new System.Drawing.Point(652, 240);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(140, 43);
            this.btnRegresar.TabIndex = 16;
            this.btnRegresar.Text = "Seleccionar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::SelbeFen.Properties.Resources.salir2;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.Location = new System.Drawing.Point(812, 240);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 43);
            this.button1.TabIndex = 17;
            this.button1.Text = "Salir";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmDirecciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(960, 290);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnRegresar);
            this.Controls.Add(this.dgvDirecciones);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDirecciones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Direcciones del Cliente";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDirecciones_FormClosing);
            this.Load += new System.EventHandler(this.frmDirecciones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDirecciones_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirecciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblInterno;
        private System.Windows.Forms.TextBox txtInterno;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblEntreCalles;
        private System.Windows.Forms.TextBox txtEntreCalles;
        private System.Windows.Forms.Label lblReferencias;
        private System.Windows.Forms.TextBox txtReferencias;
        private System.Windows.Forms.Label lblRecibe;
        private System.Windows.Forms.TextBox txtRecibe;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblColonia;
        private System.Windows.Forms.ComboBox cboColonia;
        private System.Windows.Forms.DataGridView dgvDirecciones;
        public System.Windows.Forms.Button btnRegresar;
        private System.Windows.Forms.Button button1;
    }
}
