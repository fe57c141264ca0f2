// Reporte de pedidos recibidos por fecha de pago (antes reporteRecibidos.rpt), dibujado por el sustituto de Crystal.
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen
{
	public class reporteRecibidos : ReportClass
	{
		/// <summary>
		/// Rows per page: rows start at y = 75 and take 14 points each, so 45 rows end at 705 on
		/// the 792-point default page.
		/// </summary>
		private const int RenglonesPorHoja = 45;

		private static readonly string[] columnas = { "fecha", "idPedido", "chofer", "importeNota", "pagado", "origen", "tipoNota", "campo1", "campo2", "campo3" };

		private static readonly string[] titulos = { "Fecha", "Pedido", "Chofer", "Importe", "Abonado", "Origen", "Tipo", "Restante", "Fecha pago", "Estatus" };

		/// <summary>
		/// Eleven edges for ten columns: column c spans x[c] to x[c+1], and 594 closes the
		/// 576-point width that starts at 18.
		/// </summary>
		private static readonly float[] x = { 18f, 100f, 135f, 208f, 258f, 308f, 373f, 403f, 453f, 530f, 594f };

		private static float AnchoColumna(int c)
		{
			// Leaves a 2-point gap before the next column; e.g. column 0 is 100 − 18 − 2 = 80
			// points wide.
			return x[c + 1] - x[c] - 2f;
		}

		/// <summary>
		/// Rounds up and never goes below 1, so an empty table still prints headings and totals;
		/// e.g. 46 rows give (46 + 44) / 45 = 2 pages.
		/// </summary>
		protected override int Paginas => Math.Max(1, (Tabla.Rows.Count + RenglonesPorHoja - 1) / RenglonesPorHoja);

		protected override void DibujarPagina(Lienzo l, int pagina)
		{
			l.Texto("Reporte de pedidos recibidos", 18f, 24f, 13f, true, Alineacion.Centro, 576f);
			l.Texto(Formula("rangoFechas"), 18f, 42f, 9f, false, Alineacion.Centro, 576f);
			l.Texto("Hoja " + (pagina + 1) + "/" + Paginas, 18f, 42f, 8f, false, Alineacion.Derecha, 576f);
			float y = 62f;
			l.Linea(18f, y, 594f, y);
			for (int c = 0; c < columnas.Length; c++)
			{
				l.Texto(titulos[c], x[c] + 1f, y + 3f, 7f, true, Alineacion.Izquierda, AnchoColumna(c));
			}
			y += 13f;
			l.Linea(18f, y, 594f, y);
			// Page p covers rows p×45 to p×45+44 and stops at the table's end; e.g. page 1 shows
			// rows 45–89.
			for (int i = pagina * RenglonesPorHoja; i < Tabla.Rows.Count && i < (pagina + 1) * RenglonesPorHoja; i++)
			{
				DataRow r = Tabla.Rows[i];
				for (int c = 0; c < columnas.Length; c++)
				{
					// A column the data set lacks prints blank instead of throwing.
					string valor = r.Table.Columns.Contains(columnas[c]) ? r[columnas[c]].ToString() : "";
					l.Texto(valor, x[c] + 1f, y + 2f, 7f, false, Alineacion.Izquierda, AnchoColumna(c));
				}
				y += 14f;
			}
			l.Linea(18f, y, 594f, y);
			if (pagina == Paginas - 1)
			{
				y += 8f;
				l.Texto("Total pedidos: " + Formula("totalPedidos"), 300f, y, 9f, true, Alineacion.Derecha, 294f);
				l.Texto("Total pagado: " + Formula("totalPagado"), 300f, y + 13f, 9f, true, Alineacion.Derecha, 294f);
				l.Texto("Total por cobrar: " + Formula("totalPorCobrar"), 300f, y + 26f, 9f, true, Alineacion.Derecha, 294f);
				l.Texto(Formula("totalReporte"), 300f, y + 39f, 9f, true, Alineacion.Derecha, 294f);
			}
		}
	}
}
