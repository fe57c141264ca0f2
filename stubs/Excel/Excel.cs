// Sustituto de Microsoft.Office.Interop.Excel (el programa Excel no está en Linux): abre el libro con EPPlus; solo lo que usa frmActualizarPrecios.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Open(string archivo)
        {
            return new Workbook(new ExcelPackage(new FileInfo(archivo)));
        }
    }

    public class Workbook
    {
        private readonly ExcelPackage paquete;

        internal Workbook(ExcelPackage paquete)
        {
            this.paquete = paquete;
        }

        public IEnumerable<Worksheet> Sheets
        {
            get { return paquete.Workbook.Worksheets.Select(h => new Worksheet(h.Name)).ToList(); }
        }

        /// <summary>
        /// The three arguments are ignored and nothing is saved, whereas Excel's Close saves when
        /// the first is true.
        /// </summary>
        public void Close(object guardarCambios, object archivo, object enviar)
        {
            paquete.Dispose();
        }
    }

    public class Worksheet
    {
        internal Worksheet(string nombre)
        {
            Name = nombre;
        }

        public string Name { get; }
    }
}
