// Sustituto de CrystalDecisions.CrystalReports.Engine: el reporte dibuja sus datos en un Lienzo y los imprime con PrintDocument o los escribe en PDF.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class FormulaFieldDefinition
	{
		public string Text { get; set; }
	}

	public class FormulaFieldDefinitions
	{
		private readonly Dictionary<string, FormulaFieldDefinition> campos = new Dictionary<string, FormulaFieldDefinition>(StringComparer.OrdinalIgnoreCase);

		public FormulaFieldDefinition this[string nombre]
		{
			get
			{
				FormulaFieldDefinition campo;
				if (!campos.TryGetValue(nombre, out campo))
				{
					campo = new FormulaFieldDefinition();
					campos[nombre] = campo;
				}
				return campo;
			}
		}

		// Valor que se muestra: la fórmula es una literal de Crystal ('texto' o "texto"); se quitan las comillas.
		internal string Valor(string nombre)
		{
			FormulaFieldDefinition campo;
			if (!campos.TryGetValue(nombre, out campo) || campo.Text == null)
			{
				return "";
			}
			// Only quoted literals are unwrapped; any other formula text is shown as written,
			// unlike Crystal, which evaluates the formula.
			string t = campo.Text.Trim();
			if (t.Length >= 2 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
			{
				t = t.Substring(1, t.Length - 2);
			}
			return t;
		}
	}

	public class DataDefinition
	{
		public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
	}

	public class PrintOptions
	{
		internal PageMargins margenes = new PageMargins(0, 0, 0, 0);

		public bool DissociatePageSizeAndPrinterPaperSize { get; set; }

		public void ApplyPageMargins(PageMargins margins)
		{
			margenes = margins;
		}
	}

	public class ReportDocument : IDisposable
	{
		protected DataSet datos;

		public DataDefinition DataDefinition { get; } = new DataDefinition();

		public PrintOptions PrintOptions { get; } = new PrintOptions();

		// Tamaño de la hoja en puntos (1/72 de pulgada); carta por omisión.
		protected virtual SizeF TamanoHoja => new SizeF(612f, 792f);

		protected virtual int Paginas => 1;

		protected virtual void DibujarPagina(Lienzo lienzo, int pagina)
		{
		}

		protected string Formula(string nombre)
		{
			return DataDefinition.FormulaFields.Valor(nombre);
		}

		protected DataTable Tabla => (datos != null && datos.Tables.Count > 0) ? datos.Tables[0] : new DataTable();

		public void SetDataSource(DataSet dataSet)
		{
			datos = dataSet;
		}

		public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool collated)
		{
			using (PrintDocument documento = new PrintDocument())
			{
				documento.DocumentName = GetType().Name;
				documento.PrinterSettings = printerSettings;
				documento.PrinterSettings.Collate = collated;
				if (pageSettings != null)
				{
					documento.DefaultPageSettings = pageSettings;
				}
				if (PrintOptions.DissociatePageSizeAndPrinterPaperSize)
				{
					documento.DefaultPageSettings.PaperSize = new PaperSize(GetType().Name, (int)(TamanoHoja.Width * 100f / 72f), (int)(TamanoHoja.Height * 100f / 72f));
				}
				documento.PrintController = new StandardPrintController();
				int pagina = 0;
				int total = Paginas;
				documento.PrintPage += delegate (object s, PrintPageEventArgs e)
				{
					e.Graphics.PageUnit = GraphicsUnit.Point;
					DibujarPagina(new LienzoGraphics(e.Graphics, Margen), pagina);
					pagina++;
					e.HasMorePages = pagina < total;
				};
				documento.Print();
			}
		}

		public void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			// formatType is ignored and a PDF is always written, whereas Crystal writes the format
			// it is given.
			LienzoPdf pdf = new LienzoPdf(TamanoHoja, Margen);
			for (int i = 0; i < Paginas; i++)
			{
				pdf.NuevaPagina();
				DibujarPagina(pdf, i);
			}
			pdf.Guardar(fileName);
		}

		// Márgenes de Crystal en twips (1/1440 in) → puntos.
		private PointF Margen => new PointF(PrintOptions.margenes.leftMargin / 20f, PrintOptions.margenes.topMargin / 20f);

		public void Dispose()
		{
			datos = null;
		}
	}

	public class ReportClass : ReportDocument
	{
	}
}
