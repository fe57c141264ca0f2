// Parte del sustituto de Crystal Reports: superficie de dibujo en puntos, sobre un Graphics (impresora) o un PDF sencillo escrito a mano.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
	public enum Alineacion
	{
		Izquierda,
		Centro,
		Derecha
	}

	public abstract class Lienzo
	{
		private static readonly Graphics medidor = Graphics.FromImage(new Bitmap(1, 1));

		protected readonly PointF origen;

		protected Lienzo(PointF origen)
		{
			this.origen = origen;
		}

		protected static Font Fuente(float tam, bool negrita)
		{
			return new Font(FontFamily.GenericSansSerif, tam, negrita ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
		}

		public static float Ancho(string texto, float tam, bool negrita)
		{
			lock (medidor)
			{
				medidor.PageUnit = GraphicsUnit.Point;
				using (Font f = Fuente(tam, negrita))
				{
					return medidor.MeasureString(texto ?? "", f, PointF.Empty, StringFormat.GenericTypographic).Width;
				}
			}
		}

		// Escribe el texto con la parte de arriba en y, dentro de [x, x+ancho] (recortado si no cabe).
		public void Texto(string texto, float x, float y, float tam, bool negrita = false, Alineacion alineacion = Alineacion.Izquierda, float ancho = 0f)
		{
			texto = texto ?? "";
			if (ancho > 0f)
			{
				while (texto.Length > 0 && Ancho(texto, tam, negrita) > ancho)
				{
					texto = texto.Substring(0, texto.Length - 1);
				}
				float w = Ancho(texto, tam, negrita);
				if (alineacion == Alineacion.Derecha)
				{
					x += ancho - w;
				}
				else if (alineacion == Alineacion.Centro)
				{
					x += (ancho - w) / 2f;
				}
			}
			if (texto.Length > 0)
			{
				Escribir(texto, origen.X + x, origen.Y + y, tam, negrita, 0f, 0f);
			}
		}

		// Texto girado (grados, contra reloj) en gris: marcas de agua.
		public void TextoGirado(string texto, float x, float y, float tam, float grados, float gris)
		{
			Escribir(texto, origen.X + x, origen.Y + y, tam, true, grados, gris);
		}

		public void Linea(float x1, float y1, float x2, float y2, float grosor = 0.5f)
		{
			Trazar(origen.X + x1, origen.Y + y1, origen.X + x2, origen.Y + y2, grosor);
		}

		public void Rectangulo(float x, float y, float ancho, float alto, float grosor = 0.5f)
		{
			Linea(x, y, x + ancho, y, grosor);
			Linea(x + ancho, y, x + ancho, y + alto, grosor);
			Linea(x + ancho, y + alto, x, y + alto, grosor);
			Linea(x, y + alto, x, y, grosor);
		}

		protected abstract void Escribir(string texto, float x, float y, float tam, bool negrita, float grados, float gris);

		protected abstract void Trazar(float x1, float y1, float x2, float y2, float grosor);
	}

	internal class LienzoGraphics : Lienzo
	{
		private readonly Graphics g;

		public LienzoGraphics(Graphics g, PointF origen)
			: base(origen)
		{
			this.g = g;
		}

		protected override void Escribir(string texto, float x, float y, float tam, bool negrita, float grados, float gris)
		{
			int nivel = (int)(gris * 255f);
			using (Font f = Fuente(tam, negrita))
			using (Brush b = new SolidBrush(Color.FromArgb(nivel, nivel, nivel)))
			{
				if (grados == 0f)
				{
					g.DrawString(texto, f, b, x, y, StringFormat.GenericTypographic);
					return;
				}
				System.Drawing.Drawing2D.GraphicsState estado = g.Save();
				g.TranslateTransform(x, y);
				g.RotateTransform(0f - grados);
				g.DrawString(texto, f, b, 0f, 0f, StringFormat.GenericTypographic);
				g.Restore(estado);
			}
		}

		protected override void Trazar(float x1, float y1, float x2, float y2, float grosor)
		{
			using (Pen p = new Pen(Color.Black, grosor))
			{
				g.DrawLine(p, x1, y1, x2, y2);
			}
		}
	}

	// PDF 1.4 mínimo: fuentes Helvetica estándar (WinAnsi), texto y líneas; sin compresión.
	internal class LienzoPdf : Lienzo
	{
		private readonly SizeF hoja;

		private readonly List<StringBuilder> paginas = new List<StringBuilder>();

		public LienzoPdf(SizeF hoja, PointF origen)
			: base(origen)
		{
			this.hoja = hoja;
		}

		public void NuevaPagina()
		{
			paginas.Add(new StringBuilder());
		}

		private static string N(float v)
		{
			return v.ToString("0.##", CultureInfo.InvariantCulture);
		}

		private static string Cadena(string texto)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in texto)
			{
				if (c == '(' || c == ')' || c == '\\')
				{
					sb.Append('\\').Append(c);
				}
				else
				{
					sb.Append((c < ' ' || c > 'ÿ') ? '?' : c);
				}
			}
			return sb.ToString();
		}

		protected override void Escribir(string texto, float x, float y, float tam, bool negrita, float grados, float gris)
		{
			StringBuilder sb = paginas[paginas.Count - 1];
			double rad = grados * Math.PI / 180.0;
			float c = (float)Math.Cos(rad);
			float s = (float)Math.Sin(rad);
			// y es la parte de arriba del texto; la línea base queda ~0.8 del tamaño más abajo.
			float bx = x + s * tam * 0.8f;
			float by = hoja.Height - y - c * tam * 0.8f;
			sb.Append(N(gris)).Append(" g BT /").Append(negrita ? "F2 " : "F1 ").Append(N(tam)).Append(" Tf ")
				.Append(N(c)).Append(' ').Append(N(s)).Append(' ').Append(N(-s)).Append(' ').Append(N(c)).Append(' ')
				.Append(N(bx)).Append(' ').Append(N(by)).Append(" Tm (").Append(Cadena(texto)).Append(") Tj ET 0 g\n");
		}

		protected override void Trazar(float x1, float y1, float x2, float y2, float grosor)
		{
			paginas[paginas.Count - 1].Append(N(grosor)).Append(" w ").Append(N(x1)).Append(' ').Append(N(hoja.Height - y1)).Append(" m ")
				.Append(N(x2)).Append(' ').Append(N(hoja.Height - y2)).Append(" l S\n");
		}

		public void Guardar(string ruta)
		{
			List<string> objetos = new List<string>();
			StringBuilder kids = new StringBuilder();
			objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
			objetos.Add(null);
			objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
			foreach (StringBuilder pagina in paginas)
			{
				int id = objetos.Count + 1;
				kids.Append(id).Append(" 0 R ");
				objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(hoja.Width) + " " + N(hoja.Height) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (id + 1) + " 0 R >>");
				string contenido = pagina.ToString();
				objetos.Add("<< /Length " + contenido.Length + " >>\nstream\n" + contenido + "endstream");
			}
			objetos[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + paginas.Count + " >>";
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> posiciones = new List<int>();
			for (int i = 0; i < objetos.Count; i++)
			{
				posiciones.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objetos.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int p in posiciones)
			{
				pdf.Append(p.ToString("0000000000")).Append(" 00000 n \n");
			}
			pdf.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			byte[] bytes = new byte[pdf.Length];
			for (int i = 0; i < pdf.Length; i++)
			{
				bytes[i] = (byte)pdf[i];
			}
			File.WriteAllBytes(ruta, bytes);
		}
	}
}
