/*
 * Handles a customer sales document: the phone lookup fills the customer block, products are added
 * to the grid by code, and saving writes the header and then one bulk insert of the product rows.
 * The overridable members choose the data calls, the product table, the printer and the folio
 * prefix, and Pedido is the default for each. A saved folio can be searched again, printed in
 * pages of 13 rows, cancelled with authorization, or paid. Inicializa reuses the same form as a
 * modal, read-only view of a document received from another branch. In that mode, printing also
 * records the products locally.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Documento de venta a un cliente (pedido, crédito, mayoreo, presupuesto, nota interna), hecho como frmNotaSinEnvio:
	//cliente por teléfono, productos, guardar, buscar, imprimir la remisión, pagar y cancelar. Cada forma hija dice con qué clase y procedimiento guarda.
	public partial class frmDocumentoVenta : Form, interfaces
	{
		/// <summary>
		/// Shared state for every data call. Each operation copies the form's values into its
		/// fields just before it calls the overridable method.
		/// </summary>
		protected Pedido oPedido = new Pedido();

		private Venta oVenta = new Venta();

		private Productos oProductos = new Productos();

		private Envio oEnvio = new Envio();

		/// <summary>
		/// Authorization dialog, created fresh for each reprint, cancellation or restricted code. A
		/// nonzero Inicializar result aborts that action.
		/// </summary>
		private frmAuntenticar autenticar;

		/// <summary>
		/// Filled by reference by frmAuntenticar. Cancellation sends this user, not the logged-in
		/// one.
		/// </summary>
		private int idUsuarioCancela;

		/// <summary>
		/// True only between choosing to register an unknown phone and opening frmClientes.
		/// obtenerClientes passes it on and then resets it.
		/// </summary>
		private bool esRegistro;

		/// <summary>
		/// 1 once the document has been printed, otherwise 0. cambiarEstatus(1) reads it, so it
		/// must be set before that call.
		/// </summary>
		private int estatus;

		/// <summary>
		/// Next print count, shown after the folio. Search and reception set it to the stored count
		/// plus 1.
		/// </summary>
		private int vecesImpreso;

		/// <summary>
		/// Phone text sent to the report's celular formula.
		/// </summary>
		private string formulaCelular = "";

		/// <summary>
		/// Set only by Inicializa and printed only on a received document.
		/// </summary>
		private string totalAbonado = "";

		private string totalCobrar = "";

		/// <summary>
		/// Read once when the form is built. It is the number of copies sent to the printer for
		/// each page.
		/// </summary>
		private int numeroImpresiones = int.Parse(ConfigurationManager.AppSettings["numeroImpresiones"].ToString());

		public frmDocumentoVenta()
		{
			InitializeComponent();
			// Applies the ticket panel colour to the form and its main controls.
			Globales.cambiarColor(new List<Control> { this, txtTicket, btnNuevo, btnGuardar, btnImprimir, btnPagar, btnCancelar, btnCerrar }, Globales.ColorElemento.PANEL_TICKETS);
		}

		//Lo que cambia entre documentos: la clase de datos, la tabla de sus productos y la impresora
		protected virtual string TablaProductos => "productospedido";

		/// <summary>
		/// Key into Globales.listaImpresoras that gives the printer name.
		/// </summary>
		protected virtual string Impresora => "impresoraRemision";

		//El prefijo del folio impreso (Globales.tipoNota): 1 pedido "R-", 2 crédito "C-"; sin prefijo los demás
		protected virtual int TipoNota => 0;

		/// <summary>
		/// When false, Pagar is hidden and the search skips the buscarVentaAtipica lookup.
		/// </summary>
		protected virtual bool SePaga => true;

		/// <summary>
		/// Each default below returns 0 on success, except ObtenerFolio and Buscar.
		/// </summary>
		protected virtual int InformacionCliente() => oPedido.InformacionCliente();

		/// <summary>
		/// Must leave the new folio in oPedido.idPedido. grabar accepts any result above 0.
		/// </summary>
		protected virtual int ObtenerFolio() => oPedido.ObtenerFolio();

		protected virtual int Guardar() => oPedido.GuardarPedido();

		/// <summary>
		/// Returns null when the search fails. A non-null result is the header in its first row
		/// plus the product rows.
		/// </summary>
		protected virtual DataTable Buscar() => oPedido.BuscarPedido() == 0 ? oPedido.tablaPedido : null;

		protected virtual int Cancelar() => oPedido.CancelarPedido();

		protected virtual int CambiarEstatus() => oPedido.CambiarEstatus();

		/// <summary>
		/// True when the price column was edited, false when the quantity column was edited.
		/// </summary>
		protected virtual int ModificarRegistro(bool conPrecio) => conPrecio ? oPedido.ModificarRegistroPrecio() : oPedido.ModificarRegistro();

		public void establecerCodigoBuscado(string codigoBarra)
		{
			// A blank code returned by the catalog is ignored.
			if (codigoBarra.Trim().Length != 0)
			{
				txtCodigo.Text = codigoBarra;
				buscarProducto(codigoBarra);
			}
		}

		public void establecerNumeroBuscado(string numeroTelefonico)
		{
			if (numeroTelefonico.Trim().Length != 0)
			{
				txtNumero.Text = numeroTelefonico;
				// Runs the same lookup as pressing Enter in the phone box.
				buscarTelefono();
			}
		}

		private void frmDocumentoVenta_Load(object sender, EventArgs e)
		{
			// Recepción skips limpiar because Inicializa fills the form before ShowDialog raises
			// Load, and clearing would wipe it.
			btnPagar.Visible = SePaga;
			if (Globales.esRecepcion == 0)
			{
				limpiar();
			}
			if (Globales.Modificar == 1)
			{
				// Unlocks the price column so it can be edited.
				productos.Columns[3].ReadOnly = false;
			}
		}

		/// <summary>
		/// KeyPreview is set, so these keys reach the form before the focused control. Any key also
		/// hides the message label.
		/// </summary>
		private void frmDocumentoVenta_KeyDown(object sender, KeyEventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			if (e.KeyData == Keys.Escape)
			{
				Close();
			}
			if (e.KeyData == Keys.F7)
			{
				obtenerClientes();
			}
			// The product catalog only opens once a customer is loaded, which is what enables
			// txtCodigo.
			if (e.KeyData == Keys.F9 && txtCodigo.Enabled)
			{
				buscarProductos();
			}
		}

		//Catálogos que regresan lo elegido por establecerNumeroBuscado / establecerCodigoBuscado
		private void obtenerClientes()
		{
			// Brings back the catalog this form already owns instead of opening a second one.
			frmClientes clientes = OwnedForms.OfType<frmClientes>().FirstOrDefault();
			if (clientes != null)
			{
				clientes.Show();
				clientes.Focus();
				return;
			}
			clientes = new frmClientes();
			clientes.Opener = this;
			clientes.permiteRegreso = true;
			// A pending registration request is handed over once and then cleared.
			clientes.esRegistro = esRegistro;
			clientes.Show(this);
			esRegistro = false;
		}

		private void buscarProductos()
		{
			frmProductos catalogo = OwnedForms.OfType<frmProductos>().FirstOrDefault();
			if (catalogo != null)
			{
				catalogo.Show();
				catalogo.Focus();
				return;
			}
			catalogo = new frmProductos();
			catalogo.Opener = this;
			catalogo.Show(this);
		}

		private void txtNumero_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				buscarTelefono();
			}
		}

		/// <summary>
		/// Also handles KeyPress for txtBuscarTicket, as wired in the designer.
		/// </summary>
		private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
			Globales.Numeros(e);
		}

		private void buscarTelefono()
		{
			// InformacionCliente reads the phone from oPedido.telefono and fills the customer
			// fields. A nonzero result means not found.
			oPedido.telefono = txtNumero.Text.Trim();
			if (oPedido.telefono.Length == 0)
			{
				return;
			}
			if (InformacionCliente() != 0)
			{
				if (MessageBox.Show("El número teléfonico especificado no se encontró.\n¿Desea Registrarlo?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// The typed number is left in Globales for the client catalog to use.
					Globales.numeroTelefonico = txtNumero.Text;
					esRegistro = true;
					obtenerClientes();
				}
				return;
			}
			// Status 2 is the disabled customer state named in the message.
			if (oPedido.estatus == 2)
			{
				MessageBox.Show("El cliente seleccionado se encuentra Deshabilitado", Text);
				return;
			}
			//Con más de una dirección registrada se elige la de entrega, como en frmNotaSinEnvio
			DireccionesCliente oDireccionesCliente = new DireccionesCliente { opcion = 4, idCliente = oPedido.idCliente.ToString() };
			// Option 4 returns a count in the cuantos column. The address picker is offered only
			// for more than one address and only when the user answers Yes.
			if (oDireccionesCliente.OperacionDirecciones() == 0 && int.Parse(Globales.oQueryDirecciones.Resultado.Rows[0]["cuantos"].ToString()) > 1 && MessageBox.Show("El cliente especificado contiene más de una Dirección registrada.\nSi: Abrir todas las direcciones y seleccionar.\nNo: Seleccionar la dirección principal.", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				frmDirecciones direcciones = new frmDirecciones();
				direcciones.btnRegresar.Visible = true;
				// oPedido is passed by reference so the chosen address replaces the one copied
				// into the text boxes below.
				direcciones.inicializa(oPedido.idCliente.ToString(), this, ref oPedido);
			}
			txtCliente.Text = oPedido.cliente;
			txtRecibe.Text = oPedido.recibe;
			txtDireccion.Text = oPedido.direccionEntrega;
			txtReferencias.Text = oPedido.referencias;
			txtEntrecalles.Text = oPedido.entreCalles;
			txtCelular.Text = oPedido.celular;
			formulaCelular = oPedido.celular;
			// The parameter is kept formatted in this hidden label. calcularTotales compares it
			// with the subtotal to decide the freight.
			lblParametro.Text = oPedido.parametro.ToString("N");
			// Product entry opens only after a customer is loaded.
			txtCodigo.Enabled = true;
			txtCodigo.Text = "";
			txtCodigo.Focus();
			calcularTotales();
		}

		private void btnNuevo_Click(object sender, EventArgs e)
		{
			txtBuscarTicket.Text = "";
			limpiar();
		}

		/// <summary>
		/// Returns the form to a new, unsaved document. txtTicket "0" is what cancel and closing
		/// check to know nothing has been saved.
		/// </summary>
		private void limpiar()
		{
			Globales.ocultarMensaje(lblMensaje);
			cambiarEstatus(0);
			estatus = 0;
			vecesImpreso = 0;
			// Clearing the customer id makes grabar refuse to save until another phone lookup
			// succeeds.
			oPedido.idCliente = 0;
			productos.Rows.Clear();
			productos.ReadOnly = false;
			productos.Columns[1].ReadOnly = false;
			foreach (TextBox t in new[] { txtNumero, txtCliente, txtCelular, txtDireccion, txtEntrecalles, txtReferencias, txtRecibe, txtAtendio, txtEntrega, txtCodigo })
			{
				t.Text = "";
			}
			txtNumero.Enabled = true;
			txtAtendio.Enabled = true;
			txtEntrega.Enabled = true;
			txtCodigo.Enabled = false;
			txtFechaEntrega.Value = DateTime.Now;
			txtFecha.Text = DateTime.Now.ToShortDateString();
			// A null Tag makes printing use the current time in place of a stored one.
			txtFecha.Tag = null;
			txtTicket.Text = "0";
			lblParametro.Text = "0.00";
			btnGuardar.Enabled = true;
			btnImprimir.Enabled = false;
			btnCancelar.Enabled = false;
			calcularTotales();
			txtNumero.Focus();
		}

		private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData != Keys.Return)
			{
				return;
			}
			// These two codes need an authorization before they are looked up.
			if (txtCodigo.Text.Trim() == "001" || txtCodigo.Text.Trim() == "002")
			{
				autenticar = new frmAuntenticar();
				autenticar.Text += "[Autorizar venta de Código " + txtCodigo.Text.Trim() + "]";
				if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
				{
					autenticar = null;
					return;
				}
			}
			buscarProducto(txtCodigo.Text.Trim());
		}

		private void buscarProducto(string codigoBarra)
		{
			// The typed value is placed in both the barcode and the internal code before the
			// search.
			oProductos.codigoBarra = codigoBarra;
			oProductos.codigoInterno = codigoBarra;
			if (oProductos.BuscarProductoVenta() != 0)
			{
				Globales.establecerMensaje(lblMensaje, "El producto no se Encontró.", txtCodigo);
				return;
			}
			// A product not handled at this branch is rejected unless parameter 17 is set.
			if (oProductos.disponibilidad == Globales.DisponibilidadProducto.NO_SE_MANEJA_EN_LA_SUCURSAL && !Globales.estatusParametro(17))
			{
				Globales.establecerMensaje(lblMensaje, "El producto no esta disponible en esta sucursal.", txtCodigo);
				return;
			}
			agregarProducto(oProductos.codigoInterno, oProductos.codigoBarra, "1", oProductos.descripcion, oProductos.precioVenta, oProductos.idProducto.ToString());
			// Zero or negative stock still adds the row and only warns, pointing at the new last
			// row.
			if (oProductos.existencia <= 0.0)
			{
				Globales.establecerMensaje(lblMensaje, "No hay existencia en Inventario.", productos.Rows[productos.Rows.Count - 1]);
			}
			txtCodigo.Text = "";
		}

		private void agregarProducto(string codigoInterno, string codigoBarra, string cantidad, string descripcion, double precio, string idProducto)
		{
			// Columns are code, quantity, description, price, VAT, amount, product id, row status
			// and row number. Status "-1" marks a row that is not saved. For example, 2 units at
			// 15.00 gives an amount of 30.00.
			int i = productos.Rows.Add(codigoInterno, cantidad, descripcion, precio.ToString("N"), "0", (precio * double.Parse(cantidad)).ToString("N"), idProducto, "-1", "0");
			// The barcode travels in the code cell's Tag because no column holds it.
			productos.Rows[i].Cells[0].Tag = codigoBarra;
			calcularTotales();
		}

		/// <summary>
		/// Shows the form, then copies each row of a grid with this same column layout, including
		/// the barcode held in the Tag of cell 0.
		/// </summary>
		public void inicializarTranformacion(DataGridView datosTicket, IWin32Window owner)
		{
			Show(owner);
			foreach (DataGridViewRow row in datosTicket.Rows)
			{
				agregarProducto(row.Cells[0].Value.ToString(), row.Cells[0].Tag.ToString(), row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), double.Parse(row.Cells[3].Value.ToString()), row.Cells[6].Value.ToString());
			}
		}

		private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only quantity (1) and price (3) are validated.
			if (e.ColumnIndex != 1 && e.ColumnIndex != 3)
			{
				return;
			}
			double valor;
			if (!double.TryParse(e.FormattedValue.ToString(), out valor))
			{
				// Text that does not parse keeps the user in the cell.
				e.Cancel = true;
				return;
			}
			// The amount uses the new value times the other column. For example, a quantity of 3
			// edited against a price of 12.50 gives 37.50.
			double otro = double.Parse(productos.Rows[e.RowIndex].Cells[e.ColumnIndex == 1 ? 3 : 1].Value.ToString());
			productos.Rows[e.RowIndex].Cells[5].Value = (valor * otro).ToString("N");
			calcularTotales();
		}

		private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow fila = productos.Rows[e.RowIndex];
			// Only rows loaded from a saved document (status "1") on a saved folio are written
			// back at once. New rows wait for Guardar.
			if ((e.ColumnIndex == 1 || e.ColumnIndex == 3) && fila.Cells[7].Value.ToString() == "1" && int.Parse(txtTicket.Text) > 0)
			{
				oPedido.idPedido = int.Parse(txtTicket.Text);
				// The row number from cell 8 travels in idCliente, and the product id from cell 6
				// travels in estatus.
				oPedido.idCliente = int.Parse(fila.Cells[8].Value.ToString());
				oPedido.estatus = int.Parse(fila.Cells[6].Value.ToString());
				oPedido.cantidad = double.Parse(fila.Cells[1].Value.ToString());
				oPedido.precio = double.Parse(fila.Cells[3].Value.ToString());
				oPedido.monto = double.Parse(txtTotal.Text);
				ModificarRegistro(e.ColumnIndex == 3);
			}
		}

		private void calcularTotales()
		{
			double total = 0.0;
			foreach (DataGridViewRow row in productos.Rows)
			{
				// Adds up the amount column. Subtotal and total show the same sum, and freight is
				// shown on its own.
				total += double.Parse(row.Cells[5].Value.ToString());
			}
			txtSubtotal.Text = total.ToString("N");
			txtTotal.Text = total.ToString("N");
			cuantosProductos.Text = productos.Rows.Count.ToString();
			// Freight applies only while the parameter is above the sum. For example, with a
			// parameter of 500.00, a sum of 350.00 shows oPedido.flete and a sum of 600.00 shows
			// 0.00.
			txtFlete.Text = (double.Parse(lblParametro.Text) > total ? oPedido.flete : 0.0).ToString("N");
		}

		private void cambiarEstatus(int estatusDocumento)
		{
			// Pagar is reset on every call, so only statuses 1 and 3 can enable it again.
			btnPagar.Text = "&Pagar";
			btnPagar.Enabled = false;
			switch (estatusDocumento)
			{
			case 0:
				lblEstatusTicket.BackColor = Color.Transparent;
				lblEstatusTicket.Text = "";
				break;
			case 1:
				lblEstatusTicket.BackColor = Color.Yellow;
				lblEstatusTicket.Text = (estatus == 1) ? "Impreso" : "Guardado";
				// A document that is only saved shows Guardado, and payment opens only after it
				// has been printed.
				btnPagar.Enabled = Globales.permisosUsuario.Contains("666777") && estatus == 1;
				break;
			case 2:
				lblEstatusTicket.BackColor = Color.DarkRed;
				lblEstatusTicket.Text = "Cancelado";
				break;
			case 3:
				lblEstatusTicket.BackColor = Color.Green;
				lblEstatusTicket.Text = "Pagado";
				// A paid document reuses the button to view its payments.
				btnPagar.Text = "Ver Pagos";
				btnPagar.Enabled = Globales.permisosUsuario.Contains("666777");
				break;
			// 10 is used by this form only, for a folio the search did not find.
			case 10:
				lblEstatusTicket.BackColor = Color.DarkRed;
				lblEstatusTicket.Text = "No encontrado";
				break;
			}
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			grabar();
			Cursor.Current = Cursors.Default;
		}

		private void grabar()
		{
			// Checks run in this order and stop at the first failure, with its message and focus.
			if (oPedido.idCliente == 0 || txtNumero.Text.Trim().Length == 0 || txtCliente.Text.Trim().Length == 0)
			{
				Globales.establecerMensaje(lblMensaje, "Favor de especificar un Cliente para la venta.", txtCodigo);
				return;
			}
			if (productos.Rows.Count == 0)
			{
				Globales.establecerMensaje(lblMensaje, "No hay productos para realizar la venta", txtCodigo);
				return;
			}
			if (txtEntrega.Text.Trim().Length == 0)
			{
				Globales.establecerMensaje(lblMensaje, "Favor de especificar la entrega.", txtEntrega);
				return;
			}
			if (txtAtendio.Text.Trim().Length == 0)
			{
				Globales.establecerMensaje(lblMensaje, "Favor de especificar quien atendió.", txtAtendio);
				return;
			}
			oPedido.codigoBarra = "";
			oPedido.idPedido = int.Parse(txtTicket.Text);
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			oPedido.monto = double.Parse(txtTotal.Text);
			oPedido.idUsuario = Globales.Usuario;
			oPedido.cantidad = 0.0;
			oPedido.flete = double.Parse(txtFlete.Text);
			// Both the freight and the discount receive the freight box value.
			oPedido.descuento = double.Parse(txtFlete.Text);
			oPedido.nombreUsuario = txtAtendio.Text.Trim();
			oPedido.direccionEntrega = txtDireccion.Text.Trim();
			oPedido.referencias = txtReferencias.Text.Trim();
			oPedido.recibe = txtRecibe.Text.Trim();
			// Stored as "yyyy-MM-dd" plus the free delivery text. mostrarEncabezado splits it
			// again at position 10.
			oPedido.entrega = txtFechaEntrega.Value.ToString("yyyy-MM-dd") + " " + txtEntrega.Text.Trim();
			oPedido.entreCalles = txtEntrecalles.Text.Trim();
			if (ObtenerFolio() <= 0)
			{
				Globales.establecerMensaje(lblMensaje, "No se pudo obtener el folio.", txtCodigo);
				return;
			}
			// The folio must be in txtTicket before obtenerCadena, which uses it as the document
			// id of every row.
			txtTicket.Text = oPedido.idPedido.ToString();
			oPedido.cadenaInsert = obtenerCadena();
			if (Guardar() == 0)
			{
				txtCodigo.Enabled = false;
				btnGuardar.Enabled = false;
				btnImprimir.Enabled = true;
				btnCancelar.Enabled = Globales.permisosUsuario.Contains("121212");
				cambiarEstatus(1);
				productos.ReadOnly = true;
				txtEntrega.Enabled = false;
				txtAtendio.Enabled = false;
				txtNumero.Enabled = false;
			}
			else
			{
				// Going back to "0" keeps the document treated as unsaved, so closing still warns
				// about it.
				txtTicket.Text = "0";
				Globales.establecerMensaje(lblMensaje, "No se pudo guardar el documento.", txtCodigo);
			}
		}

		//insert into <tabla de productos> values(idDocumento, idProducto, precio, cantidad, idSucursal, renglon, estatusRenglon),...
		//Recibido de otra sucursal, como frmNotaSinEnvio: en productosenvio, con el producto local del mismo código, la sucursal de origen,
		//estatusRenglon 5 y la sucursal destino
		private string obtenerCadena(bool recibido = false)
		{
			// Renglon counts from 1 in grid order. Numbers use the invariant culture so the
			// decimal point is always ".". For example, folio 57, product 8, price 12.5 and
			// quantity 2 at branch 3 give (57,8,12.5,2,3,1,1).
			List<string> valores = new List<string>();
			int renglon = 0;
			foreach (DataGridViewRow row in productos.Rows)
			{
				renglon++;
				// For a received document, the product id comes from the local product with the
				// same internal code, or 0 when none exists. Backslashes and quotes in the code
				// are doubled.
				string idProducto = recibido ? "ifnull((select idProducto from productos where codigoInterno='" + row.Cells[0].Value.ToString().Replace("\\", "\\\\").Replace("'", "''") + "' limit 1),0)" : row.Cells[6].Value.ToString();
				valores.Add("(" + txtTicket.Text + "," + idProducto + "," + double.Parse(row.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(row.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + (recibido ? oEnvio.idSucursalOrigen + "," + renglon + ",5," + oEnvio.idSucursalDestino : ConfigurationManager.AppSettings["sucursal"] + "," + renglon + ",1") + ")");
			}
			return "insert into " + (recibido ? "productosenvio" : TablaProductos) + " values" + string.Join(",", valores) + ";";
		}

		private void txtBuscarTicket_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				Cursor.Current = Cursors.WaitCursor;
				buscarPedido();
				Cursor.Current = Cursors.Default;
			}
		}

		private void buscarPedido()
		{
			int folio;
			// The folio is parsed before limpiar, which leaves txtBuscarTicket alone so the
			// searched number stays visible.
			if (!int.TryParse(txtBuscarTicket.Text.Trim(), out folio))
			{
				MessageBox.Show("Favor de especificar un número de folio válido.", Text);
				txtBuscarTicket.Focus();
				return;
			}
			limpiar();
			oPedido.idPedido = folio;
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			oPedido.lstConceptos.Clear();
			DataTable tabla = Buscar();
			if (tabla == null || tabla.Rows.Count == 0)
			{
				cambiarEstatus(10);
				return;
			}
			DataRow encabezado = tabla.Rows[0];
			mostrarEncabezado(encabezado);
			oPedido.idCliente = int.Parse(encabezado["idcliente"].ToString());
			// Any stored print count above 0 counts as printed, and the next print number is that
			// count plus 1.
			estatus = int.Parse(encabezado["impreso"].ToString()) > 0 ? 1 : 0;
			vecesImpreso = int.Parse(encabezado["impreso"].ToString()) + 1;
			string fecha = encabezado["fecha"].ToString();
			// The stored date is read by position: year from characters 0 to 3, month from 5 and
			// 6, day from 8 and 9. The time from position 11 onward goes into Tag for printing.
			txtFecha.Text = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2))).ToString("dd/MM/yyyy");
			txtFecha.Tag = fecha.Substring(11);
			mostrarProductos(tabla);
			// Status must already be set above, because cambiarEstatus(1) picks between Impreso
			// and Guardado from it.
			cambiarEstatus(int.Parse(encabezado["estatus"].ToString()));
			btnGuardar.Enabled = false;
			// Status "2" is a cancelled document, which can be neither printed nor cancelled
			// again.
			btnImprimir.Enabled = encabezado["estatus"].ToString() != "2";
			btnCancelar.Enabled = encabezado["estatus"].ToString() != "2" && Globales.permisosUsuario.Contains("121212");
			txtNumero.Enabled = false;
			txtAtendio.Enabled = false;
			txtEntrega.Enabled = false;
			productos.ReadOnly = true;
			if (SePaga)
			{
				// Passes the status label and its current text to the atypical sale lookup.
				Venta.buscarVentaAtipica(2, txtTicket.Text, "0000-00-00", lblEstatusTicket, lblEstatusTicket.Text);
			}
		}

		/// <summary>
		/// Shared by search and reception. The table must have these header columns with these
		/// exact names.
		/// </summary>
		private void mostrarEncabezado(DataRow encabezado)
		{
			txtNumero.Text = encabezado["telefono"].ToString();
			txtCliente.Text = encabezado["cliente"].ToString();
			txtAtendio.Text = encabezado["nombeUsuario"].ToString();
			txtRecibe.Text = encabezado["Recibe"].ToString();
			txtDireccion.Text = encabezado["direccionEntrega"].ToString();
			txtReferencias.Text = encabezado["referencias"].ToString();
			txtEntrecalles.Text = encabezado["entrecalles"].ToString();
			txtTicket.Text = encabezado["idPedido"].ToString();
			formulaCelular = encabezado["celular"].ToString();
			txtCelular.Text = formulaCelular;
			lblParametro.Text = double.Parse(encabezado["parametro"].ToString()).ToString("N");
			oPedido.flete = double.Parse(encabezado["flete"].ToString());
			string entrega = encabezado["entrega"].ToString();
			txtFechaEntrega.Value = DateTime.Parse(entrega.Substring(0, 10));
			// Text after "yyyy-MM-dd " is the free delivery text. It is empty when nothing follows
			// the date.
			txtEntrega.Text = entrega.Length > 11 ? entrega.Substring(11) : "";
		}

		private void mostrarProductos(DataTable tabla)
		{
			foreach (DataRow row in tabla.Rows)
			{
				// Rows whose quantity is 0 are not shown and do not count toward totals.
				if (double.Parse(row["cantidad"].ToString()) != 0.0)
				{
					double precio = double.Parse(row["precio"].ToString());
					// Loaded rows get status "1", which CellEndEdit needs to write edits back, and
					// keep their stored row number.
					int i = productos.Rows.Add(row["codigoInterno"].ToString(), row["cantidad"].ToString(), row["producto"].ToString(), precio.ToString("N"), row["iva"].ToString(), (precio * double.Parse(row["cantidad"].ToString())).ToString("N"), row["idProducto"].ToString(), "1", row["renglon"].ToString());
					productos.Rows[i].Cells[0].Tag = row["codigoBarra"].ToString();
				}
			}
			calcularTotales();
		}

		private void btnImprimir_Click(object sender, EventArgs e)
		{
			if (Globales.esRecepcion == 1)
			{
				imprimirRecibido();
				return;
			}
			// A reprint needs confirmation and then an authorization.
			if (estatus == 1)
			{
				if (MessageBox.Show("El documento ya ha sido impreso. ¿Desea reimprimirlo?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				autenticar = new frmAuntenticar();
				if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
				{
					autenticar = null;
					return;
				}
			}
			Cursor.Current = Cursors.WaitCursor;
			imprimir(false);
			// The status change is attempted only after printing, so a failed update leaves the
			// label unchanged.
			oPedido.idPedido = int.Parse(txtTicket.Text);
			if (CambiarEstatus() == 0)
			{
				estatus = 1;
				cambiarEstatus(1);
			}
			Cursor.Current = Cursors.Default;
		}

		//La remisión: 13 productos por hoja, cada hoja con su total al final (MarcaAgua en la recepción de un envío)
		private void imprimir(bool recibido)
		{
			// Pages hold 13 rows. For example, 27 rows give (27+12)/13 = 3 pages, and an empty
			// grid still prints 1 page.
			int hojas = Math.Max(1, (productos.Rows.Count + 12) / 13);
			for (int hoja = 1; hoja <= hojas; hoja++)
			{
				reporteRemision reporte = recibido ? new MarcaAgua() : new reporteRemision();
				// On a received document the total comes from totalCobrar instead of the total
				// box.
				string total = double.Parse(recibido ? totalCobrar : txtTotal.Text).ToString("N");
				DataTable tabla = new DataTable();
				foreach (string columna in new[] { "hoja", "telefonoCliente", "nombreCliente", "atendido", "recibe", "direccion", "referencias", "idPedido", "codigoProducto", "cantidad", "descripcion", "precioUnitario", "importe", "total", "fecha", "hora" })
				{
					tabla.Columns.Add(columna, typeof(string));
				}
				// Page 2, for example, takes rows 13 to 25.
				for (int i = (hoja - 1) * 13; i < productos.Rows.Count && i < hoja * 13; i++)
				{
					DataGridViewRow r = productos.Rows[i];
					double cantidad = double.Parse(r.Cells[1].Value.ToString());
					// The printed folio is padded to six digits plus the print number, so folio 42
					// on its first print reads 000042-1. A quantity of 0.5 or 0.6 prints as 1/2.
					tabla.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDireccion.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000") + "-" + Math.Max(vecesImpreso, 1), r.Cells[0].Value.ToString(), (cantidad == 0.5 || cantidad == 0.6) ? "1/2" : r.Cells[1].Value.ToString(), r.Cells[2].Value.ToString(), double.Parse(r.Cells[3].Value.ToString()).ToString("N"), double.Parse(r.Cells[5].Value.ToString()).ToString("N"), total, txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				}
				// Pads a short page up to 12 rows. Each blank row still carries the total.
				for (int j = tabla.Rows.Count + 1; j <= 12; j++)
				{
					tabla.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", total, "", "");
				}
				DataSet datos = new DataSet();
				datos.Tables.Add(tabla);
				reporte.SetDataSource(datos);
				Dictionary<string, string> mensajes = Globales.listaMensajesConfiguracion;
				// Formula values are wrapped in single quotes so the report reads them as text.
				reporte.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
				reporte.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
				foreach (string campo in new[] { "tituloEmpresa", "subTituloEmpresa", "direccion", "municipio", "rfc" })
				{
					reporte.DataDefinition.FormulaFields[campo].Text = "'" + (mensajes.ContainsKey(campo) ? mensajes[campo] : "") + "'";
				}
				if (Globales.estatusParametro(15))
				{
					// The prefixed folio replaces the plain one only when parameter 15 is set.
					reporte.DataDefinition.FormulaFields["folioNuevo"].Text = "'" + Globales.tipoNota(TipoNota, txtTicket.Text) + "'";
				}
				// Every page but the last hides its totals.
				reporte.DataDefinition.FormulaFields["ocultarTotales"].Text = (hoja < hojas) ? "'1'" : "'0'";
				if (hojas > 1)
				{
					reporte.DataDefinition.FormulaFields["paginacion"].Text = $"'Pag. {hoja}/{hojas}'";
				}
				if (recibido)
				{
					reporte.DataDefinition.FormulaFields["pagado"].Text = "'" + (lblEstatusTicket.Text == "Pagado" ? "Pagado" : "Por Cobrar") + "'";
					reporte.DataDefinition.FormulaFields["totalAbonado"].Text = $"'{totalAbonado}'";
				}
				PrinterSettings impresora = new PrinterSettings();
				impresora.PrinterName = Globales.listaImpresoras[Impresora];
				PageSettings hojaConfigurada = new PageSettings(impresora);
				hojaConfigurada.Margins.Left = 1;
				hojaConfigurada.Margins.Top = 0;
				hojaConfigurada.Margins.Right = 1;
				hojaConfigurada.Margins.Bottom = 1;
				reporte.PrintOptions.ApplyPageMargins(new PageMargins(1, 0, 1, 1));
				// Each page is sent numeroImpresiones times.
				for (int n = 0; n < numeroImpresiones; n++)
				{
					reporte.PrintToPrinter(impresora, hojaConfigurada, false);
				}
			}
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			// "0" means no saved document is loaded.
			if (txtTicket.Text == "0")
			{
				MessageBox.Show("Favor de especificar un documento para cancelar.", Text);
				return;
			}
			if (MessageBox.Show("El documento será cancelado.\n¿Desea Continuar?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			autenticar = new frmAuntenticar();
			// Mode 2 asks for a cancel authorization and returns the authorizing user in
			// idUsuarioCancela.
			if (autenticar.Inicializar(ref idUsuarioCancela, ref oPedido.cadenaInsert, 2) != 0)
			{
				autenticar = null;
				return;
			}
			autenticar = null;
			oPedido.idPedido = int.Parse(txtTicket.Text);
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			oPedido.idUsuario = idUsuarioCancela;
			if (Cancelar() == 0)
			{
				cambiarEstatus(2);
				btnCancelar.Enabled = false;
				btnImprimir.Enabled = false;
				productos.Columns[1].ReadOnly = true;
			}
			else
			{
				MessageBox.Show("El documento no se pudo cancelar.", Text);
			}
		}

		private void btnPagar_Click(object sender, EventArgs e)
		{
			frmPagar frmPagar = new frmPagar();
			// A paid document opens the payment form only to view it and changes nothing.
			if (lblEstatusTicket.Text.IndexOf("Pagado") >= 0)
			{
				frmPagar.pagar(2, double.Parse(txtTotal.Text), int.Parse(txtTicket.Text), txtFecha.Text, lblEstatusTicket.Text);
				return;
			}
			if (frmPagar.pagar(2, double.Parse(txtTotal.Text), int.Parse(txtTicket.Text), txtFecha.Text, lblEstatusTicket.Text) == 0)
			{
				// After a successful payment, operation 25 is sent through CancelarVenta with
				// TipoNota as origin and the document date as both ends of the range. A 0 result
				// marks the document as paid.
				oVenta.Operacion = 25;
				oVenta.origen = TipoNota;
				oVenta.fechaInicio = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
				oVenta.fechaFin = oVenta.fechaInicio;
				oVenta.idTicket = int.Parse(txtTicket.Text);
				if (oVenta.CancelarVenta() == 0)
				{
					cambiarEstatus(3);
				}
			}
		}

		private void btnCerrar_Click(object sender, EventArgs e)
		{
			Close();
		}

		//Recepción de un documento enviado por otra sucursal (frmEnviar)
		public int Inicializa(int idPedido, int idUsuarioOrigen, int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, int tipo, string totalAbonado, string totalCobrar)
		{
			this.totalAbonado = totalAbonado;
			this.totalCobrar = totalCobrar;
			// Type 3 retitles the form Mayoreo, and any other type keeps the title.
			Text = (tipo == 3 ? "Mayoreo" : Text) + " [Recepción]";
			groupCliente.Enabled = false;
			groupDocumento.Enabled = false;
			oEnvio.idPedido = idPedido;
			oEnvio.idUsuarioOrigen = idUsuarioOrigen;
			oEnvio.idSucursalOrigen = idSucursalOrigen;
			oEnvio.idUsuarioDestino = idUsuarioDestino;
			oEnvio.idSucursalDestino = idSucursalDestino;
			oEnvio.tipo = tipo;
			if (oEnvio.ObtenerInformacionEnvioProductos() == 0)
			{
				// The result holds the header in its first row and the product rows after it.
				DataTable tabla = Globales.oQueryInternetInformacionEnvios.Resultado;
				DataRow encabezado = tabla.Rows[0];
				mostrarEncabezado(encabezado);
				txtFecha.Text = encabezado["fecha"].ToString().Substring(0, 10);
				txtFecha.Tag = encabezado["fecha"].ToString().Substring(11);
				oEnvio.vecesImpreso = int.Parse(encabezado["impreso"].ToString()) + 1;
				vecesImpreso = oEnvio.vecesImpreso;
				// "2" in pagado shows the document as paid.
				if (encabezado["pagado"].ToString() == "2")
				{
					cambiarEstatus(3);
				}
				mostrarProductos(tabla);
			}
			btnNuevo.Enabled = false;
			btnGuardar.Enabled = false;
			btnCancelar.Enabled = false;
			// Printing is allowed only when the document came from another branch and
			// Globales.bloqueoImprimir is not 1.
			btnImprimir.Enabled = idSucursalOrigen != Globales.Sucursal && Globales.bloqueoImprimir != 1;
			productos.ReadOnly = true;
			// Blocks until the user closes the form, then resets the reception globals. It returns
			// 0 whether or not the load succeeded.
			ShowDialog();
			Globales.bloqueoImprimir = 0;
			Globales.esRecepcion = 0;
			return 0;
		}

		private void imprimirRecibido()
		{
			Cursor.Current = Cursors.WaitCursor;
			imprimir(true);
			//La primera impresión deja los productos recibidos en la base local, los descarga del inventario y marca el envío como impreso
			if (Globales.esImpreso == 0)
			{
				// The 0 result returned on success is kept in Globales.esImpreso, so later prints
				// skip this block.
				Globales.esImpreso = Globales.registrarInformacionPedido(oEnvio);
				Globales.oQuery.Limpiar();
				// The product insert runs only if registering the header succeeded, and the
				// inventory is discounted only if the insert returned 0.
				if (Globales.esImpreso == 0 && Globales.oQuery.EjecutarSelect(obtenerCadena(true)) == 0)
				{
					oEnvio.DescargarInventarioPedidoRecibido();
				}
				oEnvio.opcion = 11;
				oEnvio.estatus = 2;
				// Option 11 with status 2 is sent on the first print whatever the insert result
				// was.
				oEnvio.CambiarEstatusInternet();
			}
			// Every print, the first included, raises the stored print counter through option 14.
			oEnvio.opcion = 14;
			oEnvio.estatus = 2;
			oEnvio.AumentarContadorImpresion();
			oEnvio.vecesImpreso++;
			Cursor.Current = Cursors.Default;
		}

		private void frmDocumentoVenta_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Unsaved rows (folio "0") ask before closing, and answering No keeps the form open.
			if (txtTicket.Text == "0" && productos.Rows.Count > 0 && MessageBox.Show("Existe informacion sin guardar. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}
	}
}
