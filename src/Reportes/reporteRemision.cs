// Remisión (nota) de venta: el formato que antes daba reporteRemision.rpt, dibujado por el sustituto de Crystal (stubs/CrystalDecisions).
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen
{
	/// <summary>
	/// Base remission: Paginas is not overridden, so all rows go on one page. Header data comes
	/// from the first row or from formula fields, and subclasses extend PiePagina or DibujarPagina
	/// to add content.
	/// </summary>
	public class reporteRemision : ReportClass
	{
		protected const float Izq = 36f;

		/// <summary>
		/// With the 36-point left margin, 576 leaves 36 points on the right of the 612-point page
		/// width.
		/// </summary>
		protected const float Der = 576f;

		protected static string Celda(DataRow r, string columna)
		{
			// Gives "" for a null row, which DibujarPagina passes when the table is empty, and for
			// a column the data lacks, so no lookup throws.
			return (r != null && r.Table.Columns.Contains(columna)) ? r[columna].ToString() : "";
		}

		protected override void DibujarPagina(Lienzo l, int pagina)
		{
			DataRow p = Tabla.Rows.Count > 0 ? Tabla.Rows[0] : null;
			l.Texto(Formula("tituloEmpresa"), Izq, 30f, 16f, true, Alineacion.Centro, 380f);
			l.Texto(Formula("subTituloEmpresa"), Izq, 50f, 11f, false, Alineacion.Centro, 380f);
			l.Texto(Formula("direccion"), Izq, 65f, 8f, false, Alineacion.Centro, 380f);
			l.Texto(Formula("municipio"), Izq, 76f, 8f, false, Alineacion.Centro, 380f);
			if (Formula("rfc") != "")
			{
				l.Texto("RFC: " + Formula("rfc"), Izq, 87f, 8f, false, Alineacion.Centro, 380f);
			}
			l.Rectangulo(430f, 28f, 146f, 70f);
			l.Texto("REMISIÓN", 430f, 32f, 10f, true, Alineacion.Centro, 146f);
			// A non-empty folioNuevo formula replaces the order number as the printed folio.
			string folio = Formula("folioNuevo") != "" ? Formula("folioNuevo") : Celda(p, "idPedido");
			l.Texto(folio, 430f, 46f, 13f, true, Alineacion.Centro, 146f);
			l.Texto("Fecha: " + Celda(p, "fecha") + " " + Celda(p, "hora"), 434f, 66f, 8f, false, Alineacion.Izquierda, 140f);
			l.Texto("Pedido: " + Celda(p, "idPedido"), 434f, 80f, 8f, false, Alineacion.Izquierda, 140f);

			float y = 108f;
			Dato(l, "Cliente:", Celda(p, "nombreCliente"), Izq, y, 254f);
			Dato(l, "Teléfono:", Celda(p, "telefonoCliente"), 300f, y, 140f);
			Dato(l, "Celular:", Formula("celular"), 450f, y, 126f);
			// The y += 14f inside the argument moves down before the call, so each of these lines
			// sits 14 points below the previous one.
			Dato(l, "Dirección:", Celda(p, "direccion"), Izq, y += 14f, Der - Izq);
			Dato(l, "Entre calles:", Formula("entreCalles"), Izq, y += 14f, Der - Izq);
			Dato(l, "Referencias:", Celda(p, "referencias"), Izq, y += 14f, Der - Izq);
			Dato(l, "Recibe:", Celda(p, "recibe"), Izq, y += 14f, 200f);
			Dato(l, "Atendió:", Celda(p, "atendido"), 245f, y, 150f);
			Dato(l, "Entrega:", Celda(p, "hoja"), 405f, y, 171f);

			y += 22f;
			// Column edges for code, quantity, description, unit price and amount; each width is
			// the next edge minus this one, less padding, e.g. description 430 − 150 − 4 = 276.
			float[] x = { Izq, 100f, 150f, 430f, 500f, Der };
			l.Linea(Izq, y, Der, y);
			l.Texto("Código", x[0] + 2f, y + 3f, 8f, true);
			l.Texto("Cant.", x[1], y + 3f, 8f, true, Alineacion.Derecha, x[2] - x[1] - 6f);
			l.Texto("Descripción", x[2], y + 3f, 8f, true);
			l.Texto("P. Unitario", x[3], y + 3f, 8f, true, Alineacion.Derecha, x[4] - x[3] - 4f);
			l.Texto("Importe", x[4], y + 3f, 8f, true, Alineacion.Derecha, x[5] - x[4] - 2f);
			y += 14f;
			l.Linea(Izq, y, Der, y);
			foreach (DataRow r in Tabla.Rows)
			{
				l.Texto(Celda(r, "codigoProducto"), x[0] + 2f, y + 3f, 8f, false, Alineacion.Izquierda, x[1] - x[0] - 4f);
				l.Texto(Celda(r, "cantidad"), x[1], y + 3f, 8f, false, Alineacion.Derecha, x[2] - x[1] - 6f);
				l.Texto(Celda(r, "descripcion"), x[2], y + 3f, 8f, false, Alineacion.Izquierda, x[3] - x[2] - 4f);
				l.Texto(Celda(r, "precioUnitario"), x[3], y + 3f, 8f, false, Alineacion.Derecha, x[4] - x[3] - 4f);
				l.Texto(Celda(r, "importe"), x[4], y + 3f, 8f, false, Alineacion.Derecha, x[5] - x[4] - 2f);
				y += 14f;
			}
			l.Linea(Izq, y, Der, y);
			// Totals are hidden only when the formula is exactly "1".
			if (Formula("ocultarTotales") != "1")
			{
				l.Texto("Total: $ " + Celda(p, "total"), 380f, y + 6f, 11f, true, Alineacion.Derecha, Der - 380f);
			}
			l.Texto(Formula("paginacion"), Izq, y + 6f, 8f);
			l.Texto(Formula("esFrente"), Izq, y + 18f, 8f);
			// Starts the footer 30 points under the table, below the two text lines drawn at +6
			// and +18.
			PiePagina(l, y + 30f);
		}

		protected virtual void PiePagina(Lienzo l, float y)
		{
			l.Linea(80f, y + 40f, 260f, y + 40f);
			l.Texto("Recibí de conformidad", 80f, y + 43f, 8f, false, Alineacion.Centro, 180f);
		}

		protected static void Dato(Lienzo l, string etiqueta, string valor, float x, float y, float ancho)
		{
			// The value starts after the bold label plus 4 points and gets the rest of ancho; e.g.
			// a 40-point label in a 254 field leaves 210 for the value at x + 44.
			float w = Lienzo.Ancho(etiqueta, 8f, true) + 4f;
			l.Texto(etiqueta, x, y, 8f, true);
			l.Texto(valor, x + w, y, 8f, false, Alineacion.Izquierda, ancho - w);
		}
	}
}
