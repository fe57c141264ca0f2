/*
 * Quote form that reuses the frmDocumentoVenta workflow but routes each operation to a Presupuesto
 * object. Every override calls datos(), which copies oPedido's fields onto oPresupuesto, and then
 * calls the matching Presupuesto method. InformacionCliente and ObtenerFolio copy their results
 * back into oPedido. Its products go to table productospresupuesto, its printer setting key is
 * impresoraPresupuesto, and SePaga is false.
 */
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Presupuesto (cotización) a un cliente: Clases.Presupuesto (accionesPresupuestos), impreso en la impresora de presupuestos; no se cobra
	public partial class frmPresupuesto : frmDocumentoVenta
	{
		/// <summary>
		/// A single instance is reused. Fields that datos does not copy keep the values from the
		/// last Presupuesto call.
		/// </summary>
		private Presupuesto oPresupuesto = new Presupuesto();

		public frmPresupuesto()
		{
			InitializeComponent();
		}

		protected override string TablaProductos => "productospresupuesto";

		protected override string Impresora => "impresoraPresupuesto";

		protected override bool SePaga => false;

		//Los datos que la forma juntó en oPedido pasan al presupuesto
		private Presupuesto datos()
		{
			// The form's folio becomes the quote id, so operations act on the document currently
			// shown.
			oPresupuesto.idPresupuesto = oPedido.idPedido;
			oPresupuesto.telefono = oPedido.telefono;
			oPresupuesto.monto = oPedido.monto;
			oPresupuesto.descuento = oPedido.descuento;
			oPresupuesto.idUsuario = oPedido.idUsuario;
			oPresupuesto.cantidad = oPedido.cantidad;
			oPresupuesto.idCliente = oPedido.idCliente;
			oPresupuesto.direccionEntrega = oPedido.direccionEntrega;
			oPresupuesto.referencias = oPedido.referencias;
			oPresupuesto.precio = oPedido.precio;
			oPresupuesto.estatus = oPedido.estatus;
			oPresupuesto.recibe = oPedido.recibe;
			oPresupuesto.cadenaInsert = oPedido.cadenaInsert;
			oPresupuesto.nombreUsuario = oPedido.nombreUsuario;
			oPresupuesto.entrega = oPedido.entrega;
			return oPresupuesto;
		}

		protected override int InformacionCliente()
		{
			int resultado = datos().InformacionCliente();
			// The client data found by Presupuesto is copied back so the base form can show it.
			oPedido.idCliente = oPresupuesto.idCliente;
			oPedido.cliente = oPresupuesto.cliente;
			oPedido.celular = oPresupuesto.celular;
			oPedido.direccionEntrega = oPresupuesto.direccionEntrega;
			oPedido.referencias = oPresupuesto.referencias;
			oPedido.recibe = oPresupuesto.recibe;
			oPedido.flete = oPresupuesto.flete;
			oPedido.parametro = oPresupuesto.parametro;
			oPedido.estatus = oPresupuesto.estatus;
			oPedido.entreCalles = oPresupuesto.entreCalles;
			return resultado;
		}

		protected override int ObtenerFolio()
		{
			int folio = datos().ObtenerFolio();
			// The new folio goes into oPedido.idPedido, so later datos() calls carry it into
			// idPresupuesto.
			oPedido.idPedido = oPresupuesto.idPresupuesto;
			return folio;
		}

		protected override int Guardar() => datos().GuardarPedido();

		/// <summary>
		/// Returns Globales.oQuery.Resultado when BuscarPedido gives 0, and null otherwise.
		/// </summary>
		protected override DataTable Buscar() => datos().BuscarPedido() == 0 ? Globales.oQuery.Resultado : null;

		protected override int Cancelar() => datos().CancelarPedido();

		protected override int CambiarEstatus() => datos().CambiarEstatus();

		/// <summary>
		/// conPrecio selects the variant that also updates the price.
		/// </summary>
		protected override int ModificarRegistro(bool conPrecio) => conPrecio ? datos().ModificarRegistroPrecio() : datos().ModificarRegistro();
	}
}
