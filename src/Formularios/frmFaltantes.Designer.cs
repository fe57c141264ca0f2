namespace SelbeFen.Formularios
{
    partial class frmFaltantes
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
            this.txtIdFaltante = new System.Windows.Forms.TextBox();
            this.lblIdFaltante = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.txtUsuarioCreacion = new System.Windows.Forms.TextBox();
            this.lblCodigoInterno = new System.Windows.Forms.Label();
            this.lblUsuarioCreacion = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.btnCreado = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnAtendido = new System.Windows.Forms.Button();
            this.lstProductos = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtIdFaltante
            // 
            this.txtIdFaltante.Enabled = false;
            this.txtIdFaltante.Location = new System.Drawing.Point(12, 25);
            this.txtIdFaltante.Name = "txtIdFaltante";
            this.txtIdFaltante.Size = new System.Drawing.Size(66, 20);
            this.txtIdFaltante.TabIndex = 0;
            this.txtIdFaltante.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdFaltante_KeyPress);
            // 
            // lblIdFaltante
            // 
            this.lblIdFaltante.AutoSize = true;
            this.lblIdFaltante.Location = new System.Drawing.Point(9, 9);
            this.lblIdFaltante.Name = "lblIdFaltante";
            this.lblIdFaltante.Size = new System.Drawing.Size(50, 13);
            this.lblIdFaltante.TabIndex = 1;
            this.lblIdFaltante.Text = "No. Reg.";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.Enabled = false;
            this.txtCodigoInterno.Location = new System.Drawing.Point(84, 25);
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.Size = new System.Drawing.Size(100, 20);
            this.txtCodigoInterno.TabIndex = 2;
            this.txtCodigoInterno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoInterno_KeyPress);
            // 
            // txtUsuarioCreacion
            // 
            this.txtUsuarioCreacion.Location = new System.Drawing.Point(190, 25);
            this.txtUsuarioCreacion.Name = "txtUsuarioCreacion";
            this.txtUsuarioCreacion.Size = new System.Drawing.Size(100, 20);
            this.txtUsuarioCreacion.TabIndex = 3;
            this.txtUsuarioCreacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUsuarioCreacion_KeyPress);
            // 
            // lblCodigoInterno
            // 
            this.lblCodigoInterno.AutoSize = true;
            this.lblCodigoInterno.Location = new System.Drawing.Point(81, 9);
            this.lblCodigoInterno.Name = "lblCodigoInterno";
            this.lblCodigoInterno.Size = new System.Drawing.Size(76, 13);
            this.lblCodigoInterno.TabIndex = 5;
            this.lblCodigoInterno.Text = "Codigo Interno";
            // 
            // lblUsuarioCreacion
            // 
            this.lblUsuarioCreacion.AutoSize = true;
            this.lblUsuarioCreacion.Location = new System.Drawing.Point(187, 9);
            this.lblUsuarioCreacion.Name = "lblUsuarioCreacion";
            this.lblUsuarioCreacion.Size = new System.Drawing.Size(88, 13);
            this.lblUsuarioCreacion.TabIndex = 6;
            this.lblUsuarioCreacion.Text = "Usuario Creacion";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Items.AddRange(new object[] {
            "Creado",
            "Atendido",
            "Cancelado",
            "Todos"});
            this.cboEstatus.Location = new System.Drawing.Point(296, 25);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(100, 21);
            this.cboEstatus.TabIndex = 8;
            this.cboEstatus.SelectedIndexChanged += new System.EventHandler(this.cboEstatus_SelectedIndexChanged);
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.Location = new System.Drawing.Point(293, 9);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(42, 13);
            this.lblEstatus.TabIndex = 9;
            this.lblEstatus.Text = "Estatus";
            // 
            // btnCreado
            // 
            this.btnCreado.Location = new System.Drawing.Point(402, 9);
            this.btnCreado.Name = "btnCreado";
            this.btnCreado.Size = new System.Drawing.Size(61, 38);
            this.btnCreado.TabIndex = 10;
            this.btnCreado.Text = "Reportar";
            this.btnCreado.UseVisualStyleBackColor = true;
            this.btnCreado.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(665, 9);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(49, 38);
            this.btnSalir.TabIndex = 11;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.btnSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSalir_KeyDown);
            // 
            // btnAtendido
            // 
            this.btnAtendido.Location = new System.Drawing.Point(469, 9);
            this.btnAtendido.Name = "btnAtendido";
            this.btnAtendido.Size = new System.Drawing.Size(58, 38);
            this.btnAtendido.TabIndex = 12;
            this.btnAtendido.Text = "Atendido";
            this.btnAtendido.UseVisualStyleBackColor = true;
            this.btnAtendido.Click += new System.EventHandler(this.btnAtendido_Click);
            // 
            // lstProductos
            // 
            this.lstProductos.CheckBoxes = true;
            this.lstProductos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader7,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8});
            this.lstProductos.FullRowSelect = true;
            this.lstProductos.GridLines = true;
            this.lstProductos.HideSelection = false;
            this.lstProductos.Location = new System.Drawing.Point(12, 53);
            this.lstProductos.MultiSelect = false;
            this.lstProductos.Name = "lstProductos";
            this.lstProductos.Size = new System.Drawing.Size(703, 321);
            this.lstProductos.TabIndex = 13;
            this.lstProductos.UseCompatibleStateImageBehavior = false;
            this.lstProductos.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Codigo";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Producto";
            this.columnHeader2.Width = 242;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Reporta";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "F. Reporte";
            this.columnHeader4.Width = 75;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Atiende";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "F. Atencion";
            this.columnHeader6.Width = 75;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Estatus";
            this.columnHeader8.Width = 70;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(533, 9);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(66, 38);
            this.btnCancelar.TabIndex = 14;
            this.btnCancelar.Text = "Cancelado";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(603, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 38);
            this.button1.TabIndex = 15;
            this.button1.Text = "Excel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // frmFaltantes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(726, 386);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lstProductos);
            this.Controls.Add(this.btnAtendido);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnCreado);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblUsuarioCreacion);
            this.Controls.Add(this.lblCodigoInterno);
            this.Controls.Add(this.txtUsuarioCreacion);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.lblIdFaltante);
            this.Controls.Add(this.txtIdFaltante);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmFaltantes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productos Faltantes";
            this.Load += new System.EventHandler(this.frmFaltantes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFaltantes_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtIdFaltante;
        private System.Windows.Forms.Label lblIdFaltante;
        private System.Windows.Forms.TextBox txtCodigoInterno;
        private System.Windows.Forms.TextBox txtUsuarioCreacion;
        private System.Windows.Forms.Label lblCodigoInterno;
        private System.Windows.Forms.Label lblUsuarioCreacion;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Button btnCreado;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Button btnAtendido;
        private System.Windows.Forms.ListView lstProductos;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button button1;
    }
}
