/*
 * Runs a WinForms screen for notes without shipping. A customer is found by phone, products are
 * added to a grid, and the note is saved through Pedido; it can then be printed, exported to PDF,
 * paid, cancelled or passed on for sending. The grid productos is the state every step reads. Its
 * column order is relied on by index throughout: code, quantity, description, unit price, hidden
 * IVA, amount, product id, row state and line number. Saving turns the grid into one multi-row
 * INSERT in obtenerCadena, while printing splits the rows into 13-line sheets and hands each sheet
 * to a Crystal Reports document. A second mode, entered through Inicializa, loads a received
 * shipment read-only, prints it on a watermark report and records the reception through Envio and
 * the Globales flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;
using SelbeFen.Properties;

namespace SelbeFen.Formularios
{
	/// <summary>
	/// Holds one note at a time; limpiar returns every field below to the unsaved state, in which
	/// txtTicket reads "0".
	/// </summary>
	public class frmNotaSinEnvio : Form, interfaces
	{
		/// <summary>
		/// Helper whose modificarControles calls change control text and enabled state, and whose
		/// llamadaImprimePedidos slot holds the print routine that imprimirRemisiones chooses.
		/// </summary>
		private Delegados delegados = new Delegados();

		/// <summary>
		/// Print count used as the folio suffix on local notes. buscarPedido loads it as the
		/// impreso column plus one, and cambiarEstatus() raises it by 2 only while it is still 0.
		/// </summary>
		private int vecesImpreso = 0;

		/// <summary>
		/// Print state of the loaded note: 0 means never printed and 1 means printed at least once,
		/// since the loaders clamp higher counts to 1. A value of 2 blocks printing in
		/// impresionGeneral.
		/// </summary>
		private int estatus;

		/// <summary>
		/// Copy of the grid total kept by calcularTotales; limpiar resets it to 0.
		/// </summary>
		private double totalVenta = 0.0;

		private frmClientes clientes;

		private frmProductos catalogoProductos;

		/// <summary>
		/// Recreated for every authorization prompt and set to null once the prompt is done.
		/// </summary>
		private frmAuntenticar autenticar;

		/// <summary>
		/// User id filled by frmAuntenticar.Inicializar through ref; cancelarPedido records it as
		/// the cancelling user.
		/// </summary>
		private int idUsuarioCancela;

		/// <summary>
		/// Line counter. obtenerCadena rewrites it while numbering the rows it serialises, and the
		/// loaders set it from the renglones column.
		/// </summary>
		private int renglon;

		/// <summary>
		/// Mobile number sent to the reports' celular formula, taken from the customer lookup or
		/// from the loaded header.
		/// </summary>
		private string formulaCelular = "";

		/// <summary>
		/// Data object for the note. Its fields are set right before each call (BuscarCredito,
		/// GuardarCredito, CancelarPedido and others), and values left by one call carry over to
		/// the next, such as the flete that calcularTotales shows.
		/// </summary>
		private Pedido oPedido = new Pedido();

		private Venta oVenta = new Venta();

		private Productos oProductos = new Productos();

		private DireccionesCliente oDireccionesCliente = new DireccionesCliente();

		/// <summary>
		/// Last concept built while loading a note; buscarPedido also appends each one to
		/// oPedido.lstConceptos.
		/// </summary>
		private Conceptos33 oConcepto;

		/// <summary>
		/// Set when an unknown phone number should be registered; it is handed to the next new
		/// frmClientes and then cleared.
		/// </summary>
		private bool esRegistro;

		/// <summary>
		/// Note date parsed by buscarPedido and passed to the invoice-format window.
		/// </summary>
		private DateTime fechaDocumento;

		private reporteRemision impresion;

		/// <summary>
		/// Index of the next grid row to print. It is reset to 0 before the sheet loop and advanced
		/// by each sheet builder, so sheets must be built in order.
		/// </summary>
		private int iProductos = 0;

		/// <summary>
		/// 1-based number of the sheet being built; that sheet takes rows whose index is below
		/// cuantasImpresiones * 13.
		/// </summary>
		private int cuantasImpresiones = 0;

		/// <summary>
		/// Total sheets in the current job. When it is above 1, the reports get page numbering and
		/// show totals only on the last sheet.
		/// </summary>
		private int hojasImprimir = 0;

		/// <summary>
		/// Copies per sheet, read from the numeroImpresiones app setting. A missing key makes
		/// ToString throw on null, and a non-numeric value makes int.Parse throw, both while the
		/// form is being constructed.
		/// </summary>
		private int numeroImpresiones = int.Parse(ConfigurationManager.AppSettings["numeroImpresiones"].ToString());

		private reporteRemisionTriunfo impresionTriunfo;

		private reporteRemisionHuinala impresionHuinala;

		/// <summary>
		/// Watermark report, recreated for every received-note sheet and every PDF sheet.
		/// </summary>
		private MarcaAgua marcaAgua;

		/// <summary>
		/// Printer picked in cboImpresoras; imprimirPedidoRecibido uses it only while the combo is
		/// visible.
		/// </summary>
		private string impresoraRecibidos = "";

		/// <summary>
		/// Shipment record for reception mode. Its ids come from Inicializa and its estatusEnvio
		/// and vecesImpreso from the loaded header.
		/// </summary>
		private Envio oEnvio = new Envio();

		/// <summary>
		/// Amount already paid, passed to Inicializa as text and printed as-is in the totalAbonado
		/// formula.
		/// </summary>
		private string totalAbonado = "";

		/// <summary>
		/// Amount to collect, passed to Inicializa as text. imprimirPedidoRecibido parses it as the
		/// printed total, so it must be numeric before a received note is printed.
		/// </summary>
		private string totalCobrar = "";

		private frmEnviar enviar;

		/// <summary>
		/// Company header values read from the shipment header; received-note prints use these five
		/// fields instead of the local configuration messages.
		/// </summary>
		private string tituloEmpresa = "";

		private string subTituloEmpresa = "";

		private string direccionEmpresa = "";

		private string municipioEmpresa = "";

		private string rfcEmpresa = "";

		private IContainer components;

		private Label label11;

		private TextBox txtRecibe;

		private TextBox txtReferencias;

		private Label label12;

		private TextBox txtDirección;

		private Label label10;

		private TextBox txtRfc;

		private Label label9;

		private TextBox txtAtendio;

		private Label label8;

		private Label idCliente;

		private GroupBox groupBox2;

		private TextBox txtCliente;

		private TextBox txtNumero;

		private Label label2;

		private Label label14;

		private Label cuantosProductos;

		private Label label15;

		private PrintDocument impresiones;

		private TextBox txtFlete;

		private Label label13;

		private TextBox txtSubtotal;

		private Label label7;

		private TextBox txtIva;

		private Label label6;

		private TextBox txtTotal;

		/// <summary>
		/// Shows the note date. Its Tag holds the time part of the stored date, and prints fall
		/// back to the current time of day when Tag is null.
		/// </summary>
		private TextBox txtFecha;

		private Label label5;

		private Button button2;

		private GroupBox groupBox1;

		private TextBox txtBuscarTicket;

		private Label label3;

		private TextBox txtCodigo;

		private Label label1;

		private Label label4;

		private Button button3;

		private Button button1;

		private Button button7;

		/// <summary>
		/// Column indexes used throughout: 0 code (Tag = barcode), 1 quantity, 2 description, 3
		/// unit price, 4 IVA (hidden), 5 amount, 6 product id, 7 row state ("-1" new, "1" loaded
		/// from a stored note), 8 stored line number. Amounts and prices are kept as N-formatted
		/// strings.
		/// </summary>
		private DataGridView productos;

		private Label label16;

		private ComboBox cboImpresoras;

		/// <summary>
		/// Threshold amount taken from the customer or the note; calcularTotales shows the freight
		/// only while the product total stays below it.
		/// </summary>
		private Label lblParametro;

		private Label label18;

		private TextBox txtEntrega;

		private Label label17;

		private Label imprimiendo;

		private Button button8;

		private TextBox txtEntrecalles;

		private Label label19;

		private Button btnPdf;

		private CheckBox chkPagado;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column7;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn Column9;

		private Button button10;

		/// <summary>
		/// Current folio; "0" means the note is not saved yet, which grabar, FormClosing and the
		/// print checks test.
		/// </summary>
		private TextBox txtTicket;

		private Button btnPagar;

		private Label lblEstatusTicket;

		public Button btnImprimir;

		private PictureBox imgImprimir;

		private ContextMenuStrip subMenuAtipica;

		private ToolStripMenuItem obtenerFormatoDeConteoToolStripMenuItem;

		private Label lblMensaje;

		private DateTimePicker txtFechaEntrega;

		private Label label20;

		private Button btnGeneraFormato;

		private Label label22;

		private TextBox txtCelular;

		/// <summary>
		/// InitializeComponent must run first, because centering the print icon and recoloring the
		/// buttons need the controls to exist.
		/// </summary>
		public frmNotaSinEnvio()
		{
			InitializeComponent();
			Globales.centrarControl(imgImprimir);
			Globales.cambiarColor(new List<Control>
			{
				this, txtTicket, button2, button3, btnPagar, btnImprimir, button1, button8, btnGeneraFormato, btnPdf,
				button10, button7
			}, Globales.ColorElemento.PANEL_TICKETS);
		}

		/// <summary>
		/// Puts an incoming code into txtCodigo and simulates Enter, so txtCodigo_KeyDown applies
		/// the same authorization and lookup as typed input. Blank codes are ignored.
		/// </summary>
		public void establecerCodigoBuscado(string codigoBarra)
		{
			if (codigoBarra.Trim().Length != 0)
			{
				txtCodigo.Text = codigoBarra;
				txtCodigo.Focus();
				// SendKeys goes to the control that has focus, so the Focus call above must come
				// first.
				SendKeys.Send("{ENTER}");
			}
		}

		/// <summary>
		/// Fills the phone box and runs the customer lookup directly rather than through a key
		/// event; blank numbers are ignored.
		/// </summary>
		public void establecerNumeroBuscado(string numeroTelefonico)
		{
			if (numeroTelefonico.Trim().Length != 0)
			{
				txtNumero.Text = numeroTelefonico;
				txtNumero.Focus();
				buscarTelefono();
			}
		}

		private void frmPedido_Load(object sender, EventArgs e)
		{
			// A new note gets today's date only outside reception mode; in reception mode the
			// loaded header supplies it.
			if (Globales.esRecepcion == 0)
			{
				txtFecha.Text = DateTime.Now.ToShortDateString();
			}
			base.Size = new Size(964, 694);
			cargarImpresoras();
			// With Globales.Modificar set to 1, the unit price column becomes editable, and
			// productos_CellValidating and CellEndEdit then handle price edits.
			if (Globales.Modificar == 1)
			{
				productos.Columns[3].ReadOnly = false;
			}
			// The invoice-format button is shown only to users whose permission list contains
			// "211112".
			btnGeneraFormato.Visible = Globales.permisosUsuario.Contains("211112");
		}

		/// <summary>
		/// Lists every installed printer in the combo.
		/// </summary>
		private void cargarImpresoras()
		{
			PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;
			foreach (string item in installedPrinters)
			{
				cboImpresoras.Items.Add(item);
			}
			// Preselects the configured remission printer only when at least one printer is
			// installed and the impresoraRemision key exists; otherwise the combo stays blank.
			if (cboImpresoras.Items.Count > 0 && Globales.listaImpresoras.ContainsKey("impresoraRemision"))
			{
				cboImpresoras.Text = Globales.listaImpresoras["impresoraRemision"];
			}
		}

		/// <summary>
		/// KeyPreview is on, so this handler sees every key. Any key hides the message bar, Esc
		/// closes the form, F7 opens customers and F9 opens the product catalog.
		/// </summary>
		private void frmPedido_KeyDown(object sender, KeyEventArgs e)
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
			if (e.KeyData == Keys.F9)
			{
				buscarProductos();
			}
		}

		/// <summary>
		/// Opens or re-shows the product catalog owned by this form. It does nothing until
		/// txtCodigo is enabled, which happens once a customer is loaded.
		/// </summary>
		private void buscarProductos()
		{
			if (!txtCodigo.Enabled)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			frmProductos frmProductos = null;
			// Reuses a catalog this form already owns instead of opening a second one.
			foreach (Form ownedForm in base.OwnedForms)
			{
				if (ownedForm is frmProductos)
				{
					frmProductos = (frmProductos)ownedForm;
					break;
				}
			}
			if (frmProductos != null)
			{
				frmProductos.Show();
				frmProductos.Focus();
			}
			else
			{
				catalogoProductos = new frmProductos();
				catalogoProductos.Opener = this;
				catalogoProductos.Show(this);
			}
			Cursor.Current = Cursors.Default;
		}

		private void txtNumero_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				buscarTelefono();
			}
		}

		/// <summary>
		/// Looks the phone number up as a customer and copies the customer's data into the form. If
		/// the number is not found, it offers to register it through the customer window. An empty
		/// number does nothing.
		/// </summary>
		private void buscarTelefono()
		{
			oPedido.telefono = txtNumero.Text.Trim();
			if (oPedido.telefono.Length == 0)
			{
				return;
			}
			// A 0 from InformacionCliente means the phone matched, and the customer's fields are
			// now in oPedido.
			if (oPedido.InformacionCliente() == 0)
			{
				// Customers with status 2 are refused as disabled, and nothing is copied to the
				// form.
				if (oPedido.estatus == 2)
				{
					MessageBox.Show("El cliente seleccionado se encuentra Deshabilitado", base.Text);
					return;
				}
				oDireccionesCliente.opcion = 4;
				oDireccionesCliente.idCliente = oPedido.idCliente.ToString();
				// Option 4 returns an address count in Globales.oQueryDirecciones. With more than
				// one address, Yes opens frmDirecciones with oPedido passed by ref; No keeps the
				// principal address already in oPedido.
				if (oDireccionesCliente.OperacionDirecciones() == 0 && int.Parse(Globales.oQueryDirecciones.Resultado.Rows[0]["cuantos"].ToString()) > 1 && MessageBox.Show("El cliente especificado contiene más de una Dirección registrada.\nSi: Abrir todas las direcciones y seleccionar.\nNo: Seleccionar la dirección principal.", base.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					frmDirecciones direcciones = new frmDirecciones();
					direcciones.btnRegresar.Visible = true;
					direcciones.inicializa(oPedido.idCliente.ToString(), this, ref oPedido);
				}
				txtCliente.Text = oPedido.cliente;
				txtRecibe.Text = oPedido.recibe;
				txtDirección.Text = oPedido.direccionEntrega;
				txtReferencias.Text = oPedido.referencias;
				txtFlete.Text = oPedido.flete.ToString("N");
				formulaCelular = oPedido.celular;
				txtEntrecalles.Text = oPedido.entreCalles;
				txtCelular.Text = oPedido.celular;
				// Enabling txtCodigo is what unlocks product entry and the F9 catalog.
				txtCodigo.Enabled = true;
				lblParametro.Text = oPedido.parametro.ToString("N");
				txtCodigo.Text = "";
				txtCodigo.Focus();
			}
			else
			{
				// On an unknown number the user chooses whether to register it; No leaves the form
				// as it was, without recalculating.
				if (MessageBox.Show("El número teléfonico especificado no se encontró.\n¿Desea Registrarlo?", base.Text, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				// The number is left in Globales.numeroTelefonico and esRegistro is set, so the
				// customer window opens in registration mode.
				Globales.numeroTelefonico = txtNumero.Text;
				esRegistro = true;
				obtenerClientes();
			}
			// Reached on both the found path and the register path, so the freight rule is applied
			// again against the new lblParametro and oPedido.flete.
			calcularTotales();
		}

		/// <summary>
		/// Opens or re-shows the single customer window owned by this form, with Opener pointing
		/// back here.
		/// </summary>
		private void obtenerClientes()
		{
			Cursor.Current = Cursors.WaitCursor;
			frmClientes frmClientes = null;
			foreach (Form ownedForm in base.OwnedForms)
			{
				if (ownedForm is frmClientes)
				{
					frmClientes = (frmClientes)ownedForm;
					break;
				}
			}
			if (frmClientes != null)
			{
				frmClientes.Show();
				frmClientes.Focus();
			}
			else
			{
				clientes = new frmClientes();
				clientes.Opener = this;
				clientes.permiteRegreso = true;
				// esRegistro is used and cleared only when a new window is created; an existing
				// window is just shown again and the flag stays set.
				clientes.esRegistro = esRegistro;
				clientes.Show(this);
				esRegistro = false;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Starts a new note. Clearing txtBuscarTicket also fires its TextChanged handler, which
		/// runs limpiar as well.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			txtBuscarTicket.Text = "";
			txtFechaEntrega.Value = DateTime.Now;
			limpiar();
		}

		/// <summary>
		/// Returns the form to the unsaved state: folio "0", an empty grid, zero totals, editable
		/// customer fields, and product entry locked until a phone number is found.
		/// </summary>
		private void limpiar()
		{
			txtCelular.Text = "";
			cambiarEstatus(0);
			renglon = 0;
			txtEntrecalles.Text = "";
			button1.Enabled = false;
			txtEntrega.Text = "";
			txtAtendio.Enabled = true;
			txtEntrega.Enabled = true;
			estatus = 0;
			lblParametro.Text = "0.00";
			// Re-enables quantity editing, which cancelling a note or loading a cancelled one
			// turns off.
			productos.Columns[1].ReadOnly = false;
			btnImprimir.Enabled = false;
			btnGeneraFormato.Enabled = false;
			button8.Enabled = false;
			btnPdf.Enabled = false;
			button10.Enabled = false;
			chkPagado.Checked = false;
			button3.Enabled = true;
			totalVenta = 0.0;
			productos.Rows.Clear();
			txtNumero.Text = "";
			txtCliente.Text = "";
			txtAtendio.Text = "";
			txtRecibe.Text = "";
			txtDirección.Text = "";
			txtReferencias.Text = "";
			txtFecha.Text = DateTime.Now.ToShortDateString();
			txtFecha.Tag = null;
			txtCodigo.Enabled = false;
			txtCodigo.Text = "";
			txtTicket.Text = "0";
			txtSubtotal.Text = "0.00";
			txtIva.Text = "0.00";
			txtTotal.Text = "0.00";
			txtFlete.Text = "0.00";
			txtNumero.Enabled = true;
			txtNumero.Focus();
			cuantosProductos.Text = "0";
			productos.ReadOnly = false;
		}

		/// <summary>
		/// On Enter, looks up the typed code and adds it as a new grid row.
		/// </summary>
		private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				// Codes "001" and "002" need a successful authorization before the lookup; a
				// non-zero result from Inicializar stops without adding anything.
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
		}

		/// <summary>
		/// Finds a product by the given text and appends it as a new row with quantity 1. Any
		/// exception is swallowed, so a failure simply adds nothing.
		/// </summary>
		private void buscarProducto(string codigoBarra)
		{
			try
			{
				// The same text is tried as both barcode and internal code.
				oProductos.codigoBarra = codigoBarra;
				oProductos.codigoInterno = codigoBarra;
				if (oProductos.BuscarProductoVenta() == 0)
				{
					// Products not handled in this branch are refused unless parameter 17 is on;
					// on-order products get a warning and are still added.
					if (oProductos.disponibilidad == Globales.DisponibilidadProducto.NO_SE_MANEJA_EN_LA_SUCURSAL && !Globales.estatusParametro(17))
					{
						Globales.establecerMensaje(lblMensaje, "El producto no esta disponible en esta sucursal.", txtCodigo);
						return;
					}
					if (oProductos.disponibilidad == Globales.DisponibilidadProducto.SOBRE_PEDIDO)
					{
						Globales.establecerMensaje(lblMensaje, "El producto solo se maneja sobre pedido.");
					}
					// With a stored folio loaded (ticket above 0), the output actions are switched
					// off while the grid changes.
					if (int.Parse(txtTicket.Text) > 0)
					{
						btnImprimir.Enabled = false;
						btnGeneraFormato.Enabled = false;
						btnPdf.Enabled = false;
						button10.Enabled = false;
						chkPagado.Checked = false;
						button8.Enabled = false;
					}
					// A new row starts with quantity 1 and an amount equal to the unit price.
					// Column 7 is "-1", so CellEndEdit will not push its edits to the database,
					// and the line number is 0 until the note is saved.
					productos.Rows.Add();
					productos.Rows[productos.Rows.Count - 1].Cells[0].Value = oProductos.codigoInterno;
					productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = oProductos.codigoBarra;
					productos.Rows[productos.Rows.Count - 1].Cells[1].Value = "1";
					productos.Rows[productos.Rows.Count - 1].Cells[2].Value = oProductos.descripcion;
					productos.Rows[productos.Rows.Count - 1].Cells[3].Value = oProductos.precioVenta.ToString("N");
					productos.Rows[productos.Rows.Count - 1].Cells[4].Value = "0";
					productos.Rows[productos.Rows.Count - 1].Cells[5].Value = oProductos.precioVenta.ToString("N");
					productos.Rows[productos.Rows.Count - 1].Cells[6].Value = oProductos.idProducto.ToString();
					productos.Rows[productos.Rows.Count - 1].Cells[7].Value = "-1";
					productos.Rows[productos.Rows.Count - 1].Cells[1].Selected = true;
					// An out-of-stock product still gets its row; only a warning is shown on that
					// row.
					if (oProductos.existencia <= 0.0)
					{
						Globales.establecerMensaje(lblMensaje, "No hay existencia en Inventario.", productos.Rows[productos.Rows.Count - 1]);
					}
					productos.Rows[productos.Rows.Count - 1].Cells[8].Value = "0";
					calcularTotales();
					// Opens the quantity cell with its text selected so the user can type over the
					// 1.
					productos.BeginEdit(selectAll: true);
				}
				else
				{
					Globales.establecerMensaje(lblMensaje, "El producto no se Encontró.", txtCodigo);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Recomputes the row amount when quantity (column 1) or unit price (column 3) is
		/// committed. For example, price 1,250.00 with quantity 2 gives 2,500.00, because
		/// double.Parse accepts the group separators that N formatting adds.
		/// </summary>
		private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			double result = 0.0;
			double result2 = 0.0;
			if (e.ColumnIndex == 1)
			{
				if (double.TryParse(e.FormattedValue.ToString(), out result))
				{
					productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString()) * result).ToString("N");
					calcularTotales();
				}
				else
				{
					// Rejecting a non-number keeps the user in the cell until a valid value is
					// typed.
					e.Cancel = true;
				}
			}
			// Only the price column continues past here; for price the amount uses the quantity
			// already stored in column 1.
			if (e.ColumnIndex != 3)
			{
				return;
			}
			if (double.TryParse(e.FormattedValue.ToString(), out result2))
			{
				productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString()) * result2).ToString("N");
				calcularTotales();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Adds up column 5 and shows the sum as both total and subtotal; IVA and freight are not
		/// added. Example: with a parameter of 500.00 and a total of 320.00, the stored freight is
		/// shown; with a total of 600.00, freight shows 0.00.
		/// </summary>
		private void calcularTotales()
		{
			double total = 0.0;
			foreach (DataGridViewRow row in productos.Rows)
			{
				total += double.Parse(row.Cells[5].Value.ToString());
			}
			txtTotal.Text = total.ToString("N");
			txtSubtotal.Text = total.ToString("N");
			totalVenta = total;
			// The product counter is the number of grid rows, not the sum of quantities.
			cuantosProductos.Text = productos.Rows.Count.ToString();
			if (double.Parse(lblParametro.Text) > total)
			{
				txtFlete.Text = oPedido.flete.ToString("N");
			}
			else
			{
				txtFlete.Text = "0.00";
			}
		}

		/// <summary>
		/// Clicking the code or quantity cell starts editing at once; header clicks (row index -1)
		/// are ignored.
		/// </summary>
		private void productos_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex != -1 && (e.ColumnIndex == 0 || e.ColumnIndex == 1))
			{
				productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
				productos.BeginEdit(selectAll: false);
			}
		}

		/// <summary>
		/// Sends edits on rows loaded from a stored note to the database as soon as editing ends,
		/// then returns focus to the code box. Parse errors are swallowed.
		/// </summary>
		private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only rows marked "1" in column 7 under a stored folio are updated. For a
				// quantity change, oPedido carries the line number from column 8 in idCliente and
				// the product id from column 6 in estatus, together with the new quantity and
				// total.
				if (e.ColumnIndex == 1 && productos.Rows[e.RowIndex].Cells[7].Value.ToString() == "1" && int.Parse(txtTicket.Text) > 0)
				{
					oPedido.idPedido = int.Parse(txtTicket.Text);
					oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
					oPedido.idCliente = int.Parse(productos.Rows[e.RowIndex].Cells[8].Value.ToString());
					oPedido.estatus = int.Parse(productos.Rows[e.RowIndex].Cells[6].Value.ToString());
					oPedido.cantidad = double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString());
					oPedido.monto = double.Parse(txtTotal.Text);
					oPedido.ModificarRegistro();
				}
				// A price change on a loaded row sends the same fields plus the new unit price
				// through ModificarRegistroPrecio.
				if (e.ColumnIndex == 3 && productos.Rows[e.RowIndex].Cells[7].Value.ToString() == "1")
				{
					if (int.Parse(txtTicket.Text) > 0)
					{
						oPedido.idPedido = int.Parse(txtTicket.Text);
						oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
						oPedido.idCliente = int.Parse(productos.Rows[e.RowIndex].Cells[8].Value.ToString());
						oPedido.estatus = int.Parse(productos.Rows[e.RowIndex].Cells[6].Value.ToString());
						oPedido.cantidad = double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString());
						oPedido.monto = double.Parse(txtTotal.Text);
						oPedido.precio = double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString());
						oPedido.ModificarRegistroPrecio();
					}
					// Rewrites the edited price in N format, so 12.5 becomes 12.50, on rows marked
					// "1".
					productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = double.Parse(productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()).ToString("N");
				}
			}
			catch
			{
			}
			// Every edit ends with focus back in the code box, ready for the next scan.
			txtCodigo.Text = "";
			txtCodigo.Focus();
		}

		private void actualizarRegistro()
		{
		}

		/// <summary>
		/// Shows a note status on the status label and Pagar button: 0 new, 1 saved or printed, 2
		/// cancelled, 3 paid, 10 not found. The parameter shadows the estatus field, which is
		/// reached here as this.estatus.
		/// </summary>
		private void cambiarEstatus(int estatus)
		{
			switch (estatus)
			{
			case 0:
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Pagar", null, btnPagar, null, false, null);
				lblEstatusTicket.BackColor = Color.Transparent;
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "", null, lblEstatusTicket, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, btnPagar, null, false, null);
				break;
			case 1:
				lblEstatusTicket.BackColor = Color.Yellow;
				// For status 1, the text depends on the print state: Impreso when this.estatus is
				// 1, otherwise Guardado. Pagar is enabled only for a printed note and a user with
				// permission "666777".
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, (this.estatus == 1) ? "Impreso" : "Guardado", null, lblEstatusTicket, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, btnPagar, null, Globales.permisosUsuario.Contains("666777") && this.estatus == 1, null);
				break;
			case 2:
				lblEstatusTicket.BackColor = Color.DarkRed;
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Cancelado", null, lblEstatusTicket, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, btnPagar, null, false, null);
				break;
			case 3:
				lblEstatusTicket.BackColor = Color.Green;
				// A paid note turns Pagar into a Ver Pagos button, still gated by the same
				// permission.
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Pagado", null, lblEstatusTicket, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Ver Pagos", null, btnPagar, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, btnPagar, null, Globales.permisosUsuario.Contains("666777"), null);
				break;
			case 10:
				// Not found also clears the search box, which fires its TextChanged handler and
				// resets the form.
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "", null, txtBuscarTicket, null, false, null);
				lblEstatusTicket.BackColor = Color.DarkRed;
				delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "No encontrado", null, lblEstatusTicket, null, false, null);
				delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, btnPagar, null, false, null);
				break;
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			grabar();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Fills the grid from another grid's rows, recalculates totals and then shows this form
		/// under the given owner.
		/// </summary>
		public void inicializarTranformacion(DataGridView datosTicket, IWin32Window owner)
		{
			foreach (DataGridViewRow row in datosTicket.Rows)
			{
				productos.Rows.Add();
				productos.Rows[productos.Rows.Count - 1].Cells[0].Value = row.Cells[0].Value.ToString();
				// Every source row needs a non-null Tag in column 0; its text becomes this row's
				// barcode.
				productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = row.Cells[0].Tag.ToString();
				productos.Rows[productos.Rows.Count - 1].Cells[1].Value = row.Cells[1].Value.ToString();
				productos.Rows[productos.Rows.Count - 1].Cells[2].Value = row.Cells[2].Value.ToString();
				productos.Rows[productos.Rows.Count - 1].Cells[3].Value = row.Cells[3].Value.ToString();
				productos.Rows[productos.Rows.Count - 1].Cells[4].Value = "0";
				// Amount is quantity times price, so 3 at 10.00 gives 30.00.
				productos.Rows[productos.Rows.Count - 1].Cells[5].Value = (double.Parse(row.Cells[1].Value.ToString()) * double.Parse(row.Cells[3].Value.ToString())).ToString("N");
				productos.Rows[productos.Rows.Count - 1].Cells[6].Value = row.Cells[6].Value.ToString();
				// Rows arrive as new ("-1"), so they are stored only when the note is saved.
				productos.Rows[productos.Rows.Count - 1].Cells[7].Value = "-1";
			}
			calcularTotales();
			Show(owner);
		}

		/// <summary>
		/// Checks customer, products, delivery and attendant in that order, stopping at the first
		/// failure with a message pointing at the field. Folio "0" goes to guardarPedido; any other
		/// folio stores the grid again under the current folio.
		/// </summary>
		private void grabar()
		{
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
			if (txtTicket.Text == "0")
			{
				guardarPedido();
				return;
			}
			txtTicket.Text = oPedido.idPedido.ToString();
			// obtenerCadena reads the folio from txtTicket.Text, which the line above has just
			// set.
			string cadena = obtenerCadena(oPedido.idPedido.ToString(), Globales.OrigenPedidos.PEDIDO_LOCAL);
			oPedido.cadenaInsert = cadena;
			if (cadena == "insert into productospedido values")
			{
				MessageBox.Show("No se detectaron cambios para guardar", base.Text);
				return;
			}
			// A 0 from GuardarCredito means success. The note is then locked for product entry,
			// and the output buttons follow the PDF and recibirPedidos settings.
			if (oPedido.GuardarCredito() == 0)
			{
				txtTicket.Text = oPedido.idPedido.ToString();
				txtCodigo.Enabled = false;
				button3.Enabled = false;
				btnImprimir.Enabled = true;
				btnPdf.Enabled = Globales.PDF > 0;
				button10.Enabled = Globales.recibirPedidos > 0;
				chkPagado.Enabled = Globales.PDF > 0;
				button8.Enabled = true;
				MessageBox.Show("Nota guardada correctamente.", base.Text);
			}
		}

		/// <summary>
		/// Creates a new note. It fills oPedido from the form, obtains a folio, stores the header
		/// and lines, and locks the form against further edits.
		/// </summary>
		private void guardarPedido()
		{
			oPedido.codigoBarra = "";
			// idPedido is 0 here because the folio box still reads "0"; ObtenerFolio assigns the
			// real folio.
			oPedido.idPedido = int.Parse(txtTicket.Text);
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			calcularTotales(); // el total sale de las líneas: en Mono CellValidating no llega cuando la venta pierde el foco
			oPedido.monto = double.Parse(txtTotal.Text);
			oPedido.descuento = 0.0;
			oPedido.idUsuario = Globales.Usuario;
			oPedido.cantidad = 0.0;
			oPedido.flete = double.Parse(txtFlete.Text);
			oPedido.descuento = double.Parse(txtFlete.Text);
			oPedido.nombreUsuario = txtAtendio.Text.Trim();
			oPedido.direccionEntrega = txtDirección.Text.Trim();
			oPedido.referencias = txtReferencias.Text.Trim();
			oPedido.recibe = txtRecibe.Text.Trim();
			// Stored as the 10-character date text, a space and the delivery text. buscarPedido
			// splits it back with Substring(0, 10) and Substring(11), so the picker's dd/MM/yyyy
			// format must stay exactly 10 characters.
			oPedido.entrega = txtFechaEntrega.Text + " " + txtEntrega.Text.Trim();
			oPedido.entreCalles = txtEntrecalles.Text.Trim();
			// Unlike the other calls in this file, ObtenerFolio signals success with a value above
			// 0.
			if (oPedido.ObtenerFolio() > 0)
			{
				// The new folio must be in txtTicket before obtenerCadena runs, because the rows
				// are written with txtTicket.Text.
				txtTicket.Text = oPedido.idPedido.ToString();
				string cadena = obtenerCadena(oPedido.idPedido.ToString(), Globales.OrigenPedidos.PEDIDO_LOCAL);
				oPedido.cadenaInsert = cadena;
				if (oPedido.GuardarCredito() == 0)
				{
					txtTicket.Text = oPedido.idPedido.ToString();
					txtCodigo.Enabled = false;
					button3.Enabled = false;
					btnImprimir.Enabled = true;
					btnPdf.Enabled = Globales.PDF > 0;
					button10.Enabled = Globales.recibirPedidos > 0;
					chkPagado.Enabled = Globales.PDF > 0;
					button8.Enabled = true;
					// Status 1 while estatus is still 0 shows Guardado and leaves Pagar disabled
					// until the note is printed.
					cambiarEstatus(1);
					productos.ReadOnly = true;
					txtEntrega.Enabled = false;
					txtAtendio.Enabled = false;
					txtNumero.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Builds one INSERT statement with one value tuple per grid row. The folio comes from
		/// txtTicket.Text and the line numbers from renglon.
		/// </summary>
		private string obtenerCadena(string idPedido, Globales.OrigenPedidos origen)
		{
			// Origin 0 (local) writes to productospedido; any other origin writes to
			// productosenvio.
			string cadena = "insert into " + ((origen != 0) ? "productosenvio" : "productospedido") + " values";
			int renglonesRestantes = productos.Rows.Count;
			// renglon starts again at 0 and becomes the 1-based line number of each row.
			renglon = 0;
			int idProducto = 0;
			foreach (DataGridViewRow row in productos.Rows)
			{
				renglon++;
				// Received rows are matched to a local product id by internal code. Backslashes
				// and single quotes are doubled so the code fits inside the quoted SQL literal.
				if (Globales.OrigenPedidos.PEDIDO_RECIBIDO == origen)
				{
					Globales.oQuery.Limpiar();
					string codigoInterno = row.Cells[0].Value.ToString().Replace("\\", "\\\\").Replace("'", "''");
					if (Globales.oQuery.EjecutarSelect($"select idProducto,codigoInterno from productos where codigoInterno='{codigoInterno}'") == 0 && Globales.oQuery.Registros > 0)
					{
						idProducto = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
					}
				}
				// renglonesRestantes reaches 0 only on the last row, which closes the statement
				// with ");" instead of "),".
				renglonesRestantes--;
				if (renglonesRestantes == 0)
				{
					// Local example, with folio 42, product id 7, price 12.5, quantity 2, branch
					// setting 3 and first line: (42,7,12.5,2,3,1,1). Received rows use the origin
					// branch and status 5 and append the destination branch. The invariant culture
					// keeps the decimal mark a period.
					cadena = cadena + "(" + txtTicket.Text + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? row.Cells[6].Value.ToString() : idProducto.ToString()) + "," + double.Parse(row.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(row.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? ConfigurationManager.AppSettings["sucursal"] : oEnvio.idSucursalOrigen.ToString()) + "," + renglon + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? "1" : "5") + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? "" : ("," + oEnvio.idSucursalDestino)) + ");";
					continue;
				}
				cadena = cadena + "(" + txtTicket.Text + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? row.Cells[6].Value.ToString() : idProducto.ToString()) + "," + double.Parse(row.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(row.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? ConfigurationManager.AppSettings["sucursal"] : oEnvio.idSucursalOrigen.ToString()) + "," + renglon + "," + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? "1" : "5") + ((origen == Globales.OrigenPedidos.PEDIDO_LOCAL) ? "" : ("," + oEnvio.idSucursalDestino)) + "),";
			}
			// With an empty grid only the "insert into ... values" prefix is returned.
			return cadena;
		}

		private void button4_Click(object sender, EventArgs e)
		{
			buscarPedido();
		}

		/// <summary>
		/// Picks the print routine by tipo (0 for a local remission, anything else for a received
		/// note), runs it synchronously through the delegate, and shows any exception in a message
		/// box.
		/// </summary>
		private void imprimirRemisiones(int tipo)
		{
			btnImprimir.Enabled = false;
			btnGeneraFormato.Enabled = false;
			imgImprimir.Visible = true;
			if (tipo == 0)
			{
				delegados.llamadaImprimePedidos = nuevaImpresion;
			}
			else
			{
				delegados.llamadaImprimePedidos = imprimirRecibido;
			}
			// Refresh paints the printer icon before the blocking print starts.
			imgImprimir.Refresh();
			try
			{
				delegados.llamadaImprimePedidos();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, base.Text);
			}
			finally
			{
				// Imprimir is enabled again even after a failure; btnGeneraFormato stays off.
				imgImprimir.Visible = false;
				btnImprimir.Enabled = true;
			}
		}

		/// <summary>
		/// Decides whether printing may go ahead, then calls imprimirRemisiones with the routine
		/// for the current mode.
		/// </summary>
		private void impresionGeneral()
		{
			// Reception mode: a note already flagged as printed in Globales.esImpreso needs
			// confirmation and authorization before it is printed again.
			if (Globales.esRecepcion == 1)
			{
				Cursor.Current = Cursors.WaitCursor;
				if (Globales.esImpreso == 1)
				{
					if (MessageBox.Show("El documento ya ha sido impreso. ¿Desea reimprimirlo?.", base.Text, MessageBoxButtons.YesNo) == DialogResult.No)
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
				imprimirRemisiones(1);
				Cursor.Current = Cursors.Default;
				return;
			}
			// Local mode: a cancelled note can't print, an empty unsaved note is refused, and a
			// note already printed needs confirmation and authorization.
			if (estatus == 2)
			{
				MessageBox.Show("No se puede imprimir un Crédito cancelado.", base.Text);
				return;
			}
			if (productos.Rows.Count == 0 && int.Parse(txtTicket.Text) == 0)
			{
				MessageBox.Show("No hay registros para imprimir o no se ha guardado el Crédito.", base.Text);
				return;
			}
			if (estatus == 1)
			{
				if (MessageBox.Show("La Nota ya ha sido impresa. ¿Desea reimprimirla?.", base.Text, MessageBoxButtons.YesNo) == DialogResult.No)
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
			imprimirRemisiones(0);
		}

		private void button6_Click(object sender, EventArgs e)
		{
			impresionGeneral();
		}

		/// <summary>
		/// Prints every sheet of a received note. On the first print it also registers the
		/// reception, stores the lines and updates inventory, and on every print it raises the
		/// print counter.
		/// </summary>
		private void imprimirRecibido()
		{
			// Sheets hold 13 rows, rounding up: 27 rows give 2 full sheets plus a remainder, so 3
			// sheets; 13 rows give exactly 1.
			int hojas = productos.Rows.Count / 13;
			int sobrantes = productos.Rows.Count % 13;
			if (hojas == 0 && sobrantes > 0)
			{
				hojas++;
			}
			else if (hojas > 0 && sobrantes > 0)
			{
				hojas++;
			}
			cuantasImpresiones = 1;
			iProductos = 0;
			hojasImprimir = hojas;
			while (cuantasImpresiones <= hojas)
			{
				imprimirPedidoRecibido();
				cuantasImpresiones++;
			}
			// The reception is registered only while Globales.esImpreso is 0. The result of
			// registrarInformacionPedido becomes the new esImpreso, and only a 0 result goes on to
			// insert the received lines.
			if (Globales.esImpreso == 0)
			{
				Globales.esImpreso = Globales.registrarInformacionPedido(oEnvio);
				if (Globales.esImpreso == 0)
				{
					string cadena = obtenerCadena(oEnvio.idPedido.ToString(), Globales.OrigenPedidos.PEDIDO_RECIBIDO);
					if (cadena.Trim().Length > 0)
					{
						Globales.oQuery.Limpiar();
						// The multi-row INSERT runs through EjecutarSelect, and inventory is
						// discharged only when that call returns 0.
						if (Globales.oQuery.EjecutarSelect(cadena) == 0)
						{
							oEnvio.DescargarInventarioPedidoRecibido();
						}
					}
				}
				// The online status is updated whenever this first-print branch runs, whatever the
				// result of the insert.
				cambiarEstatusInternet();
			}
			try
			{
				// The server counter and the local suffix go up after every print, first print or
				// reprint; exceptions are ignored.
				AumentarContadorImpresion();
				oEnvio.vecesImpreso++;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends option 14 and estatus 2 with the folio and the branch and user ids held in
		/// Globales. Any exception, including a non-numeric folio, is swallowed.
		/// </summary>
		private void AumentarContadorImpresion()
		{
			try
			{
				oEnvio.opcion = 14;
				oEnvio.idPedido = int.Parse(txtTicket.Text);
				oEnvio.idSucursalOrigen = Globales.idSucursalOrigen;
				oEnvio.idUsuarioOrigen = Globales.idUsuarioOrigen;
				oEnvio.idSucursalDestino = Globales.idSucursalDestino;
				oEnvio.idUsuarioDestino = Globales.idUsuarioDestino;
				oEnvio.estatus = 2;
				oEnvio.AumentarContadorImpresion();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same shape as AumentarContadorImpresion, but sends option 11 through
		/// CambiarEstatusInternet.
		/// </summary>
		private void cambiarEstatusInternet()
		{
			try
			{
				oEnvio.opcion = 11;
				oEnvio.idPedido = int.Parse(txtTicket.Text);
				oEnvio.idSucursalOrigen = Globales.idSucursalOrigen;
				oEnvio.idUsuarioOrigen = Globales.idUsuarioOrigen;
				oEnvio.idSucursalDestino = Globales.idSucursalDestino;
				oEnvio.idUsuarioDestino = Globales.idUsuarioDestino;
				oEnvio.estatus = 2;
				oEnvio.CambiarEstatusInternet();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds one 13-line sheet of a received note as a one-table DataSet for the watermark
		/// report, fills its formula fields from the shipment header, and prints numeroImpresiones
		/// copies.
		/// </summary>
		private void imprimirPedidoRecibido()
		{
			if (marcaAgua != null)
			{
				marcaAgua = null;
			}
			marcaAgua = new MarcaAgua();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("hoja", typeof(string));
			dataTable.Columns.Add("telefonoCliente", typeof(string));
			dataTable.Columns.Add("nombreCliente", typeof(string));
			dataTable.Columns.Add("atendido", typeof(string));
			dataTable.Columns.Add("recibe", typeof(string));
			dataTable.Columns.Add("direccion", typeof(string));
			dataTable.Columns.Add("referencias", typeof(string));
			dataTable.Columns.Add("idPedido", typeof(string));
			dataTable.Columns.Add("codigoProducto", typeof(string));
			dataTable.Columns.Add("cantidad", typeof(string));
			dataTable.Columns.Add("descripcion", typeof(string));
			dataTable.Columns.Add("precioUnitario", typeof(string));
			dataTable.Columns.Add("importe", typeof(string));
			dataTable.Columns.Add("total", typeof(string));
			dataTable.Columns.Add("fecha", typeof(string));
			dataTable.Columns.Add("hora", typeof(string));
			// Takes rows from iProductos up to this sheet's limit; i and iProductos advance
			// together, so both point at the same row.
			for (int i = iProductos; i < productos.Rows.Count && i < cuantasImpresiones * 13; i++)
			{
				// The folio prints as six digits, a dash and the print count, so folio 42 on its
				// first print gives 000042-1. Quantities of 0.5 or 0.6 print as 1/2. The total is
				// totalCobrar, not the grid total.
				dataTable.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDirección.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000") + "-" + oEnvio.vecesImpreso, productos.Rows[iProductos].Cells[0].Value.ToString(), ((double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.5) | (double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.6)) ? "1/2" : productos.Rows[iProductos].Cells[1].Value.ToString(), productos.Rows[iProductos].Cells[2].Value.ToString(), double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N"), double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N"), double.Parse(totalCobrar).ToString("N"), txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				iProductos++;
			}
			// Pads with blank rows up to 12 so short sheets keep the report layout: 5 products add
			// 7 blanks, and a full 13-row sheet adds none. Blank rows still carry the total.
			for (int j = dataTable.Rows.Count + 1; j <= 12; j++)
			{
				dataTable.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", double.Parse(totalCobrar).ToString("N"), "", "");
			}
			dataSet.Tables.Add(dataTable);
			marcaAgua.SetDataSource(dataSet);
			// Crystal formula text must be a literal, so each value is wrapped in single quotes.
			marcaAgua.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
			marcaAgua.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
			marcaAgua.DataDefinition.FormulaFields["tituloEmpresa"].Text = "'" + tituloEmpresa + "'";
			marcaAgua.DataDefinition.FormulaFields["subTituloEmpresa"].Text = "'" + subTituloEmpresa + "'";
			marcaAgua.DataDefinition.FormulaFields["direccion"].Text = "'" + direccionEmpresa + "'";
			marcaAgua.DataDefinition.FormulaFields["municipio"].Text = "'" + municipioEmpresa + "'";
			marcaAgua.DataDefinition.FormulaFields["rfc"].Text = "'" + rfcEmpresa + "'";
			// Pagado prints Pagado together with the shipment's branch subtitle; otherwise it
			// prints Por Cobrar with an empty branch.
			marcaAgua.DataDefinition.FormulaFields["pagado"].Text = "'" + (chkPagado.Checked ? "Pagado" : "Por Cobrar") + "'";
			marcaAgua.DataDefinition.FormulaFields["sucursalPago"].Text = "'" + (chkPagado.Checked ? subTituloEmpresa : "") + "'";
			marcaAgua.DataDefinition.FormulaFields["folioNuevo"].Text = "'" + Globales.tipoNota(Globales.TipoNota, txtTicket.Text) + "'";
			// A folio containing 000000 stops this sheet with a message. iProductos has already
			// moved on, and the caller's loop goes on to the next sheet.
			if (marcaAgua.DataDefinition.FormulaFields["folioNuevo"].Text != null && marcaAgua.DataDefinition.FormulaFields["folioNuevo"].Text.Trim().Contains("000000"))
			{
				MessageBox.Show("Se detectó un error en los totales de la impresion, Favor de recargar el pedido e imprimir nuevamente.", base.Text);
				return;
			}
			// On a multi-sheet job totals are hidden on every sheet except the last. With 3
			// sheets, sheets 1 and 2 get '1' and sheet 3 gets '0', each labelled Pag. n/3.
			marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
			if (hojasImprimir > 1)
			{
				marcaAgua.DataDefinition.FormulaFields["paginacion"].Text = $"'Pag. {cuantasImpresiones}/{hojasImprimir}'";
				marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{1}'";
				if (cuantasImpresiones == hojasImprimir)
				{
					marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
				}
			}
			marcaAgua.DataDefinition.FormulaFields["totalAbonado"].Text = $"'{totalAbonado}'";
			PrintLayoutSettings pageLayoutSettings = new PrintLayoutSettings();
			PrinterSettings printerSettings = new PrinterSettings();
			// The combo's printer is used only while cboImpresoras is visible; desactivarControles
			// hides it in reception mode, so the configured remission printer is used there.
			printerSettings.PrinterName = (cboImpresoras.Visible ? impresoraRecibidos : Globales.listaImpresoras["impresoraRemision"]);
			PageSettings pageSettings = new PageSettings(printerSettings);
			PageSettings pageSettings2 = new PageSettings(printerSettings);
			// Only pageSettings2 and the 1, 0, 1, 1 margins (left, top, right, bottom) reach the
			// printer.
			pageSettings2.Margins.Left = 1;
			pageSettings2.Margins.Top = 0;
			pageSettings2.Margins.Right = 1;
			pageSettings2.Margins.Bottom = 1;
			PageMargins pageMargins = new PageMargins(1, 0, 1, 1);
			marcaAgua.PrintOptions.ApplyPageMargins(pageMargins);
			for (int copia = 0; copia < numeroImpresiones; copia++)
			{
				marcaAgua.PrintToPrinter(printerSettings, pageSettings2, false);
			}
		}

		/// <summary>
		/// Local counterpart of imprimirPedidoRecibido using reporteRemision. It takes the total
		/// from txtTotal and the company data from Globales.listaMensajesConfiguracion, and checks
		/// the folio only when parameter 15 is on.
		/// </summary>
		private void imprimirRemision()
		{
			if (impresion != null)
			{
				impresion = null;
			}
			impresion = new reporteRemision();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("hoja", typeof(string));
			dataTable.Columns.Add("telefonoCliente", typeof(string));
			dataTable.Columns.Add("nombreCliente", typeof(string));
			dataTable.Columns.Add("atendido", typeof(string));
			dataTable.Columns.Add("recibe", typeof(string));
			dataTable.Columns.Add("direccion", typeof(string));
			dataTable.Columns.Add("referencias", typeof(string));
			dataTable.Columns.Add("idPedido", typeof(string));
			dataTable.Columns.Add("codigoProducto", typeof(string));
			dataTable.Columns.Add("cantidad", typeof(string));
			dataTable.Columns.Add("descripcion", typeof(string));
			dataTable.Columns.Add("precioUnitario", typeof(string));
			dataTable.Columns.Add("importe", typeof(string));
			dataTable.Columns.Add("total", typeof(string));
			dataTable.Columns.Add("fecha", typeof(string));
			dataTable.Columns.Add("hora", typeof(string));
			for (int i = iProductos; i < productos.Rows.Count && i < cuantasImpresiones * 13; i++)
			{
				// The folio suffix is 1 for a never-printed note, otherwise vecesImpreso; a note
				// loaded with impreso 1 prints 000042-2.
				dataTable.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDirección.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000") + "-" + ((estatus == 0) ? "1" : vecesImpreso.ToString()), productos.Rows[iProductos].Cells[0].Value.ToString(), ((double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.5) | (double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.6)) ? "1/2" : productos.Rows[iProductos].Cells[1].Value.ToString(), productos.Rows[iProductos].Cells[2].Value.ToString(), double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N"), double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N"), double.Parse(txtTotal.Text.Trim()).ToString("N"), txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				iProductos++;
			}
			for (int j = dataTable.Rows.Count + 1; j <= 12; j++)
			{
				dataTable.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", double.Parse(txtTotal.Text.Trim()).ToString("N"), "", "");
			}
			dataSet.Tables.Add(dataTable);
			impresion.SetDataSource(dataSet);
			impresion.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
			impresion.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
			impresion.DataDefinition.FormulaFields["tituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["tituloEmpresa"] + "'";
			impresion.DataDefinition.FormulaFields["subTituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["subTituloEmpresa"] + "'";
			impresion.DataDefinition.FormulaFields["direccion"].Text = "'" + Globales.listaMensajesConfiguracion["direccion"] + "'";
			impresion.DataDefinition.FormulaFields["municipio"].Text = "'" + Globales.listaMensajesConfiguracion["municipio"] + "'";
			impresion.DataDefinition.FormulaFields["rfc"].Text = "'" + Globales.listaMensajesConfiguracion["rfc"] + "'";
			if (Globales.estatusParametro(15))
			{
				impresion.DataDefinition.FormulaFields["folioNuevo"].Text = "'" + Globales.tipoNota(Globales.TipoNota, txtTicket.Text) + "'";
				if (impresion.DataDefinition.FormulaFields["folioNuevo"].Text != null && impresion.DataDefinition.FormulaFields["folioNuevo"].Text.Trim().Contains("000000"))
				{
					MessageBox.Show("Se detectó un error en los totales de la impresion, Favor de recargar el pedido e imprimir nuevamente.", base.Text);
					return;
				}
			}
			impresion.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
			if (hojasImprimir > 1)
			{
				impresion.DataDefinition.FormulaFields["paginacion"].Text = $"'Pag. {cuantasImpresiones}/{hojasImprimir}'";
				impresion.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{1}'";
				if (cuantasImpresiones == hojasImprimir)
				{
					impresion.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
				}
			}
			PrintLayoutSettings pageLayoutSettings = new PrintLayoutSettings();
			PrinterSettings printerSettings = new PrinterSettings();
			printerSettings.PrinterName = Globales.listaImpresoras["impresoraRemision"];
			PageSettings pageSettings = new PageSettings(printerSettings);
			PageSettings pageSettings2 = new PageSettings(printerSettings);
			pageSettings2.Margins.Left = 1;
			pageSettings2.Margins.Top = 0;
			pageSettings2.Margins.Right = 1;
			pageSettings2.Margins.Bottom = 1;
			PageMargins pageMargins = new PageMargins(1, 0, 1, 1);
			impresion.PrintOptions.ApplyPageMargins(pageMargins);
			for (int copia = 0; copia < numeroImpresiones; copia++)
			{
				impresion.PrintToPrinter(printerSettings, pageSettings2, false);
			}
		}

		/// <summary>
		/// Marks the note as printed in the database. On success a fresh note (vecesImpreso 0)
		/// jumps to 2, so its next print reads -2 after the first printed -1, and the label
		/// switches to Impreso.
		/// </summary>
		private void cambiarEstatus()
		{
			oPedido.idPedido = int.Parse(txtTicket.Text);
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			if (oPedido.CambiarEstatus() == 0)
			{
				if (vecesImpreso == 0)
				{
					vecesImpreso += 2;
				}
				estatus = 1;
				cambiarEstatus(1);
			}
		}

		/// <summary>
		/// Same sheet split as imprimirRecibido, printed through imprimirRemision. The printed
		/// status is recorded only outside reception mode.
		/// </summary>
		private void nuevaImpresion()
		{
			int hojas = productos.Rows.Count / 13;
			int sobrantes = productos.Rows.Count % 13;
			if (hojas == 0 && sobrantes > 0)
			{
				hojas++;
			}
			else if (hojas > 0 && sobrantes > 0)
			{
				hojas++;
			}
			cuantasImpresiones = 1;
			iProductos = 0;
			hojasImprimir = hojas;
			while (cuantasImpresiones <= hojas)
			{
				imprimirRemision();
				cuantasImpresiones++;
			}
			if (Globales.esRecepcion == 0)
			{
				cambiarEstatus();
			}
		}

		/// <summary>
		/// Sheet builder for reporteRemisionTriunfo. It totals only the rows on the current sheet,
		/// prints one copy, and sets the two formulas before SetDataSource.
		/// </summary>
		private void imprimirRemisionTriunfo()
		{
			impresionTriunfo = new reporteRemisionTriunfo();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("hoja", typeof(string));
			dataTable.Columns.Add("telefonoCliente", typeof(string));
			dataTable.Columns.Add("nombreCliente", typeof(string));
			dataTable.Columns.Add("atendido", typeof(string));
			dataTable.Columns.Add("recibe", typeof(string));
			dataTable.Columns.Add("direccion", typeof(string));
			dataTable.Columns.Add("referencias", typeof(string));
			dataTable.Columns.Add("idPedido", typeof(string));
			dataTable.Columns.Add("codigoProducto", typeof(string));
			dataTable.Columns.Add("cantidad", typeof(string));
			dataTable.Columns.Add("descripcion", typeof(string));
			dataTable.Columns.Add("precioUnitario", typeof(string));
			dataTable.Columns.Add("importe", typeof(string));
			dataTable.Columns.Add("total", typeof(string));
			dataTable.Columns.Add("fecha", typeof(string));
			dataTable.Columns.Add("hora", typeof(string));
			// Sheet total: with 15 rows, sheet 2 adds only the amounts of rows 13 and 14.
			double totalHoja = 0.0;
			for (int k = iProductos; k < productos.Rows.Count && k < cuantasImpresiones * 13; k++)
			{
				totalHoja += double.Parse(productos.Rows[k].Cells[5].Value.ToString());
			}
			for (int i = iProductos; i < productos.Rows.Count && i < cuantasImpresiones * 13; i++)
			{
				dataTable.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDirección.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000"), productos.Rows[iProductos].Cells[0].Value.ToString(), ((double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.5) | (double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.6)) ? "1/2" : productos.Rows[iProductos].Cells[1].Value.ToString(), productos.Rows[iProductos].Cells[2].Value.ToString(), double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N"), double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N"), double.Parse(totalHoja.ToString()).ToString("N"), txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				iProductos++;
			}
			for (int j = dataTable.Rows.Count + 1; j <= 12; j++)
			{
				dataTable.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", double.Parse(totalHoja.ToString()).ToString("N"), "", "");
			}
			dataSet.Tables.Add(dataTable);
			impresionTriunfo.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
			impresionTriunfo.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
			impresionTriunfo.SetDataSource(dataSet);
			PrintLayoutSettings pageLayoutSettings = new PrintLayoutSettings();
			PrinterSettings printerSettings = new PrinterSettings();
			printerSettings.PrinterName = Globales.listaImpresoras["impresoraRemision"];
			PageSettings pageSettings = new PageSettings(printerSettings);
			PageSettings pageSettings2 = new PageSettings(printerSettings);
			pageSettings2.Margins.Left = 1;
			pageSettings2.Margins.Top = 0;
			pageSettings2.Margins.Right = 1;
			pageSettings2.Margins.Bottom = 1;
			PageMargins pageMargins = new PageMargins(1, 0, 1, 1);
			impresionTriunfo.PrintOptions.ApplyPageMargins(pageMargins);
			impresionTriunfo.PrintToPrinter(printerSettings, pageSettings2, false);
		}

		/// <summary>
		/// Same as imprimirRemisionTriunfo but for reporteRemisionHuinala, with SetDataSource
		/// called before the formulas are set.
		/// </summary>
		private void imprimirRemisionHuinala()
		{
			impresionHuinala = new reporteRemisionHuinala();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("hoja", typeof(string));
			dataTable.Columns.Add("telefonoCliente", typeof(string));
			dataTable.Columns.Add("nombreCliente", typeof(string));
			dataTable.Columns.Add("atendido", typeof(string));
			dataTable.Columns.Add("recibe", typeof(string));
			dataTable.Columns.Add("direccion", typeof(string));
			dataTable.Columns.Add("referencias", typeof(string));
			dataTable.Columns.Add("idPedido", typeof(string));
			dataTable.Columns.Add("codigoProducto", typeof(string));
			dataTable.Columns.Add("cantidad", typeof(string));
			dataTable.Columns.Add("descripcion", typeof(string));
			dataTable.Columns.Add("precioUnitario", typeof(string));
			dataTable.Columns.Add("importe", typeof(string));
			dataTable.Columns.Add("total", typeof(string));
			dataTable.Columns.Add("fecha", typeof(string));
			dataTable.Columns.Add("hora", typeof(string));
			double totalHoja = 0.0;
			for (int k = iProductos; k < productos.Rows.Count && k < cuantasImpresiones * 13; k++)
			{
				totalHoja += double.Parse(productos.Rows[k].Cells[5].Value.ToString());
			}
			for (int i = iProductos; i < productos.Rows.Count && i < cuantasImpresiones * 13; i++)
			{
				dataTable.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDirección.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000"), productos.Rows[iProductos].Cells[0].Value.ToString(), ((double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.5) | (double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.6)) ? "1/2" : productos.Rows[iProductos].Cells[1].Value.ToString(), productos.Rows[iProductos].Cells[2].Value.ToString(), double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N"), double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N"), double.Parse(totalHoja.ToString()).ToString("N"), txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				iProductos++;
			}
			for (int j = dataTable.Rows.Count + 1; j <= 12; j++)
			{
				dataTable.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", double.Parse(totalHoja.ToString()).ToString("N"), "", "");
			}
			dataSet.Tables.Add(dataTable);
			impresionHuinala.SetDataSource(dataSet);
			impresionHuinala.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
			impresionHuinala.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
			PrintLayoutSettings pageLayoutSettings = new PrintLayoutSettings();
			PrinterSettings printerSettings = new PrinterSettings();
			printerSettings.PrinterName = Globales.listaImpresoras["impresoraRemision"];
			PageSettings pageSettings = new PageSettings(printerSettings);
			PageSettings pageSettings2 = new PageSettings(printerSettings);
			pageSettings2.Margins.Left = 1;
			pageSettings2.Margins.Top = 0;
			pageSettings2.Margins.Right = 1;
			pageSettings2.Margins.Bottom = 1;
			PageMargins pageMargins = new PageMargins(1, 0, 1, 1);
			impresionHuinala.PrintOptions.ApplyPageMargins(pageMargins);
			impresionHuinala.PrintToPrinter(printerSettings, pageSettings2, false);
		}

		private void button5_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Cancels the loaded note after checks, confirmation and authorization; folio "0" only
		/// shows a message.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (txtTicket.Text == "0")
			{
				MessageBox.Show("Favor de especificar una Nota para cancelar.", base.Text);
			}
			else
			{
				// When oEnvio.validarFrenteoExistente returns true, the note is left untouched
				// without a message. Otherwise the user confirms and must pass authorization mode
				// 2, with oPedido.cadenaInsert passed by ref.
				if (oEnvio.validarFrenteoExistente(int.Parse(txtTicket.Text.Trim())) || MessageBox.Show("La Nota será cancelada.\n¿Desea Continuar?", base.Text, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				autenticar = new frmAuntenticar();
				if (autenticar.Inicializar(ref idUsuarioCancela, ref oPedido.cadenaInsert, 2) == 0)
				{
					autenticar = null;
					cancelarPedido();
				}
				else
				{
					autenticar = null;
				}
			}
		}

		/// <summary>
		/// Cancels under the authorizing user's id. On success it shows status 2, disables Cancelar
		/// and locks quantities.
		/// </summary>
		private void cancelarPedido()
		{
			oPedido.idPedido = int.Parse(txtTicket.Text);
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			oPedido.idUsuario = idUsuarioCancela;
			if (oPedido.CancelarPedido() == 0)
			{
				cambiarEstatus(2);
				button1.Enabled = false;
				productos.Columns[1].ReadOnly = true;
			}
			else
			{
				MessageBox.Show("La Nota no se pudo cancelar.", base.Text);
			}
		}

		private void button7_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The search box filters special characters and then accepts digits only.
		/// </summary>
		private void txtBuscarTicket_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
			Globales.Numeros(e);
		}

		/// <summary>
		/// Loads a stored note by the folio in the search box: header fields, print state, status
		/// and buttons, then the lines into the grid and oPedido.lstConceptos.
		/// </summary>
		private void buscarPedido()
		{
			// limpiar runs first, so a failed or invalid lookup leaves an empty form.
			limpiar();
			int result = 0;
			if (txtBuscarTicket.Text.Trim().Length == 0 || !int.TryParse(txtBuscarTicket.Text, out result))
			{
				MessageBox.Show("Favor de especicar un numero de Crédito válido.", base.Text);
				txtBuscarTicket.Focus();
				return;
			}
			oPedido.idPedido = int.Parse(txtBuscarTicket.Text.Trim());
			oPedido.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
			oPedido.lstConceptos.Clear();
			// BuscarCredito returns 0 on success. Header data repeats on every row of tablaPedido,
			// so header fields are read from row 0.
			if (oPedido.BuscarCredito() == 0)
			{
				txtCliente.Tag = oPedido.tablaPedido.Rows[0]["idcliente"].ToString();
				oPedido.idCliente = int.Parse(oPedido.tablaPedido.Rows[0]["idcliente"].ToString());
				txtNumero.Text = oPedido.tablaPedido.Rows[0]["telefono"].ToString();
				txtCliente.Text = oPedido.tablaPedido.Rows[0]["cliente"].ToString();
				txtAtendio.Text = oPedido.tablaPedido.Rows[0]["nombeUsuario"].ToString();
				txtRecibe.Text = oPedido.tablaPedido.Rows[0]["Recibe"].ToString();
				txtDirección.Text = oPedido.tablaPedido.Rows[0]["direccionEntrega"].ToString();
				txtReferencias.Text = oPedido.tablaPedido.Rows[0]["referencias"].ToString();
				txtTicket.Text = oPedido.tablaPedido.Rows[0]["idPedido"].ToString();
				txtFlete.Text = double.Parse(oPedido.tablaPedido.Rows[0]["flete"].ToString()).ToString("N");
				lblParametro.Text = double.Parse(oPedido.tablaPedido.Rows[0]["parametro"].ToString()).ToString("N");
				// The impreso count sets both values: 0 gives estatus 0 and vecesImpreso 1, 1
				// gives 1 and 2, and 3 gives 1 and 4.
				estatus = int.Parse(oPedido.tablaPedido.Rows[0]["impreso"].ToString());
				vecesImpreso = int.Parse(oPedido.tablaPedido.Rows[0]["impreso"].ToString());
				if (vecesImpreso > 1)
				{
					estatus = 1;
				}
				vecesImpreso++;
				// entrega holds the date in its first 10 characters and the delivery text after
				// the separator at index 10.
				txtFechaEntrega.Value = DateTime.Parse(oPedido.tablaPedido.Rows[0]["entrega"].ToString().Substring(0, 10));
				txtEntrega.Text = oPedido.tablaPedido.Rows[0]["entrega"].ToString().Substring(11);
				string fecha = oPedido.tablaPedido.Rows[0]["fecha"].ToString().Substring(0, 10);
				// fecha is read as year, month and day at positions 0–3, 5–6 and 8–9, then shown
				// as dd/MM/yyyy; the time after index 11 goes to txtFecha.Tag for printing.
				fechaDocumento = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8)));
				txtFecha.Text = fechaDocumento.ToString("dd/MM/yyyy");
				txtFecha.Tag = oPedido.tablaPedido.Rows[0]["fecha"].ToString().Substring(11);
				formulaCelular = oPedido.tablaPedido.Rows[0]["celular"].ToString();
				// The stored status drives the label and Pagar through cambiarEstatus(int).
				cambiarEstatus(int.Parse(oPedido.tablaPedido.Rows[0]["estatus"].ToString()));
				oPedido.flete = double.Parse(txtFlete.Text);
				renglon = int.Parse(oPedido.tablaPedido.Rows[0]["renglones"].ToString());
				txtEntrecalles.Text = oPedido.tablaPedido.Rows[0]["entrecalles"].ToString();
				btnImprimir.Enabled = true;
				btnGeneraFormato.Enabled = Globales.permisosUsuario.Contains("211112");
				btnPdf.Enabled = Globales.PDF > 0;
				button10.Enabled = Globales.recibirPedidos > 0;
				chkPagado.Enabled = Globales.PDF > 0;
				button8.Enabled = true;
				// Cancelar needs permission "121212".
				button1.Enabled = Globales.permisosUsuario.Contains("121212");
				txtAtendio.Enabled = false;
				txtNumero.Enabled = false;
				txtEntrega.Enabled = false;
				button3.Enabled = false;
				// A cancelled note loses every output action and quantity editing.
				if (oPedido.tablaPedido.Rows[0]["estatus"].ToString() == "2")
				{
					button1.Enabled = false;
					productos.Columns[1].ReadOnly = true;
					btnImprimir.Enabled = false;
					btnGeneraFormato.Enabled = false;
					btnPdf.Enabled = false;
					button10.Enabled = false;
					chkPagado.Checked = false;
					button8.Enabled = false;
				}
				oPedido.lstConceptos.Clear();
				foreach (DataRow row in oPedido.tablaPedido.Rows)
				{
					// Lines with quantity 0 are skipped. Loaded lines carry "1" in column 7 and
					// their stored line number in column 8, which CellEndEdit uses.
					if (double.Parse(row["cantidad"].ToString()) != 0.0)
					{
						productos.Rows.Add(row["codigoInterno"].ToString(), row["cantidad"].ToString(), row["producto"].ToString(), double.Parse(row["precio"].ToString()).ToString("N"), row["iva"].ToString(), (double.Parse(row["precio"].ToString()) * double.Parse(row["cantidad"].ToString())).ToString("N"), row["idProducto"].ToString(), "1", row["renglon"].ToString());
						// For barcode 999999 the amount is the price itself, not price times
						// quantity; price 150.00 with quantity 2 shows 150.00.
						if (row["codigoBarra"].ToString() == "999999")
						{
							productos.Rows[productos.Rows.Count - 1].Cells[3].Value = double.Parse(row["precio"].ToString()).ToString("N");
							productos.Rows[productos.Rows.Count - 1].Cells[5].Value = double.Parse(row["precio"].ToString()).ToString("N");
						}
						// The row Tag keeps the line's own impreso value, and column 0's Tag keeps
						// its barcode.
						productos.Rows[productos.Rows.Count - 1].Tag = row["impreso"].ToString();
						productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = row["codigoBarra"].ToString();
						oConcepto = new Conceptos33(true, row);
						oPedido.lstConceptos.Add(oConcepto);
					}
				}
				calcularTotales();
				txtCodigo.Enabled = false;
				txtCodigo.Focus();
				productos.ReadOnly = true;
				// tablaPedido is dropped once copied, and the atypical-sale lookup then updates
				// lblEstatusTicket.
				oPedido.tablaPedido = null;
				Venta.buscarVentaAtipica(2, txtTicket.Text, "0000-00-00", lblEstatusTicket, lblEstatusTicket.Text);
			}
			else
			{
				// Not found shows status 10, which also clears the search box.
				cambiarEstatus(10);
			}
		}

		private void txtBuscarTicket_KeyDown(object sender, KeyEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			if (e.KeyData == Keys.Return)
			{
				buscarPedido();
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Any change in the search box discards the note on screen and keeps focus in the box.
		/// </summary>
		private void txtBuscarTicket_TextChanged(object sender, EventArgs e)
		{
			limpiar();
			txtBuscarTicket.Focus();
		}

		/// <summary>
		/// Enter in the attendant box saves, as the Grabar button does.
		/// </summary>
		private void txtAtendio_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				Cursor.Current = Cursors.WaitCursor;
				grabar();
				Cursor.Current = Cursors.Default;
			}
		}

		private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
			Globales.Numeros(e);
		}

		/// <summary>
		/// When focus leaves the grid, removes zero-quantity rows, walking backwards so a removal
		/// doesn't shift rows not yet checked. A parse failure stops the sweep, but totals are
		/// still recalculated.
		/// </summary>
		private void productos_Leave(object sender, EventArgs e)
		{
			try
			{
				for (int i = productos.Rows.Count - 1; i >= 0; i--)
				{
					if (double.Parse(productos.Rows[i].Cells[1].Value.ToString()) == 0.0)
					{
						productos.Rows.RemoveAt(i);
					}
				}
			}
			catch
			{
			}
			calcularTotales();
		}

		/// <summary>
		/// Enter in the delivery box also saves.
		/// </summary>
		private void txtEntrega_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				Cursor.Current = Cursors.WaitCursor;
				grabar();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Sets every unit price and amount in the grid to 0.00; nothing here calls the database,
		/// so the change is stored only by the next save.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow item in productos.Rows)
			{
				item.Cells[3].Value = "0.00";
				item.Cells[5].Value = "0.00";
			}
			calcularTotales();
		}

		/// <summary>
		/// Exports each 13-row sheet to its own PDF in the fixed remissions folder. Folio 42 with 3
		/// sheets gives Remision42.pdf, Remision422.pdf and Remision423.pdf.
		/// </summary>
		private void button9_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			int hojas = productos.Rows.Count / 13;
			int sobrantes = productos.Rows.Count % 13;
			if (hojas == 0 && sobrantes > 0)
			{
				hojas++;
			}
			else if (hojas > 0 && sobrantes > 0)
			{
				hojas++;
			}
			cuantasImpresiones = 1;
			iProductos = 0;
			hojasImprimir = hojas;
			while (cuantasImpresiones <= hojas)
			{
				generarPdfAgua("C:\\Remisiones\\Remision" + txtTicket.Text + ((cuantasImpresiones == 1) ? "" : cuantasImpresiones.ToString()) + ".pdf");
				cuantasImpresiones++;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Builds the same sheet as imprimirPedidoRecibido but with the local total and
		/// configuration messages. It adds a second table holding the formula values, writes the
		/// whole DataSet as XML beside the PDF, exports the PDF and opens the folder, once per
		/// sheet.
		/// </summary>
		private void generarPdfAgua(string nombre)
		{
			marcaAgua = new MarcaAgua();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("hoja", typeof(string));
			dataTable.Columns.Add("telefonoCliente", typeof(string));
			dataTable.Columns.Add("nombreCliente", typeof(string));
			dataTable.Columns.Add("atendido", typeof(string));
			dataTable.Columns.Add("recibe", typeof(string));
			dataTable.Columns.Add("direccion", typeof(string));
			dataTable.Columns.Add("referencias", typeof(string));
			dataTable.Columns.Add("idPedido", typeof(string));
			dataTable.Columns.Add("codigoProducto", typeof(string));
			dataTable.Columns.Add("cantidad", typeof(string));
			dataTable.Columns.Add("descripcion", typeof(string));
			dataTable.Columns.Add("precioUnitario", typeof(string));
			dataTable.Columns.Add("importe", typeof(string));
			dataTable.Columns.Add("total", typeof(string));
			dataTable.Columns.Add("fecha", typeof(string));
			dataTable.Columns.Add("hora", typeof(string));
			for (int i = iProductos; i < productos.Rows.Count && i < cuantasImpresiones * 13; i++)
			{
				dataTable.Rows.Add(txtFechaEntrega.Text + " " + txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDirección.Text, txtReferencias.Text, int.Parse(txtTicket.Text).ToString("000000"), productos.Rows[iProductos].Cells[0].Value.ToString(), ((double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.5) | (double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == 0.6)) ? "1/2" : productos.Rows[iProductos].Cells[1].Value.ToString(), productos.Rows[iProductos].Cells[2].Value.ToString(), double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N"), double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N"), double.Parse(txtTotal.Text.Trim()).ToString("N"), txtFecha.Text, (txtFecha.Tag != null) ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0, 8));
				iProductos++;
			}
			for (int j = dataTable.Rows.Count + 1; j <= 12; j++)
			{
				dataTable.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", double.Parse(txtTotal.Text.Trim()).ToString("N"), "", "");
			}
			dataSet.Tables.Add(dataTable);
			marcaAgua.SetDataSource(dataSet);
			marcaAgua.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
			marcaAgua.DataDefinition.FormulaFields["entreCalles"].Text = "'" + txtEntrecalles.Text + "'";
			marcaAgua.DataDefinition.FormulaFields["tituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["tituloEmpresa"] + "'";
			marcaAgua.DataDefinition.FormulaFields["subTituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["subTituloEmpresa"] + "'";
			marcaAgua.DataDefinition.FormulaFields["direccion"].Text = "'" + Globales.listaMensajesConfiguracion["direccion"] + "'";
			marcaAgua.DataDefinition.FormulaFields["municipio"].Text = "'" + Globales.listaMensajesConfiguracion["municipio"] + "'";
			marcaAgua.DataDefinition.FormulaFields["rfc"].Text = "'" + Globales.listaMensajesConfiguracion["rfc"] + "'";
			marcaAgua.DataDefinition.FormulaFields["pagado"].Text = "'" + (chkPagado.Checked ? "Pagado" : "Por Cobrar") + "'";
			marcaAgua.DataDefinition.FormulaFields["sucursalPago"].Text = "'" + (chkPagado.Checked ? Globales.listaMensajesConfiguracion["subTituloEmpresa"] : "") + "'";
			marcaAgua.DataDefinition.FormulaFields["folioNuevo"].Text = "'" + Globales.tipoNota(Globales.TipoNota, txtTicket.Text) + "'";
			marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
			if (hojasImprimir > 1)
			{
				marcaAgua.DataDefinition.FormulaFields["paginacion"].Text = $"'Pag. {cuantasImpresiones}/{hojasImprimir}'";
				marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{1}'";
				if (cuantasImpresiones == hojasImprimir)
				{
					marcaAgua.DataDefinition.FormulaFields["ocultarTotales"].Text = $"'{0}'";
				}
			}
			// One-row table repeating the formula values, so the XML file carries them along with
			// the lines.
			DataTable dataTable2 = new DataTable();
			dataTable2.Columns.Add("celular");
			dataTable2.Columns.Add("entreCalles");
			dataTable2.Columns.Add("tituloEmpresa");
			dataTable2.Columns.Add("subTituloEmpresa");
			dataTable2.Columns.Add("direccion");
			dataTable2.Columns.Add("municipio");
			dataTable2.Columns.Add("rfc");
			dataTable2.Columns.Add("pagado");
			dataTable2.Columns.Add("sucursalPago");
			dataTable2.Rows.Add(formulaCelular, txtEntrecalles.Text, Globales.listaMensajesConfiguracion["tituloEmpresa"], Globales.listaMensajesConfiguracion["subTituloEmpresa"], Globales.listaMensajesConfiguracion["direccion"], Globales.listaMensajesConfiguracion["municipio"], Globales.listaMensajesConfiguracion["rfc"], chkPagado.Checked ? "Pagado" : "Por Cobrar", chkPagado.Checked ? Globales.listaMensajesConfiguracion["subTituloEmpresa"] : "");
			dataSet.Tables.Add(dataTable2);
			if (!Directory.Exists("C:\\Remisiones"))
			{
				Directory.CreateDirectory("C:\\Remisiones");
			}
			// The XML file takes the PDF name with its last four characters (.pdf) replaced by
			// .xml.
			dataSet.WriteXml(nombre.Substring(0, nombre.Length - 4) + ".xml");
			marcaAgua.ExportToDisk(ExportFormatType.PortableDocFormat, nombre);
			// The report is disposed and cleared after each export, so the next sheet starts a new
			// one.
			marcaAgua.Dispose();
			marcaAgua = null;
			MessageBox.Show("Archivo creado correctamente", base.Text);
			Globales.abrirArchivo("C:\\Remisiones\\");
		}

		/// <summary>
		/// Builds a fixed notice message and sends it synchronously over SMTP with SSL.
		/// </summary>
		private void enviarCorreo()
		{
			Cursor.Current = Cursors.WaitCursor;
			MailMessage mailMessage = new MailMessage();
			mailMessage.To.Add(new MailAddress("pedidos@correo.example"));
			mailMessage.From = new MailAddress("avisos@correo.example");
			mailMessage.Subject = "Pedidos " + Globales.mensaje("00001");
			mailMessage.Body = "Pedido de " + Globales.mensaje("00001");
			new SmtpClient
			{
				Host = "smtp.gmail.com",
				Port = 25,
				UseDefaultCredentials = true,
				EnableSsl = true,
				Credentials = new NetworkCredential("avisos@correo.example", "")
			}.Send(mailMessage);
			Cursor.Current = Cursors.Default;
		}

		private void button10_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			enviarPedido();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Opens the sending dialog with the folio, customer, payment date plus delivery text and
		/// total, as type 2 with the label Sin Envio.
		/// </summary>
		private void enviarPedido()
		{
			enviar = new frmEnviar();
			enviar.Inicializar(txtTicket.Text, txtCliente.Text, txtFechaEntrega.Text + " " + txtEntrega.Text, txtTotal.Text, 2, 0, 0, 0, 0, "Sin Envio", 0);
		}

		/// <summary>
		/// Opens the form modally in reception mode for one shipment. It keeps the two amounts,
		/// locks the controls, loads the shipment and decides whether printing is allowed.
		/// </summary>
		public int Inicializa(int idPedido, int idUsuarioOrigen, int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, int tipo, string totalAbonado, string totalCobrar)
		{
			this.totalAbonado = totalAbonado;
			this.totalCobrar = totalCobrar;
			Text = "Nota sin Envío [Recepción]";
			// Controls are locked before loading so the received note can't be edited.
			desactivarControles();
			ObtenerInformacionEnvio(idPedido, idUsuarioOrigen, idSucursalOrigen, idUsuarioDestino, idSucursalDestino, tipo);
			// Printing is disabled when the shipment comes from this same branch or when
			// Globales.bloqueoImprimir is 1.
			if (idSucursalOrigen == Globales.Sucursal)
			{
				btnImprimir.Enabled = false;
				btnGeneraFormato.Enabled = false;
			}
			if (Globales.bloqueoImprimir == 1)
			{
				btnImprimir.Enabled = false;
				btnGeneraFormato.Enabled = false;
			}
			// ShowDialog blocks until the form closes. The shared flags are then reset so later
			// uses start in normal mode, and the method returns 0.
			ShowDialog();
			Globales.bloqueoImprimir = 0;
			Globales.esRecepcion = 0;
			return 0;
		}

		/// <summary>
		/// Loads a shipment's header and lines into the form through oEnvio. The form is made
		/// read-only, and printing is blocked for estatusEnvio 5.
		/// </summary>
		private void ObtenerInformacionEnvio(int idPedido, int idUsuarioOrigen, int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, int tipo)
		{
			oEnvio.idPedido = idPedido;
			oEnvio.idUsuarioOrigen = idUsuarioOrigen;
			oEnvio.idSucursalOrigen = idSucursalOrigen;
			oEnvio.idUsuarioDestino = idUsuarioDestino;
			oEnvio.idSucursalDestino = idSucursalDestino;
			oEnvio.tipo = tipo;
			// A non-zero result leaves the form empty. On success the header and lines are in
			// Globales.oQueryInternetInformacionEnvios, and the header is read from row 0.
			if (oEnvio.ObtenerInformacionEnvioProductos() != 0)
			{
				return;
			}
			DataRow encabezado = Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0];
			txtCliente.Tag = encabezado["idcliente"].ToString();
			txtNumero.Text = encabezado["telefono"].ToString();
			txtCliente.Text = encabezado["cliente"].ToString();
			txtAtendio.Text = encabezado["nombeUsuario"].ToString();
			txtRecibe.Text = encabezado["Recibe"].ToString();
			txtDirección.Text = encabezado["direccionEntrega"].ToString();
			txtReferencias.Text = encabezado["referencias"].ToString();
			txtTicket.Text = encabezado["idPedido"].ToString();
			txtFlete.Text = double.Parse(encabezado["flete"].ToString()).ToString("N");
			lblParametro.Text = double.Parse(encabezado["parametro"].ToString()).ToString("N");
			// impreso 0 gives estatus 0 and vecesImpreso 1; impreso 2 gives estatus 1 and
			// vecesImpreso 3.
			estatus = int.Parse(encabezado["impreso"].ToString());
			oEnvio.estatusEnvio = int.Parse(encabezado["estatusEnvio"].ToString());
			oEnvio.vecesImpreso = estatus + 1;
			if (estatus >= 1)
			{
				estatus = 1;
			}
			else
			{
				oEnvio.vecesImpreso = 1;
			}
			oPedido.flete = double.Parse(txtFlete.Text);
			txtFechaEntrega.Value = DateTime.Parse(encabezado["entrega"].ToString().Substring(0, 10));
			txtEntrega.Text = encabezado["entrega"].ToString().Substring(11);
			txtFecha.Text = encabezado["fecha"].ToString().Substring(0, 10);
			txtFecha.Tag = encabezado["fecha"].ToString().Substring(11);
			formulaCelular = encabezado["celular"].ToString();
			txtCelular.Text = formulaCelular;
			// A pagado value of "2" ticks the Pagado box, which then prints Pagado and the paying
			// branch.
			chkPagado.Checked = encabezado["pagado"].ToString() == "2";
			renglon = int.Parse(encabezado["renglones"].ToString());
			txtEntrecalles.Text = encabezado["entrecalles"].ToString();
			// Company data for received-note prints comes from the shipment header, not from local
			// configuration.
			tituloEmpresa = encabezado["tituloEmpresa"].ToString();
			subTituloEmpresa = encabezado["subTituloEmpresa"].ToString();
			direccionEmpresa = encabezado["direccionEmpresa"].ToString();
			municipioEmpresa = encabezado["municipioEmpresa"].ToString();
			rfcEmpresa = encabezado["rfcEmpresa"].ToString();
			if (encabezado["estatus"].ToString() == "2")
			{
				MessageBox.Show("El numero de pedido especificado está cancelado.", base.Text);
				button1.Enabled = false;
				productos.Columns[1].ReadOnly = true;
				btnImprimir.Enabled = false;
				btnGeneraFormato.Enabled = false;
				btnPdf.Enabled = false;
				button10.Enabled = false;
				chkPagado.Enabled = false;
				button8.Enabled = false;
			}
			foreach (DataRow row in Globales.oQueryInternetInformacionEnvios.Resultado.Rows)
			{
				if (double.Parse(row["cantidad"].ToString()) != 0.0)
				{
					productos.Rows.Add(row["codigoInterno"].ToString(), row["cantidad"].ToString(), row["producto"].ToString(), double.Parse(row["precio"].ToString()).ToString("N"), row["iva"].ToString(), (double.Parse(row["precio"].ToString()) * double.Parse(row["cantidad"].ToString())).ToString("N"), row["idProducto"].ToString(), "1", row["renglon"].ToString());
					// For barcode 999999 the amount is the price when the quantity is positive;
					// negative quantities show 0.00 in both price and amount.
					if (row["codigoBarra"].ToString() == "999999")
					{
						if (double.Parse(row["cantidad"].ToString()) > 0.0)
						{
							productos.Rows[productos.Rows.Count - 1].Cells[3].Value = double.Parse(row["precio"].ToString()).ToString("N");
							productos.Rows[productos.Rows.Count - 1].Cells[5].Value = double.Parse(row["precio"].ToString()).ToString("N");
						}
						else
						{
							productos.Rows[productos.Rows.Count - 1].Cells[3].Value = "0.00";
							productos.Rows[productos.Rows.Count - 1].Cells[5].Value = "0.00";
						}
					}
					productos.Rows[productos.Rows.Count - 1].Tag = row["impreso"].ToString();
					productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = row["codigoBarra"].ToString();
				}
			}
			calcularTotales();
			// Locks the editing buttons and columns but turns Imprimir on; the check below and the
			// checks in Inicializa may turn it off again.
			desactivarBotones();
			if (oEnvio.estatusEnvio == 5)
			{
				btnImprimir.Enabled = false;
				btnGeneraFormato.Enabled = false;
			}
		}

		/// <summary>
		/// Reception-mode lockdown of the action buttons and the quantity and price columns.
		/// </summary>
		private void desactivarBotones()
		{
			button2.Enabled = false;
			button3.Enabled = false;
			btnImprimir.Enabled = true;
			button1.Enabled = false;
			button8.Enabled = false;
			chkPagado.Enabled = false;
			btnPdf.Enabled = false;
			button10.Enabled = false;
			productos.Columns[1].ReadOnly = true;
			productos.Columns[3].ReadOnly = true;
		}

		/// <summary>
		/// Disables both input group boxes and hides the printer picker.
		/// </summary>
		private void desactivarControles()
		{
			groupBox2.Enabled = false;
			groupBox1.Enabled = false;
			label16.Visible = false;
			cboImpresoras.Visible = false;
		}

		/// <summary>
		/// Opens the payment window for the loaded note. A note whose label contains Pagado is only
		/// shown, without recording anything.
		/// </summary>
		private void btnPagar_Click(object sender, EventArgs e)
		{
			frmPagar frmPagar = new frmPagar();
			if (lblEstatusTicket.Text.IndexOf("Pagado") >= 0)
			{
				frmPagar.pagar(2, double.Parse(txtTotal.Text), int.Parse(txtTicket.Text), txtFecha.Text, lblEstatusTicket.Text);
				return;
			}
			// A 0 result records the payment through oVenta with operation 25, origin TipoNota and
			// the note date in yyyy-MM-dd as both ends of the range; success shows status 3.
			if (frmPagar.pagar(2, double.Parse(txtTotal.Text), int.Parse(txtTicket.Text), txtFecha.Text, lblEstatusTicket.Text) == 0)
			{
				oVenta.Operacion = 25;
				oVenta.origen = Globales.TipoNota;
				oVenta.fechaInicio = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
				oVenta.fechaFin = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
				oVenta.idTicket = int.Parse(txtTicket.Text);
				if (oVenta.CancelarVenta() == 0)
				{
					cambiarEstatus(3);
				}
			}
		}

		/// <summary>
		/// Each activation sets Globales.TipoNota to 4, which the folio formatting in tipoNota and
		/// the payment origin then read.
		/// </summary>
		private void frmNotaSinEnvio_Activated(object sender, EventArgs e)
		{
			Globales.TipoNota = 4;
		}

		/// <summary>
		/// Completion callback for an asynchronous llamadaImprimePedidos call. It hides the printer
		/// icon, enables Imprimir again, and calls EndInvoke to finish the call, which rethrows any
		/// exception the print raised.
		/// </summary>
		public void FinLlamadaImprimePedidos(IAsyncResult IA)
		{
			delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgImprimir, null, false, null);
			delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnImprimir, null, true, null);
			delegados.llamadaImprimePedidos.EndInvoke(IA);
		}

		private void cboImpresoras_SelectedIndexChanged(object sender, EventArgs e)
		{
			impresoraRecibidos = cboImpresoras.Text;
		}

		/// <summary>
		/// After authorization mode 0 fills idUsuarioCancela and a reason, marks the note as an
		/// atypical sale and refreshes the status label.
		/// </summary>
		private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			autenticar = new frmAuntenticar();
			string motivo = "";
			if (autenticar.Inicializar(ref idUsuarioCancela, ref motivo, 0) == 0)
			{
				Venta.marcarVentaAtipica(2, txtTicket.Text, txtFecha.Text, motivo, idUsuarioCancela, lblEstatusTicket, lblEstatusTicket.Text);
			}
			else
			{
				autenticar = null;
			}
		}

		/// <summary>
		/// Shows the atypical-sale menu at the cursor for a saved note, when IndexOf("ATIPICA") on
		/// the status text returns 0 or -1.
		/// </summary>
		private void txtTicket_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (int.Parse(txtTicket.Text.Trim()) != 0 && lblEstatusTicket.Text.IndexOf("ATIPICA") <= 0)
			{
				subMenuAtipica.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
			}
		}

		/// <summary>
		/// Opens the invoice-format window with oPedido, the emitter series, type N and the note
		/// date set by buscarPedido.
		/// </summary>
		private void btnGeneraFormato_Click(object sender, EventArgs e)
		{
			Globales.AbrirVentanaGeneraFormatoFactura(oPedido, Globales.emisor.serie, "N", true, fechaDocumento);
		}

		/// <summary>
		/// Asks before closing only when the note is unsaved (folio 0) and the grid has rows; No
		/// cancels the close.
		/// </summary>
		private void frmNotaSinEnvio_FormClosing(object sender, FormClosingEventArgs e)
		{
			int ticket = int.Parse(txtTicket.Text);
			int renglones = productos.Rows.Count;
			if (ticket == 0 && renglones > 0 && MessageBox.Show("Existe informacion sin guardar. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		private void txtCliente_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCelular_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtAtendio_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtRecibe_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtEntrega_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtDirección_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtEntrecalles_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtReferencias_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires the handlers. Imprimir calls button6_Click
		/// and Generar Pdf calls button9_Click, KeyPreview lets frmPedido_KeyDown see every key,
		/// and the grid's nine columns fix the index layout the rest of the form uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelbeFen.Formularios.frmNotaSinEnvio));
			this.label11 = new System.Windows.Forms.Label();
			this.txtRecibe = new System.Windows.Forms.TextBox();
			this.txtReferencias = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtDirección = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtRfc = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtAtendio = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.idCliente = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtCelular = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtFechaEntrega = new System.Windows.Forms.DateTimePicker();
			this.txtEntrecalles = new System.Windows.Forms.TextBox();
			this.txtEntrega = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtCliente = new System.Windows.Forms.TextBox();
			this.txtNumero = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.cuantosProductos = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.impresiones = new System.Drawing.Printing.PrintDocument();
			this.txtFlete = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtSubtotal = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtIva = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.txtFecha = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblEstatusTicket = new System.Windows.Forms.Label();
			this.txtTicket = new System.Windows.Forms.TextBox();
			this.txtBuscarTicket = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.productos = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label16 = new System.Windows.Forms.Label();
			this.cboImpresoras = new System.Windows.Forms.ComboBox();
			this.lblParametro = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.imprimiendo = new System.Windows.Forms.Label();
			this.button8 = new System.Windows.Forms.Button();
			this.btnPdf = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btnImprimir = new System.Windows.Forms.Button();
			this.chkPagado = new System.Windows.Forms.CheckBox();
			this.button10 = new System.Windows.Forms.Button();
			this.btnPagar = new System.Windows.Forms.Button();
			this.imgImprimir = new System.Windows.Forms.PictureBox();
			this.subMenuAtipica = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.obtenerFormatoDeConteoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblMensaje = new System.Windows.Forms.Label();
			this.btnGeneraFormato = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgImprimir)).BeginInit();
			this.subMenuAtipica.SuspendLayout();
			base.SuspendLayout();
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label11.Location = new System.Drawing.Point(210, 46);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(55, 16);
			this.label11.TabIndex = 29;
			this.label11.Text = "Recibe:";
			this.txtRecibe.BackColor = System.Drawing.SystemColors.Window;
			this.txtRecibe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtRecibe.Location = new System.Drawing.Point(271, 43);
			this.txtRecibe.MaxLength = 100;
			this.txtRecibe.Name = "txtRecibe";
			this.txtRecibe.Size = new System.Drawing.Size(178, 22);
			this.txtRecibe.TabIndex = 28;
			this.txtRecibe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtRecibe_KeyPress);
			this.txtReferencias.BackColor = System.Drawing.SystemColors.Window;
			this.txtReferencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtReferencias.Location = new System.Drawing.Point(537, 100);
			this.txtReferencias.MaxLength = 100;
			this.txtReferencias.Name = "txtReferencias";
			this.txtReferencias.Size = new System.Drawing.Size(268, 20);
			this.txtReferencias.TabIndex = 26;
			this.txtReferencias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtReferencias_KeyPress);
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.Location = new System.Drawing.Point(2, 73);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(73, 16);
			this.label12.TabIndex = 23;
			this.label12.Text = "Calle y No.";
			this.txtDirección.BackColor = System.Drawing.SystemColors.Window;
			this.txtDirección.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtDirección.Location = new System.Drawing.Point(82, 72);
			this.txtDirección.Name = "txtDirección";
			this.txtDirección.ReadOnly = true;
			this.txtDirección.Size = new System.Drawing.Size(723, 20);
			this.txtDirección.TabIndex = 22;
			this.txtDirección.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtDirección_KeyPress);
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label10.Location = new System.Drawing.Point(227, 46);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 16);
			this.label10.TabIndex = 19;
			this.label10.Text = "RFC:";
			this.txtRfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtRfc.Location = new System.Drawing.Point(271, 43);
			this.txtRfc.Name = "txtRfc";
			this.txtRfc.ReadOnly = true;
			this.txtRfc.Size = new System.Drawing.Size(141, 22);
			this.txtRfc.TabIndex = 18;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(2, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 16);
			this.label9.TabIndex = 17;
			this.label9.Text = "Atendido x";
			this.txtAtendio.BackColor = System.Drawing.SystemColors.Window;
			this.txtAtendio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAtendio.Location = new System.Drawing.Point(82, 43);
			this.txtAtendio.MaxLength = 7;
			this.txtAtendio.Name = "txtAtendio";
			this.txtAtendio.Size = new System.Drawing.Size(121, 22);
			this.txtAtendio.TabIndex = 16;
			this.txtAtendio.KeyDown += new System.Windows.Forms.KeyEventHandler(txtAtendio_KeyDown);
			this.txtAtendio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAtendio_KeyPress);
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(208, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 16);
			this.label8.TabIndex = 15;
			this.label8.Text = "Nombre:";
			this.idCliente.AutoSize = true;
			this.idCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.idCliente.Location = new System.Drawing.Point(2, 18);
			this.idCliente.Name = "idCliente";
			this.idCliente.Size = new System.Drawing.Size(65, 16);
			this.idCliente.TabIndex = 14;
			this.idCliente.Text = "Teléfono:";
			this.idCliente.Visible = false;
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.txtCelular);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.txtFechaEntrega);
			this.groupBox2.Controls.Add(this.txtEntrecalles);
			this.groupBox2.Controls.Add(this.txtEntrega);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtRecibe);
			this.groupBox2.Controls.Add(this.txtReferencias);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.txtDirección);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.txtRfc);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtAtendio);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.idCliente);
			this.groupBox2.Controls.Add(this.txtCliente);
			this.groupBox2.Controls.Add(this.txtNumero);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Location = new System.Drawing.Point(5, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(811, 129);
			this.groupBox2.TabIndex = 44;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Información del cliente";
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label22.Location = new System.Drawing.Point(655, 18);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(50, 16);
			this.label22.TabIndex = 96;
			this.label22.Text = "Celular";
			this.txtCelular.BackColor = System.Drawing.SystemColors.Window;
			this.txtCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtCelular.Location = new System.Drawing.Point(709, 15);
			this.txtCelular.MaxLength = 12;
			this.txtCelular.Name = "txtCelular";
			this.txtCelular.ReadOnly = true;
			this.txtCelular.Size = new System.Drawing.Size(96, 22);
			this.txtCelular.TabIndex = 95;
			this.txtCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCelular_KeyPress);
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label20.Location = new System.Drawing.Point(454, 46);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(55, 16);
			this.label20.TabIndex = 38;
			this.label20.Text = "F. Pago";
			this.txtFechaEntrega.CustomFormat = "dd/MM/yyyy";
			this.txtFechaEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.txtFechaEntrega.Location = new System.Drawing.Point(509, 44);
			this.txtFechaEntrega.Name = "txtFechaEntrega";
			this.txtFechaEntrega.Size = new System.Drawing.Size(80, 20);
			this.txtFechaEntrega.TabIndex = 37;
			this.txtEntrecalles.BackColor = System.Drawing.SystemColors.Window;
			this.txtEntrecalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtEntrecalles.Location = new System.Drawing.Point(82, 100);
			this.txtEntrecalles.MaxLength = 100;
			this.txtEntrecalles.Name = "txtEntrecalles";
			this.txtEntrecalles.ReadOnly = true;
			this.txtEntrecalles.Size = new System.Drawing.Size(367, 20);
			this.txtEntrecalles.TabIndex = 34;
			this.txtEntrecalles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtEntrecalles_KeyPress);
			this.txtEntrega.BackColor = System.Drawing.SystemColors.Window;
			this.txtEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtEntrega.Location = new System.Drawing.Point(647, 43);
			this.txtEntrega.MaxLength = 50;
			this.txtEntrega.Name = "txtEntrega";
			this.txtEntrega.Size = new System.Drawing.Size(158, 22);
			this.txtEntrega.TabIndex = 15;
			this.txtEntrega.KeyDown += new System.Windows.Forms.KeyEventHandler(txtEntrega_KeyDown);
			this.txtEntrega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtEntrega_KeyPress);
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label17.Location = new System.Drawing.Point(591, 46);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(58, 16);
			this.label17.TabIndex = 33;
			this.label17.Text = "Entrega:";
			this.txtCliente.BackColor = System.Drawing.SystemColors.Window;
			this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtCliente.Location = new System.Drawing.Point(271, 15);
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.ReadOnly = true;
			this.txtCliente.Size = new System.Drawing.Size(378, 22);
			this.txtCliente.TabIndex = 13;
			this.txtCliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCliente_KeyPress);
			this.txtNumero.BackColor = System.Drawing.SystemColors.Window;
			this.txtNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtNumero.Location = new System.Drawing.Point(82, 15);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.Size = new System.Drawing.Size(121, 22);
			this.txtNumero.TabIndex = 0;
			this.txtNumero.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNumero_KeyDown);
			this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNumero_KeyPress);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(11, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "Teléfono:";
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label14.Location = new System.Drawing.Point(455, 101);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(84, 16);
			this.label14.TabIndex = 27;
			this.label14.Text = "Referencias:";
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label19.Location = new System.Drawing.Point(2, 101);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(80, 16);
			this.label19.TabIndex = 35;
			this.label19.Text = "Entre Calles";
			this.cuantosProductos.BackColor = System.Drawing.Color.Transparent;
			this.cuantosProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cuantosProductos.Location = new System.Drawing.Point(824, 491);
			this.cuantosProductos.Name = "cuantosProductos";
			this.cuantosProductos.Size = new System.Drawing.Size(125, 17);
			this.cuantosProductos.TabIndex = 63;
			this.cuantosProductos.Text = "0";
			this.cuantosProductos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(824, 476);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(127, 13);
			this.label15.TabIndex = 62;
			this.label15.Text = "Productos:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.txtFlete.BackColor = System.Drawing.SystemColors.Window;
			this.txtFlete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtFlete.Location = new System.Drawing.Point(822, 586);
			this.txtFlete.Name = "txtFlete";
			this.txtFlete.ReadOnly = true;
			this.txtFlete.Size = new System.Drawing.Size(127, 22);
			this.txtFlete.TabIndex = 60;
			this.txtFlete.Text = "0.00";
			this.txtFlete.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label13.Location = new System.Drawing.Point(867, 567);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 16);
			this.label13.TabIndex = 59;
			this.label13.Text = "Flete:";
			this.txtSubtotal.BackColor = System.Drawing.SystemColors.Window;
			this.txtSubtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtSubtotal.Location = new System.Drawing.Point(822, 541);
			this.txtSubtotal.Name = "txtSubtotal";
			this.txtSubtotal.ReadOnly = true;
			this.txtSubtotal.Size = new System.Drawing.Size(127, 22);
			this.txtSubtotal.TabIndex = 56;
			this.txtSubtotal.Text = "0.00";
			this.txtSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label7.Location = new System.Drawing.Point(855, 522);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 16);
			this.label7.TabIndex = 55;
			this.label7.Text = "SubTotal:";
			this.txtIva.BackColor = System.Drawing.SystemColors.Window;
			this.txtIva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtIva.Location = new System.Drawing.Point(822, 542);
			this.txtIva.Name = "txtIva";
			this.txtIva.ReadOnly = true;
			this.txtIva.Size = new System.Drawing.Size(127, 22);
			this.txtIva.TabIndex = 54;
			this.txtIva.Text = "0.00";
			this.txtIva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIva.Visible = false;
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label6.Location = new System.Drawing.Point(867, 523);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 16);
			this.label6.TabIndex = 53;
			this.label6.Text = "IVA:";
			this.label6.Visible = false;
			this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
			this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtTotal.Location = new System.Drawing.Point(822, 634);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size(127, 26);
			this.txtTotal.TabIndex = 52;
			this.txtTotal.Text = "0.00";
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFecha.BackColor = System.Drawing.SystemColors.Window;
			this.txtFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtFecha.Location = new System.Drawing.Point(696, 14);
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.ReadOnly = true;
			this.txtFecha.Size = new System.Drawing.Size(109, 22);
			this.txtFecha.TabIndex = 10;
			this.txtFecha.Text = "12/12/2012";
			this.txtFecha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(866, 610);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 20);
			this.label5.TabIndex = 51;
			this.label5.Text = "Total";
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lblEstatusTicket);
			this.groupBox1.Controls.Add(this.txtTicket);
			this.groupBox1.Controls.Add(this.txtFecha);
			this.groupBox1.Controls.Add(this.txtBuscarTicket);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtCodigo);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(5, 132);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(811, 45);
			this.groupBox1.TabIndex = 45;
			this.groupBox1.TabStop = false;
			this.lblEstatusTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblEstatusTicket.Location = new System.Drawing.Point(387, 14);
			this.lblEstatusTicket.Name = "lblEstatusTicket";
			this.lblEstatusTicket.Size = new System.Drawing.Size(176, 20);
			this.lblEstatusTicket.TabIndex = 73;
			this.lblEstatusTicket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.txtTicket.BackColor = System.Drawing.Color.Tan;
			this.txtTicket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtTicket.Location = new System.Drawing.Point(311, 17);
			this.txtTicket.Name = "txtTicket";
			this.txtTicket.ReadOnly = true;
			this.txtTicket.Size = new System.Drawing.Size(58, 15);
			this.txtTicket.TabIndex = 20;
			this.txtTicket.Text = "0";
			this.txtTicket.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTicket.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtTicket_MouseDoubleClick);
			this.txtBuscarTicket.BackColor = System.Drawing.SystemColors.Window;
			this.txtBuscarTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtBuscarTicket.Location = new System.Drawing.Point(577, 14);
			this.txtBuscarTicket.Name = "txtBuscarTicket";
			this.txtBuscarTicket.Size = new System.Drawing.Size(61, 22);
			this.txtBuscarTicket.TabIndex = 2;
			this.txtBuscarTicket.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBuscarTicket.TextChanged += new System.EventHandler(txtBuscarTicket_TextChanged);
			this.txtBuscarTicket.KeyDown += new System.Windows.Forms.KeyEventHandler(txtBuscarTicket_KeyDown);
			this.txtBuscarTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtBuscarTicket_KeyPress);
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label3.Location = new System.Drawing.Point(272, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Nota:";
			this.txtCodigo.BackColor = System.Drawing.SystemColors.Window;
			this.txtCodigo.Enabled = false;
			this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtCodigo.Location = new System.Drawing.Point(82, 14);
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(186, 22);
			this.txtCodigo.TabIndex = 1;
			this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCodigo_KeyDown);
			this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtCodigo_KeyPress);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(11, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Codigo";
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label4.Location = new System.Drawing.Point(644, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Fecha";
			this.productos.AllowUserToAddRows = false;
			this.productos.AllowUserToDeleteRows = false;
			this.productos.BackgroundColor = System.Drawing.Color.Silver;
			this.productos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.productos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.productos.Columns.AddRange(this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9);
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.productos.DefaultCellStyle = dataGridViewCellStyle;
			this.productos.Location = new System.Drawing.Point(5, 183);
			this.productos.MultiSelect = false;
			this.productos.Name = "productos";
			this.productos.RowHeadersVisible = false;
			this.productos.RowTemplate.Height = 24;
			this.productos.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.productos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.productos.Size = new System.Drawing.Size(811, 447);
			this.productos.TabIndex = 65;
			this.productos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(productos_CellClick);
			this.productos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(productos_CellEndEdit);
			this.productos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(productos_CellValidating);
			this.productos.Leave += new System.EventHandler(productos_Leave);
			this.Column1.HeaderText = "CODIGO";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column2.HeaderText = "CANTIDAD";
			this.Column2.Name = "Column2";
			this.Column3.HeaderText = "DESCRIPCION";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 390;
			this.Column4.HeaderText = "P. UNITARIO";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column5.HeaderText = "IVA";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Visible = false;
			this.Column6.HeaderText = "IMPORTE";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column7.HeaderText = "idProducto";
			this.Column7.Name = "Column7";
			this.Column7.Visible = false;
			this.Column8.HeaderText = "estatus";
			this.Column8.Name = "Column8";
			this.Column8.Visible = false;
			this.Column9.HeaderText = "renglon";
			this.Column9.Name = "Column9";
			this.Column9.Visible = false;
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(2, 639);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(53, 13);
			this.label16.TabIndex = 66;
			this.label16.Text = "Impresora";
			this.label16.Visible = false;
			this.cboImpresoras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboImpresoras.FormattingEnabled = true;
			this.cboImpresoras.Location = new System.Drawing.Point(87, 636);
			this.cboImpresoras.Name = "cboImpresoras";
			this.cboImpresoras.Size = new System.Drawing.Size(319, 21);
			this.cboImpresoras.TabIndex = 67;
			this.cboImpresoras.Visible = false;
			this.cboImpresoras.SelectedIndexChanged += new System.EventHandler(cboImpresoras_SelectedIndexChanged);
			this.lblParametro.AutoSize = true;
			this.lblParametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
			this.lblParametro.Location = new System.Drawing.Point(492, 637);
			this.lblParametro.Name = "lblParametro";
			this.lblParametro.Size = new System.Drawing.Size(44, 20);
			this.lblParametro.TabIndex = 69;
			this.lblParametro.Text = "0.00";
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label18.Location = new System.Drawing.Point(418, 639);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(74, 16);
			this.label18.TabIndex = 68;
			this.label18.Text = "Parametro:";
			this.imprimiendo.AutoSize = true;
			this.imprimiendo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.imprimiendo.Location = new System.Drawing.Point(672, 633);
			this.imprimiendo.Name = "imprimiendo";
			this.imprimiendo.Size = new System.Drawing.Size(144, 24);
			this.imprimiendo.TabIndex = 71;
			this.imprimiendo.Text = "Imprimiendo...";
			this.imprimiendo.Visible = false;
			this.button8.BackColor = System.Drawing.Color.Tan;
			this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button8.Enabled = false;
			this.button8.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button8.Location = new System.Drawing.Point(824, 226);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(127, 37);
			this.button8.TabIndex = 72;
			this.button8.Text = "Montos Ceros";
			this.button8.UseCompatibleTextRendering = true;
			this.button8.UseVisualStyleBackColor = false;
			this.button8.Click += new System.EventHandler(button8_Click);
			this.btnPdf.BackColor = System.Drawing.Color.Tan;
			this.btnPdf.BackgroundImage = SelbeFen.Properties.Resources.icono_pdf;
			this.btnPdf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnPdf.Enabled = false;
			this.btnPdf.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPdf.Location = new System.Drawing.Point(824, 341);
			this.btnPdf.Name = "btnPdf";
			this.btnPdf.Size = new System.Drawing.Size(127, 28);
			this.btnPdf.TabIndex = 73;
			this.btnPdf.Text = "Generar Pdf";
			this.btnPdf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnPdf.UseCompatibleTextRendering = true;
			this.btnPdf.UseVisualStyleBackColor = false;
			this.btnPdf.Click += new System.EventHandler(button9_Click);
			this.button7.BackColor = System.Drawing.Color.Tan;
			this.button7.BackgroundImage = SelbeFen.Properties.Resources.salir2;
			this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button7.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button7.Location = new System.Drawing.Point(824, 409);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(127, 28);
			this.button7.TabIndex = 64;
			this.button7.Text = "&Salir";
			this.button7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button7.UseCompatibleTextRendering = true;
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new System.EventHandler(button7_Click);
			this.button2.BackColor = System.Drawing.Color.Tan;
			this.button2.BackgroundImage = SelbeFen.Properties.Resources.nuevo1;
			this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button2.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button2.Location = new System.Drawing.Point(824, 9);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(127, 37);
			this.button2.TabIndex = 46;
			this.button2.Text = "&Nueva";
			this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button2.UseCompatibleTextRendering = true;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(button2_Click);
			this.button3.BackColor = System.Drawing.Color.Tan;
			this.button3.BackgroundImage = SelbeFen.Properties.Resources.guardar2;
			this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button3.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button3.Location = new System.Drawing.Point(824, 52);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(127, 37);
			this.button3.TabIndex = 47;
			this.button3.Text = "&Grabar";
			this.button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button3.UseCompatibleTextRendering = true;
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(button3_Click);
			this.button1.BackColor = System.Drawing.Color.Tan;
			this.button1.BackgroundImage = SelbeFen.Properties.Resources.cancelar;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button1.Enabled = false;
			this.button1.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button1.Location = new System.Drawing.Point(824, 183);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(127, 37);
			this.button1.TabIndex = 49;
			this.button1.Text = "&Cancelar";
			this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button1.UseCompatibleTextRendering = true;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(button1_Click);
			this.btnImprimir.BackColor = System.Drawing.Color.Tan;
			this.btnImprimir.BackgroundImage = SelbeFen.Properties.Resources.imprimir;
			this.btnImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImprimir.Enabled = false;
			this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnImprimir.Location = new System.Drawing.Point(824, 140);
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(127, 37);
			this.btnImprimir.TabIndex = 58;
			this.btnImprimir.Text = "&Imprimir";
			this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnImprimir.UseCompatibleTextRendering = true;
			this.btnImprimir.UseVisualStyleBackColor = false;
			this.btnImprimir.Click += new System.EventHandler(button6_Click);
			this.chkPagado.AutoSize = true;
			this.chkPagado.Location = new System.Drawing.Point(858, 318);
			this.chkPagado.Name = "chkPagado";
			this.chkPagado.Size = new System.Drawing.Size(63, 17);
			this.chkPagado.TabIndex = 78;
			this.chkPagado.Text = "Pagado";
			this.chkPagado.UseVisualStyleBackColor = true;
			this.button10.BackColor = System.Drawing.Color.Tan;
			this.button10.BackgroundImage = SelbeFen.Properties.Resources.enviar;
			this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button10.Enabled = false;
			this.button10.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button10.Location = new System.Drawing.Point(824, 375);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(127, 28);
			this.button10.TabIndex = 79;
			this.button10.Text = "Enviar";
			this.button10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button10.UseCompatibleTextRendering = true;
			this.button10.UseVisualStyleBackColor = false;
			this.button10.Click += new System.EventHandler(button10_Click);
			this.btnPagar.BackgroundImage = SelbeFen.Properties.Resources.pagar;
			this.btnPagar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnPagar.Enabled = false;
			this.btnPagar.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold);
			this.btnPagar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPagar.Location = new System.Drawing.Point(824, 96);
			this.btnPagar.Name = "btnPagar";
			this.btnPagar.Size = new System.Drawing.Size(127, 37);
			this.btnPagar.TabIndex = 82;
			this.btnPagar.Tag = "111";
			this.btnPagar.Text = "Pagar";
			this.btnPagar.UseCompatibleTextRendering = true;
			this.btnPagar.UseVisualStyleBackColor = true;
			this.btnPagar.Click += new System.EventHandler(btnPagar_Click);
			this.imgImprimir.Image = SelbeFen.Properties.Resources.impresora3;
			this.imgImprimir.Location = new System.Drawing.Point(385, 373);
			this.imgImprimir.Name = "imgImprimir";
			this.imgImprimir.Size = new System.Drawing.Size(50, 50);
			this.imgImprimir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgImprimir.TabIndex = 86;
			this.imgImprimir.TabStop = false;
			this.imgImprimir.Visible = false;
			this.subMenuAtipica.Items.AddRange(new System.Windows.Forms.ToolStripItem[1]
			{
				this.obtenerFormatoDeConteoToolStripMenuItem
			});
			this.subMenuAtipica.Name = "subMenuConteo";
			this.subMenuAtipica.Size = new System.Drawing.Size(218, 26);
			this.obtenerFormatoDeConteoToolStripMenuItem.Name = "obtenerFormatoDeConteoToolStripMenuItem";
			this.obtenerFormatoDeConteoToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.obtenerFormatoDeConteoToolStripMenuItem.Text = "Marcar como venta Atipica";
			this.obtenerFormatoDeConteoToolStripMenuItem.Click += new System.EventHandler(obtenerFormatoDeConteoToolStripMenuItem_Click);
			this.lblMensaje.BackColor = System.Drawing.Color.Salmon;
			this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblMensaje.ForeColor = System.Drawing.Color.Black;
			this.lblMensaje.Location = new System.Drawing.Point(7, 126);
			this.lblMensaje.Name = "lblMensaje";
			this.lblMensaje.Size = new System.Drawing.Size(803, 17);
			this.lblMensaje.TabIndex = 87;
			this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMensaje.Visible = false;
			this.btnGeneraFormato.BackColor = System.Drawing.Color.Tan;
			this.btnGeneraFormato.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnGeneraFormato.BackgroundImage");
			this.btnGeneraFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnGeneraFormato.Enabled = false;
			this.btnGeneraFormato.Font = new System.Drawing.Font("Arial Black", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGeneraFormato.Location = new System.Drawing.Point(824, 269);
			this.btnGeneraFormato.Name = "btnGeneraFormato";
			this.btnGeneraFormato.Size = new System.Drawing.Size(127, 37);
			this.btnGeneraFormato.TabIndex = 91;
			this.btnGeneraFormato.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnGeneraFormato.UseCompatibleTextRendering = true;
			this.btnGeneraFormato.UseVisualStyleBackColor = false;
			this.btnGeneraFormato.Visible = false;
			this.btnGeneraFormato.Click += new System.EventHandler(btnGeneraFormato_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Tan;
			base.ClientSize = new System.Drawing.Size(958, 668);
			base.Controls.Add(this.btnGeneraFormato);
			base.Controls.Add(this.lblMensaje);
			base.Controls.Add(this.imgImprimir);
			base.Controls.Add(this.btnPagar);
			base.Controls.Add(this.button10);
			base.Controls.Add(this.chkPagado);
			base.Controls.Add(this.btnPdf);
			base.Controls.Add(this.button8);
			base.Controls.Add(this.imprimiendo);
			base.Controls.Add(this.lblParametro);
			base.Controls.Add(this.label18);
			base.Controls.Add(this.cboImpresoras);
			base.Controls.Add(this.label16);
			base.Controls.Add(this.productos);
			base.Controls.Add(this.button7);
			base.Controls.Add(this.cuantosProductos);
			base.Controls.Add(this.label15);
			base.Controls.Add(this.txtFlete);
			base.Controls.Add(this.label13);
			base.Controls.Add(this.txtSubtotal);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.txtIva);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.txtTotal);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.btnImprimir);
			base.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.Name = "frmNotaSinEnvio";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Crédito";
			base.Activated += new System.EventHandler(frmNotaSinEnvio_Activated);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmNotaSinEnvio_FormClosing);
			base.Load += new System.EventHandler(frmPedido_Load);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(frmPedido_KeyDown);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgImprimir)).EndInit();
			this.subMenuAtipica.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
