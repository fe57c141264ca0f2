// Ticket de venta en rollo de 80 mm (antes reporteTickets.rpt), dibujado por el sustituto de Crystal.
using System.Data;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen
{
	public class reporteTickets : ReportClass
	{
		/// <summary>
		/// Text width: on the 226-point roll (about 80 mm) this keeps 10 points on the left and 12
		/// on the right.
		/// </summary>
		private const float Ancho = 204f;

		/// <summary>
		/// Height grows with the rows: 150 points for header and totals plus 22 per row; e.g. 3
		/// rows give 216.
		/// </summary>
		protected override SizeF TamanoHoja => new SizeF(226f, 150f + Tabla.Rows.Count * 22f);

		private string Primero(string columna)
		{
			// Header and total values come from the first row; "" when the table is empty or lacks
			// the column.
			return (Tabla.Rows.Count > 0 && Tabla.Columns.Contains(columna)) ? Tabla.Rows[0][columna].ToString() : "";
		}

		protected override void DibujarPagina(Lienzo l, int pagina)
		{
			l.Texto("Ticket " + Primero("idTicket"), 10f, 10f, 10f, true, Alineacion.Centro, Ancho);
			l.Texto(Primero("fecha") + " " + Primero("hora"), 10f, 26f, 8f, false, Alineacion.Centro, Ancho);
			l.Texto("Atendió: " + Primero("atendido"), 10f, 38f, 8f, false, Alineacion.Izquierda, Ancho);
			float y = 54f;
			l.Linea(10f, y, 10f + Ancho, y);
			foreach (DataRow r in Tabla.Rows)
			{
				l.Texto(r["descripcion"].ToString(), 10f, y + 3f, 7f, false, Alineacion.Izquierda, Ancho);
				l.Texto(r["codigoProducto"] + "  " + r["cantidad"] + " x " + r["precioUnitario"], 10f, y + 12f, 7f, false, Alineacion.Izquierda, 140f);
				// The amount is right-aligned from 150 to the 214 edge, a 64-point box beside the
				// 140-point code line.
				l.Texto(r["importe"].ToString(), 150f, y + 12f, 7f, false, Alineacion.Derecha, 10f + Ancho - 150f);
				y += 22f;
			}
			l.Linea(10f, y, 10f + Ancho, y);
			l.Texto("Subtotal: " + Primero("subtotal"), 10f, y + 6f, 8f, false, Alineacion.Derecha, Ancho);
			l.Texto("IVA: " + Primero("iva"), 10f, y + 18f, 8f, false, Alineacion.Derecha, Ancho);
			l.Texto("Total: " + Primero("total"), 10f, y + 32f, 10f, true, Alineacion.Derecha, Ancho);
		}
	}
}
