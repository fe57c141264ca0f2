using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    //Muestra la imagen de un producto (archivo en servidorImagenes) con su código y sus descripciones
    public partial class frmImagenProducto : Form
    {
        public frmImagenProducto()
        {
            InitializeComponent();
        }

        public void inicializar(string archivo, string codigo, string descripcion, string descripcion2, IWin32Window owner)
        {
            Text = "Imagen del Producto [" + codigo + "]";
            lblCodigo.Text = codigo;
            lblDescripcion.Text = descripcion;
            lblDescripcion2.Text = descripcion2;
            //Se lee a memoria para no dejar el archivo bloqueado mientras se muestra
            using (MemoryStream imagen = new MemoryStream(File.ReadAllBytes(archivo)))
            {
                imgProducto.Image = new Bitmap(Image.FromStream(imagen));
            }
            ShowDialog(owner);
        }

        private void frmImagenProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
