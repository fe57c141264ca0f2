// Sustituto de Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6 (no servido por ningún registro): solo los miembros que usa el programa; imprime con PrintDocument.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public class Printer
    {
        private readonly List<Action<Graphics, PointF>> partes = new List<Action<Graphics, PointF>>();
        private readonly List<string> lineas = new List<string>();
        private string linea = "";

        public Printer(string nombre)
        {
            DeviceName = nombre;
            FontName = "Courier New";
            FontSize = 9;
        }

        public string DeviceName { get; private set; }
        public string FontName { get; set; }
        public float FontSize { get; set; }

        //Como en VB6: los argumentos se separan por zonas de impresión y cada llamada termina la línea
        public void Print(params object[] argumentos)
        {
            Write(argumentos);
            lineas.Add(linea);
            linea = "";
        }

        public void Write(params object[] argumentos)
        {
            foreach (object argumento in argumentos)
            {
                linea = linea.PadRight((linea.Length + 13) / 14 * 14) + Convert.ToString(argumento).TrimEnd('\n');
            }
        }

        //Coordenadas en twips (1440 por pulgada)
        public void PaintPicture(Image imagen, float x1, float y1, float ancho1, float alto1, float x2, float y2, float ancho2, float alto2)
        {
            // x2, y2, ancho2 and alto2 are ignored, unlike VB6, where they crop the source; twips
            // divided by 14.4 give the print page's hundredths of an inch.
            partes.Add((g, origen) => g.DrawImage(imagen, x1 / 14.4f, y1 / 14.4f, ancho1 / 14.4f, alto1 / 14.4f));
        }

        public void EndDoc()
        {
            if (linea.Length > 0) Print();
            string[] texto = lineas.ToArray();
            string fuente = FontName;
            float tamanio = FontSize;
            partes.Add((g, origen) =>
            {
                using (Font letra = new Font(fuente, tamanio))
                {
                    // All text is drawn as one block at the margin corner on one page, whereas VB6
                    // starts a new page when text overflows.
                    g.DrawString(string.Join("\n", texto), letra, Brushes.Black, origen);
                }
            });
            PrintDocument documento = new PrintDocument();
            documento.PrinterSettings.PrinterName = DeviceName;
            documento.PrintPage += (s, e) => { foreach (Action<Graphics, PointF> parte in partes) parte(e.Graphics, new PointF(e.MarginBounds.Left, e.MarginBounds.Top)); };
            documento.Print();
            KillDoc();
        }

        public void KillDoc()
        {
            partes.Clear();
            lineas.Clear();
            linea = "";
        }
    }

    public class PrinterCollection
    {
        private readonly List<Printer> impresoras = new List<Printer>();

        public PrinterCollection()
        {
            foreach (string nombre in PrinterSettings.InstalledPrinters)
            {
                impresoras.Add(new Printer(nombre));
            }
        }

        public int Count { get { return impresoras.Count; } }

        public Printer this[int indice] { get { return impresoras[indice]; } }
    }

    public static class GlobalModule
    {
        public static PrinterCollection Printers { get { return new PrinterCollection(); } }
    }
}
