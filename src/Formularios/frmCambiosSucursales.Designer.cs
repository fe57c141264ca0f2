namespace SelbeFen.Formularios {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SelbeFen.Clases;
    using SelbeFen.Modulos;
    
    
    public partial class frmCambiosSucursales : Form {
        
        private IContainer components;

        private Button btnActualizaProductos;

        private Button btnActualizaProveedores;

        private Button btnSalir;

        private Button btnActualizaColonias;

        private Button btnActualizaClientes;

        private PictureBox imgCargar;

        private Label lblMensaje;

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCambiosSucursales));
            this.btnActualizaProductos = new System.Windows.Forms.Button();
            this.btnActualizaProveedores = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnActualizaColonias = new System.Windows.Forms.Button();
            this.btnActualizaClientes = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // btnActualizaProductos
            // 
            this.btnActualizaProductos.Location = new System.Drawing.Point(12, 12);
            this.btnActualizaProductos.Name = "btnActualizaProductos";
            this.btnActualizaProductos.Size = new System.Drawing.Size(117, 44);
            this.btnActualizaProductos.TabIndex = 0;
            this.btnActualizaProductos.Text = "Buscar cambios en Productos";
            this.btnActualizaProductos.UseVisualStyleBackColor = true;
            this.btnActualizaProductos.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnActualizaProveedores
            // 
            this.btnActualizaProveedores.Location = new System.Drawing.Point(135, 12);
            this.btnActualizaProveedores.Name = "btnActualizaProveedores";
            this.btnActualizaProveedores.Size = new System.Drawing.Size(117, 44);
            this.btnActualizaProveedores.TabIndex = 1;
            this.btnActualizaProveedores.Text = "Buscar cambios en Proveedores";
            this.btnActualizaProveedores.UseVisualStyleBackColor = true;
            this.btnActualizaProveedores.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(503, 12);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(117, 44);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnActualizaColonias
            // 
            this.btnActualizaColonias.Location = new System.Drawing.Point(258, 12);
            this.btnActualizaColonias.Name = "btnActualizaColonias";
            this.btnActualizaColonias.Size = new System.Drawing.Size(117, 44);
            this.btnActualizaColonias.TabIndex = 3;
            this.btnActualizaColonias.Text = "Buscar cambios en Colonias";
            this.btnActualizaColonias.UseVisualStyleBackColor = true;
            this.btnActualizaColonias.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnActualizaClientes
            // 
            this.btnActualizaClientes.Location = new System.Drawing.Point(380, 12);
            this.btnActualizaClientes.Name = "btnActualizaClientes";
            this.btnActualizaClientes.Size = new System.Drawing.Size(117, 44);
            this.btnActualizaClientes.TabIndex = 4;
            this.btnActualizaClientes.Text = "Buscar cambios en Clientes";
            this.btnActualizaClientes.UseVisualStyleBackColor = true;
            this.btnActualizaClientes.Click += new System.EventHandler(this.button5_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.Salmon;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Black;
            this.lblMensaje.Location = new System.Drawing.Point(12, 64);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(608, 17);
            this.lblMensaje.TabIndex = 119;
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgCargar
            // 
            this.imgCargar.Image = global::SelbeFen.Properties.Resources.progreso2;
            this.imgCargar.Location = new System.Drawing.Point(240, 12);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(226, 19);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCargar.TabIndex = 118;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // frmCambiosSucursales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(628, 86);
            this.ControlBox = false;
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.btnActualizaClientes);
            this.Controls.Add(this.btnActualizaColonias);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnActualizaProveedores);
            this.Controls.Add(this.btnActualizaProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCambiosSucursales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obtener cambios de Sucursales";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCambiosSucursales_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
