namespace SelbeFen.Formularios
{
	partial class frmValesDevoluciones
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
			this.rdbTicket = new System.Windows.Forms.RadioButton();
			this.rdbNota = new System.Windows.Forms.RadioButton();
			this.lblDocumento = new System.Windows.Forms.Label();
			this.txtDocumento = new System.Windows.Forms.TextBox();
			this.btnBuscar = new System.Windows.Forms.Button();
			this.productos = new System.Windows.Forms.DataGridView();
			this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDevolver = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblMotivo = new System.Windows.Forms.Label();
			this.txtMotivo = new System.Windows.Forms.TextBox();
			this.groupDisposicion = new System.Windows.Forms.GroupBox();
			this.rdbEfectivo = new System.Windows.Forms.RadioButton();
			this.rdbVale = new System.Windows.Forms.RadioButton();
			this.lblVigencia = new System.Windows.Forms.Label();
			this.txtVigencia = new System.Windows.Forms.DateTimePicker();
			this.lblTotal = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.btnGuardar = new System.Windows.Forms.Button();
			this.btnCerrar = new System.Windows.Forms.Button();
			this.groupDisposicion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
			this.SuspendLayout();
			// 
			// rdbTicket
			// 
			this.rdbTicket.Location = new System.Drawing.Point(12, 12);
			this.rdbTicket.Name = "rdbTicket";
			this.rdbTicket.Size = new System.Drawing.Size(70, 20);
			this.rdbTicket.Text = "Ticket";
			this.rdbTicket.Checked = true;
			// 
			// rdbNota
			// 
			this.rdbNota.Location = new System.Drawing.Point(90, 12);
			this.rdbNota.Name = "rdbNota";
			this.rdbNota.Size = new System.Drawing.Size(70, 20);
			this.rdbNota.Text = "Nota";
			// 
			// lblDocumento
			// 
			this.lblDocumento.Location = new System.Drawing.Point(170, 14);
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.AutoSize = true;
			this.lblDocumento.Text = "Folio:";
			// 
			// txtDocumento
			// 
			this.txtDocumento.Location = new System.Drawing.Point(215, 11);
			this.txtDocumento.Name = "txtDocumento";
			this.txtDocumento.Size = new System.Drawing.Size(120, 20);
			this.txtDocumento.TabIndex = 0;
			this.txtDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDocumento_KeyDown);
			this.txtDocumento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDocumento_KeyPress);
			// 
			// btnBuscar
			// 
			this.btnBuscar.Location = new System.Drawing.Point(345, 9);
			this.btnBuscar.Name = "btnBuscar";
			this.btnBuscar.Size = new System.Drawing.Size(90, 24);
			this.btnBuscar.Text = "&Buscar";
			this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
			this.colIdProducto.HeaderText = "idProducto";
			this.colIdProducto.Name = "colIdProducto";
			this.colIdProducto.Width = 50;
			this.colIdProducto.ReadOnly = true;
			this.colCodigo.HeaderText = "Código";
			this.colCodigo.Name = "colCodigo";
			this.colCodigo.Width = 90;
			this.colCodigo.ReadOnly = true;
			this.colDescripcion.HeaderText = "Descripción";
			this.colDescripcion.Name = "colDescripcion";
			this.colDescripcion.Width = 230;
			this.colDescripcion.ReadOnly = true;
			this.colCantidad.HeaderText = "Vendido";
			this.colCantidad.Name = "colCantidad";
			this.colCantidad.Width = 70;
			this.colCantidad.ReadOnly = true;
			this.colPrecio.HeaderText = "Precio";
			this.colPrecio.Name = "colPrecio";
			this.colPrecio.Width = 80;
			this.colPrecio.ReadOnly = true;
			this.colDevolver.HeaderText = "Devolver";
			this.colDevolver.Name = "colDevolver";
			this.colDevolver.Width = 70;
			this.colDevolver.ReadOnly = false;
			this.colIdProducto.Visible = false;
			// 
			// productos
			// 
			this.productos.Location = new System.Drawing.Point(12, 40);
			this.productos.Name = "productos";
			this.productos.Size = new System.Drawing.Size(560, 220);
			this.productos.AllowUserToAddRows = false;
			this.productos.RowHeadersVisible = false;
			this.productos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colIdProducto, this.colCodigo, this.colDescripcion, this.colCantidad, this.colPrecio, this.colDevolver });
			this.productos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.productos_CellValidating);
			this.productos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.productos_CellEndEdit);
			// 
			// lblMotivo
			// 
			this.lblMotivo.Location = new System.Drawing.Point(12, 273);
			this.lblMotivo.Name = "lblMotivo";
			this.lblMotivo.AutoSize = true;
			this.lblMotivo.Text = "Motivo:";
			// 
			// txtMotivo
			// 
			this.txtMotivo.Location = new System.Drawing.Point(80, 270);
			this.txtMotivo.Name = "txtMotivo";
			this.txtMotivo.Size = new System.Drawing.Size(492, 20);
			this.txtMotivo.MaxLength = 250;
			// 
			// rdbEfectivo
			// 
			this.rdbEfectivo.Location = new System.Drawing.Point(10, 20);
			this.rdbEfectivo.Name = "rdbEfectivo";
			this.rdbEfectivo.Size = new System.Drawing.Size(80, 20);
			this.rdbEfectivo.Text = "Efectivo";
			this.rdbEfectivo.Checked = true;
			// 
			// rdbVale
			// 
			this.rdbVale.Location = new System.Drawing.Point(100, 20);
			this.rdbVale.Name = "rdbVale";
			this.rdbVale.Size = new System.Drawing.Size(60, 20);
			this.rdbVale.Text = "Vale";
			this.rdbVale.CheckedChanged += new System.EventHandler(this.rdbVale_CheckedChanged);
			// 
			// lblVigencia
			// 
			this.lblVigencia.Location = new System.Drawing.Point(170, 22);
			this.lblVigencia.Name = "lblVigencia";
			this.lblVigencia.AutoSize = true;
			this.lblVigencia.Text = "Vigencia:";
			// 
			// txtVigencia
			// 
			this.txtVigencia.Location = new System.Drawing.Point(230, 19);
			this.txtVigencia.Name = "txtVigencia";
			this.txtVigencia.Size = new System.Drawing.Size(110, 20);
			this.txtVigencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtVigencia.Enabled = false;
			// 
			// groupDisposicion
			// 
			this.groupDisposicion.Location = new System.Drawing.Point(12, 298);
			this.groupDisposicion.Name = "groupDisposicion";
			this.groupDisposicion.Size = new System.Drawing.Size(360, 50);
			this.groupDisposicion.Text = "Se devuelve en";
			this.groupDisposicion.Controls.Add(this.rdbEfectivo);
			this.groupDisposicion.Controls.Add(this.rdbVale);
			this.groupDisposicion.Controls.Add(this.lblVigencia);
			this.groupDisposicion.Controls.Add(this.txtVigencia);
			// 
			// lblTotal
			// 
			this.lblTotal.Location = new System.Drawing.Point(390, 318);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.AutoSize = true;
			this.lblTotal.Text = "Total:";
			// 
			// txtTotal
			// 
			this.txtTotal.Location = new System.Drawing.Point(440, 315);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(132, 20);
			this.txtTotal.Text = "0.00";
			this.txtTotal.ReadOnly = true;
			// 
			// btnGuardar
			// 
			this.btnGuardar.Location = new System.Drawing.Point(390, 356);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new System.Drawing.Size(90, 28);
			this.btnGuardar.Text = "&Guardar";
			this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
			// 
			// btnCerrar
			// 
			this.btnCerrar.Location = new System.Drawing.Point(482, 356);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new System.Drawing.Size(90, 28);
			this.btnCerrar.Text = "&Cerrar";
			this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
			// 
			// frmValesDevoluciones
			// 
			this.ClientSize = new System.Drawing.Size(584, 396);
			this.Controls.Add(this.rdbTicket);
			this.Controls.Add(this.rdbNota);
			this.Controls.Add(this.lblDocumento);
			this.Controls.Add(this.txtDocumento);
			this.Controls.Add(this.btnBuscar);
			this.Controls.Add(this.productos);
			this.Controls.Add(this.lblMotivo);
			this.Controls.Add(this.txtMotivo);
			this.Controls.Add(this.groupDisposicion);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnCerrar);
			this.Name = "frmValesDevoluciones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Devoluciones y vales";
			this.groupDisposicion.ResumeLayout(false);
			this.groupDisposicion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton rdbTicket;
		private System.Windows.Forms.RadioButton rdbNota;
		private System.Windows.Forms.Label lblDocumento;
		private System.Windows.Forms.TextBox txtDocumento;
		private System.Windows.Forms.Button btnBuscar;
		private System.Windows.Forms.DataGridView productos;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDevolver;
		private System.Windows.Forms.Label lblMotivo;
		private System.Windows.Forms.TextBox txtMotivo;
		private System.Windows.Forms.GroupBox groupDisposicion;
		private System.Windows.Forms.RadioButton rdbEfectivo;
		private System.Windows.Forms.RadioButton rdbVale;
		private System.Windows.Forms.Label lblVigencia;
		private System.Windows.Forms.DateTimePicker txtVigencia;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Button btnGuardar;
		private System.Windows.Forms.Button btnCerrar;
	}
}
