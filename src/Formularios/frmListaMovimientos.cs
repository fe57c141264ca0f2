/*
 * Registers stock movements and lists them by date range. The movement type combo decides which
 * reasons load into cboMotivo, which stays parallel with idCatalogoMovimiento. The product code is
 * resolved when focus leaves the code box, and the product id is kept in txtCodigo.Tag.
 * Registering resolves the code again, validates, inserts and refreshes the list. The list is read
 * through a separate Movimientos object, so listing does not touch the fields set for registering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Movimientos de almacén: entradas y salidas de productos, con su lista por fechas
    public partial class frmListaMovimientos : Form
    {
        private Movimientos oMovimientos = new Movimientos();
        private Productos oProductos = new Productos();
        /// <summary>
        /// Catalog ids, as strings, for each cboMotivo item at the same index.
        /// </summary>
        private List<string> idCatalogoMovimiento = new List<string>();

        public frmListaMovimientos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnRegistrar, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmListaMovimientos_Load(object sender, EventArgs e)
        {
            // Moving from no selection to index 0 raises cboTipo_SelectedIndexChanged, which loads
            // the reasons before the first query.
            cboTipo.SelectedIndex = 0;
            cboTipoLista.SelectedIndex = 0;
            consultar();
        }

        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMotivo.Items.Clear();
            idCatalogoMovimiento.Clear();
            Globales.oQuery.Limpiar();
            // Type codes are the combo index plus one, e.g. index 0 queries tipo=1.
            if (Globales.oQuery.EjecutarSelect(string.Format("select * from catalogoMovimientos where tipo={0}", cboTipo.SelectedIndex + 1)) == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    cboMotivo.Items.Add(dr["descripcion"].ToString());
                    idCatalogoMovimiento.Add(dr["idCatalogoMovimiento"].ToString());
                }
            }
            if (cboMotivo.Items.Count > 0)
            {
                // Preselects the first reason so a movement can be registered without picking one.
                cboMotivo.SelectedIndex = 0;
            }
        }

        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            lblProducto.Text = "";
            // Tag is reset first, so a blank or unknown code leaves it null and blocks
            // registration.
            txtCodigo.Tag = null;
            if (txtCodigo.Text.Trim().Length == 0)
            {
                return;
            }
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            // The same text is tried both as internal code and as barcode.
            oProductos.codigoBarra = txtCodigo.Text.Trim();
            if (oProductos.BuscarProductoVenta() == 0)
            {
                txtCodigo.Tag = oProductos.idProducto;
                // Existence is shown with two decimals, e.g. 12.5 becomes 12.50.
                lblProducto.Text = oProductos.descripcion + "  (existencia: " + oProductos.existencia.ToString("N2") + ")";
            }
            else
            {
                lblProducto.Text = "No se encontró el producto.";
            }
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            double cantidad;
            // Resolves the code again so Tag matches the text in the box even if it changed
            // without losing focus.
            txtCodigo_Leave(sender, e);
            // The quantity must parse and be above zero, so "0" or "-2" are refused.
            if (txtCodigo.Tag == null || !double.TryParse(txtCantidad.Text.Trim(), out cantidad) || cantidad <= 0 || cboMotivo.SelectedIndex < 0)
            {
                MessageBox.Show("Favor de especificar el producto, el motivo y una cantidad válida.", Text);
                return;
            }
            oMovimientos.idProducto = (int)txtCodigo.Tag;
            oMovimientos.cantidad = cantidad;
            oMovimientos.descripcion = txtDescripcion.Text.Trim().ToUpper();
            // Same index-plus-one mapping used for the reason query.
            oMovimientos.tipo = cboTipo.SelectedIndex + 1;
            oMovimientos.fecha = DateTime.Now.ToString("yyyy-MM-dd");
            // Both ends of the date range are set to today.
            oMovimientos.fechaFin = oMovimientos.fecha;
            oMovimientos.idCatalogoMovimiento = int.Parse(idCatalogoMovimiento[cboMotivo.SelectedIndex]);
            if (oMovimientos.InsertarMovimiento() != 0)
            {
                MessageBox.Show("No se pudo registrar el movimiento.", Text);
                return;
            }
            txtCodigo.Clear();
            // Quantity goes back to 1 for the next entry.
            txtCantidad.Text = "1";
            txtDescripcion.Clear();
            lblProducto.Text = "";
            consultar();
        }

        private void consultar()
        {
            Movimientos oLista = new Movimientos();
            oLista.descripcion = "";
            // Unlike registration, the list type is sent as the raw index, so index 0 sends 0.
            oLista.tipo = cboTipoLista.SelectedIndex;
            oLista.fecha = dtpInicio.Value.ToString("yyyy-MM-dd");
            oLista.fechaFin = dtpFin.Value.ToString("yyyy-MM-dd");
            // Cleared first, so a failed query leaves an empty grid rather than the previous rows.
            movimientos.DataSource = null;
            if (oLista.TodosLosMovimientos() == 0)
            {
                movimientos.DataSource = Globales.oQuery.Resultado.Copy();
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            consultar();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmListaMovimientos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
