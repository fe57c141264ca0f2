/*
 * Shows a PDF file in an embedded Acrobat ActiveX control that fills the window, titled with the
 * document's name. Escape closes the window.
 */
using System;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmVisualizaPdf : Form
    {
        public frmVisualizaPdf()
        {
            InitializeComponent();
        }

        private void frmVisualizaPdf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void frmVisualizaPdf_Load(object sender, EventArgs e)
        {
            
        }

        public void inicializar(string pdfPath, string nombreComprobante)
        {
            this.Text += " [" + nombreComprobante + "]";
            this.pdfComprobante.src = pdfPath;
            // Blocks until the user closes the window, then releases the form, so each instance
            // can be shown only once.
            this.ShowDialog();
            this.Dispose();
        }
    }
}
