namespace SelbeFen.Formularios
{
	partial class frmDocumentoVenta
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
			this.lblTelefono = new System.Windows.Forms.Label();
			this.lblCliente = new System.Windows.Forms.Label();
			this.lblCelular = new System.Windows.Forms.Label();
			this.lblDireccion = new System.Windows.Forms.Label();
			this.lblEntrecalles = new System.Windows.Forms.Label();
			this.lblReferencias = new System.Windows.Forms.Label();
			this.lblRecibe = new System.Windows.Forms.Label();
			this.lblAtendio = new System.Windows.Forms.Label();
			this.lblEntrega = new System.Windows.Forms.Label();
			this.lblBuscar = new System.Windows.Forms.Label();
			this.lblFolio = new System.Windows.Forms.Label();
			this.lblFecha = new System.Windows.Forms.Label();
			this.lblCodigo = new System.Windows.Forms.Label();
			this.lblProductos = new System.Windows.Forms.Label();
			this.lblSubtotal = new System.Windows.Forms.Label();
			this.lblFlete = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.txtNumero = new System.Windows.Forms.TextBox();
			this.txtCliente = new System.Windows.Forms.TextBox();
			this.txtCelular = new System.Windows.Forms.TextBox();
			this.txtDireccion = new System.Windows.Forms.TextBox();
			this.txtEntrecalles = new System.Windows.Forms.TextBox();
			this.txtReferencias = new System.Windows.Forms.TextBox();
			this.txtRecibe = new System.Windows.Forms.TextBox();
			this.txtAtendio = new System.Windows.Forms.TextBox();
			this.txtEntrega = new System.Windows.Forms.TextBox();
			this.txtBuscarTicket = new System.Windows.Forms.TextBox();
			this.txtTicket = new System.Windows.Forms.TextBox();
			this.txtFecha = new System.Windows.Forms.TextBox();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.txtSubtotal = new System.Windows.Forms.TextBox();
			this.txtFlete = new System.Windows.Forms.TextBox();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.btnNuevo = new System.Windows.Forms.Button();
			this.btnGuardar = new System.Windows.Forms.Button();
			this.btnImprimir = new System.Windows.Forms.Button();
			this.btnPagar = new System.Windows.Forms.Button();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.btnCerrar = new System.Windows.Forms.Button();
			this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRenglon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblEstatusTicket = new System.Windows.Forms.Label();
			this.cuantosProductos = new System.Windows.Forms.Label();
			this.lblParametro = new System.Windows.Forms.Label();
			this.lblMensaje = new System.Windows.Forms.Label();
			this.txtFechaEntrega = new System.Windows.Forms.DateTimePicker();
			this.productos = new System.Windows.Forms.DataGridView();
			this.groupCliente = new System.Windows.Forms.GroupBox();
			this.groupDocumento = new System.Windows.Forms.GroupBox();
			this.groupCliente.SuspendLayout();
			this.groupDocumento.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTelefono
			// 
			this.lblTelefono.AutoSize = true;
			this.lblTelefono.Location = new System.Drawing.Point(12, 25);
			this.lblTelefono.Name = "lblTelefono";
			this.lblTelefono.Text = "Teléfono:";
			// 
			// lblCliente
			// 
			this.lblCliente.AutoSize = true;
			this.lblCliente.Location = new System.Drawing.Point(250, 25);
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Text = "Cliente:";
			// 
			// lblCelular
			// 
			this.lblCelular.AutoSize = true;
			this.lblCelular.Location = new System.Drawing.Point(620, 25);
			this.lblCelular.Name = "lblCelular";
			this.lblCelular.Text = "Celular:";
			// 
			// lblDireccion
			// 
			this.lblDireccion.AutoSize = true;
			this.lblDireccion.Location = new System.Drawing.Point(12, 53);
			this.lblDireccion.Name = "lblDireccion";
			this.lblDireccion.Text = "Calle y No.:";
			// 
			// lblEntrecalles
			// 
			this.lblEntrecalles.AutoSize = true;
			this.lblEntrecalles.Location = new System.Drawing.Point(12, 81);
			this.lblEntrecalles.Name = "lblEntrecalles";
			this.lblEntrecalles.Text = "Entre calles:";
			// 
			// lblReferencias
			// 
			this.lblReferencias.AutoSize = true;
			this.lblReferencias.Location = new System.Drawing.Point(450, 81);
			this.lblReferencias.Name = "lblReferencias";
			this.lblReferencias.Text = "Referencias:";
			// 
			// lblRecibe
			// 
			this.lblRecibe.AutoSize = true;
			this.lblRecibe.Location = new System.Drawing.Point(12, 109);
			this.lblRecibe.Name = "lblRecibe";
			this.lblRecibe.Text = "Recibe:";
			// 
			// lblAtendio
			// 
			this.lblAtendio.AutoSize = true;
			this.lblAtendio.Location = new System.Drawing.Point(250, 109);
			this.lblAtendio.Name = "lblAtendio";
			this.lblAtendio.Text = "Atendió:";
			// 
			// lblEntrega
			// 
			this.lblEntrega.AutoSize = true;
			this.lblEntrega.Location = new System.Drawing.Point(560, 109);
			this.lblEntrega.Name = "lblEntrega";
			this.lblEntrega.Text = "Entrega:";
			// 
			// lblBuscar
			// 
			this.lblBuscar.AutoSize = true;
			this.lblBuscar.Location = new System.Drawing.Point(12, 25);
			this.lblBuscar.Name = "lblBuscar";
			this.lblBuscar.Text = "Buscar folio:";
			// 
			// lblFolio
			// 
			this.lblFolio.AutoSize = true;
			this.lblFolio.Location = new System.Drawing.Point(250, 25);
			this.lblFolio.Name = "lblFolio";
			this.lblFolio.Text = "Folio:";
			// 
			// lblFecha
			// 
			this.lblFecha.AutoSize = true;
			this.lblFecha.Location = new System.Drawing.Point(440, 25);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Text = "Fecha:";
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoSize = true;
			this.lblCodigo.Location = new System.Drawing.Point(12, 223);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Text = "Código:";
			// 
			// lblProductos
			// 
			this.lblProductos.AutoSize = true;
			this.lblProductos.Location = new System.Drawing.Point(700, 298);
			this.lblProductos.Name = "lblProductos";
			this.lblProductos.Text = "Productos:";
			// 
			// lblSubtotal
			// 
			this.lblSubtotal.AutoSize = true;
			this.lblSubtotal.Location = new System.Drawing.Point(700, 223);
			this.lblSubtotal.Name = "lblSubtotal";
			this.lblSubtotal.Text = "Subtotal:";
			// 
			// lblFlete
			// 
			this.lblFlete.AutoSize = true;
			this.lblFlete.Location = new System.Drawing.Point(700, 251);
			this.lblFlete.Name = "lblFlete";
			this.lblFlete.Text = "Flete:";
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(700, 279);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Text = "Total:";
			// 
			// txtNumero
			// 
			this.txtNumero.Location = new System.Drawing.Point(90, 19);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.Size = new System.Drawing.Size(150, 20);
			this.txtNumero.TabIndex = 0;
			// 
			// txtCliente
			// 
			this.txtCliente.Location = new System.Drawing.Point(310, 19);
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Size = new System.Drawing.Size(300, 20);
			this.txtCliente.TabIndex = 1;
			this.txtCliente.ReadOnly = true;
			// 
			// txtCelular
			// 
			this.txtCelular.Location = new System.Drawing.Point(680, 19);
			this.txtCelular.Name = "txtCelular";
			this.txtCelular.Size = new System.Drawing.Size(160, 20);
			this.txtCelular.TabIndex = 2;
			this.txtCelular.ReadOnly = true;
			// 
			// txtDireccion
			// 
			this.txtDireccion.Location = new System.Drawing.Point(90, 47);
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Size = new System.Drawing.Size(750, 20);
			this.txtDireccion.TabIndex = 3;
			this.txtDireccion.ReadOnly = true;
			// 
			// txtEntrecalles
			// 
			this.txtEntrecalles.Location = new System.Drawing.Point(90, 75);
			this.txtEntrecalles.Name = "txtEntrecalles";
			this.txtEntrecalles.Size = new System.Drawing.Size(350, 20);
			this.txtEntrecalles.TabIndex = 4;
			// 
			// txtReferencias
			// 
			this.txtReferencias.Location = new System.Drawing.Point(530, 75);
			this.txtReferencias.Name = "txtReferencias";
			this.txtReferencias.Size = new System.Drawing.Size(310, 20);
			this.txtReferencias.TabIndex = 5;
			// 
			// txtRecibe
			// 
			this.txtRecibe.Location = new System.Drawing.Point(90, 103);
			this.txtRecibe.Name = "txtRecibe";
			this.txtRecibe.Size = new System.Drawing.Size(150, 20);
			this.txtRecibe.TabIndex = 6;
			// 
			// txtAtendio
			// 
			this.txtAtendio.Location = new System.Drawing.Point(310, 103);
			this.txtAtendio.Name = "txtAtendio";
			this.txtAtendio.Size = new System.Drawing.Size(240, 20);
			this.txtAtendio.TabIndex = 7;
			// 
			// txtEntrega
			// 
			this.txtEntrega.Location = new System.Drawing.Point(740, 103);
			this.txtEntrega.Name = "txtEntrega";
			this.txtEntrega.Size = new System.Drawing.Size(100, 20);
			this.txtEntrega.TabIndex = 8;
			// 
			// txtBuscarTicket
			// 
			this.txtBuscarTicket.Location = new System.Drawing.Point(100, 19);
			this.txtBuscarTicket.Name = "txtBuscarTicket";
			this.txtBuscarTicket.Size = new System.Drawing.Size(130, 20);
			this.txtBuscarTicket.TabIndex = 9;
			// 
			// txtTicket
			// 
			this.txtTicket.Location = new System.Drawing.Point(300, 19);
			this.txtTicket.Name = "txtTicket";
			this.txtTicket.Size = new System.Drawing.Size(130, 20);
			this.txtTicket.TabIndex = 10;
			this.txtTicket.ReadOnly = true;
			// 
			// txtFecha
			// 
			this.txtFecha.Location = new System.Drawing.Point(490, 19);
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.Size = new System.Drawing.Size(110, 20);
			this.txtFecha.TabIndex = 11;
			this.txtFecha.ReadOnly = true;
			// 
			// txtCodigo
			// 
			this.txtCodigo.Location = new System.Drawing.Point(70, 217);
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(200, 20);
			this.txtCodigo.TabIndex = 12;
			// 
			// txtSubtotal
			// 
			this.txtSubtotal.Location = new System.Drawing.Point(770, 217);
			this.txtSubtotal.Name = "txtSubtotal";
			this.txtSubtotal.Size = new System.Drawing.Size(110, 20);
			this.txtSubtotal.TabIndex = 13;
			this.txtSubtotal.ReadOnly = true;
			// 
			// txtFlete
			// 
			this.txtFlete.Location = new System.Drawing.Point(770, 245);
			this.txtFlete.Name = "txtFlete";
			this.txtFlete.Size = new System.Drawing.Size(110, 20);
			this.txtFlete.TabIndex = 14;
			this.txtFlete.ReadOnly = true;
			// 
			// txtTotal
			// 
			this.txtTotal.Location = new System.Drawing.Point(770, 273);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(110, 20);
			this.txtTotal.TabIndex = 15;
			this.txtTotal.ReadOnly = true;
			this.txtNumero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumero_KeyDown);
			this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
			this.txtBuscarTicket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscarTicket_KeyDown);
			this.txtBuscarTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
			this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
			this.txtTicket.Text = "0";
			// 
			// txtFechaEntrega
			// 
			this.txtFechaEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtFechaEntrega.Location = new System.Drawing.Point(620, 103);
			this.txtFechaEntrega.Name = "txtFechaEntrega";
			this.txtFechaEntrega.Size = new System.Drawing.Size(110, 20);
			// 
			// btnNuevo
			// 
			this.btnNuevo.Location = new System.Drawing.Point(700, 320);
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.Size = new System.Drawing.Size(180, 30);
			this.btnNuevo.Text = "&Nuevo";
			this.btnNuevo.UseVisualStyleBackColor = true;
			this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
			// 
			// btnGuardar
			// 
			this.btnGuardar.Location = new System.Drawing.Point(700, 355);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new System.Drawing.Size(180, 30);
			this.btnGuardar.Text = "&Guardar";
			this.btnGuardar.UseVisualStyleBackColor = true;
			this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
			// 
			// btnImprimir
			// 
			this.btnImprimir.Location = new System.Drawing.Point(700, 390);
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(180, 30);
			this.btnImprimir.Text = "&Imprimir";
			this.btnImprimir.UseVisualStyleBackColor = true;
			this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
			// 
			// btnPagar
			// 
			this.btnPagar.Location = new System.Drawing.Point(700, 425);
			this.btnPagar.Name = "btnPagar";
			this.btnPagar.Size = new System.Drawing.Size(180, 30);
			this.btnPagar.Text = "&Pagar";
			this.btnPagar.UseVisualStyleBackColor = true;
			this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Location = new System.Drawing.Point(700, 460);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(180, 30);
			this.btnCancelar.Text = "Cancela&r";
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// btnCerrar
			// 
			this.btnCerrar.Location = new System.Drawing.Point(700, 530);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new System.Drawing.Size(180, 30);
			this.btnCerrar.Text = "Ce&rrar";
			this.btnCerrar.UseVisualStyleBackColor = true;
			this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
			this.colCodigo.HeaderText = "Código";
			this.colCodigo.Name = "colCodigo";
			this.colCodigo.Width = 90;
			this.colCantidad.HeaderText = "Cantidad";
			this.colCantidad.Name = "colCantidad";
			this.colCantidad.Width = 70;
			this.colDescripcion.HeaderText = "Descripción";
			this.colDescripcion.Name = "colDescripcion";
			this.colDescripcion.Width = 260;
			this.colPrecio.HeaderText = "Precio";
			this.colPrecio.Name = "colPrecio";
			this.colPrecio.Width = 80;
			this.colIva.HeaderText = "IVA";
			this.colIva.Name = "colIva";
			this.colIva.Width = 50;
			this.colImporte.HeaderText = "Importe";
			this.colImporte.Name = "colImporte";
			this.colImporte.Width = 90;
			this.colIdProducto.HeaderText = "idProducto";
			this.colIdProducto.Name = "colIdProducto";
			this.colIdProducto.Width = 50;
			this.colIdProducto.Visible = false;
			this.colEstatus.HeaderText = "estatus";
			this.colEstatus.Name = "colEstatus";
			this.colEstatus.Width = 50;
			this.colEstatus.Visible = false;
			this.colRenglon.HeaderText = "renglon";
			this.colRenglon.Name = "colRenglon";
			this.colRenglon.Width = 50;
			this.colRenglon.Visible = false;
			this.colCodigo.ReadOnly = true;
			this.colDescripcion.ReadOnly = true;
			this.colIva.ReadOnly = true;
			this.colImporte.ReadOnly = true;
			// 
			// productos
			// 
			this.productos.AllowUserToAddRows = false;
			this.productos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.productos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCodigo, this.colCantidad, this.colDescripcion, this.colPrecio, this.colIva, this.colImporte, this.colIdProducto, this.colEstatus, this.colRenglon});
			this.productos.Location = new System.Drawing.Point(12, 245);
			this.productos.Name = "productos";
			this.productos.RowHeadersVisible = false;
			this.productos.Size = new System.Drawing.Size(680, 320);
			this.productos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.productos_CellValidating);
			this.productos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.productos_CellEndEdit);
			// 
			// lblEstatusTicket
			// 
			this.lblEstatusTicket.Location = new System.Drawing.Point(620, 19);
			this.lblEstatusTicket.Name = "lblEstatusTicket";
			this.lblEstatusTicket.Size = new System.Drawing.Size(220, 20);
			this.lblEstatusTicket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cuantosProductos.AutoSize = true;
			this.cuantosProductos.Location = new System.Drawing.Point(770, 298);
			this.cuantosProductos.Name = "cuantosProductos";
			this.cuantosProductos.Text = "0";
			this.lblParametro.AutoSize = true;
			this.lblParametro.Location = new System.Drawing.Point(770, 300);
			this.lblParametro.Name = "lblParametro";
			this.lblParametro.Text = "0.00";
			this.lblParametro.Visible = false;
			this.lblMensaje.AutoSize = true;
			this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
			this.lblMensaje.Location = new System.Drawing.Point(290, 220);
			this.lblMensaje.Name = "lblMensaje";
			this.lblMensaje.Visible = false;
			// 
			// groupCliente
			// 
			this.groupCliente.Controls.Add(this.lblTelefono);
			this.groupCliente.Controls.Add(this.lblCliente);
			this.groupCliente.Controls.Add(this.lblCelular);
			this.groupCliente.Controls.Add(this.lblDireccion);
			this.groupCliente.Controls.Add(this.lblEntrecalles);
			this.groupCliente.Controls.Add(this.lblReferencias);
			this.groupCliente.Controls.Add(this.lblRecibe);
			this.groupCliente.Controls.Add(this.lblAtendio);
			this.groupCliente.Controls.Add(this.lblEntrega);
			this.groupCliente.Controls.Add(this.txtNumero);
			this.groupCliente.Controls.Add(this.txtCliente);
			this.groupCliente.Controls.Add(this.txtCelular);
			this.groupCliente.Controls.Add(this.txtDireccion);
			this.groupCliente.Controls.Add(this.txtEntrecalles);
			this.groupCliente.Controls.Add(this.txtReferencias);
			this.groupCliente.Controls.Add(this.txtRecibe);
			this.groupCliente.Controls.Add(this.txtAtendio);
			this.groupCliente.Controls.Add(this.txtEntrega);
			this.groupCliente.Controls.Add(this.txtFechaEntrega);
			this.groupCliente.Location = new System.Drawing.Point(12, 66);
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Size = new System.Drawing.Size(868, 140);
			this.groupCliente.Text = "Cliente";
			// 
			// groupDocumento
			// 
			this.groupDocumento.Controls.Add(this.lblBuscar);
			this.groupDocumento.Controls.Add(this.lblFolio);
			this.groupDocumento.Controls.Add(this.lblFecha);
			this.groupDocumento.Controls.Add(this.txtBuscarTicket);
			this.groupDocumento.Controls.Add(this.txtTicket);
			this.groupDocumento.Controls.Add(this.txtFecha);
			this.groupDocumento.Controls.Add(this.lblEstatusTicket);
			this.groupDocumento.Location = new System.Drawing.Point(12, 8);
			this.groupDocumento.Name = "groupDocumento";
			this.groupDocumento.Size = new System.Drawing.Size(868, 52);
			this.groupDocumento.Text = "Documento";
			// 
			// frmDocumentoVenta
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(892, 577);
			this.Controls.Add(this.groupDocumento);
			this.Controls.Add(this.groupCliente);
			this.Controls.Add(this.lblCodigo);
			this.Controls.Add(this.lblProductos);
			this.Controls.Add(this.lblSubtotal);
			this.Controls.Add(this.lblFlete);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.txtCodigo);
			this.Controls.Add(this.txtSubtotal);
			this.Controls.Add(this.txtFlete);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.btnNuevo);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnImprimir);
			this.Controls.Add(this.btnPagar);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnCerrar);
			this.Controls.Add(this.productos);
			this.Controls.Add(this.cuantosProductos);
			this.Controls.Add(this.lblParametro);
			this.Controls.Add(this.lblMensaje);
			this.KeyPreview = true;
			this.Name = "frmDocumentoVenta";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDocumentoVenta_FormClosing);
			this.Load += new System.EventHandler(this.frmDocumentoVenta_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDocumentoVenta_KeyDown);
			this.groupCliente.ResumeLayout(false);
			this.groupCliente.PerformLayout();
			this.groupDocumento.ResumeLayout(false);
			this.groupDocumento.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected System.Windows.Forms.Label lblTelefono;
		protected System.Windows.Forms.Label lblCliente;
		protected System.Windows.Forms.Label lblCelular;
		protected System.Windows.Forms.Label lblDireccion;
		protected System.Windows.Forms.Label lblEntrecalles;
		protected System.Windows.Forms.Label lblReferencias;
		protected System.Windows.Forms.Label lblRecibe;
		protected System.Windows.Forms.Label lblAtendio;
		protected System.Windows.Forms.Label lblEntrega;
		protected System.Windows.Forms.Label lblBuscar;
		protected System.Windows.Forms.Label lblFolio;
		protected System.Windows.Forms.Label lblFecha;
		protected System.Windows.Forms.Label lblCodigo;
		protected System.Windows.Forms.Label lblProductos;
		protected System.Windows.Forms.Label lblSubtotal;
		protected System.Windows.Forms.Label lblFlete;
		protected System.Windows.Forms.Label lblTotal;
		protected System.Windows.Forms.TextBox txtNumero;
		protected System.Windows.Forms.TextBox txtCliente;
		protected System.Windows.Forms.TextBox txtCelular;
		protected System.Windows.Forms.TextBox txtDireccion;
		protected System.Windows.Forms.TextBox txtEntrecalles;
		protected System.Windows.Forms.TextBox txtReferencias;
		protected System.Windows.Forms.TextBox txtRecibe;
		protected System.Windows.Forms.TextBox txtAtendio;
		protected System.Windows.Forms.TextBox txtEntrega;
		protected System.Windows.Forms.TextBox txtBuscarTicket;
		protected System.Windows.Forms.TextBox txtTicket;
		protected System.Windows.Forms.TextBox txtFecha;
		protected System.Windows.Forms.TextBox txtCodigo;
		protected System.Windows.Forms.TextBox txtSubtotal;
		protected System.Windows.Forms.TextBox txtFlete;
		protected System.Windows.Forms.TextBox txtTotal;
		protected System.Windows.Forms.Button btnNuevo;
		protected System.Windows.Forms.Button btnGuardar;
		protected System.Windows.Forms.Button btnImprimir;
		protected System.Windows.Forms.Button btnPagar;
		protected System.Windows.Forms.Button btnCancelar;
		protected System.Windows.Forms.Button btnCerrar;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colIva;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
		protected System.Windows.Forms.DataGridViewTextBoxColumn colRenglon;
		protected System.Windows.Forms.Label lblEstatusTicket;
		protected System.Windows.Forms.Label cuantosProductos;
		protected System.Windows.Forms.Label lblParametro;
		protected System.Windows.Forms.Label lblMensaje;
		protected System.Windows.Forms.DateTimePicker txtFechaEntrega;
		protected System.Windows.Forms.DataGridView productos;
		protected System.Windows.Forms.GroupBox groupCliente;
		protected System.Windows.Forms.GroupBox groupDocumento;
	}
}
