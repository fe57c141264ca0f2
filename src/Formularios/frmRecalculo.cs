/*
 * A code typed in the box is resolved to a product id, which is 0 when the box is blank and then
 * covers every product. The user confirms, one accionesMovimientos call runs, and its rows fill
 * the result grid.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Recalcula la existencia de los productos a partir de sus movimientos de almacén (accionesMovimientos op 3)
    public partial class frmRecalculo : Form
    {
        private Productos oProductos = new Productos();

        public frmRecalculo()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnRecalcular, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnRecalcular_Click(object sender, EventArgs e)
        {
            int idProducto = 0;
            if (txtCodigo.Text.Trim().Length > 0)
            {
                // The same text is tried both as internal code and as barcode.
                oProductos.codigoInterno = txtCodigo.Text.Trim();
                oProductos.codigoBarra = txtCodigo.Text.Trim();
                if (oProductos.BuscarProductoVenta() != 0)
                {
                    MessageBox.Show("No se encontró el producto.", Text);
                    return;
                }
                idProducto = oProductos.idProducto;
            }
            if (MessageBox.Show("¿Desea recalcular la existencia " + (idProducto == 0 ? "de todos los productos" : "del producto " + oProductos.descripcion) + " con sus movimientos?",
                Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // Twelve slots, of which only 0, 2, 5 and 9 are filled and the rest stay null; slot 2
            // carries 0 when no code was typed.
            string[] Parametros = new string[12];
            Parametros[0] = "3";
            Parametros[2] = idProducto.ToString();
            Parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Parametros[9] = Globales.Usuario.ToString();
            Cursor.Current = Cursors.WaitCursor;
            // The grid and the shared query are emptied first, so a failed run never shows the
            // previous result.
            resultado.DataSource = null;
            Globales.oQuery.Limpiar();
            // Success needs both a 0 return and at least one row; the table is copied so later use
            // of the shared query does not change what the grid shows.
            if (Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                resultado.DataSource = Globales.oQuery.Resultado.Copy();
            }
            else
            {
                MessageBox.Show("No se encontraron productos para recalcular.", Text);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmRecalculo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
