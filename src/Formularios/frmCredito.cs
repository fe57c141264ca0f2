using System;
using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Crédito (TipoNota 2) o Mayoreo (TipoNota 3, cuando quien la abre le pone ese título): Pedido.GuardarCredito/BuscarCredito
	public partial class frmCredito : frmDocumentoVenta
	{
		public frmCredito()
		{
			InitializeComponent();
		}

		protected override string Impresora => "impresoraCredito";

		protected override int TipoNota => Text.StartsWith("Mayoreo") ? 3 : 2;

		protected override int Guardar() => oPedido.GuardarCredito();

		protected override DataTable Buscar() => oPedido.BuscarCredito() == 0 ? oPedido.tablaPedido : null;

		private void frmCredito_Activated(object sender, EventArgs e)
		{
			Globales.TipoNota = TipoNota;
		}
	}
}
