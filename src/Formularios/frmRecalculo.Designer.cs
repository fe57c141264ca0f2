namespace SelbeFen.Formularios
{
    partial class frmRecalculo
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
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnRecalcular = new System.Windows.Forms.Button();
            this.resultado = new System.Windows.Forms.DataGridView();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.resultado)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(12, 15);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código (vacío = todos):";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(140, 12);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(150, 20);
            this.txtCodigo.TabIndex = 0;
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Location = new System.Drawing.Point(300, 10);
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.Size = new System.Drawing.Size(100, 23);
            this.btnRecalcular.TabIndex = 1;
            this.btnRecalcular.Text = "Recalcular";
            this.btnRecalcular.Click += new System.EventHandler(this.btnRecalcular_Click);
            // 
            // resultado
            // 
            this.resultado.Location = new System.Drawing.Point(12, 42);
            this.resultado.Name = "resultado";
            this.resultado.Size = new System.Drawing.Size(528, 330);
            this.resultado.TabIndex = 2;
            this.resultado.AllowUserToAddRows = false;
            this.resultado.AllowUserToDeleteRows = false;
            this.resultado.ReadOnly = true;
            this.resultado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(465, 382);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 25);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmRecalculo
            // 
            this.ClientSize = new System.Drawing.Size(554, 420);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.resultado);
            this.Controls.Add(this.btnRecalcular);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.KeyPreview = true;
            this.Name = "frmRecalculo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recálculo de Existencias";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRecalculo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.resultado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Button btnRecalcular;
        private System.Windows.Forms.DataGridView resultado;
        private System.Windows.Forms.Button btnSalir;
    }
}
