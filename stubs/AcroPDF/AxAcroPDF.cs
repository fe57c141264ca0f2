// Sustituto del control ActiveX de Acrobat (AxAcroPDFLib.AxAcroPDF): muestra las páginas del PDF de `src`, dibujadas por pdftoppm (poppler-utils).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Panel, ISupportInitialize
    {
        private string archivo;

        public AxAcroPDF()
        {
            AutoScroll = true;
            BackColor = Color.DimGray;
        }

        public AxHost.State OcxState { get; set; }

        public string src
        {
            get { return archivo; }
            // Setting src renders every page at once as 80 dpi images through pdftoppm, unlike the
            // Acrobat control, which shows the document in its own viewer.
            set { archivo = value; mostrarPaginas(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void mostrarPaginas()
        {
            Controls.Clear();
            string carpeta = Path.Combine(Path.GetTempPath(), "acropdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            ProcessStartInfo inicio = new ProcessStartInfo("pdftoppm", string.Format("-png -r 80 \"{0}\" \"{1}\"", Path.GetFullPath(archivo), Path.Combine(carpeta, "pagina")));
            inicio.UseShellExecute = false;
            inicio.RedirectStandardError = true;
            string error;
            using (Process proceso = Process.Start(inicio))
            {
                error = proceso.StandardError.ReadToEnd();
                proceso.WaitForExit();
            }
            int y = 0;
            foreach (string png in Directory.GetFiles(carpeta, "*.png").OrderBy(nombre => nombre))
            {
                PictureBox pagina = new PictureBox();
                using (Image imagen = Image.FromFile(png))
                {
                    pagina.Image = new Bitmap(imagen);
                }
                pagina.SizeMode = PictureBoxSizeMode.AutoSize;
                pagina.Location = new Point(8, y + 8);
                Controls.Add(pagina);
                y += pagina.Height + 8;
            }
            Directory.Delete(carpeta, true);
            if (y == 0)
            {
                Controls.Add(new Label { Text = "No se pudo abrir el documento " + archivo + "\n" + error, ForeColor = Color.White, AutoSize = true });
            }
        }
    }
}
