/*
 * Internal-note form that reuses the frmDocumentoVenta workflow but sends every save, search,
 * cancel and status change to a Traspasos object instead of the base order. Each override first
 * calls datos(), which copies the fields the form gathered in oPedido onto oTraspaso, and then
 * calls the matching Traspasos method. InformacionCliente and ObtenerFolio also copy their results
 * back into oPedido so the base form sees them. Its products go to table productostraspaso, and
 * SePaga is false.
 */
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Nota interna: mercancía que sale sin venderse a un cliente; Clases.Traspasos (accionesTraspasos). No se cobra
	public partial class frmNotaInterna : frmDocumentoVenta
	{
		/// <summary>
		/// A single instance is reused across calls. Fields that datos does not copy, such as
		/// cliente and celular, keep whatever the last Traspasos call left in them.
		/// </summary>
		private Traspasos oTraspaso = new Traspasos();

		public frmNotaInterna()
		{
			InitializeComponent();
		}

		protected override string TablaProductos => "productostraspaso";

		protected override bool SePaga => false;

		//Los datos que la forma juntó en oPedido pasan al traspaso
		private Traspasos datos()
		{
			// The form's folio becomes the transfer id, so every operation acts on the document
			// currently shown.
			oTraspaso.idTraspaso = oPedido.idPedido;
			oTraspaso.telefono = oPedido.telefono;
			oTraspaso.monto = oPedido.monto;
			oTraspaso.descuento = oPedido.descuento;
			oTraspaso.idUsuario = oPedido.idUsuario;
			oTraspaso.cantidad = oPedido.cantidad;
			oTraspaso.idCliente = oPedido.idCliente;
			oTraspaso.direccionEntrega = oPedido.direccionEntrega;
			oTraspaso.referencias = oPedido.referencias;
			oTraspaso.precio = oPedido.precio;
			oTraspaso.estatus = oPedido.estatus;
			oTraspaso.recibe = oPedido.recibe;
			oTraspaso.cadenaInsert = oPedido.cadenaInsert;
			oTraspaso.nombreUsuario = oPedido.nombreUsuario;
			oTraspaso.entrega = oPedido.entrega;
			oTraspaso.entreCalles = oPedido.entreCalles;
			return oTraspaso;
		}

		protected override int InformacionCliente()
		{
			int resultado = datos().InformacionCliente();
			// The client data found by Traspasos is copied back into oPedido so the base form can
			// show it.
			oPedido.idCliente = oTraspaso.idCliente;
			oPedido.cliente = oTraspaso.cliente;
			oPedido.celular = oTraspaso.celular;
			oPedido.direccionEntrega = oTraspaso.direccionEntrega;
			oPedido.referencias = oTraspaso.referencias;
			oPedido.recibe = oTraspaso.recibe;
			oPedido.flete = oTraspaso.flete;
			oPedido.parametro = oTraspaso.parametro;
			oPedido.estatus = oTraspaso.estatus;
			oPedido.entreCalles = oTraspaso.entreCalles;
			return resultado;
		}

		protected override int ObtenerFolio()
		{
			int folio = datos().ObtenerFolio();
			// The new folio is stored in oPedido.idPedido, so later datos() calls carry it into
			// idTraspaso.
			oPedido.idPedido = oTraspaso.idTraspaso;
			return folio;
		}

		protected override int Guardar() => datos().GuardarPedido();

		/// <summary>
		/// Returns tablaTraspaso when BuscarPedido gives 0, and null otherwise.
		/// </summary>
		protected override DataTable Buscar() => datos().BuscarPedido() == 0 ? oTraspaso.tablaTraspaso : null;

		protected override int Cancelar() => datos().CancelarPedido();

		protected override int CambiarEstatus() => datos().CambiarEstatus();

		/// <summary>
		/// conPrecio selects the variant that also updates the price.
		/// </summary>
		protected override int ModificarRegistro(bool conPrecio) => conPrecio ? datos().ModificarRegistroPrecio() : datos().ModificarRegistro();
	}
}
