namespace SelbeFen.Formularios
{
    partial class frmTransformarTicket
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
            this.btnPedido = new System.Windows.Forms.Button();
            this.btnCredito = new System.Windows.Forms.Button();
            this.btnMayoreo = new System.Windows.Forms.Button();
            this.btnNotaSinEnvio = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPedido
            // 
            this.btnPedido.Location = new System.Drawing.Point(12, 20);
            this.btnPedido.Size = new System.Drawing.Size(80, 30);
            this.btnPedido.Text = "&Pedido";
            this.btnPedido.Click += new System.EventHandler(this.btnPedido_Click);
            this.btnPedido.Name = "btnPedido";
            // 
            // btnCredito
            // 
            this.btnCredito.Location = new System.Drawing.Point(98, 20);
            this.btnCredito.Size = new System.Drawing.Size(80, 30);
            this.btnCredito.Text = "&Crédito";
            this.btnCredito.Click += new System.EventHandler(this.btnCredito_Click);
            this.btnCredito.Name = "btnCredito";
            // 
            // btnMayoreo
            // 
            this.btnMayoreo.Location = new System.Drawing.Point(184, 20);
            this.btnMayoreo.Size = new System.Drawing.Size(80, 30);
            this.btnMayoreo.Text = "&Mayoreo";
            this.btnMayoreo.Click += new System.EventHandler(this.btnMayoreo_Click);
            this.btnMayoreo.Name = "btnMayoreo";
            // 
            // btnNotaSinEnvio
            // 
            this.btnNotaSinEnvio.Location = new System.Drawing.Point(270, 20);
            this.btnNotaSinEnvio.Size = new System.Drawing.Size(90, 30);
            this.btnNotaSinEnvio.Text = "&Sin envío";
            this.btnNotaSinEnvio.Click += new System.EventHandler(this.btnNotaSinEnvio_Click);
            this.btnNotaSinEnvio.Name = "btnNotaSinEnvio";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(366, 20);
            this.btnCancelar.Size = new System.Drawing.Size(80, 30);
            this.btnCancelar.Text = "C&ancelar";
            this.btnCancelar.Name = "btnCancelar";
            // 
            // frmTransformarTicket
            // 
            this.ClientSize = new System.Drawing.Size(460, 70);
            this.Controls.Add(this.btnPedido);
            this.Controls.Add(this.btnCredito);
            this.Controls.Add(this.btnMayoreo);
            this.Controls.Add(this.btnNotaSinEnvio);
            this.Controls.Add(this.btnCancelar);
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransformarTicket";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transformar ticket";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPedido;
        private System.Windows.Forms.Button btnCredito;
        private System.Windows.Forms.Button btnMayoreo;
        private System.Windows.Forms.Button btnNotaSinEnvio;
        private System.Windows.Forms.Button btnCancelar;
    }
}
