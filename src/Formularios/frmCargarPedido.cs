/*
 * Looks up an order by folio and shows its lines. It then loads them into the owning sale form one
 * at a time, as if each code had been typed, and writes each new line's quantity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmCargarPedido : Form
    {
        private Clases.Pedido oPedido = new Clases.Pedido();

        public frmCargarPedido()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnBuscar, btnCargar, btnCancelar }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            int folio;
            // Cleared and disabled first, so a failed search leaves nothing to load.
            grdProductos.Rows.Clear();
            btnCargar.Enabled = false;
            if (!int.TryParse(txtFolio.Text.Trim(), out folio))
            {
                MessageBox.Show("Especifique un folio de pedido válido.", this.Text);
                return;
            }

            oPedido.idPedido = folio;
            if (oPedido.BuscarPedido() != 0)
            {
                MessageBox.Show("No se encontró el pedido " + folio + ".", this.Text);
                return;
            }

            foreach (DataRow dr in oPedido.tablaPedido.Rows)
                grdProductos.Rows.Add(dr["codigoInterno"].ToString(), dr["cantidad"].ToString(), dr["producto"].ToString(), double.Parse(dr["precio"].ToString()).ToString("N"));
            // The order table is dropped once the grid holds its rows.
            oPedido.tablaPedido = null;
            btnCargar.Enabled = grdProductos.Rows.Count > 0;
        }

        private void btnCargar_Click(object sender, EventArgs e)
        {
            // If the owner is not a form that implements interfaces, nothing is loaded and the
            // form just closes.
            interfaces venta = Owner as interfaces;
            if (venta != null)
            {
                // Searches all nested controls for the grid named productos; [0] throws if there
                // is none.
                DataGridView lineas = (DataGridView)((Form)venta).Controls.Find("productos", true)[0];
                foreach (DataGridViewRow row in grdProductos.Rows)
                {
                    // Row count before adding the code. If the code merges into an existing line
                    // instead of adding one, the count does not grow and the order quantity is not
                    // written.
                    int renglones = lineas.Rows.Count;
                    venta.establecerCodigoBuscado(row.Cells[0].Value.ToString());
                    //La cantidad del pedido en la celda de cantidad de la línea nueva, como la escribe el cajero (la venta la valida y suma)
                    if (lineas.Rows.Count > renglones)
                    {
                        // Column 1 of the new line is edited through BeginEdit and EndEdit, so the
                        // grid's normal end-of-edit handling runs.
                        lineas.CurrentCell = lineas.Rows[renglones].Cells[1];
                        if (lineas.BeginEdit(true))
                        {
                            lineas.EditingControl.Text = row.Cells[1].Value.ToString();
                            lineas.EndEdit();
                        }
                    }
                    // Lets the sale form process pending messages before the next code is added.
                    Application.DoEvents();
                }
            }
            Close();
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.Numeros(e);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
