// Remisión con marca de agua "PAGADO" / "POR COBRAR" (antes MarcaAgua.rpt), dibujada por el sustituto de Crystal.
using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen
{
	public class MarcaAgua : reporteRemision
	{
		protected override void DibujarPagina(Lienzo l, int pagina)
		{
			l.TextoGirado(Formula("pagado").ToUpper(), 100f, 560f, 54f, 30f, 0.85f);
			base.DibujarPagina(l, pagina);
		}

		protected override void PiePagina(Lienzo l, float y)
		{
			if (Formula("sucursalPago") != "")
			{
				Dato(l, "Pagado en:", Formula("sucursalPago"), 360f, y, 216f);
			}
			if (Formula("totalAbonado") != "")
			{
				Dato(l, "Abonado:", Formula("totalAbonado"), 360f, y + 14f, 216f);
			}
			base.PiePagina(l, y);
		}
	}
}
