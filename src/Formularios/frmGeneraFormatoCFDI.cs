/*
 * Windows Forms dialog that collects a customer's fiscal address, payment data and line items for
 * one sale document, which is either a remission or a ticket. It then writes a CFDI XML file and
 * passes it to Timbrar, or writes a pipe-delimited text layout instead. Callers use inicializar.
 * It fills the catalog combos, loads the customer and fiscal address, lists the concepts with
 * totals and reloads any stored Comprobante data, then shows the form modally and disposes it. The
 * state, municipality and colony combos cascade through their SelectedIndexChanged handlers, and
 * each combo has a parallel List of ids indexed like its items. Totals exist only as formatted
 * text in read-only boxes and are parsed back when the files are written.
 */
namespace SelbeFen.Formularios
{
	using Clases;
	using Facturacion;
	using Modulos;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.IO;
	using System.Linq.Expressions;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Text;
	using System.Windows.Forms;

	public class frmGeneraFormatoCFDI : Form, interfaces
	{
		/// <summary>
		/// Document name used when esRemision is true. inicializar builds it with
		/// Globales.tipoNotaComprobante, and it is reused for the window title, the comprobante
		/// name, the txt file name and the e-mail subject and body.
		/// </summary>
		private string idPedido;
		/// <summary>
		/// Built by Globales.numeroComprobante in inicializar and passed unchanged to
		/// Timbrar.generarComprobantes; for tickets it is also the input to
		/// Globales.tipoTicketComprobante.
		/// </summary>
		private string numeroDocumento;
		private string tipoNotaDocumento;
		/// <summary>
		/// Ticket name used when esRemision is false. inicializar sets either idPedido or idTicket,
		/// never both, and the other stays null.
		/// </summary>
		private string idTicket;
		private int idCliente;
		private Comprobante oComprobante;
		/// <summary>
		/// Path without extension of the files produced in this session. An empty value means no
		/// generation has started, so preview and e-mail fall back to the paths stored in
		/// oComprobante.
		/// </summary>
		private string nombreComprobanteGenerar;
		/// <summary>
		/// Set when both stored PDF and XML files were found, or after a successful generation. It
		/// switches generaComprobantesCFDI into the re-issue path that asks for confirmation and
		/// authentication.
		/// </summary>
		private bool existenComprobantes;
		private bool esRemision;
		private frmAuntenticar autenticar;
		private frmClientes clientes;
		private IContainer components;
		private TextBox txtCliente;
		private Label label1;
		private GroupBox groupBox1;
		private TextBox txtRFC;
		private Label label2;
		private TextBox txtCalle;
		private Label label3;
		private TextBox txtInterior;
		private Label label5;
		private TextBox txtExterior;
		private Label label4;
		private TextBox txtNuevaColonia;
		private Label label6;
		private Label label7;
		private TextBox txtReferencias;
		private Label label8;
		private TextBox txtCodigoPostal;
		private Label label9;
		private TextBox txtPais;
		private Label label10;
		private Label label11;
		private Label label12;
		private TextBox txtTelefono;
		private Label label13;
		private TextBox txtCorreoElectronico;
		private Label label14;
		private TextBox txtFax;
		private Label label15;
		private ComboBox cboMunicipio;
		private ComboBox cboEstado;
		private ComboBox cboColonia;
		private Label label16;
		private Label label18;
		private Label label17;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label lblIdDireccionFiscal;
		private GroupBox groupBox2;
		private ComboBox cboExpedidoEn;
		private Label label22;
		private ComboBox cboTipoCfd;
		private Label label23;
		private TextBox txtLugarExpedicion;
		private Label label25;
		private ComboBox cboRegimenFiscal;
		private Label label24;
		private GroupBox groupBox3;
		private TextBox txtCondiciones;
		private Label label27;
		private ComboBox cboFormaPago;
		private Label label29;
		private ComboBox cboMetodoPago;
		private Label label26;
		private TextBox txtNumCuenta;
		private Label lblNumCuenta;
		private ComboBox cboMoneda;
		private Label label30;
		private TextBox txtTipoCambio;
		private Label label31;
		private CheckBox chkImpuestoFederal;
		private GroupBox groupBox4;
		private ListView listaConceptos;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private TextBox txtTotal;
		private Label label32;
		private TextBox txtIva;
		private Label label33;
		private TextBox txtSubtotal;
		private Label label34;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape2;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
		private Label label28;
		private Label label35;
		private Label label36;
		private Label label37;
		private Label label38;
		private Label label40;
		private TextBox txtSerie;
		private Label label39;
		private Gma.QrCodeNet.Encoding.Windows.Forms.QrCodeImgControl qrCodeXml;
		private Button btnCancelar;
		private Button btnAceptar;
		private TextBox txtTotalLetra;
		private Button button1;
		private Label lblMensaje;
		private Button btnVisualizar;
		private Button btnEnviarComprobantes;
		private Municipio oMunicipio = new Municipio();
		/// <summary>
		/// Each id list runs parallel to the Items of its combo: position i holds the key for
		/// displayed item i. A list and its combo must be cleared and filled together and kept in
		/// the same order.
		/// </summary>
		private List<int> idMunicipio = new List<int>();
		private List<int> idEstado = new List<int>();
		private Colonia oColonia = new Colonia();
		private List<int> idColonia = new List<int>();
		/// <summary>
		/// For moneda, forma de pago and metodo de pago, the combo texts come from
		/// InitializeComponent while these lists are filled in cargaCombosFacturas. Both sides must
		/// keep the same order; e.g. cboMoneda item 1 'Dolares' maps to idMoneda[1] 'USD'.
		/// </summary>
		private List<string> idMoneda = new List<string>();
		private List<string> idFormaPago = new List<string>();
		private List<string> idMetodoPago = new List<string>();
		private DireccionFiscal oDireccionFiscal = new DireccionFiscal();
		private List<string> idExpedidoEn = new List<string>();
		private List<string> idTipoCfd = new List<string>();
		private List<string> idRegimenFiscal = new List<string>();
		private Timbrar oTimbrar = new Timbrar();
		private Correo oCorreo = new Correo();
		private Pedido oPedido = new Pedido();

		public frmGeneraFormatoCFDI()
		{
			// The controls must exist before cambiarColor receives them, so InitializeComponent
			// runs first.
			InitializeComponent();
			Globales.cambiarColor(new List<Control>() { this, btnEnviarComprobantes, btnVisualizar, button1, btnCancelar, txtSubtotal, txtIva, txtTotal, txtTotalLetra }, Globales.ColorElemento.PANEL_TICKETS);
		}

		private void frmDireccionFiscal_Load(object sender, EventArgs e)
		{
			// Resizes the window on every load. Lugar de expedición is taken from the global
			// emisor data into a read-only box, so the user cannot change it here.
			Size = new Size(608, 730);
			txtLugarExpedicion.Text = Globales.emisor.lugarExpedicion;
		}

		private void cargaCombos()
		{
			// Invoice catalogs are loaded before the state list; cboMoneda's handler, fired from
			// cargaCombosFacturas, sets the exchange rate before any stored value is applied.
			cargaCombosFacturas();
			cargaEstados();
		}

		private void cargaCombosFacturas()
		{
			// Single-entry catalogs: each one adds one item and preselects it. cboTipoCfd
			// therefore shows 'Ingreso' while idTipoCfd supplies 'ingreso' to the XML.
			idExpedidoEn.Add("Principal");
			cboExpedidoEn.Items.Add("Principal");
			cboExpedidoEn.SelectedIndex = idExpedidoEn.IndexOf("Principal");
			idTipoCfd.Add("ingreso");
			cboTipoCfd.Items.Add("Ingreso");
			cboTipoCfd.SelectedIndex = idTipoCfd.IndexOf("ingreso");
			idRegimenFiscal.Add("intermedio");
			cboRegimenFiscal.Items.Add("intermedio");
			cboRegimenFiscal.SelectedIndex = idRegimenFiscal.IndexOf("intermedio");
			idMoneda.Add("MXN");
			idMoneda.Add("USD");
			idMoneda.Add("EUR");
			idFormaPago.Add("PAGO EN UNA SOLA EXHIBICION");
			idFormaPago.Add("PARCIALIDADES");
			// Uppercase names kept in the same order as the coded items of cboMetodoPago ('NA - No
			// Aplica', then '01 - Efectivo' and so on). An IndexOf match on a stored metodoPago
			// therefore selects the matching coded item.
			idMetodoPago.Add("No Aplica".ToUpper());
			idMetodoPago.Add("Efectivo".ToUpper());
			idMetodoPago.Add("Cheque nominativo".ToUpper());
			idMetodoPago.Add("Transferencia electronica".ToUpper());
			idMetodoPago.Add("Tarjeta de Credito".ToUpper());
			idMetodoPago.Add("Monedero Electronico".ToUpper());
			idMetodoPago.Add("Dinero Electronico".ToUpper());
			idMetodoPago.Add("Vales de Despensa".ToUpper());
			idMetodoPago.Add("Tarjeta de Debito".ToUpper());
			idMetodoPago.Add("Tarjeta de Servicio".ToUpper());
			idMetodoPago.Add("Otros".ToUpper());
			// Index -1 leaves forma and metodo de pago unselected, so validaEntradas makes the
			// user choose them. Index 0 on cboMoneda fires cboMoneda_SelectedIndexChanged, which
			// puts 1 into tipo de cambio.
			cboFormaPago.SelectedIndex = -1;
			cboMetodoPago.SelectedIndex = -1;
			cboMoneda.SelectedIndex = 0;
		}

		private void cargaEstados()
		{
			idEstado.Clear();
			cboEstado.Items.Clear();
			// A 0 return means success. The rows are then read from the shared
			// Globales.oQuery.Resultado table right away, before any other query can replace it.
			if (oMunicipio.ObtenerEstados() == 0)
			{
				foreach (DataRow row in Globales.oQuery.Resultado.Rows)
				{
					idEstado.Add(int.Parse(row["idEstado"].ToString()));
					cboEstado.Items.Add(row["descripcion"].ToString());
				}
				if (cboEstado.Items.Count > 0)
				{
					// No state is preselected, so the municipio cascade starts only when a state
					// is chosen by the user or by code.
					cboEstado.SelectedIndex = -1;
				}
			}
		}

		private void frmDireccionFiscal_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so this handler runs for keys pressed in any control. Every key
			// hides the message label, Escape closes the form and F7 opens the customer search.
			Globales.ocultarMensaje(lblMensaje);
			if (e.KeyData == Keys.Escape)
			{
				Close();
			}
			if (e.KeyData == Keys.F7)
			{
				obtenerClientes();
			}
		}

		public void establecerNumeroBuscado(string numeroTelefonico)
		{
			Cliente cliente = new Cliente();
			// Blank or whitespace-only numbers are ignored. Otherwise Pedido.InformacionCliente
			// resolves the phone to a customer id, which replaces idCliente, and the basic data
			// and fiscal address are loaded. A 0 return means success for each lookup.
			if (numeroTelefonico.Trim().Length == 0)
			{
				return;
			}
			oPedido.telefono = numeroTelefonico;
			if (oPedido.InformacionCliente() == 0)
			{
				cliente.idCliente = oPedido.idCliente;
				idCliente = oPedido.idCliente;
				if (cliente.BuscarClientes() != 0)
				{
					MessageBox.Show("No se pudo cargar la informacion del cliente", Text);
					Close();
				}
				cargaDatosBasicos(cliente);
				if (!buscarCargarDireccionFiscal(cliente.idCliente))
				{
					MessageBox.Show("El cliente no contiene una dirección Fiscal.", Text);
					Close();
				}
			}
		}

		/// <summary>
		/// The body is empty, so barcode values have no effect on this form.
		/// </summary>
		public void establecerCodigoBuscado(string codigoBarra)
		{
		}

		private void obtenerClientes()
		{
			Cursor.Current = Cursors.WaitCursor;
			frmClientes ownedForm = null;
			// Reuses a customer search that this form already owns instead of opening a second
			// one. A new search gets this form as Opener and as owner, and permiteRegreso is set.
			foreach (Form f in OwnedForms)
			{
				if (f is frmClientes)
				{
					ownedForm = (frmClientes)f;
					break;
				}
			}
			if (ownedForm != null)
			{
				ownedForm.Show();
				ownedForm.Focus();
			}
			else
			{
				clientes = new frmClientes();
				clientes.Opener = this;
				clientes.permiteRegreso = true;
				clientes.Show(this);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Returns a nonzero code without showing the form when the customer data cannot be loaded.
		/// Otherwise it blocks in ShowDialog and returns 0 after disposing the form, so each
		/// instance is meant for one call.
		/// </summary>
		public int inicializar(int idCliente, List<Conceptos> lstConceptos, int idDocumento, string serie, string tipoNotaDocumento, bool esRemision)
		{
			this.idCliente = idCliente;
			this.esRemision = esRemision;
			numeroDocumento = Globales.numeroComprobante(idDocumento.ToString(), esRemision);
			if (esRemision)
			{
				idPedido = Globales.tipoNotaComprobante(Globales.TipoNota, idDocumento.ToString());
			}
			else
			{
				idTicket = Globales.tipoTicketComprobante(numeroDocumento);
			}
			this.tipoNotaDocumento = tipoNotaDocumento;
			int respuesta;
			Cliente oCliente = new Cliente();
			// Catalogs are loaded before any customer data, because the address combos are
			// selected by looking ids up in the lists these calls fill.
			cargaCombos();
			oComprobante = new Comprobante();
			// A remission knows its customer up front. A ticket learns its customer only from a
			// stored comprobante further down, so a new ticket opens without customer data.
			if (esRemision)
			{
				Text = Text + " [" + idPedido + "]";
				oCliente.idCliente = idCliente;
				respuesta = cargarDatosClientes(oCliente);
				if (respuesta != 0)
				{
					return respuesta;
				}
				oComprobante.nombreComprobante = idPedido;
			}
			else
			{
				Text = Text + " [" + idTicket + "]";
				oComprobante.nombreComprobante = idTicket;
			}
			// Concepts and totals are filled before the stored comprobante is read; the totals do
			// not depend on it.
			cargarConceptos(lstConceptos);
			// A 0 return means a stored comprobante with this name was found, and its payment
			// fields replace the defaults from cargaCombosFacturas. A stored value missing from a
			// list gives IndexOf -1, which leaves that combo empty.
			if (oComprobante.obtenerComprobante() == 0)
			{
				txtCondiciones.Text = oComprobante.condicionesPago.Trim();
				cboFormaPago.SelectedIndex = idFormaPago.IndexOf(oComprobante.formaPago.Trim());
				cboMetodoPago.SelectedIndex = idMetodoPago.IndexOf(oComprobante.metodoPago.Trim());
				cboMoneda.SelectedIndex = idMoneda.IndexOf(oComprobante.idMoneda.Trim());
				// Assigned after cboMoneda so the stored exchange rate replaces the '1' or the
				// empty text written by cboMoneda_SelectedIndexChanged.
				txtTipoCambio.Text = oComprobante.tipoCambio.Trim();
				txtNumCuenta.Text = oComprobante.numeroCuenta.Trim();
				// Preview and e-mail are enabled only when both the PDF and XML paths exist on
				// disk. If only the record exists, the user is warned and existenComprobantes
				// stays false, so generation takes the first-time path.
				if (File.Exists(oComprobante.urlPdfGenerado) && File.Exists(oComprobante.urlXmlGenerado))
				{
					btnVisualizar.Enabled = true;
					btnEnviarComprobantes.Enabled = true;
					existenComprobantes = true;
					if (!esRemision)
					{
						oCliente.idCliente = oComprobante.idCliente;
						this.idCliente = oComprobante.idCliente;
						respuesta = cargarDatosClientes(oCliente);
						if (respuesta != 0)
						{
							return respuesta;
						}
					}
				}
				else
				{
					MessageBox.Show("No se encontraron los Comprobantes en el File System. Favor de Validar", Text);
				}
			}
			// The caller's serie replaces the designer default 'B' in the read-only serie box.
			txtSerie.Text = serie;
			// Blocks until the user closes the form. Disposing it here means the caller must not
			// touch the instance afterwards.
			ShowDialog();
			Dispose();
			Globales.Accion = 3;
			return 0;
		}

		private int cargarDatosClientes(Cliente oCliente)
		{
			// Returns -1 after a failed customer search, which shows a message, or when the fiscal
			// address is missing, where buscarCargarDireccionFiscal shows its own message and
			// closes the form. Returns 0 otherwise.
			if (oCliente.BuscarClientes() != 0)
			{
				MessageBox.Show("No se pudo cargar la informacion del cliente", Text);
				return -1;
			}
			else
			{
				cargaDatosBasicos(oCliente);
				if (!buscarCargarDireccionFiscal(oCliente.idCliente))
				{
					return -1;
				}
			}
			return 0;
		}

		private void cargarConceptos(List<Conceptos> lstConceptos)
		{
			// Numbers rows from 1 and adds six subitems. Positions 1 to 6 (cantidad, unidad,
			// numIdentificacion, descripcion, valorUnitario, importe) are read back by index when
			// the txt and XML files are written, so their order must not change.
			int ncon = 0;
			double total = 0;
			double subTotal = 0;
			double iva = 0;
			// An empty list leaves the designer totals of 0.00, an empty amount in words and any
			// previous rows untouched.
			if (lstConceptos.Count > 0)
			{
				listaConceptos.Items.Clear();
				foreach (Conceptos lstC in lstConceptos)
				{
					ncon = ncon + 1;
					listaConceptos.Items.Add(ncon.ToString(), ncon.ToString(), 0);
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.cantidad.ToString("N"));
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.unidad);
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.numIdentificacion);
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.descripcion);
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.valorUnitario.ToString("N"));
					listaConceptos.Items[ncon - 1].SubItems.Add(lstC.importe.ToString("N"));
					// Subtotal sums importe, IVA sums montoIva and total sums both. E.g. importes
					// 100 and 900 with montoIva 16 and 144 give 1,000.00, 160.00 and 1,160.00.
					iva = iva + lstC.montoIva;
					subTotal = subTotal + lstC.importe;
					total = total + lstC.montoIva + lstC.importe;
				}
				txtSubtotal.Text = subTotal.ToString("N2");
				txtIva.Text = iva.ToString("N2");
				txtTotal.Text = total.ToString("N2");
				// Parsing the N2 text back rounds the total to two decimals before it is put into
				// words. E.g. 1160.004 is shown as '1,160.00' and parsed to 1160, which goes to
				// Globales.Convertir.
				total = double.Parse(txtTotal.Text.Trim());
				txtTotalLetra.Text = Globales.Convertir(total.ToString(), true);
			}
		}

		private bool buscarCargarDireccionFiscal(int idCliente)
		{
			// Option 1 asks for the fiscal address by customer id; a 0 return means a record was
			// found.
			oDireccionFiscal.opcion = 1;
			oDireccionFiscal.idCliente = idCliente;
			if (oDireccionFiscal.obtenerDireccionFiscalCliente() == 0)
			{
				txtRFC.Text = oDireccionFiscal.rfc;
				txtCalle.Text = oDireccionFiscal.calle;
				txtExterior.Text = oDireccionFiscal.noExterior;
				txtInterior.Text = oDireccionFiscal.noInterior;
				txtReferencias.Text = oDireccionFiscal.referencia;
				txtPais.Text = oDireccionFiscal.pais;
				// Setting cboEstado fires cboEstado_SelectedIndexChanged, which refills
				// idMunicipio, so the municipio lookup on the next line searches the new state's
				// list. The colonia is found the same way after cboMunicipio reloads idColonia.
				cboEstado.SelectedIndex = idEstado.IndexOf(oDireccionFiscal.estado);
				cboMunicipio.SelectedIndex = idMunicipio.IndexOf(oDireccionFiscal.municipio);
				cboColonia.SelectedIndex = idColonia.IndexOf(oDireccionFiscal.colonia);
				// Written after the colonia is selected, because the colonia's handler sets that
				// colonia's postal code. This order lets the stored fiscal code take precedence.
				txtCodigoPostal.Text = oDireccionFiscal.codigoPostal;
				txtTelefono.Text = oDireccionFiscal.telefono;
				txtFax.Text = oDireccionFiscal.fax;
				txtCorreoElectronico.Text = oDireccionFiscal.correoElectronico;
				// The fiscal address id is kept in a hidden label; cargaDatosBasicos resets it to
				// 0 before each customer load.
				lblIdDireccionFiscal.Text = oDireccionFiscal.idDireccionFiscal.ToString();
				return true;
			}
			else
			{
				// On failure the user is told and the form is closed, and the caller still
				// receives false.
				MessageBox.Show("El cliente no cuenta con una dirección Fiscal.\nFavor de dirigirse al catálogo de Clientes para registrar la direccion fiscal correspondiente.", Text);
				Close();
			}
			return false;
		}

		private void cargaDatosBasicos(Cliente oCliente)
		{
			// Fills the customer's general data first. buscarCargarDireccionFiscal normally runs
			// afterwards and overwrites the overlapping fields with the fiscal address.
			lblIdDireccionFiscal.Text = "0";
			txtCliente.Text = oCliente.descripcion;
			// The customer id is also kept in the Tag of the name box.
			txtCliente.Tag = oCliente.idCliente;
			txtRFC.Text = oCliente.rfcCliente;
			txtTelefono.Text = oCliente.telefono;
			txtCodigoPostal.Text = oCliente.cp;
			txtCorreoElectronico.Text = oCliente.email;
			txtReferencias.Text = oCliente.referencias;
			// Same cascade order as in buscarCargarDireccionFiscal. Here the colonia handler can
			// replace the postal code set a few lines above with the colonia's own code.
			cboEstado.SelectedIndex = idEstado.IndexOf(oCliente.idEstado);
			cboMunicipio.SelectedIndex = idMunicipio.IndexOf(oCliente.idMunicipio);
			cboColonia.SelectedIndex = idColonia.IndexOf(oCliente.idColonia);
		}

		private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also fires when code sets the index. Index -1, after a Clear or a failed IndexOf,
			// skips the reload.
			if (cboEstado.SelectedIndex != -1)
			{
				cargarMunicipios();
			}
		}

		private void cargarMunicipios()
		{
			idMunicipio.Clear();
			cboMunicipio.Items.Clear();
			// The selected position is mapped through idEstado to the state id; e.g. index 3 reads
			// idEstado[3]. Rows come from tablaMunicipios, which is set to null once copied.
			oMunicipio.idTabla = idEstado[cboEstado.SelectedIndex].ToString();
			if (oMunicipio.ObtenerMunicipios() == 0)
			{
				foreach (DataRow row in oMunicipio.tablaMunicipios.Rows)
				{
					idMunicipio.Add(int.Parse(row["idMunicipio"].ToString()));
					cboMunicipio.Items.Add(row["descripcion"].ToString());
				}
				oMunicipio.tablaMunicipios = null;
			}
			if (cboMunicipio.Items.Count > 0)
			{
				cboMunicipio.SelectedIndex = -1;
			}
		}

		private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboMunicipio.SelectedIndex != -1)
			{
				cargarColonias();
			}
		}

		private void cargarColonias()
		{
			// The municipio id is read before the colonia lists are cleared, then the colonias are
			// refilled for that municipio.
			oColonia.idMunicipio = idMunicipio[cboMunicipio.SelectedIndex];
			idColonia.Clear();
			cboColonia.Items.Clear();
			if (oColonia.ObtenerColonias() == 0)
			{
				foreach (DataRow row in oColonia.tablaColonias.Rows)
				{
					idColonia.Add(int.Parse(row["idColonia"].ToString()));
					cboColonia.Items.Add(row["descripcion"].ToString());
				}
				oColonia.tablaColonias = null;
			}
			if (cboColonia.Items.Count > 0)
			{
				cboColonia.SelectedIndex = -1;
			}
		}

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			// The txt layout is written only after validation and a yes/no confirmation. The
			// button that raises this event is hidden in the designer.
			if (!validaEntradas())
			{
				return;
			}
			if (MessageBox.Show("Confirma que desea crear el formato (txt) para las Facturas con los datos establecidos", Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			crearArchivoSalida();
		}

		private void crearArchivoSalida()
		{
			// One file per idPedido in a fixed folder on drive C, which is created if missing. An
			// existing file is never overwritten and stops the process with a message.
			string comprobante = string.Format("C:\\formatosCfdiRemisiones\\formatoRemision_{0}.txt", idPedido);
			if (!Directory.Exists("C:\\formatosCfdiRemisiones"))
			{
				Directory.CreateDirectory("C:\\formatosCfdiRemisiones");
			}
			if (!File.Exists(comprobante))
			{
				if (creaEscribeArchivo(comprobante))
				{
					MessageBox.Show("El formato para la remisión " + idPedido + " se ha creado correctamente.", Text);
					// On success the formats folder is opened through the shell.
					Process.Start("C:\\formatosCfdiRemisiones\\");
				}
				else
				{
					MessageBox.Show("El formato para la remisión " + idPedido + " no pudo ser creado. Favor de intentar nuevamente.", Text);
				}
			}
			else
			{
				MessageBox.Show("El formato para la remisión " + idPedido + " ya existe en el directorio de Formatos.\nNo se puede continuar con el proceso.", Text);
			}
		}

		/// <summary>
		/// Writes a sectioned text layout: bracketed section headers, lines starting with '#' and
		/// one key|value pair per line, with most values left empty. Any exception while writing
		/// returns false instead of propagating.
		/// </summary>
		private bool creaEscribeArchivo(string nombreArchivo)
		{
			try
			{
				using (StreamWriter sw = File.CreateText(nombreArchivo))
				{
					sw.WriteLine("HOJA");
					sw.WriteLine("########################################################################");
					sw.WriteLine("");
					sw.WriteLine("[Datos Generales]");
					// Folio is written empty while asignaFolio is TRUE.
					sw.WriteLine(string.Format("serie|{0}", txtSerie.Text.Trim()));
					sw.WriteLine(string.Format("folio|{0}", ""));
					sw.WriteLine(string.Format("asignaFolio|{0}", "TRUE"));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos del Emisor]", new object[0]));
					// The emitter block is written from fixed literal values, while the XML writer
					// reads the emitter from Globales.emisor.
					sw.WriteLine(string.Format("emRegimen|{0}", "PERSONA FISICA"));
					sw.WriteLine(string.Format("emRfc|{0}", "XEXX000000XX0"));
					sw.WriteLine(string.Format("emNombre|{0}", "NOMBRE DEL EMISOR"));
					sw.WriteLine(string.Format("emCalle|{0}", "CALLE PRINCIPAL"));
					sw.WriteLine(string.Format("emNoExterior|{0}", "100"));
					sw.WriteLine(string.Format("emNoInterior|{0}", ""));
					sw.WriteLine(string.Format("emColonia|{0}", "CENTRO"));
					sw.WriteLine(string.Format("emLocalidad|{0}", "CIUDAD EJEMPLO"));
					sw.WriteLine(string.Format("emReferencia|{0}", ""));
					sw.WriteLine(string.Format("emMunicipio|{0}", "CIUDAD EJEMPLO"));
					sw.WriteLine(string.Format("emEstado|{0}", "ESTADO EJEMPLO"));
					sw.WriteLine(string.Format("emPais|{0}", "MEXICO"));
					sw.WriteLine(string.Format("emCodigoPostal|{0}", "00000"));
					sw.WriteLine(string.Format("emProveedor|{0}", ""));
					sw.WriteLine(string.Format("emProveedor|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos de Expedicion SUCURSALES]", new object[0]));
					sw.WriteLine(string.Format("exAlias|{0}", ""));
					sw.WriteLine(string.Format("exTelefono|{0}", ""));
					sw.WriteLine(string.Format("exCalle|{0}", ""));
					sw.WriteLine(string.Format("exNoExterior|{0}", ""));
					sw.WriteLine(string.Format("exNoInterior|{0}", ""));
					sw.WriteLine(string.Format("exColonia|{0}", ""));
					sw.WriteLine(string.Format("exLocalidad|{0}", ""));
					sw.WriteLine(string.Format("exReferencia|{0}", ""));
					sw.WriteLine(string.Format("exMunicipio|{0}", ""));
					sw.WriteLine(string.Format("exEstado|{0}", ""));
					sw.WriteLine(string.Format("exPais|{0}", ""));
					sw.WriteLine(string.Format("exCodigoPostal|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos del Receptor]", new object[0]));
					// Receptor values come from the form fields as currently displayed, including
					// the text of the address combos.
					sw.WriteLine(string.Format("reRfc|{0}", txtRFC.Text.Trim()));
					sw.WriteLine(string.Format("reNombre|{0}", txtCliente.Text.Trim()));
					sw.WriteLine(string.Format("reCalle|{0}", txtCalle.Text.Trim()));
					sw.WriteLine(string.Format("reNoExterior|{0}", txtExterior.Text.Trim()));
					sw.WriteLine(string.Format("reNoInterior|{0}", txtInterior.Text.Trim()));
					sw.WriteLine(string.Format("reColonia|{0}", cboColonia.Text.Trim()));
					sw.WriteLine(string.Format("reLocalidad|{0}", ""));
					sw.WriteLine(string.Format("reReferencia|{0}", txtReferencias.Text.Trim()));
					sw.WriteLine(string.Format("reMunicipio|{0}", cboMunicipio.Text.Trim()));
					sw.WriteLine(string.Format("reEstado|{0}", cboEstado.Text.Trim()));
					sw.WriteLine(string.Format("rePais|{0}", txtPais.Text.Trim()));
					sw.WriteLine(string.Format("reCodigoPostal|{0}", txtCodigoPostal.Text.Trim()));
					// reNoCliente is the numeric idCliente field, not the value in txtCliente.
					sw.WriteLine(string.Format("reNoCliente|{0}", idCliente));
					sw.WriteLine(string.Format("reEmail|{0}", txtCorreoElectronico.Text.Trim()));
					sw.WriteLine(string.Format("reTelefono|{0}", txtTelefono.Text.Trim()));
					sw.WriteLine(string.Format("reFax|{0}", txtFax.Text.Trim()));
					sw.WriteLine(string.Format("reComprador|{0}", ""));
					sw.WriteLine(string.Format("reNIM|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos del Remitente]", new object[0]));
					sw.WriteLine(string.Format("remRfc|{0}", ""));
					sw.WriteLine(string.Format("remNombre|{0}", ""));
					sw.WriteLine(string.Format("remClaveIdentificacion|{0}", ""));
					sw.WriteLine(string.Format("remCalle|{0}", ""));
					sw.WriteLine(string.Format("remNumero|{0}", ""));
					sw.WriteLine(string.Format("remReferencia|{0}", ""));
					sw.WriteLine(string.Format("remColonia|{0}", ""));
					sw.WriteLine(string.Format("remCiudad|{0}", ""));
					sw.WriteLine(string.Format("remMunicipio|{0}", ""));
					sw.WriteLine(string.Format("remEstado|{0}", ""));
					sw.WriteLine(string.Format("remPais|{0}", ""));
					sw.WriteLine(string.Format("remCodigoPostal|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					// Writes one [Datos de Conceptos] block per list row. Numeric subitems are
					// parsed from their N format and rewritten with default formatting; e.g.
					// '1,234.50' becomes 1234.5.
					foreach (ListViewItem item in listaConceptos.Items)
					{
						sw.WriteLine(string.Format("[Datos de Conceptos]", new object[0]));
						sw.WriteLine(string.Format("cantidad|{0}", double.Parse(item.SubItems[1].Text.Trim())));
						sw.WriteLine(string.Format("unidad|{0}", item.SubItems[2].Text));
						sw.WriteLine(string.Format("numIdentificacion|{0}", item.SubItems[3].Text));
						sw.WriteLine(string.Format("descripcion|{0}", item.SubItems[4].Text));
						sw.WriteLine(string.Format("valorUnitario|{0}", double.Parse(item.SubItems[5].Text.Trim())));
						sw.WriteLine(string.Format("importe|{0}", double.Parse(item.SubItems[6].Text.Trim())));
						sw.WriteLine(string.Format("", new object[0]));
					}
					sw.WriteLine(string.Format("#1  Cuenta Predial", new object[0]));
					sw.WriteLine(string.Format("cpNumero|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("#2  Informacion Aduanera", new object[0]));
					sw.WriteLine(string.Format("iaNumero|{0}", ""));
					sw.WriteLine(string.Format("iaFecha|{0}", ""));
					sw.WriteLine(string.Format("iaAduana|{0}", ""));
					sw.WriteLine(string.Format("#3  Parte", new object[0]));
					sw.WriteLine(string.Format("parteCantidad|{0}", ""));
					sw.WriteLine(string.Format("parteUnidad|{0}", ""));
					sw.WriteLine(string.Format("parteNumIdentificacion|{0}", ""));
					sw.WriteLine(string.Format("parteDescripcion|{0}", ""));
					sw.WriteLine(string.Format("parteValorUnitario|{0}", ""));
					sw.WriteLine(string.Format("parteImporte|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("#Bloque de Datos opcionales para", new object[0]));
					sw.WriteLine(string.Format("# introducir la informacion aduanera", new object[0]));
					sw.WriteLine(string.Format("parteIaNumero|{0}", ""));
					sw.WriteLine(string.Format("parteIaFecha|{0}", ""));
					sw.WriteLine(string.Format("parteIaAduana|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("#4 Complemento Concepto", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Complementarios para especificar la venta de vehiculos]", new object[0]));
					sw.WriteLine(string.Format("claveVehicular|{0}", ""));
					sw.WriteLine(string.Format("vehiculoIaNumero|{0}", ""));
					sw.WriteLine(string.Format("vehiculoIaFecha|{0}", ""));
					sw.WriteLine(string.Format("vehiculoIaAduana|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("#PARTES", new object[0]));
					sw.WriteLine(string.Format("vehiculoparteCantidad|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteUnidad|{0}", ""));
					sw.WriteLine(string.Format("vehiculopartenoIdentificacion|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteDescripcion|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteValorUnitario|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteImporte|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteIaNumero|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteIaFecha|{0}", ""));
					sw.WriteLine(string.Format("vehiculoparteIaAduana|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Complemento Dutty Free]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("dutFreeVersion|{0}", ""));
					sw.WriteLine(string.Format("dutFreeFechaTran|{0}", ""));
					sw.WriteLine(string.Format("dutFreeTipoTran|{0}", ""));
					sw.WriteLine(string.Format("# Datos Transito", new object[0]));
					sw.WriteLine(string.Format("dutFreeDatVia|{0}", ""));
					sw.WriteLine(string.Format("dutFreeDatTipoID|{0}", ""));
					sw.WriteLine(string.Format("dutFreeDatNumeroId|{0}", ""));
					sw.WriteLine(string.Format("dutFreeDatNacio|{0}", ""));
					sw.WriteLine(string.Format("dutFreeDatTransporte|{0}", ""));
					sw.WriteLine(string.Format("dutFreeDatidTransporte|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Extra Conceptos]", new object[0]));
					sw.WriteLine(string.Format("ConExReferencia1|{0}", ""));
					sw.WriteLine(string.Format("ConExReferencia2|{0}", ""));
					sw.WriteLine(string.Format("ConExIndicador|{0}", ""));
					sw.WriteLine(string.Format("ConExDescripcionIngles|{0}", ""));
					sw.WriteLine(string.Format("ConExNumRemision|{0}", ""));
					sw.WriteLine(string.Format("ConExCargo|{0}", ""));
					sw.WriteLine(string.Format("ConExDescuento|{0}", ""));
					sw.WriteLine(string.Format("ConExMensaje|{0}", ""));
					sw.WriteLine(string.Format("ConExTasaImpuesto|{0}", ""));
					sw.WriteLine(string.Format("ConExImpuesto|{0}", ""));
					sw.WriteLine(string.Format("ConExValorUnitarioMonedaExtranjera|{0}", ""));
					sw.WriteLine(string.Format("ConExImporteMonedaExtranjera|{0}", ""));
					sw.WriteLine(string.Format("ConExtunitarioBruto|{0}", ""));
					sw.WriteLine(string.Format("ConExtImporteBruto|{0}", ""));
					sw.WriteLine(string.Format("ConExCvDivisas|{0}", ""));
					sw.WriteLine(string.Format("ConExtItemIdAlterno|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Complementarios del Comprobante a nivel global]", new object[0]));
					// Subtotal and total are parsed from the read-only total boxes that
					// cargarConceptos filled.
					sw.WriteLine(string.Format("subtotalConceptos|{0}", double.Parse(txtSubtotal.Text.Trim())));
					sw.WriteLine(string.Format("descuentoPorcentaje|{0}", ""));
					sw.WriteLine(string.Format("descuentoMonto|{0}", ""));
					sw.WriteLine(string.Format("descuentoMotivo|{0}", ""));
					sw.WriteLine(string.Format("cargos|{0}", ""));
					sw.WriteLine(string.Format("totalConceptos|{0}", double.Parse(txtTotal.Text.Trim())));
					sw.WriteLine(string.Format("pagoForma|{0}", cboFormaPago.Text));
					sw.WriteLine(string.Format("pagoCondiciones|{0}", txtCondiciones.Text.Trim()));
					// Keeps only the two-character code prefix of the displayed method; e.g. '03 -
					// Transferencia electronica' gives '03' and 'NA - No Aplica' gives 'NA'.
					// validaEntradas has already required a selection.
					sw.WriteLine(string.Format("pagoMetodo|{0}", cboMetodoPago.Text.Trim().Substring(0, 2)));
					sw.WriteLine(string.Format("numCtaPago|{0}", txtNumCuenta.Text.Trim()));
					sw.WriteLine(string.Format("lugarExpedicion|{0}", txtLugarExpedicion.Text.Trim()));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Complementarios para especificar el pago en parcialidades]", new object[0]));
					sw.WriteLine(string.Format("folioFiscalOrig|{0}", ""));
					sw.WriteLine(string.Format("serieFolioFiscalOrig|{0}", ""));
					sw.WriteLine(string.Format("fechaFolioFiscalOrig|{0}", ""));
					sw.WriteLine(string.Format("montoFolioFiscalOrig|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Complementarios del Comprobante a nivel global para casos de importaci—n o exportaci—n de bienes]", new object[0]));
					sw.WriteLine(string.Format("#Datos Globales de Aduana, el bloque es opcional y se constituye por los siguientes tres datos, el bloque se repite para cada aduana que aplique.", new object[0]));
					sw.WriteLine(string.Format("comiaNumero|{0}", ""));
					sw.WriteLine(string.Format("comiaFecha|{0}", ""));
					sw.WriteLine(string.Format("comiaAduana|{0}", ""));
					sw.WriteLine(string.Format("embarque|{0}", ""));
					sw.WriteLine(string.Format("fob|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Comerciales del Comprobante a nivel global]\tDatos adicionales de tipo comercial comœnmente usados.", new object[0]));
					sw.WriteLine(string.Format("refID|{0}", ""));
					sw.WriteLine(string.Format("tipoDocumento|{0}", cboTipoCfd.Text.Trim()));
					sw.WriteLine(string.Format("ordenCompra|{0}", ""));
					sw.WriteLine(string.Format("agente|{0}", ""));
					sw.WriteLine(string.Format("observaciones|{0}", ""));
					// The currency key is taken by combo position; e.g. 'Euro' at index 2 writes
					// 'EUR'.
					sw.WriteLine(string.Format("nombreMoneda|{0}", idMoneda[cboMoneda.SelectedIndex]));
					sw.WriteLine(string.Format("tipoCambio|{0}", txtTipoCambio.Text.Trim()));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Impuestos Trasladados]", new object[0]));
					// IVA is written at a fixed 16.00 rate, and the form's IVA total is used for
					// both the importe and the subtotal of traslados.
					sw.WriteLine(string.Format("trasladadoImpuesto|{0}", "IVA"));
					sw.WriteLine(string.Format("trasladadoImporte|{0}", double.Parse(txtIva.Text.Trim())));
					sw.WriteLine(string.Format("trasladadoTasa|{0}", "16.00"));
					sw.WriteLine(string.Format("subtotalTrasladados|{0}", double.Parse(txtIva.Text.Trim())));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Impuestos Retenidos]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("retenidoImpuesto|{0}", ""));
					sw.WriteLine(string.Format("retenidoImporte|{0}", ""));
					sw.WriteLine(string.Format("subtotalRetenidos|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[IMPUESTOS LOCALES]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("version|{0}", ""));
					sw.WriteLine(string.Format("totalTraslados|{0}", ""));
					sw.WriteLine(string.Format("totalRetenciones|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[TRASLADOS LOCALES]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("impLocTrasladado|{0}", ""));
					sw.WriteLine(string.Format("tasaDeTraslado|{0}", ""));
					sw.WriteLine(string.Format("importeTraslados|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[RETENCIONES LOCALES]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("impLocRetenido|{0}", ""));
					sw.WriteLine(string.Format("tasaDeRetencion|{0}", ""));
					sw.WriteLine(string.Format("importeRetenciones|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Datos Totales]", new object[0]));
					sw.WriteLine(string.Format("montoTotal|{0}", double.Parse(txtTotal.Text.Trim())));
					sw.WriteLine(string.Format("montoTotalTexto|{0}", txtTotalLetra.Text.Trim()));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Otros]", new object[0]));
					sw.WriteLine(string.Format("ClaveTransportista|{0}", ""));
					sw.WriteLine(string.Format("NoRelacionPemex|{0}", ""));
					sw.WriteLine(string.Format("NoConvenioPemex|{0}", ""));
					sw.WriteLine(string.Format("NoCedulaPemex|{0}", ""));
					sw.WriteLine(string.Format("AireacionYSecado|{0}", ""));
					sw.WriteLine(string.Format("ApoyoEducampo|{0}", ""));
					sw.WriteLine(string.Format("Sanidad|{0}", ""));
					sw.WriteLine(string.Format("", new object[0]));
					sw.WriteLine(string.Format("[Otros]", new object[0]));
					sw.WriteLine(string.Format("", new object[0]));
					// The first legend is fixed text and the other eleven are written empty.
					sw.WriteLine(string.Format("LeyendaEspecial1|{0}", "ESTA FACTURA PODRA LIQUIDARSE EN PESOS AL TIPO DE CAMBIO OFICIAL A LA FECHA DE PAGO"));
					sw.WriteLine(string.Format("LeyendaEspecial2|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial3|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial4|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial5|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial6|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial7|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial8|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial9|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial10|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial11|{0}", ""));
					sw.WriteLine(string.Format("LeyendaEspecial12|{0}", ""));
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		private bool validaEntradas()
		{
			// Checks every required field before returning, so all missing fields are painted
			// salmon at once; the Enter handlers paint them white again. The account number is
			// required only while visible, i.e. for metodo de pago items 2 to 9.
			int bandera = 0;
			if (txtLugarExpedicion.Text.Trim().Length == 0)
			{
				txtLugarExpedicion.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (txtSerie.Text.Trim().Length == 0)
			{
				txtSerie.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (txtRFC.Text.Trim().Length == 0)
			{
				txtRFC.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (txtCalle.Text.Trim().Length == 0)
			{
				txtCalle.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (cboEstado.SelectedIndex == -1)
			{
				cboEstado.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (cboMunicipio.SelectedIndex == -1)
			{
				cboMunicipio.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (cboFormaPago.SelectedIndex == -1)
			{
				cboFormaPago.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (cboMetodoPago.SelectedIndex == -1)
			{
				cboMetodoPago.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (txtNumCuenta.Visible && txtNumCuenta.Text.Trim().Length == 0)
			{
				txtNumCuenta.BackColor = Color.Salmon;
				bandera = 1;
			}
			if (bandera == 1)
			{
				// One shared message covers all flagged fields; it is hidden again by the next key
				// press or by entering a combo.
				Globales.establecerMensaje(lblMensaje, "Los campos marcados en Rojo son obligatorios.");
				return false;
			}
			return true;
		}

		private void txtCliente_Leave(object sender, EventArgs e)
		{
			// The Leave handlers normalize case: most fields are uppercased and some are also
			// trimmed, while the e-mail is lowercased.
			txtCliente.Text = txtCliente.Text.ToUpper();
		}

		private void txtRFC_Leave(object sender, EventArgs e)
		{
			txtRFC.Text = txtRFC.Text.ToUpper();
		}

		private void txtCalle_Leave(object sender, EventArgs e)
		{
			txtCalle.Text = txtCalle.Text.ToUpper();
		}

		private void txtExterior_Leave(object sender, EventArgs e)
		{
			txtExterior.Text = txtExterior.Text.ToUpper();
		}

		private void txtInterior_Leave(object sender, EventArgs e)
		{
			txtInterior.Text = txtInterior.Text.ToUpper();
		}

		private void txtReferencias_Leave(object sender, EventArgs e)
		{
			txtReferencias.Text = txtReferencias.Text.ToUpper();
		}

		private void txtNuevaColonia_Leave(object sender, EventArgs e)
		{
			txtNuevaColonia.Text = txtNuevaColonia.Text.ToUpper();
		}

		private void txtCodigoPostal_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Postal code keys go through the special-character filter and then Globales.Numeros,
			// both given the same event args.
			Globales.validaCaracteresEspeciales(e);
			Globales.Numeros(e);
		}

		private void txtCorreoElectronico_Leave(object sender, EventArgs e)
		{
			txtCorreoElectronico.Text = txtCorreoElectronico.Text.ToLower();
		}

		private void cboColonia_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing a colonia looks it up by id and copies its postal code into the form. If
			// the lookup fails, the previous code stays.
			if (cboColonia.SelectedIndex == -1)
			{
				return;
			}
			if (cboColonia.SelectedIndex >= 0)
			{
				oColonia.idColonia = idColonia[cboColonia.SelectedIndex];
				if (oColonia.InformacionColonia() == 0)
				{
					txtCodigoPostal.Text = oColonia.cp;
				}
			}
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void cboMetodoPago_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Items 2 to 9 (codes 02 to 29) show the account number box, its label and its red
			// asterisk. NA, 01 Efectivo, 99 Otros and no selection hide them. validaEntradas and
			// the XML writer both test this visibility.
			switch (cboMetodoPago.SelectedIndex)
			{
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
					lblNumCuenta.Visible = true;
					txtNumCuenta.Visible = true;
					label38.Visible = true;
					break;
				default:
					lblNumCuenta.Visible = false;
					txtNumCuenta.Visible = false;
					label38.Visible = false;
					break;
			}
		}

		private void cboMoneda_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is Pesos (MXN), which gets rate 1. Any other currency clears the rate for
			// the user to type.
			if (cboMoneda.SelectedIndex == 0)
			{
				txtTipoCambio.Text = "1";
			}
			else
			{
				txtTipoCambio.Text = "";
			}
		}

		private void txtNumCuenta_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
			Globales.Numeros(e);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Clearing the session path makes preview and e-mail fall back to the stored paths if
			// this run stops early. Both buttons stay disabled until the new result is known.
			nombreComprobanteGenerar = "";
			btnVisualizar.Enabled = false;
			btnEnviarComprobantes.Enabled = false;
			generaComprobantesCFDI();
		}

		private void generaComprobantesCFDI()
		{
			// When no authentication is requested, as on a first generation, -1 and an empty
			// motivo are passed on as the user and reason.
			int idusuarioGeneraFactura = -1;
			string motivo = "";
			Cursor.Current = Cursors.WaitCursor;
			if (!validaEntradas())
			{
				return;
			}
			if (existenComprobantes)
			{
				if (MessageBox.Show("Ya existen comprobantes generados para este Documento.\n¿Confirma que desea Reexpedir los comprobantes?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				// Re-issuing needs a second confirmation and a successful authentication. A
				// nonzero result from Inicializar cancels and drops the dialog reference.
				autenticar = new frmAuntenticar();
				if (autenticar.Inicializar(ref idusuarioGeneraFactura, ref motivo, 0) != 0)
				{
					autenticar = null;
					return;
				}
			}
			else if (MessageBox.Show("Confirma que desea crear los Comprobantes Fiscales.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			crearComprobantes(idusuarioGeneraFactura.ToString(), motivo);
			Cursor.Current = Cursors.Default;
		}

		private void crearComprobantes(string usuario, string motivo)
		{
			new Comprobante();
			Timbrar timbrar = new Timbrar();
			// The base name is 'COMPROBANTE_' plus idPedido or idTicket, placed under
			// Globales.emisor.urlAlmacenaComprobantes. The XML gets '.xml', and preview and e-mail
			// later add '.pdf' and '.xml' to the same base.
			string tipoDocumentoComprobanteGenerar = string.Format("COMPROBANTE_{0}", (esRemision ? idPedido : idTicket));
			nombreComprobanteGenerar = Globales.emisor.urlAlmacenaComprobantes + tipoDocumentoComprobanteGenerar;
			if (creaEscribeArchivoXml(nombreComprobanteGenerar + ".xml"))
			{
				// Timbrar receives the base name without the folder, the amount in words, the
				// phone, the authenticating user, the reason, the serie, the note type, the
				// document number and the customer id.
				string respuesta = timbrar.generarComprobantes(tipoDocumentoComprobanteGenerar, txtTotalLetra.Text.Trim(), txtTelefono.Text.Trim(), usuario, motivo, txtSerie.Text.Trim(), tipoNotaDocumento, numeroDocumento, idCliente.ToString());
				// The reply's first two characters act as a flag. 'SI' enables preview and e-mail
				// and marks the comprobantes as existing, and any other value disables both. The
				// message shown skips the flag and the following character.
				if (respuesta.Substring(0, 2).Equals("SI"))
				{
					btnVisualizar.Enabled = true;
					btnEnviarComprobantes.Enabled = true;
					existenComprobantes = true;
				}
				else
				{
					btnVisualizar.Enabled = false;
					btnEnviarComprobantes.Enabled = false;
				}
				MessageBox.Show(respuesta.Substring(3), Text);
			}
			else
			{
				// When the XML cannot be written, Timbrar is not called.
				MessageBox.Show("Los Comprobantes para " + idPedido + " no pudo ser creado. Favor de intentar nuevamente.", Text);
				btnVisualizar.Enabled = true;
			}
		}

		private bool creaEscribeArchivoXml(string nombreComprobante)
		{
			try
			{
				using (StreamWriter sw = File.CreateText(nombreComprobante))
				{
					// Writes the CFDI 3.2 XML line by line as text. Receptor and concept values
					// pass through escaparXml, while the emitter data is read from
					// Globales.emisor.
					sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
					sw.WriteLine(" <cfdi:Comprobante\n xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv32.xsd\"");
					sw.WriteLine(" xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" ");
					sw.WriteLine(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ");
					sw.WriteLine(" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"");
					sw.WriteLine(string.Format(" LugarExpedicion=\"{0}\" ", txtLugarExpedicion.Text.Trim()));
					sw.WriteLine(string.Format(" Moneda=\"{0}\" ", idMoneda[cboMoneda.SelectedIndex]));
					sw.WriteLine(string.Format(" TipoCambio=\"{0}\" ", txtTipoCambio.Text.Trim()));
					// NumCtaPago is written only while the account field is visible, and
					// condicionesDePago only when it is not blank.
					if (txtNumCuenta.Visible)
					{
						sw.WriteLine(string.Format(" NumCtaPago=\"{0}\" ", txtNumCuenta.Text.Trim()));
					}
					sw.WriteLine(string.Format(" formaDePago=\"{0}\" ", cboFormaPago.Text));
					// Drops the five-character code prefix after uppercasing; e.g. '01 - Efectivo'
					// becomes 'EFECTIVO' and 'NA - No Aplica' becomes 'NO APLICA'.
					sw.WriteLine(string.Format(" metodoDePago=\"{0}\"", cboMetodoPago.Text.ToUpper().Substring(5)));
					// The 0.00 format writes exactly two decimals without grouping; e.g.
					// '1,160.00' is parsed to 1160 and written as 1160.00.
					sw.WriteLine(string.Format(" subTotal=\"{0:0.00}\" ", double.Parse(txtSubtotal.Text.Trim())));
					sw.WriteLine(string.Format(" total=\"{0:0.00}\" ", double.Parse(txtTotal.Text.Trim())));
					// Fecha, certificado, noCertificado, sello and folio are written as empty
					// attributes in this file.
					sw.WriteLine(string.Format(" fecha=\"{0}\" ", ""));
					sw.WriteLine(string.Format(" certificado=\"{0}\"", ""));
					sw.WriteLine(string.Format(" noCertificado=\"{0}\"", ""));
					sw.WriteLine(string.Format(" sello=\"{0}\"", ""));
					sw.WriteLine(string.Format(" serie=\"{0}\"", txtSerie.Text.Trim()));
					sw.WriteLine(string.Format(" folio=\"{0}\"", ""));
					sw.WriteLine(string.Format(" tipoDeComprobante=\"{0}\"", idTipoCfd[cboTipoCfd.SelectedIndex]));
					if (txtCondiciones.Text.Trim().Length > 0)
					{
						sw.WriteLine(string.Format(" condicionesDePago=\"{0}\"", txtCondiciones.Text.Trim()));
					}
					sw.WriteLine(string.Format(" version=\"{0}\" >", "3.2"));
					sw.WriteLine(string.Format("    <cfdi:Emisor nombre=\"{0}\" rfc=\"{1}\">", Globales.emisor.nombre, Globales.emisor.rfc));
					sw.WriteLine(string.Format("      <cfdi:DomicilioFiscal codigoPostal=\"{0}\" pais=\"{1}\" estado=\"{2}\" municipio=\"{3}\" calle=\"{4}\" colonia=\"{5}\" noExterior=\"{6}\" />", Globales.emisor.domicilioFiscal.codigoPostal, Globales.emisor.domicilioFiscal.pais, Globales.emisor.domicilioFiscal.estado, Globales.emisor.domicilioFiscal.municipio, Globales.emisor.domicilioFiscal.calle, Globales.emisor.domicilioFiscal.colonia, Globales.emisor.domicilioFiscal.noExterior));
					sw.WriteLine(string.Format("      <cfdi:RegimenFiscal Regimen=\"{0}\"/>", Globales.emisor.regimenFiscal.regimenFiscal));
					sw.WriteLine("    </cfdi:Emisor>");
					sw.WriteLine(string.Format("    <cfdi:Receptor nombre=\"{0}\" rfc=\"{1}\">", escaparXml(txtCliente.Text.Trim()), escaparXml(txtRFC.Text.Trim())));
					sw.WriteLine(string.Format("      <cfdi:Domicilio pais=\"{0}\" calle=\"{1}\" colonia=\"{2}\" codigoPostal=\"{3}\" municipio=\"{4}\" estado=\"{5}\"/>", escaparXml(txtPais.Text.Trim()), escaparXml(txtCalle.Text.Trim()), escaparXml(cboColonia.Text), escaparXml(txtCodigoPostal.Text.Trim()), escaparXml(cboMunicipio.Text), escaparXml(cboEstado.Text)));
					sw.WriteLine("    </cfdi:Receptor>");
					sw.WriteLine("    <cfdi:Conceptos>");
					foreach (ListViewItem item in listaConceptos.Items)
					{
						// The description is percent-encoded for #, double quote and + and then
						// XML-escaped. E.g. TUBO 1/2" #40 becomes TUBO 1/2%22 %2340, which leaves
						// nothing further to escape.
						sw.WriteLine(string.Format("      <cfdi:Concepto importe=\"{0:0.00}\" valorUnitario=\"{1:0.00}\" descripcion=\"{2}\" unidad=\"{3}\" cantidad=\"{4:0.00}\" noIdentificacion=\"{5}\"/>", double.Parse(item.SubItems[6].Text.Trim()), double.Parse(item.SubItems[5].Text.Trim()), escaparXml(item.SubItems[4].Text.Replace("#", "%23").Replace("\"", "%22").Replace("+", "%2B")), escaparXml(item.SubItems[2].Text), double.Parse(item.SubItems[1].Text.Trim()), escaparXml(item.SubItems[3].Text)));
					}
					sw.WriteLine("    </cfdi:Conceptos>");
					sw.WriteLine("    <cfdi:Impuestos>");
					sw.WriteLine("        <cfdi:Traslados>");
					// A single IVA traslado at the fixed 16.00 rate, using the IVA total from the
					// form.
					sw.WriteLine(string.Format("            <cfdi:Traslado importe=\"{0:0.00}\" tasa=\"{1}\" impuesto=\"{2}\"/>", double.Parse(txtIva.Text.Trim()), "16.00", "IVA"));
					sw.WriteLine("        </cfdi:Traslados>");
					sw.WriteLine("    </cfdi:Impuestos>");
					sw.WriteLine("    <cfdi:Addenda/>");
					sw.WriteLine("</cfdi:Comprobante>");
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		private static string escaparXml(string valor)
		{
			// SecurityElement.Escape replaces &, <, >, double quote and apostrophe with XML
			// entities, e.g. A & B becomes A &amp; B. A null value is turned into an empty string
			// first.
			return SecurityElement.Escape(valor ?? "");
		}

		private void txtCondiciones_Leave(object sender, EventArgs e)
		{
			txtCondiciones.Text = txtCondiciones.Text.ToUpper().Trim();
		}

		private void txtTipoCambio_Leave(object sender, EventArgs e)
		{
			txtTipoCambio.Text = txtTipoCambio.Text.Trim().ToUpper();
		}

		private void txtNumCuenta_Leave(object sender, EventArgs e)
		{
			txtNumCuenta.Text = txtNumCuenta.Text.Trim().ToUpper();
		}

		private void txtLugarExpedicion_Leave(object sender, EventArgs e)
		{
			txtLugarExpedicion.Text = txtLugarExpedicion.Text.Trim().ToUpper();
		}

		private void txtPais_Leave(object sender, EventArgs e)
		{
			txtPais.Text = txtPais.Text.Trim().ToUpper();
		}

		private void txtTelefono_Leave(object sender, EventArgs e)
		{
			txtTelefono.Text = txtTelefono.Text.Trim().ToUpper();
		}

		private void txtFax_Leave(object sender, EventArgs e)
		{
			txtFax.Text = txtFax.Text.Trim().ToUpper();
		}

		private void txtLugarExpedicion_Enter(object sender, EventArgs e)
		{
			txtLugarExpedicion.BackColor = Color.White;
		}

		private void txtSerie_Enter(object sender, EventArgs e)
		{
			txtSerie.BackColor = Color.White;
		}

		private void txtRFC_Enter(object sender, EventArgs e)
		{
			txtRFC.BackColor = Color.White;
		}

		private void txtCalle_Enter(object sender, EventArgs e)
		{
			txtCalle.BackColor = Color.White;
		}

		private void cboEstado_Enter(object sender, EventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			cboEstado.BackColor = Color.White;
		}

		private void cboMunicipio_Enter(object sender, EventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			cboMunicipio.BackColor = Color.White;
		}

		private void cboFormaPago_Enter(object sender, EventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			cboFormaPago.BackColor = Color.White;
		}

		private void cboMetodoPago_Enter(object sender, EventArgs e)
		{
			Globales.ocultarMensaje(lblMensaje);
			cboMetodoPago.BackColor = Color.White;
		}

		private void txtNumCuenta_Enter(object sender, EventArgs e)
		{
			txtNumCuenta.BackColor = Color.White;
		}

		private void btnVisualizar_Click(object sender, EventArgs e)
		{
			visualizaComprobantes();
		}

		private void visualizaComprobantes()
		{
			// Uses the stored PDF path only when comprobantes existed and nothing was generated in
			// this session; otherwise it uses the session base name plus '.pdf'.
			string nombreComprobante = existenComprobantes && string.IsNullOrEmpty(nombreComprobanteGenerar) ? oComprobante.urlPdfGenerado : nombreComprobanteGenerar + ".pdf";
			Cursor.Current = Cursors.WaitCursor;
			frmVisualizaPdf frmPdf = new frmVisualizaPdf();
			string numeroRemisionComprobante = (esRemision ? idPedido : idTicket);
			// The viewer receives the chosen path and the remission or ticket name.
			frmPdf.inicializar(nombreComprobante, numeroRemisionComprobante);
			Cursor.Current = Cursors.Default;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			enviarCorreoComprobantes();
			Cursor.Current = Cursors.Default;
		}

		private void enviarCorreoComprobantes()
		{
			// The user confirms the displayed address before it is validated, so a rejected
			// address is only flagged after the yes/no prompt.
			if (MessageBox.Show(string.Format("Confirma que desea Enviar los Comprobantes al(los) correo(s) {0}.", txtCorreoElectronico.Text.Trim()), Text, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			if (!validacionCorreos())
			{
				return;
			}
			enviarCorreoProveedor();
		}

		private void enviarCorreoProveedor()
		{
			// Same path rule as visualizaComprobantes, applied to both the PDF and the XML.
			string nombreComprobante = existenComprobantes && string.IsNullOrEmpty(nombreComprobanteGenerar) ? oComprobante.urlPdfGenerado : nombreComprobanteGenerar + ".pdf";
			string nombreComprobanteXml = existenComprobantes && string.IsNullOrEmpty(nombreComprobanteGenerar) ? oComprobante.urlXmlGenerado : nombreComprobanteGenerar + ".xml";
			string tema = string.Format("Comprobantes Fiscales [ {0} SelbeFen]", idPedido);
			string contenido = string.Format("Estimado cliente se le adjuntan sus Comprobantes Fiscales Correspondientes al Documento [ {0} ]", idPedido);
			List<string> archivosAdjuntos = new List<string>();
			archivosAdjuntos.Add(nombreComprobante);
			archivosAdjuntos.Add(nombreComprobanteXml);
			// Both files are attached, PDF first and then XML, and sent to the text in the e-mail
			// box.
			oCorreo.enviarCorreo(tema, contenido, txtCorreoElectronico.Text, archivosAdjuntos, Globales.ContenidoCorreo.COMPROBANTES_FISCALES);
		}

		private bool validacionCorreos()
		{
			bool realizarEnvio = true;
			int bandera = 0;
			// An empty address or one rejected by Globales.correoValido is painted salmon and
			// blocks the send.
			if (txtCorreoElectronico.Text.Trim().Length == 0 || !Globales.correoValido(txtCorreoElectronico.Text))
			{
				bandera = 1;
				txtCorreoElectronico.BackColor = Color.Salmon;
			}
			if (bandera > 0)
			{
				Globales.establecerMensaje(lblMensaje, "Favor de especificar un Correo Valido.");
				realizarEnvio = false;
			}
			return realizarEnvio;
		}

		private void txtLugarExpedicion_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCliente_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtRFC_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCalle_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtExterior_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtInterior_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtReferencias_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtNuevaColonia_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCorreoElectronico_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtCondiciones_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		private void txtTipoCambio_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.validaCaracteresEspeciales(e);
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released before the base form is disposed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Preview and e-mail buttons start disabled, and the txt button starts
		/// hidden at the same position as the e-mail button. The payment-method items carry the
		/// code prefixes that the writers cut with Substring. KeyPreview is on so the form sees
		/// keys first, and the serie box is read-only with a one-character limit.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGeneraFormatoCFDI));
			txtCliente = new TextBox();
			label1 = new Label();
			groupBox1 = new GroupBox();
			label21 = new Label();
			label20 = new Label();
			label19 = new Label();
			label18 = new Label();
			label17 = new Label();
			label16 = new Label();
			cboColonia = new ComboBox();
			cboEstado = new ComboBox();
			cboMunicipio = new ComboBox();
			txtTelefono = new TextBox();
			label13 = new Label();
			txtCorreoElectronico = new TextBox();
			label14 = new Label();
			txtFax = new TextBox();
			label15 = new Label();
			label12 = new Label();
			txtCodigoPostal = new TextBox();
			label9 = new Label();
			txtPais = new TextBox();
			label10 = new Label();
			label11 = new Label();
			txtNuevaColonia = new TextBox();
			label6 = new Label();
			label7 = new Label();
			txtReferencias = new TextBox();
			label8 = new Label();
			txtInterior = new TextBox();
			label5 = new Label();
			txtExterior = new TextBox();
			label4 = new Label();
			txtCalle = new TextBox();
			label3 = new Label();
			txtRFC = new TextBox();
			label2 = new Label();
			lblIdDireccionFiscal = new Label();
			groupBox2 = new GroupBox();
			txtSerie = new TextBox();
			label39 = new Label();
			label35 = new Label();
			label28 = new Label();
			cboRegimenFiscal = new ComboBox();
			label24 = new Label();
			txtLugarExpedicion = new TextBox();
			label25 = new Label();
			cboTipoCfd = new ComboBox();
			label23 = new Label();
			cboExpedidoEn = new ComboBox();
			label22 = new Label();
			label40 = new Label();
			groupBox3 = new GroupBox();
			label38 = new Label();
			label37 = new Label();
			label36 = new Label();
			chkImpuestoFederal = new CheckBox();
			txtTipoCambio = new TextBox();
			label31 = new Label();
			cboMoneda = new ComboBox();
			txtNumCuenta = new TextBox();
			label30 = new Label();
			lblNumCuenta = new Label();
			cboMetodoPago = new ComboBox();
			label26 = new Label();
			txtCondiciones = new TextBox();
			label27 = new Label();
			cboFormaPago = new ComboBox();
			label29 = new Label();
			groupBox4 = new GroupBox();
			listaConceptos = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			columnHeader5 = new ColumnHeader();
			columnHeader6 = new ColumnHeader();
			columnHeader7 = new ColumnHeader();
			txtTotal = new TextBox();
			label32 = new Label();
			txtIva = new TextBox();
			label33 = new Label();
			txtSubtotal = new TextBox();
			label34 = new Label();
			shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			btnCancelar = new Button();
			btnAceptar = new Button();
			txtTotalLetra = new TextBox();
			button1 = new Button();
			lblMensaje = new Label();
			btnVisualizar = new Button();
			qrCodeXml = new Gma.QrCodeNet.Encoding.Windows.Forms.QrCodeImgControl();
			btnEnviarComprobantes = new Button();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox4.SuspendLayout();
			((ISupportInitialize)qrCodeXml).BeginInit();
			SuspendLayout();
			// txtCliente
			txtCliente.BackColor = SystemColors.Window;
			txtCliente.Location = new Point(9, 35);
			txtCliente.MaxLength = 50;
			txtCliente.Name = "txtCliente";
			txtCliente.ReadOnly = true;
			txtCliente.Size = new Size(429, 20);
			txtCliente.TabIndex = 4;
			txtCliente.KeyPress += new KeyPressEventHandler(txtCliente_KeyPress);
			txtCliente.Leave += new EventHandler(txtCliente_Leave);
			// label1
			label1.AutoSize = true;
			label1.Location = new Point(6, 19);
			label1.Name = "label1";
			label1.Size = new Size(122, 13);
			label1.TabIndex = 1;
			label1.Text = "Nombre o Razón Social:";
			// groupBox1
			groupBox1.BackColor = Color.Transparent;
			groupBox1.Controls.Add(label21);
			groupBox1.Controls.Add(label20);
			groupBox1.Controls.Add(label19);
			groupBox1.Controls.Add(label18);
			groupBox1.Controls.Add(label17);
			groupBox1.Controls.Add(label16);
			groupBox1.Controls.Add(cboColonia);
			groupBox1.Controls.Add(cboEstado);
			groupBox1.Controls.Add(cboMunicipio);
			groupBox1.Controls.Add(txtTelefono);
			groupBox1.Controls.Add(label13);
			groupBox1.Controls.Add(txtCorreoElectronico);
			groupBox1.Controls.Add(label14);
			groupBox1.Controls.Add(txtFax);
			groupBox1.Controls.Add(label15);
			groupBox1.Controls.Add(label12);
			groupBox1.Controls.Add(txtCodigoPostal);
			groupBox1.Controls.Add(label9);
			groupBox1.Controls.Add(txtPais);
			groupBox1.Controls.Add(label10);
			groupBox1.Controls.Add(label11);
			groupBox1.Controls.Add(txtNuevaColonia);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(txtReferencias);
			groupBox1.Controls.Add(label8);
			groupBox1.Controls.Add(txtInterior);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(txtExterior);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(txtCalle);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(txtRFC);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(txtCliente);
			groupBox1.Controls.Add(label1);
			groupBox1.Location = new Point(8, 96);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(588, 224);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Datos Fiscales del Cliente";
			// label21
			label21.AutoSize = true;
			label21.Font = new Font("Microsoft Sans Serif", 8.25F);
			label21.ForeColor = Color.Red;
			label21.Location = new Point(345, 100);
			label21.Name = "label21";
			label21.Size = new Size(11, 13);
			label21.TabIndex = 39;
			label21.Text = "*";
			// label20
			label20.AutoSize = true;
			label20.Font = new Font("Microsoft Sans Serif", 8.25F);
			label20.ForeColor = Color.Red;
			label20.Location = new Point(482, 100);
			label20.Name = "label20";
			label20.Size = new Size(11, 13);
			label20.TabIndex = 38;
			label20.Text = "*";
			// label19
			label19.AutoSize = true;
			label19.Font = new Font("Microsoft Sans Serif", 8.25F);
			label19.ForeColor = Color.Red;
			label19.Location = new Point(59, 141);
			label19.Name = "label19";
			label19.Size = new Size(11, 13);
			label19.TabIndex = 37;
			label19.Text = "*";
			// label18
			label18.AutoSize = true;
			label18.Font = new Font("Microsoft Sans Serif", 8.25F);
			label18.ForeColor = Color.Red;
			label18.Location = new Point(38, 58);
			label18.Name = "label18";
			label18.Size = new Size(11, 13);
			label18.TabIndex = 36;
			label18.Text = "*";
			// label17
			label17.AutoSize = true;
			label17.Font = new Font("Microsoft Sans Serif", 8.25F);
			label17.ForeColor = Color.Red;
			label17.Location = new Point(469, 19);
			label17.Name = "label17";
			label17.Size = new Size(11, 13);
			label17.TabIndex = 35;
			label17.Text = "*";
			// label16
			label16.AutoSize = true;
			label16.Font = new Font("Microsoft Sans Serif", 8.25F);
			label16.ForeColor = Color.Red;
			label16.Location = new Point(127, 19);
			label16.Name = "label16";
			label16.Size = new Size(11, 13);
			label16.TabIndex = 4;
			label16.Text = "*";
			// cboColonia
			cboColonia.BackColor = SystemColors.Window;
			cboColonia.DropDownStyle = ComboBoxStyle.DropDownList;
			cboColonia.FormattingEnabled = true;
			cboColonia.Location = new Point(180, 156);
			cboColonia.Name = "cboColonia";
			cboColonia.Size = new Size(133, 21);
			cboColonia.TabIndex = 13;
			cboColonia.SelectedIndexChanged += new EventHandler(cboColonia_SelectedIndexChanged);
			// cboEstado
			cboEstado.BackColor = SystemColors.Window;
			cboEstado.DropDownStyle = ComboBoxStyle.DropDownList;
			cboEstado.FormattingEnabled = true;
			cboEstado.Location = new Point(445, 115);
			cboEstado.Name = "cboEstado";
			cboEstado.Size = new Size(130, 21);
			cboEstado.TabIndex = 11;
			cboEstado.SelectedIndexChanged += new EventHandler(cboEstado_SelectedIndexChanged);
			cboEstado.Enter += new EventHandler(cboEstado_Enter);
			// cboMunicipio
			cboMunicipio.BackColor = SystemColors.Window;
			cboMunicipio.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMunicipio.FormattingEnabled = true;
			cboMunicipio.Location = new Point(9, 157);
			cboMunicipio.Name = "cboMunicipio";
			cboMunicipio.Size = new Size(165, 21);
			cboMunicipio.TabIndex = 12;
			cboMunicipio.SelectedIndexChanged += new EventHandler(cboMunicipio_SelectedIndexChanged);
			cboMunicipio.Enter += new EventHandler(cboMunicipio_Enter);
			// txtTelefono
			txtTelefono.BackColor = SystemColors.Window;
			txtTelefono.Location = new Point(9, 197);
			txtTelefono.MaxLength = 50;
			txtTelefono.Name = "txtTelefono";
			txtTelefono.Size = new Size(119, 20);
			txtTelefono.TabIndex = 16;
			txtTelefono.KeyPress += new KeyPressEventHandler(txtTelefono_KeyPress);
			txtTelefono.Leave += new EventHandler(txtTelefono_Leave);
			// label13
			label13.AutoSize = true;
			label13.Location = new Point(6, 181);
			label13.Name = "label13";
			label13.Size = new Size(52, 13);
			label13.TabIndex = 29;
			label13.Text = "Telefono:";
			// txtCorreoElectronico
			txtCorreoElectronico.BackColor = SystemColors.Window;
			txtCorreoElectronico.Location = new Point(273, 197);
			txtCorreoElectronico.MaxLength = 50;
			txtCorreoElectronico.Name = "txtCorreoElectronico";
			txtCorreoElectronico.Size = new Size(301, 20);
			txtCorreoElectronico.TabIndex = 18;
			txtCorreoElectronico.KeyPress += new KeyPressEventHandler(txtCorreoElectronico_KeyPress);
			txtCorreoElectronico.Leave += new EventHandler(txtCorreoElectronico_Leave);
			// label14
			label14.AutoSize = true;
			label14.Location = new Point(270, 181);
			label14.Name = "label14";
			label14.Size = new Size(97, 13);
			label14.TabIndex = 27;
			label14.Text = "Correo Electrónico:";
			// txtFax
			txtFax.BackColor = SystemColors.Window;
			txtFax.Location = new Point(134, 197);
			txtFax.MaxLength = 50;
			txtFax.Name = "txtFax";
			txtFax.Size = new Size(133, 20);
			txtFax.TabIndex = 17;
			txtFax.KeyPress += new KeyPressEventHandler(txtFax_KeyPress);
			txtFax.Leave += new EventHandler(txtFax_Leave);
			// label15
			label15.AutoSize = true;
			label15.Location = new Point(131, 181);
			label15.Name = "label15";
			label15.Size = new Size(27, 13);
			label15.TabIndex = 25;
			label15.Text = "Fax:";
			// label12
			label12.AutoSize = true;
			label12.Location = new Point(441, 100);
			label12.Name = "label12";
			label12.Size = new Size(43, 13);
			label12.TabIndex = 23;
			label12.Text = "Estado:";
			// txtCodigoPostal
			txtCodigoPostal.BackColor = SystemColors.Window;
			txtCodigoPostal.Location = new Point(502, 157);
			txtCodigoPostal.MaxLength = 50;
			txtCodigoPostal.Name = "txtCodigoPostal";
			txtCodigoPostal.Size = new Size(72, 20);
			txtCodigoPostal.TabIndex = 15;
			txtCodigoPostal.KeyPress += new KeyPressEventHandler(txtCodigoPostal_KeyPress);
			// label9
			label9.AutoSize = true;
			label9.Location = new Point(500, 141);
			label9.Name = "label9";
			label9.Size = new Size(52, 13);
			label9.TabIndex = 21;
			label9.Text = "C. Postal:";
			// txtPais
			txtPais.BackColor = SystemColors.Window;
			txtPais.Location = new Point(319, 116);
			txtPais.MaxLength = 50;
			txtPais.Name = "txtPais";
			txtPais.ReadOnly = true;
			txtPais.Size = new Size(119, 20);
			txtPais.TabIndex = 10;
			txtPais.Text = "MEXICO";
			txtPais.Leave += new EventHandler(txtPais_Leave);
			// label10
			label10.AutoSize = true;
			label10.Location = new Point(316, 100);
			label10.Name = "label10";
			label10.Size = new Size(30, 13);
			label10.TabIndex = 19;
			label10.Text = "Pais:";
			// label11
			label11.AutoSize = true;
			label11.Location = new Point(6, 141);
			label11.Name = "label11";
			label11.Size = new Size(55, 13);
			label11.TabIndex = 17;
			label11.Text = "Municipio:";
			// txtNuevaColonia
			txtNuevaColonia.BackColor = SystemColors.Window;
			txtNuevaColonia.Location = new Point(319, 157);
			txtNuevaColonia.MaxLength = 50;
			txtNuevaColonia.Name = "txtNuevaColonia";
			txtNuevaColonia.Size = new Size(177, 20);
			txtNuevaColonia.TabIndex = 14;
			txtNuevaColonia.KeyPress += new KeyPressEventHandler(txtNuevaColonia_KeyPress);
			txtNuevaColonia.Leave += new EventHandler(txtNuevaColonia_Leave);
			// label6
			label6.AutoSize = true;
			label6.Location = new Point(316, 141);
			label6.Name = "label6";
			label6.Size = new Size(77, 13);
			label6.TabIndex = 15;
			label6.Text = "Nueva Colonia";
			// label7
			label7.AutoSize = true;
			label7.Location = new Point(177, 141);
			label7.Name = "label7";
			label7.Size = new Size(45, 13);
			label7.TabIndex = 13;
			label7.Text = "Colonia:";
			// txtReferencias
			txtReferencias.BackColor = SystemColors.Window;
			txtReferencias.Location = new Point(9, 116);
			txtReferencias.MaxLength = 50;
			txtReferencias.Name = "txtReferencias";
			txtReferencias.Size = new Size(304, 20);
			txtReferencias.TabIndex = 9;
			txtReferencias.KeyPress += new KeyPressEventHandler(txtReferencias_KeyPress);
			txtReferencias.Leave += new EventHandler(txtReferencias_Leave);
			// label8
			label8.AutoSize = true;
			label8.Location = new Point(6, 100);
			label8.Name = "label8";
			label8.Size = new Size(62, 13);
			label8.TabIndex = 11;
			label8.Text = "Referencia:";
			// txtInterior
			txtInterior.BackColor = SystemColors.Window;
			txtInterior.Location = new Point(444, 74);
			txtInterior.MaxLength = 50;
			txtInterior.Name = "txtInterior";
			txtInterior.Size = new Size(130, 20);
			txtInterior.TabIndex = 8;
			txtInterior.KeyPress += new KeyPressEventHandler(txtInterior_KeyPress);
			txtInterior.Leave += new EventHandler(txtInterior_Leave);
			// label5
			label5.AutoSize = true;
			label5.Location = new Point(441, 58);
			label5.Name = "label5";
			label5.Size = new Size(62, 13);
			label5.TabIndex = 9;
			label5.Text = "No. Interior:";
			// txtExterior
			txtExterior.BackColor = SystemColors.Window;
			txtExterior.Location = new Point(319, 74);
			txtExterior.MaxLength = 50;
			txtExterior.Name = "txtExterior";
			txtExterior.Size = new Size(119, 20);
			txtExterior.TabIndex = 7;
			txtExterior.KeyPress += new KeyPressEventHandler(txtExterior_KeyPress);
			txtExterior.Leave += new EventHandler(txtExterior_Leave);
			// label4
			label4.AutoSize = true;
			label4.Location = new Point(316, 58);
			label4.Name = "label4";
			label4.Size = new Size(65, 13);
			label4.TabIndex = 7;
			label4.Text = "No. Exterior:";
			// txtCalle
			txtCalle.BackColor = SystemColors.Window;
			txtCalle.Location = new Point(9, 74);
			txtCalle.MaxLength = 50;
			txtCalle.Name = "txtCalle";
			txtCalle.Size = new Size(304, 20);
			txtCalle.TabIndex = 6;
			txtCalle.Enter += new EventHandler(txtCalle_Enter);
			txtCalle.KeyPress += new KeyPressEventHandler(txtCalle_KeyPress);
			txtCalle.Leave += new EventHandler(txtCalle_Leave);
			// label3
			label3.AutoSize = true;
			label3.Location = new Point(6, 58);
			label3.Name = "label3";
			label3.Size = new Size(33, 13);
			label3.TabIndex = 5;
			label3.Text = "Calle:";
			// txtRFC
			txtRFC.BackColor = SystemColors.Window;
			txtRFC.Location = new Point(444, 35);
			txtRFC.MaxLength = 50;
			txtRFC.Name = "txtRFC";
			txtRFC.Size = new Size(130, 20);
			txtRFC.TabIndex = 5;
			txtRFC.Enter += new EventHandler(txtRFC_Enter);
			txtRFC.KeyPress += new KeyPressEventHandler(txtRFC_KeyPress);
			txtRFC.Leave += new EventHandler(txtRFC_Leave);
			// label2
			label2.AutoSize = true;
			label2.Location = new Point(441, 19);
			label2.Name = "label2";
			label2.Size = new Size(31, 13);
			label2.TabIndex = 3;
			label2.Text = "RFC:";
			// lblIdDireccionFiscal
			lblIdDireccionFiscal.AutoSize = true;
			lblIdDireccionFiscal.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblIdDireccionFiscal.Location = new Point(66, 247);
			lblIdDireccionFiscal.Name = "lblIdDireccionFiscal";
			lblIdDireccionFiscal.Size = new Size(21, 24);
			lblIdDireccionFiscal.TabIndex = 17;
			lblIdDireccionFiscal.Text = "0";
			lblIdDireccionFiscal.Visible = false;
			// groupBox2
			groupBox2.BackColor = Color.Transparent;
			groupBox2.Controls.Add(txtSerie);
			groupBox2.Controls.Add(label39);
			groupBox2.Controls.Add(label35);
			groupBox2.Controls.Add(label28);
			groupBox2.Controls.Add(cboRegimenFiscal);
			groupBox2.Controls.Add(label24);
			groupBox2.Controls.Add(txtLugarExpedicion);
			groupBox2.Controls.Add(label25);
			groupBox2.Controls.Add(cboTipoCfd);
			groupBox2.Controls.Add(label23);
			groupBox2.Controls.Add(cboExpedidoEn);
			groupBox2.Controls.Add(label22);
			groupBox2.Controls.Add(label40);
			groupBox2.Location = new Point(8, 5);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(588, 86);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "Datos para la factura";
			// txtSerie
			txtSerie.BackColor = SystemColors.Window;
			txtSerie.Location = new Point(452, 30);
			txtSerie.MaxLength = 1;
			txtSerie.Name = "txtSerie";
			txtSerie.ReadOnly = true;
			txtSerie.Size = new Size(122, 20);
			txtSerie.TabIndex = 3;
			txtSerie.Text = "B";
			txtSerie.TextAlign = HorizontalAlignment.Center;
			txtSerie.Enter += new EventHandler(txtSerie_Enter);
			// label39
			label39.AutoSize = true;
			label39.Location = new Point(450, 14);
			label39.Name = "label39";
			label39.Size = new Size(34, 13);
			label39.TabIndex = 42;
			label39.Text = "Serie:";
			// label35
			label35.AutoSize = true;
			label35.Font = new Font("Microsoft Sans Serif", 8.25F);
			label35.ForeColor = Color.Red;
			label35.Location = new Point(113, 62);
			label35.Name = "label35";
			label35.Size = new Size(11, 13);
			label35.TabIndex = 40;
			label35.Text = "*";
			// label28
			label28.AutoSize = true;
			label28.Font = new Font("Microsoft Sans Serif", 8.25F);
			label28.ForeColor = Color.Red;
			label28.Location = new Point(207, 14);
			label28.Name = "label28";
			label28.Size = new Size(11, 13);
			label28.TabIndex = 40;
			label28.Text = "*";
			// cboRegimenFiscal
			cboRegimenFiscal.BackColor = SystemColors.Window;
			cboRegimenFiscal.DropDownStyle = ComboBoxStyle.DropDownList;
			cboRegimenFiscal.FormattingEnabled = true;
			cboRegimenFiscal.Location = new Point(303, 29);
			cboRegimenFiscal.Name = "cboRegimenFiscal";
			cboRegimenFiscal.Size = new Size(122, 21);
			cboRegimenFiscal.TabIndex = 1;
			// label24
			label24.AutoSize = true;
			label24.Location = new Point(300, 14);
			label24.Name = "label24";
			label24.Size = new Size(89, 13);
			label24.TabIndex = 21;
			label24.Text = "* Regimen Fiscal:";
			// txtLugarExpedicion
			txtLugarExpedicion.BackColor = SystemColors.Window;
			txtLugarExpedicion.Location = new Point(130, 59);
			txtLugarExpedicion.MaxLength = 50;
			txtLugarExpedicion.Name = "txtLugarExpedicion";
			txtLugarExpedicion.ReadOnly = true;
			txtLugarExpedicion.Size = new Size(445, 20);
			txtLugarExpedicion.TabIndex = 2;
			txtLugarExpedicion.Enter += new EventHandler(txtLugarExpedicion_Enter);
			txtLugarExpedicion.KeyPress += new KeyPressEventHandler(txtLugarExpedicion_KeyPress);
			txtLugarExpedicion.Leave += new EventHandler(txtLugarExpedicion_Leave);
			// label25
			label25.AutoSize = true;
			label25.Location = new Point(6, 62);
			label25.Name = "label25";
			label25.Size = new Size(107, 13);
			label25.TabIndex = 19;
			label25.Text = "Lugar de Expedición:";
			// cboTipoCfd
			cboTipoCfd.BackColor = SystemColors.Window;
			cboTipoCfd.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTipoCfd.FormattingEnabled = true;
			cboTipoCfd.Location = new Point(154, 29);
			cboTipoCfd.Name = "cboTipoCfd";
			cboTipoCfd.Size = new Size(122, 21);
			cboTipoCfd.TabIndex = 0;
			// label23
			label23.AutoSize = true;
			label23.Location = new Point(153, 14);
			label23.Name = "label23";
			label23.Size = new Size(55, 13);
			label23.TabIndex = 17;
			label23.Text = "Tipo CFD:";
			// cboExpedidoEn
			cboExpedidoEn.BackColor = SystemColors.Window;
			cboExpedidoEn.DropDownStyle = ComboBoxStyle.DropDownList;
			cboExpedidoEn.FormattingEnabled = true;
			cboExpedidoEn.Location = new Point(9, 29);
			cboExpedidoEn.Name = "cboExpedidoEn";
			cboExpedidoEn.Size = new Size(122, 21);
			cboExpedidoEn.TabIndex = 0;
			cboExpedidoEn.TabStop = false;
			// label22
			label22.AutoSize = true;
			label22.Location = new Point(6, 14);
			label22.Name = "label22";
			label22.Size = new Size(69, 13);
			label22.TabIndex = 15;
			label22.Text = "Expedido en:";
			// label40
			label40.AutoSize = true;
			label40.Font = new Font("Microsoft Sans Serif", 8.25F);
			label40.ForeColor = Color.Red;
			label40.Location = new Point(481, 14);
			label40.Name = "label40";
			label40.Size = new Size(11, 13);
			label40.TabIndex = 43;
			label40.Text = "*";
			// groupBox3
			groupBox3.BackColor = Color.Transparent;
			groupBox3.Controls.Add(label38);
			groupBox3.Controls.Add(label37);
			groupBox3.Controls.Add(label36);
			groupBox3.Controls.Add(chkImpuestoFederal);
			groupBox3.Controls.Add(txtTipoCambio);
			groupBox3.Controls.Add(label31);
			groupBox3.Controls.Add(cboMoneda);
			groupBox3.Controls.Add(txtNumCuenta);
			groupBox3.Controls.Add(label30);
			groupBox3.Controls.Add(lblNumCuenta);
			groupBox3.Controls.Add(cboMetodoPago);
			groupBox3.Controls.Add(label26);
			groupBox3.Controls.Add(txtCondiciones);
			groupBox3.Controls.Add(label27);
			groupBox3.Controls.Add(cboFormaPago);
			groupBox3.Controls.Add(label29);
			groupBox3.Location = new Point(8, 321);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new Size(588, 121);
			groupBox3.TabIndex = 22;
			groupBox3.TabStop = false;
			groupBox3.Text = "Datos para la forma de pago";
			// label38
			label38.AutoSize = true;
			label38.Font = new Font("Microsoft Sans Serif", 8.25F);
			label38.ForeColor = Color.Red;
			label38.Location = new Point(261, 58);
			label38.Name = "label38";
			label38.Size = new Size(11, 13);
			label38.TabIndex = 47;
			label38.Text = "*";
			label38.Visible = false;
			// label37
			label37.AutoSize = true;
			label37.Font = new Font("Microsoft Sans Serif", 8.25F);
			label37.ForeColor = Color.Red;
			label37.Location = new Point(95, 58);
			label37.Name = "label37";
			label37.Size = new Size(11, 13);
			label37.TabIndex = 46;
			label37.Text = "*";
			// label36
			label36.AutoSize = true;
			label36.Font = new Font("Microsoft Sans Serif", 8.25F);
			label36.ForeColor = Color.Red;
			label36.Location = new Point(87, 18);
			label36.Name = "label36";
			label36.Size = new Size(11, 13);
			label36.TabIndex = 45;
			label36.Text = "*";
			// chkImpuestoFederal
			chkImpuestoFederal.AutoSize = true;
			chkImpuestoFederal.Checked = true;
			chkImpuestoFederal.CheckState = CheckState.Checked;
			chkImpuestoFederal.Enabled = false;
			chkImpuestoFederal.Location = new Point(9, 100);
			chkImpuestoFederal.Name = "chkImpuestoFederal";
			chkImpuestoFederal.Size = new Size(198, 17);
			chkImpuestoFederal.TabIndex = 44;
			chkImpuestoFederal.Text = "IVA 16.0% (Impuestos FEDERALES)";
			chkImpuestoFederal.UseVisualStyleBackColor = true;
			// txtTipoCambio
			txtTipoCambio.BackColor = SystemColors.Window;
			txtTipoCambio.Location = new Point(485, 73);
			txtTipoCambio.MaxLength = 50;
			txtTipoCambio.Name = "txtTipoCambio";
			txtTipoCambio.Size = new Size(90, 20);
			txtTipoCambio.TabIndex = 24;
			txtTipoCambio.KeyPress += new KeyPressEventHandler(txtTipoCambio_KeyPress);
			txtTipoCambio.Leave += new EventHandler(txtTipoCambio_Leave);
			// label31
			label31.AutoSize = true;
			label31.Location = new Point(482, 57);
			label31.Name = "label31";
			label31.Size = new Size(68, 13);
			label31.TabIndex = 43;
			label31.Text = "Tipo cambio:";
			// cboMoneda
			cboMoneda.BackColor = SystemColors.Window;
			cboMoneda.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMoneda.FormattingEnabled = true;
			cboMoneda.Items.AddRange(new object[] { "Pesos", "Dolares", "Euro" });
			cboMoneda.Location = new Point(359, 72);
			cboMoneda.Name = "cboMoneda";
			cboMoneda.Size = new Size(113, 21);
			cboMoneda.TabIndex = 23;
			cboMoneda.SelectedIndexChanged += new EventHandler(cboMoneda_SelectedIndexChanged);
			// txtNumCuenta
			txtNumCuenta.BackColor = SystemColors.Window;
			txtNumCuenta.Location = new Point(215, 74);
			txtNumCuenta.MaxLength = 50;
			txtNumCuenta.Name = "txtNumCuenta";
			txtNumCuenta.Size = new Size(133, 20);
			txtNumCuenta.TabIndex = 22;
			txtNumCuenta.Visible = false;
			txtNumCuenta.Enter += new EventHandler(txtNumCuenta_Enter);
			txtNumCuenta.KeyPress += new KeyPressEventHandler(txtNumCuenta_KeyPress);
			txtNumCuenta.Leave += new EventHandler(txtNumCuenta_Leave);
			// label30
			label30.AutoSize = true;
			label30.Location = new Point(356, 57);
			label30.Name = "label30";
			label30.Size = new Size(49, 13);
			label30.TabIndex = 40;
			label30.Text = "Moneda:";
			// lblNumCuenta
			lblNumCuenta.AutoSize = true;
			lblNumCuenta.Location = new Point(212, 58);
			lblNumCuenta.Name = "lblNumCuenta";
			lblNumCuenta.Size = new Size(51, 13);
			lblNumCuenta.TabIndex = 41;
			lblNumCuenta.Text = "Num Cta:";
			lblNumCuenta.Visible = false;
			// cboMetodoPago
			cboMetodoPago.BackColor = SystemColors.Window;
			cboMetodoPago.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMetodoPago.FormattingEnabled = true;
			cboMetodoPago.Items.AddRange(new object[] { "NA - No Aplica", "01 - Efectivo", "02 - Cheque nominativo", "03 - Transferencia electronica", "04 - Tarjeta de Credito", "05 - Monedero Electronico", "06 - Dinero Electronico", "08 - Vales de Despensa", "28 - Tarjeta de Debito", "29 - Tarjeta de Servicio", "99 - Otros" });
			cboMetodoPago.Location = new Point(9, 73);
			cboMetodoPago.Name = "cboMetodoPago";
			cboMetodoPago.Size = new Size(198, 21);
			cboMetodoPago.TabIndex = 21;
			cboMetodoPago.SelectedIndexChanged += new EventHandler(cboMetodoPago_SelectedIndexChanged);
			cboMetodoPago.Enter += new EventHandler(cboMetodoPago_Enter);
			// label26
			label26.AutoSize = true;
			label26.Location = new Point(6, 58);
			label26.Name = "label26";
			label26.Size = new Size(89, 13);
			label26.TabIndex = 21;
			label26.Text = "Método de Pago:";
			// txtCondiciones
			txtCondiciones.BackColor = SystemColors.Window;
			txtCondiciones.Location = new Point(215, 34);
			txtCondiciones.MaxLength = 50;
			txtCondiciones.Name = "txtCondiciones";
			txtCondiciones.Size = new Size(359, 20);
			txtCondiciones.TabIndex = 20;
			txtCondiciones.KeyPress += new KeyPressEventHandler(txtCondiciones_KeyPress);
			txtCondiciones.Leave += new EventHandler(txtCondiciones_Leave);
			// label27
			label27.AutoSize = true;
			label27.Location = new Point(212, 18);
			label27.Name = "label27";
			label27.Size = new Size(108, 13);
			label27.TabIndex = 19;
			label27.Text = "Condiciones de Pago";
			// cboFormaPago
			cboFormaPago.BackColor = SystemColors.Window;
			cboFormaPago.DropDownStyle = ComboBoxStyle.DropDownList;
			cboFormaPago.FormattingEnabled = true;
			cboFormaPago.Items.AddRange(new object[] { "PAGO EN UNA SOLA EXHIBICION", "PARCIALIDADES" });
			cboFormaPago.Location = new Point(9, 33);
			cboFormaPago.Name = "cboFormaPago";
			cboFormaPago.Size = new Size(198, 21);
			cboFormaPago.TabIndex = 19;
			cboFormaPago.Enter += new EventHandler(cboFormaPago_Enter);
			// label29
			label29.AutoSize = true;
			label29.Location = new Point(6, 18);
			label29.Name = "label29";
			label29.Size = new Size(81, 13);
			label29.TabIndex = 15;
			label29.Text = "Forma de pago:";
			// groupBox4
			groupBox4.BackColor = Color.Transparent;
			groupBox4.Controls.Add(listaConceptos);
			groupBox4.Location = new Point(8, 443);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new Size(585, 177);
			groupBox4.TabIndex = 23;
			groupBox4.TabStop = false;
			groupBox4.Text = "Conceptos";
			// listaConceptos
			listaConceptos.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7 });
			listaConceptos.FullRowSelect = true;
			listaConceptos.GridLines = true;
			listaConceptos.HideSelection = false;
			listaConceptos.Location = new Point(9, 19);
			listaConceptos.MultiSelect = false;
			listaConceptos.Name = "listaConceptos";
			listaConceptos.Size = new Size(565, 152);
			listaConceptos.TabIndex = 7;
			listaConceptos.UseCompatibleStateImageBehavior = false;
			listaConceptos.View = View.Details;
			// columnHeader1
			columnHeader1.Text = "No.";
			columnHeader1.Width = 30;
			// columnHeader2
			columnHeader2.Text = "Cantidad";
			columnHeader2.TextAlign = HorizontalAlignment.Center;
			columnHeader2.Width = 55;
			// columnHeader3
			columnHeader3.Text = "Unidad";
			columnHeader3.Width = 55;
			// columnHeader4
			columnHeader4.Text = "Código";
			columnHeader4.Width = 64;
			// columnHeader5
			columnHeader5.Text = "Descripción";
			columnHeader5.Width = 200;
			// columnHeader6
			columnHeader6.Text = "V. Unitario";
			columnHeader6.TextAlign = HorizontalAlignment.Right;
			columnHeader6.Width = 70;
			// columnHeader7
			columnHeader7.Text = "Importe";
			columnHeader7.TextAlign = HorizontalAlignment.Right;
			columnHeader7.Width = 70;
			// txtTotal
			txtTotal.BackColor = Color.Tan;
			txtTotal.BorderStyle = BorderStyle.None;
			txtTotal.Font = new Font("Microsoft Sans Serif", 12.25F, FontStyle.Bold);
			txtTotal.Location = new Point(450, 628);
			txtTotal.Name = "txtTotal";
			txtTotal.ReadOnly = true;
			txtTotal.Size = new Size(132, 19);
			txtTotal.TabIndex = 28;
			txtTotal.Text = "0.00";
			txtTotal.TextAlign = HorizontalAlignment.Right;
			// label32
			label32.AutoSize = true;
			label32.BackColor = Color.Transparent;
			label32.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label32.Location = new Point(401, 628);
			label32.Name = "label32";
			label32.Size = new Size(48, 20);
			label32.TabIndex = 27;
			label32.Text = "Total:";
			// txtIva
			txtIva.BackColor = Color.Tan;
			txtIva.BorderStyle = BorderStyle.None;
			txtIva.Font = new Font("Microsoft Sans Serif", 12.25F, FontStyle.Bold);
			txtIva.Location = new Point(270, 628);
			txtIva.Name = "txtIva";
			txtIva.ReadOnly = true;
			txtIva.Size = new Size(112, 19);
			txtIva.TabIndex = 30;
			txtIva.Text = "0.00";
			txtIva.TextAlign = HorizontalAlignment.Right;
			// label33
			label33.AutoSize = true;
			label33.BackColor = Color.Transparent;
			label33.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label33.Location = new Point(229, 628);
			label33.Name = "label33";
			label33.Size = new Size(40, 20);
			label33.TabIndex = 29;
			label33.Text = "IVA:";
			// txtSubtotal
			txtSubtotal.BackColor = Color.Tan;
			txtSubtotal.BorderStyle = BorderStyle.None;
			txtSubtotal.Font = new Font("Microsoft Sans Serif", 12.25F, FontStyle.Bold);
			txtSubtotal.Location = new Point(86, 628);
			txtSubtotal.Name = "txtSubtotal";
			txtSubtotal.ReadOnly = true;
			txtSubtotal.Size = new Size(126, 19);
			txtSubtotal.TabIndex = 32;
			txtSubtotal.Text = "0.00";
			txtSubtotal.TextAlign = HorizontalAlignment.Right;
			// label34
			label34.AutoSize = true;
			label34.BackColor = Color.Transparent;
			label34.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label34.Location = new Point(14, 628);
			label34.Name = "label34";
			label34.Size = new Size(73, 20);
			label34.TabIndex = 31;
			label34.Text = "Subtotal:";
			// shapeContainer1
			shapeContainer1.Location = new Point(0, 0);
			shapeContainer1.Margin = new Padding(0);
			shapeContainer1.Name = "shapeContainer1";
			shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { rectangleShape3, rectangleShape2, rectangleShape1 });
			shapeContainer1.Size = new Size(602, 704);
			shapeContainer1.TabIndex = 33;
			shapeContainer1.TabStop = false;
			// rectangleShape3
			rectangleShape3.Location = new Point(396, 624);
			rectangleShape3.Name = "rectangleShape3";
			rectangleShape3.Size = new Size(195, 27);
			// rectangleShape2
			rectangleShape2.Location = new Point(223, 624);
			rectangleShape2.Name = "rectangleShape2";
			rectangleShape2.Size = new Size(168, 27);
			// rectangleShape1
			rectangleShape1.Location = new Point(8, 624);
			rectangleShape1.Name = "rectangleShape1";
			rectangleShape1.Size = new Size(210, 27);
			// btnCancelar
			btnCancelar.Location = new Point(517, 678);
			btnCancelar.Name = "btnCancelar";
			btnCancelar.Size = new Size(75, 23);
			btnCancelar.TabIndex = 26;
			btnCancelar.Text = "Cancelar";
			btnCancelar.UseVisualStyleBackColor = true;
			btnCancelar.Click += new EventHandler(btnCancelar_Click);
			// btnAceptar
			btnAceptar.Location = new Point(8, 678);
			btnAceptar.Name = "btnAceptar";
			btnAceptar.Size = new Size(163, 23);
			btnAceptar.TabIndex = 25;
			btnAceptar.Text = "Generar Formato txt";
			btnAceptar.UseVisualStyleBackColor = true;
			btnAceptar.Visible = false;
			btnAceptar.Click += new EventHandler(btnAceptar_Click);
			// txtTotalLetra
			txtTotalLetra.BackColor = Color.Tan;
			txtTotalLetra.BorderStyle = BorderStyle.None;
			txtTotalLetra.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			txtTotalLetra.Location = new Point(8, 657);
			txtTotalLetra.Name = "txtTotalLetra";
			txtTotalLetra.ReadOnly = true;
			txtTotalLetra.Size = new Size(585, 15);
			txtTotalLetra.TabIndex = 34;
			txtTotalLetra.TextAlign = HorizontalAlignment.Center;
			// button1
			button1.Location = new Point(348, 678);
			button1.Name = "button1";
			button1.Size = new Size(163, 23);
			button1.TabIndex = 35;
			button1.Text = "Generar Comprobantes";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			// lblMensaje
			lblMensaje.BackColor = Color.Salmon;
			lblMensaje.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblMensaje.ForeColor = Color.Black;
			lblMensaje.Location = new Point(8, 88);
			lblMensaje.Name = "lblMensaje";
			lblMensaje.Size = new Size(588, 17);
			lblMensaje.TabIndex = 89;
			lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
			lblMensaje.Visible = false;
			// btnVisualizar
			btnVisualizar.Enabled = false;
			btnVisualizar.Location = new Point(178, 678);
			btnVisualizar.Name = "btnVisualizar";
			btnVisualizar.Size = new Size(163, 23);
			btnVisualizar.TabIndex = 90;
			btnVisualizar.Text = "Visualizar PDF";
			btnVisualizar.UseVisualStyleBackColor = true;
			btnVisualizar.Click += new EventHandler(btnVisualizar_Click);
			// qrCodeXml
			qrCodeXml.ErrorCorrectLevel = Gma.QrCodeNet.Encoding.ErrorCorrectionLevel.M;
			qrCodeXml.Image = ((Image)(resources.GetObject("qrCodeXml.Image")));
			qrCodeXml.Location = new Point(629, 264);
			qrCodeXml.Name = "qrCodeXml";
			qrCodeXml.QuietZoneModule = Gma.QrCodeNet.Encoding.Windows.Render.QuietZoneModules.Two;
			qrCodeXml.Size = new Size(200, 200);
			qrCodeXml.SizeMode = PictureBoxSizeMode.Zoom;
			qrCodeXml.TabIndex = 36;
			qrCodeXml.TabStop = false;
			qrCodeXml.Text = "qrCodeImgControl1";
			// btnEnviarComprobantes
			btnEnviarComprobantes.Enabled = false;
			btnEnviarComprobantes.Location = new Point(8, 678);
			btnEnviarComprobantes.Name = "btnEnviarComprobantes";
			btnEnviarComprobantes.Size = new Size(163, 23);
			btnEnviarComprobantes.TabIndex = 91;
			btnEnviarComprobantes.Text = "Enviar Comprobantes";
			btnEnviarComprobantes.UseVisualStyleBackColor = true;
			btnEnviarComprobantes.Click += new EventHandler(button2_Click);
			// frmGeneraFormatoCFDI
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Tan;
			ClientSize = new Size(602, 704);
			Controls.Add(btnEnviarComprobantes);
			Controls.Add(btnVisualizar);
			Controls.Add(lblMensaje);
			Controls.Add(qrCodeXml);
			Controls.Add(button1);
			Controls.Add(txtTotalLetra);
			Controls.Add(label34);
			Controls.Add(label33);
			Controls.Add(label32);
			Controls.Add(groupBox4);
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			Controls.Add(btnAceptar);
			Controls.Add(btnCancelar);
			Controls.Add(groupBox1);
			Controls.Add(lblIdDireccionFiscal);
			Controls.Add(txtSubtotal);
			Controls.Add(txtIva);
			Controls.Add(txtTotal);
			Controls.Add(shapeContainer1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			KeyPreview = true;
			MaximizeBox = false;
			Name = "frmGeneraFormatoCFDI";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Generar comprobantes Fiscales";
			Load += new EventHandler(frmDireccionFiscal_Load);
			KeyDown += new KeyEventHandler(frmDireccionFiscal_KeyDown);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox4.ResumeLayout(false);
			((ISupportInitialize)qrCodeXml).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
