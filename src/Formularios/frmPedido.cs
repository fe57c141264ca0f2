using System;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Pedido de un cliente con entrega (TipoNota 1, folio "R-"): se guarda y se busca con Pedido.GuardarPedido/BuscarPedido
	public partial class frmPedido : frmDocumentoVenta
	{
		public frmPedido()
		{
			InitializeComponent();
		}

		protected override int TipoNota => 1;

		private void frmPedido_Activated(object sender, EventArgs e)
		{
			Globales.TipoNota = TipoNota;
		}
	}
}
