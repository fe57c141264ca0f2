/*
 * Edits the product lines of a supplier invoice. Load fills cboFactura with invoice labels and the
 * parallel idFactura list. Choosing an invoice loads its stored lines into the grid. Add and
 * Remove change only the grid. Save rebuilds the invoice's lines from the grid as one multi-row
 * insert, or calls EliminarTodosProductosFactura when the grid is empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Productos que contiene una factura de proveedor
    public partial class frmProductosFactura : Form
    {
        /// <summary>
        /// Shared by load and save. idFactura is set from the combo before each call.
        /// </summary>
        private ProductosFactura oProductosFactura = new ProductosFactura();
        private Productos oProductos = new Productos();
        /// <summary>
        /// Invoice ids in the same order as the cboFactura items.
        /// </summary>
        private List<int> idFactura = new List<int>();

        public frmProductosFactura()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnAgregar, btnQuitar, btnGuardar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmProductosFactura_Load(object sender, EventArgs e)
        {
            Factura oFactura = new Factura();
            // Queries with operacion 4 and the status ESTATUS_FACTURA_TODAS, then reads the shared
            // Globales.oQuery result.
            oFactura.operacion = 4;
            oFactura.estatus = Factura.EstatusFactura.ESTATUS_FACTURA_TODAS;
            if (oFactura.ConsultarFacturas() == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    // Folio becomes the id and the label is "Proveedor - Factura", for example
                    // "TRUPER SA - F-300".
                    idFactura.Add(int.Parse(dr["Folio"].ToString()));
                    cboFactura.Items.Add(dr["Proveedor"] + " - " + dr["Factura"]);
                }
            }
        }

        private void cboFactura_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears before the check, so losing the selection leaves an empty grid.
            productos.Rows.Clear();
            if (cboFactura.SelectedIndex < 0)
            {
                return;
            }
            oProductosFactura.idFactura = idFactura[cboFactura.SelectedIndex];
            if (oProductosFactura.ObtenerProductosFactura() == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    // Column order matches the rows added by btnAgregar_Click, so saved and new
                    // lines share one layout.
                    productos.Rows.Add(dr["Codigo"], dr["Producto"], dr["Cantidad"], dr["Precio"], dr["idProducto"]);
                }
            }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            double cantidad, precio;
            // An invoice must be chosen and quantity must be above zero. Price only has to parse,
            // so 0 or negative prices pass.
            if (cboFactura.SelectedIndex < 0 || !double.TryParse(txtCantidad.Text.Trim(), out cantidad) || cantidad <= 0 || !double.TryParse(txtPrecio.Text.Trim(), out precio))
            {
                MessageBox.Show("Favor de seleccionar la factura y especificar la cantidad y el precio.", Text);
                return;
            }
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtCodigo.Text.Trim();
            if (oProductos.BuscarProductoVenta() != 0)
            {
                MessageBox.Show("No se encontró el producto.", Text);
                return;
            }
            // The line exists only in the grid until Guardar.
            productos.Rows.Add(oProductos.codigoInterno, oProductos.descripcion, cantidad, precio, oProductos.idProducto);
            txtCodigo.Clear();
            txtCodigo.Focus();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in productos.SelectedRows)
            {
                productos.Rows.Remove(row);
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cboFactura.SelectedIndex < 0)
            {
                return;
            }
            // Re-read from the combo so the save targets the invoice currently shown.
            oProductosFactura.idFactura = idFactura[cboFactura.SelectedIndex];
            string cadena = "insert into productosfactura values";
            int renglon = 0;
            foreach (DataGridViewRow row in productos.Rows)
            {
                renglon++;
                // Each row becomes "(invoice,product,quantity,price,branch,line)", for example
                // "(15,7,5,50,1,1)". Line numbers count from 1 in grid order, and InvariantCulture
                // keeps decimals written with a point.
                cadena += string.Format(CultureInfo.InvariantCulture, "{0}({1},{2},{3},{4},{5},{6})", renglon > 1 ? "," : "", oProductosFactura.idFactura, row.Cells["idProducto"].Value,
                    row.Cells["cantidad"].Value, row.Cells["precio"].Value, ConfigurationManager.AppSettings["sucursal"], renglon);
            }
            oProductosFactura.cadenaInsertar = cadena + ";";
            // With no rows, the stored lines are deleted instead of inserted. A nonzero result
            // from either call shows the same failure message.
            if ((renglon > 0 ? oProductosFactura.GuardarProductosFactura() : oProductosFactura.EliminarTodosProductosFactura()) != 0)
            {
                MessageBox.Show("No se pudieron guardar los productos de la factura.", Text);
                return;
            }
            MessageBox.Show("Se guardaron los productos de la factura.", Text);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProductosFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
