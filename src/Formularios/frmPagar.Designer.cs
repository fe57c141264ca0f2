namespace SelbeFen.Formularios
{
	partial class frmPagar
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
			this.lblTotal = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.lblFormaPago = new System.Windows.Forms.Label();
			this.cboFormaPago = new System.Windows.Forms.ComboBox();
			this.lblRecibido = new System.Windows.Forms.Label();
			this.txtRecibido = new System.Windows.Forms.TextBox();
			this.lblCambio = new System.Windows.Forms.Label();
			this.txtCambio = new System.Windows.Forms.TextBox();
			this.pagos = new System.Windows.Forms.DataGridView();
			this.btnAceptar = new System.Windows.Forms.Button();
			this.btnCancelar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pagos)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(12, 15);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Text = "Total:";
			// 
			// txtTotal
			// 
			this.txtTotal.Location = new System.Drawing.Point(120, 12);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size(150, 20);
			this.txtTotal.TabStop = false;
			// 
			// lblFormaPago
			// 
			this.lblFormaPago.AutoSize = true;
			this.lblFormaPago.Location = new System.Drawing.Point(12, 41);
			this.lblFormaPago.Name = "lblFormaPago";
			this.lblFormaPago.Text = "Forma de pago:";
			// 
			// cboFormaPago
			// 
			this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFormaPago.Location = new System.Drawing.Point(120, 38);
			this.cboFormaPago.Name = "cboFormaPago";
			this.cboFormaPago.Size = new System.Drawing.Size(150, 21);
			this.cboFormaPago.TabIndex = 0;
			// 
			// lblRecibido
			// 
			this.lblRecibido.AutoSize = true;
			this.lblRecibido.Location = new System.Drawing.Point(12, 68);
			this.lblRecibido.Name = "lblRecibido";
			this.lblRecibido.Text = "Recibido:";
			// 
			// txtRecibido
			// 
			this.txtRecibido.Location = new System.Drawing.Point(120, 65);
			this.txtRecibido.Name = "txtRecibido";
			this.txtRecibido.Size = new System.Drawing.Size(150, 20);
			this.txtRecibido.TabIndex = 1;
			this.txtRecibido.TextChanged += new System.EventHandler(this.txtRecibido_TextChanged);
			// 
			// lblCambio
			// 
			this.lblCambio.AutoSize = true;
			this.lblCambio.Location = new System.Drawing.Point(12, 94);
			this.lblCambio.Name = "lblCambio";
			this.lblCambio.Text = "Cambio:";
			// 
			// txtCambio
			// 
			this.txtCambio.Location = new System.Drawing.Point(120, 91);
			this.txtCambio.Name = "txtCambio";
			this.txtCambio.ReadOnly = true;
			this.txtCambio.Size = new System.Drawing.Size(150, 20);
			this.txtCambio.TabStop = false;
			// 
			// pagos
			// 
			this.pagos.AllowUserToAddRows = false;
			this.pagos.Location = new System.Drawing.Point(12, 120);
			this.pagos.Name = "pagos";
			this.pagos.ReadOnly = true;
			this.pagos.RowHeadersVisible = false;
			this.pagos.Size = new System.Drawing.Size(360, 110);
			this.pagos.TabStop = false;
			// 
			// btnAceptar
			// 
			this.btnAceptar.Location = new System.Drawing.Point(196, 240);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(85, 28);
			this.btnAceptar.TabIndex = 2;
			this.btnAceptar.Text = "&Aceptar";
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Location = new System.Drawing.Point(287, 240);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(85, 28);
			this.btnCancelar.TabIndex = 3;
			this.btnCancelar.Text = "&Cancelar";
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// frmPagar
			// 
			this.AcceptButton = this.btnAceptar;
			this.CancelButton = this.btnCancelar;
			this.ClientSize = new System.Drawing.Size(384, 280);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.lblFormaPago);
			this.Controls.Add(this.cboFormaPago);
			this.Controls.Add(this.lblRecibido);
			this.Controls.Add(this.txtRecibido);
			this.Controls.Add(this.lblCambio);
			this.Controls.Add(this.txtCambio);
			this.Controls.Add(this.pagos);
			this.Controls.Add(this.btnAceptar);
			this.Controls.Add(this.btnCancelar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPagar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pagar";
			((System.ComponentModel.ISupportInitialize)(this.pagos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Label lblFormaPago;
		private System.Windows.Forms.ComboBox cboFormaPago;
		private System.Windows.Forms.Label lblRecibido;
		private System.Windows.Forms.TextBox txtRecibido;
		private System.Windows.Forms.Label lblCambio;
		private System.Windows.Forms.TextBox txtCambio;
		private System.Windows.Forms.DataGridView pagos;
		private System.Windows.Forms.Button btnAceptar;
		private System.Windows.Forms.Button btnCancelar;
	}
}
