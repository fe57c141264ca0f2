namespace SelbeFen.Formularios {
    partial class frmActualizacionAutomática {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActualizacionAutomática));
            this.btnObtenerCambios = new System.Windows.Forms.Button();
            this.tmrActualizacionAutomatica = new System.Windows.Forms.Timer(this.components);
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnCancelarProceso = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnObtenerCambios
            // 
            this.btnObtenerCambios.Location = new System.Drawing.Point(12, 33);
            this.btnObtenerCambios.Name = "btnObtenerCambios";
            this.btnObtenerCambios.Size = new System.Drawing.Size(338, 42);
            this.btnObtenerCambios.TabIndex = 0;
            this.btnObtenerCambios.Text = "Migrar/Obtener Cambios en Productos";
            this.btnObtenerCambios.UseVisualStyleBackColor = true;
            this.btnObtenerCambios.Click += new System.EventHandler(this.button1_Click);
            // 
            // tmrActualizacionAutomatica
            // 
            this.tmrActualizacionAutomatica.Interval = 300000;
            this.tmrActualizacionAutomatica.Tick += new System.EventHandler(this.tmrActualizacionAutomatica_Tick);
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.Salmon;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Black;
            this.lblMensaje.Location = new System.Drawing.Point(12, 4);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(338, 26);
            this.lblMensaje.TabIndex = 91;
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // btnCancelarProceso
            // 
            this.btnCancelarProceso.Enabled = false;
            this.btnCancelarProceso.Location = new System.Drawing.Point(12, 81);
            this.btnCancelarProceso.Name = "btnCancelarProceso";
            this.btnCancelarProceso.Size = new System.Drawing.Size(338, 42);
            this.btnCancelarProceso.TabIndex = 92;
            this.btnCancelarProceso.Text = "Cancelar proceso";
            this.btnCancelarProceso.UseVisualStyleBackColor = true;
            this.btnCancelarProceso.Click += new System.EventHandler(this.btnCancelarProceso_Click);
            // 
            // frmActualizacionAutomática
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(354, 131);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelarProceso);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.btnObtenerCambios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmActualizacionAutomática";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización automática de Movimientos Intersucursales";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActualizacionAutomática_FormClosing);
            this.Load += new System.EventHandler(this.frmActualizacionAutomática_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmActualizacionAutomática_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnObtenerCambios;
        private System.Windows.Forms.Timer tmrActualizacionAutomatica;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button btnCancelarProceso;
    }
}
