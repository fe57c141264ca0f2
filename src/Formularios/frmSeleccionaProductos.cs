/*
 * Lets the user pick which lines of an order are sent and in what quantity. seleccionarProductos
 * fills the grid, shows the form modally and, after OK, writes the checked lines into the caller's
 * list and dictionary; btnAceptar validates before it allows OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmSeleccionaProductos : Form
    {
        public frmSeleccionaProductos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnAceptar, btnCancelar }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void seleccionarProductos(int idPedido, DataTable productos, ref List<string> idProductos, ref Dictionary<string, string> productosConNuevoValor)
        {
            lblPedido.Text = "Pedido " + idPedido.ToString() + ": marque los productos que se enviarán y la cantidad.";
            foreach (DataRow dr in productos.Rows)
            {
                // Columns are 0 check (starts true), 1 line number, 2 internal code, 3 description
                // and 4 editable quantity. The row Tag keeps idProducto and the quantity cell's
                // Tag keeps the ordered quantity as the upper bound.
                int i = grdProductos.Rows.Add(true, dr["renglon"].ToString(), dr["codigoInterno"].ToString(), dr["descripcion"].ToString(), dr["cantidad"].ToString());
                grdProductos.Rows[i].Tag = dr["idProducto"].ToString();
                grdProductos.Rows[i].Cells[4].Tag = dr["cantidad"].ToString();
            }

            // On cancel or close, both outputs are left untouched.
            if (ShowDialog() != DialogResult.OK)
                return;

            foreach (DataGridViewRow row in grdProductos.Rows)
            {
                if (!(bool)row.Cells[0].Value)
                    continue;
                idProductos.Add(row.Tag.ToString());
                // Keyed by line number, so a repeated line number overwrites the earlier quantity.
                productosConNuevoValor[row.Cells[1].Value.ToString()] = row.Cells[4].Value.ToString();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Commits an edit in progress, so the typed quantity is read rather than the previous
            // value.
            grdProductos.EndEdit();
            int seleccionados = 0;
            foreach (DataGridViewRow row in grdProductos.Rows)
            {
                if (!(bool)row.Cells[0].Value)
                    continue;
                double cantidad;
                // Each checked quantity must parse and lie in (0, ordered]. With 5 ordered, 3 or 5
                // pass, while 0 or 6 stops at the first bad line.
                if (!double.TryParse(Convert.ToString(row.Cells[4].Value), out cantidad) || cantidad <= 0 || cantidad > double.Parse(row.Cells[4].Tag.ToString()))
                {
                    MessageBox.Show("La cantidad del renglón " + row.Cells[1].Value + " debe ser mayor a cero y no mayor a la del pedido.", this.Text);
                    return;
                }
                seleccionados++;
            }

            if (seleccionados == 0)
            {
                MessageBox.Show("Seleccione al menos un producto para enviar.", this.Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
