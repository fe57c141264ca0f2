/*
 * Puts the trimmed text into both code fields. A 0 from BuscarProductoVenta means the product was
 * found, so its description and price are shown; any other result shows the not-found message. The
 * box text is then selected so the next entry overwrites it.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    //Verificador de precios: busca el producto por su código interno o de barras
    public partial class frmVerPrecio : Form
    {
        public frmVerPrecio()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Productos oProductos = new Productos { codigoInterno = txtCodigo.Text.Trim(), codigoBarra = txtCodigo.Text.Trim() };
            if (oProductos.BuscarProductoVenta() == 0)
            {
                lblDescripcion.Text = oProductos.descripcion;
                lblPrecio.Text = oProductos.precioVenta.ToString("C");
            }
            else
            {
                lblDescripcion.Text = "No se encontró el producto.";
                lblPrecio.Text = "";
            }
            txtCodigo.SelectAll();
        }
    }
}
