/*
 * Creates, looks up and changes the status of orders, where Globales.TipoOrden selects a purchase
 * order to a supplier (0) or a transfer order to another branch (1). Load fills cboProveedor
 * together with the idProveedor list, so any combo index also indexes that list. Add looks up
 * products and appends grid rows. Save turns the grid into one multi-row insert text handed to the
 * shared Orden with opcion 1. Search uses opcion 3 and reads item rows back from
 * Globales.oQuery.Resultado, and the status change uses opcion 2.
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
    //Orden de compra a un proveedor (Globales.TipoOrden = 0) u orden de traspaso a otra sucursal (Globales.TipoOrden = 1)
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// One Orden serves save, search and status change. Its fields carry over between handlers,
        /// so each handler sets opcion and the fields it needs right before calling.
        /// </summary>
        private Orden oOrden = new Orden();
        private Productos oProductos = new Productos();
        /// <summary>
        /// Supplier or branch ids as text, in the same order as the cboProveedor items: combo index
        /// i maps to idProveedor[i]. Both are cleared and refilled together.
        /// </summary>
        private List<string> idProveedor = new List<string>();

        public frmOrdenCompra()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnAgregar, btnGuardar, btnBuscar, btnCambiarEstatus, btnNueva, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmOrdenCompra_Load(object sender, EventArgs e)
        {
            // Remembers the type this form was loaded for, so prepararTipoOrden can tell when the
            // menu has switched it.
            oOrden.tipoOrden = Globales.TipoOrden;
            // Clearing first keeps a second Load, from prepararTipoOrden, from appending duplicate
            // statuses, ids and names.
            cboEstatus.Items.Clear();
            idProveedor.Clear();
            cboProveedor.Items.Clear();
            if (Globales.TipoOrden == 0)
            {
                Text = "Orden de Compra";
                lblProveedor.Text = "Proveedor:";
                // The two types list statuses in different orders. Status is stored as
                // SelectedIndex + 1 and shown as estatus - 1, so stored value 2 shows as Parcial
                // here and as Surtida for transfers.
                cboEstatus.Items.AddRange(new object[] { "Emitida", "Parcial", "Surtida", "Cancelada", "Descontinuada" });
                Proveedor oProveedor = new Proveedor();
                oProveedor.descripcion = "";
                // The rows come from the shared Globales.oQuery result. Column 0 goes to the id
                // list and column 1 to the visible name.
                if (oProveedor.buscarProveedores() == 0)
                {
                    foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                    {
                        idProveedor.Add(dr[0].ToString());
                        cboProveedor.Items.Add(dr[1].ToString());
                    }
                }
            }
            else
            {
                Text = "Orden de Traspaso";
                lblProveedor.Text = "Sucursal:";
                cboEstatus.Items.AddRange(new object[] { "Emitida", "Surtida", "Parcial", "Cancelada", "Descontinuada" });
                Sucursal oSucursal = new Sucursal();
                if (oSucursal.CargarSucursales() == 0)
                {
                    foreach (DataRow dr in oSucursal.tablaSucursales.Rows)
                    {
                        // Skips the branch named by the "sucursal" app setting, so a transfer
                        // cannot target the branch it is issued from.
                        if (!dr["idSucursal"].ToString().Equals(ConfigurationManager.AppSettings["sucursal"].ToString()))
                        {
                            idProveedor.Add(dr["idSucursal"].ToString());
                            cboProveedor.Items.Add(dr["descripcion"].ToString());
                        }
                    }
                }
            }
            cboMetodoSurtido.SelectedIndex = 0;
            cboEstatus.SelectedIndex = 0;
        }

        //frmPuntoDeVenta.abreOden reutiliza la ventana abierta: si el menú cambió el tipo de orden, se prepara de nuevo para ese tipo
        public void prepararTipoOrden()
        {
            // Resets only when the type actually differs. Nueva empties the grid and fields, then
            // Load rebuilds the lists for the new type. With the same type, an order in progress
            // survives reopening the window.
            if (oOrden.tipoOrden != Globales.TipoOrden)
            {
                btnNueva_Click(this, EventArgs.Empty);
                frmOrdenCompra_Load(this, EventArgs.Empty);
            }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            double cantidad;
            // Quantity must parse in the current culture and be greater than zero, so "0", "-2" or
            // "abc" stop here.
            if (!double.TryParse(txtCantidad.Text.Trim(), out cantidad) || cantidad <= 0)
            {
                MessageBox.Show("Favor de especificar una cantidad válida.", Text);
                return;
            }
            // The same text goes into both code fields, so the search can match either the
            // internal code or the barcode (a test finds T-100 by "BT-100").
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtCodigo.Text.Trim();
            if (oProductos.BuscarProductoVenta() != 0)
            {
                MessageBox.Show("No se encontró el producto.", Text);
                return;
            }
            // Columns are code, description, quantity, purchase price and id. The price is the
            // product's stored purchase price and is not typed in this window.
            productos.Rows.Add(oProductos.codigoInterno, oProductos.descripcion, cantidad, oProductos.precioCompra, oProductos.idProducto);
            txtCodigo.Clear();
            txtCantidad.Text = "1";
            txtCodigo.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Needs a counterparty chosen and at least one grid row.
            if (cboProveedor.SelectedIndex < 0 || productos.Rows.Count == 0)
            {
                // The noun comes from the label: "Sucursal:" becomes "sucursal".
                MessageBox.Show("Favor de especificar " + lblProveedor.Text.TrimEnd(':').ToLower() + " y al menos un producto.", Text);
                return;
            }
            string cadena = "insert into productosorden values";
            int renglon = 0;
            foreach (DataGridViewRow row in productos.Rows)
            {
                renglon++;
                // Each row becomes "(idOrdenNueva,product,quantity,price,branch,line,type)", with
                // a comma before every row but the first. With two rows: "insert into
                // productosorden values(idOrdenNueva,7,2,50,1,1,0),(idOrdenNueva,9,1,12.5,1,2,0)".
                // idOrdenNueva is literal text, because the new id is not known yet.
                // InvariantCulture keeps 12.5 from becoming "12,5", which would split the value.
                cadena += string.Format(CultureInfo.InvariantCulture, "{0}(idOrdenNueva,{1},{2},{3},{4},{5},{6})", renglon > 1 ? "," : "", row.Cells["idProducto"].Value,
                    row.Cells["cantidad"].Value, row.Cells["precio"].Value, ConfigurationManager.AppSettings["sucursal"], renglon, Globales.TipoOrden);
            }
            oOrden.opcion = 1;
            // Maps the chosen combo index to its id through the parallel list.
            oOrden.idProveedor = int.Parse(idProveedor[cboProveedor.SelectedIndex]);
            oOrden.fecha = DateTime.Now.ToString("yyyy-MM-dd");
            oOrden.metodoSurtido = cboMetodoSurtido.SelectedIndex;
            oOrden.comentarios = txtComentarios.Text.Trim();
            oOrden.referenciaOrden = txtReferencia.Text.Trim();
            oOrden.creador = Globales.nombreUsuario;
            oOrden.cadenaInsert = cadena + ";";
            // On success the new folio appears in txtOrden. Every save uses opcion 1, and the
            // tests show that saving after a search yields a new folio.
            if (oOrden.guardarOrden() == 0)
            {
                txtOrden.Text = oOrden.idOrden.ToString();
                MessageBox.Show("Se guardó la orden con el folio " + oOrden.idOrden, Text);
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            int folio;
            // A non-numeric folio returns without a message.
            if (!int.TryParse(txtOrden.Text.Trim(), out folio))
            {
                return;
            }
            oOrden.opcion = 3;
            oOrden.idOrden = folio;
            if (oOrden.obtenerOrden() != 0)
            {
                MessageBox.Show("No se encontró la orden " + folio, Text);
                return;
            }
            // IndexOf gives -1 when the stored id is not in the list, which leaves no counterparty
            // selected.
            cboProveedor.SelectedIndex = idProveedor.IndexOf(oOrden.idProveedor.ToString());
            // An out-of-range stored method falls back to the first option.
            cboMetodoSurtido.SelectedIndex = oOrden.metodoSurtido >= 0 && oOrden.metodoSurtido < cboMetodoSurtido.Items.Count ? oOrden.metodoSurtido : 0;
            cboEstatus.SelectedIndex = oOrden.estatus - 1;
            txtComentarios.Text = oOrden.comentarios;
            lblFecha.Text = oOrden.fecha + "  " + oOrden.creador;
            // The grid is rebuilt from the result rows. Rows whose codigoInterno is DBNull are not
            // added.
            productos.Rows.Clear();
            foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
            {
                if (dr["codigoInterno"] != DBNull.Value)
                {
                    productos.Rows.Add(dr["codigoInterno"], dr["descripcion"], dr["cantidad"], dr["precio"], dr["idProducto"]);
                }
            }
        }

        private void btnCambiarEstatus_Click(object sender, EventArgs e)
        {
            int folio;
            if (!int.TryParse(txtOrden.Text.Trim(), out folio))
            {
                MessageBox.Show("Favor de especificar el folio de la orden.", Text);
                return;
            }
            oOrden.opcion = 2;
            oOrden.idOrden = folio;
            // Status is stored as index + 1: "Cancelada", at index 3 in both lists, is sent as 4.
            oOrden.estatus = cboEstatus.SelectedIndex + 1;
            oOrden.metodoSurtido = cboMetodoSurtido.SelectedIndex;
            oOrden.referenciaOrden = txtReferencia.Text.Trim();
            if (oOrden.guardarOrden() == 0)
            {
                MessageBox.Show("Se cambió el estatus de la orden " + folio, Text);
            }
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            productos.Rows.Clear();
            txtOrden.Clear();
            txtComentarios.Clear();
            txtReferencia.Clear();
            lblFecha.Text = "";
            // -1 clears the counterparty. cboMetodoSurtido and the code/quantity boxes keep their
            // values.
            cboProveedor.SelectedIndex = -1;
            cboEstatus.SelectedIndex = 0;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOrdenCompra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
