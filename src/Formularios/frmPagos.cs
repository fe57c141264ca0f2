/*
 * Supplier invoice maintenance built around one oFactura that holds the invoice being edited;
 * idFactura 0 means none is loaded. guardar validates the fields, copies them into oFactura, saves
 * with operation 1 when idFactura is 0 or 2 otherwise, and then refreshes the grid through
 * consultar (operation 4, filtered by cboEstatus). Double-clicking a grid row loads that invoice
 * with operation 3. The pay and cancel buttons set estatus and fechaPago and then reuse guardar,
 * so the current field values are saved together with the new status. nuevo resets both oFactura
 * and the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Facturas de los proveedores: registro, pago y cancelación
    public partial class frmPagos : Form
    {
        private Factura oFactura = new Factura();
        /// <summary>
        /// Parallel to cboProveedor.Items: entry i is the id of provider item i.
        /// </summary>
        private List<string> idProveedor = new List<string>();

        public frmPagos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnNuevo, btnGuardar, btnPagar, btnCancelar, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmPagos_Load(object sender, EventArgs e)
        {
            Proveedor oProveedor = new Proveedor();
            oProveedor.descripcion = "";
            if (oProveedor.buscarProveedores() == 0)
            {
                // Column 0 is read as the provider id and column 1 as its name.
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    idProveedor.Add(dr[0].ToString());
                    cboProveedor.Items.Add(dr[1].ToString());
                }
            }
            // The cast relies on the order of cboEstatus items matching EstatusFactura values.
            // consultar and the status label use the same mapping.
            cboEstatus.SelectedIndex = (int)Factura.EstatusFactura.ESTATUS_FACTURA_PENDIENTE;
            nuevo();
        }

        private void nuevo()
        {
            oFactura.idFactura = 0;
            // A new invoice starts as pending with no pay date.
            oFactura.estatus = Factura.EstatusFactura.ESTATUS_FACTURA_PENDIENTE;
            oFactura.fechaPago = "";
            cboProveedor.SelectedIndex = -1;
            txtFactura.Clear();
            txtImporte.Text = "0.00";
            txtCondiciones.Clear();
            txtObservaciones.Clear();
            dtpFechaFactura.Value = DateTime.Now;
            dtpFechaRevision.Value = DateTime.Now;
            // The due date defaults to 30 days after today.
            dtpFechaVencimiento.Value = DateTime.Now.AddDays(30);
            lblEstatusFactura.Text = "Nueva";
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            nuevo();
        }

        private bool guardar()
        {
            double importe;
            // A loaded importe is shown in N2 format. Default double.TryParse accepts thousands
            // separators in the current culture, so a value such as 1,234.50 parses back.
            if (cboProveedor.SelectedIndex < 0 || txtFactura.Text.Trim().Length == 0 || !double.TryParse(txtImporte.Text.Trim(), out importe))
            {
                MessageBox.Show("Favor de especificar el proveedor, la factura y el importe.", Text);
                return false;
            }
            // The operation is 1 while no invoice is loaded and 2 after a grid double-click has
            // set idFactura.
            oFactura.operacion = oFactura.idFactura == 0 ? 1 : 2;
            oFactura.idProveedor = int.Parse(idProveedor[cboProveedor.SelectedIndex]);
            oFactura.factura = txtFactura.Text.Trim().ToUpper();
            oFactura.importe = importe;
            oFactura.condicionesPago = txtCondiciones.Text.Trim();
            oFactura.fechaFactura = dtpFechaFactura.Value.ToString("yyyy-MM-dd");
            oFactura.fechaRevision = dtpFechaRevision.Value.ToString("yyyy-MM-dd");
            oFactura.fechaVencimiento = dtpFechaVencimiento.Value.ToString("yyyy-MM-dd");
            oFactura.Observaciones = txtObservaciones.Text.Trim();
            // A nonzero result returns before the list is refreshed, so the grid keeps its earlier
            // contents.
            if (oFactura.GuardarFactura() != 0)
            {
                return false;
            }
            consultar();
            return true;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (guardar())
            {
                MessageBox.Show("Se guardó la factura " + oFactura.factura, Text);
                // nuevo resets idFactura to 0, so the next save uses operation 1 instead of
                // updating this invoice.
                nuevo();
            }
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            // Paying stamps today's date; cancelling stores an empty pay date.
            cambiarEstatus(Factura.EstatusFactura.ESTATUS_FACTURA_PAGADA, DateTime.Now.ToString("yyyy-MM-dd"), "pagada");
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cambiarEstatus(Factura.EstatusFactura.ESTATUS_FACTURA_CANCELADA, "", "cancelada");
        }

        private void cambiarEstatus(Factura.EstatusFactura estatus, string fechaPago, string texto)
        {
            // A status change needs an invoice loaded from the grid.
            if (oFactura.idFactura == 0)
            {
                MessageBox.Show("Favor de seleccionar una factura de la lista.", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que la factura " + oFactura.factura + " queda " + texto + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oFactura.estatus = estatus;
            oFactura.fechaPago = fechaPago;
            if (guardar())
            {
                nuevo();
            }
        }

        private void consultar()
        {
            // A separate Factura object keeps the listing query from changing the invoice being
            // edited.
            Factura oConsulta = new Factura();
            oConsulta.operacion = 4;
            oConsulta.estatus = (Factura.EstatusFactura)cboEstatus.SelectedIndex;
            facturas.DataSource = null;
            if (oConsulta.ConsultarFacturas() == 0)
            {
                // The result is copied because Globales.oQuery.Resultado is shared and later
                // queries replace it.
                facturas.DataSource = Globales.oQuery.Resultado.Copy();
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            consultar();
        }

        private void facturas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            oFactura.operacion = 3;
            // The first cell of the row is taken as the invoice id.
            oFactura.idFactura = int.Parse(facturas.Rows[e.RowIndex].Cells[0].Value.ToString());
            if (oFactura.BuscarFactura() == 0)
            {
                // IndexOf gives -1 when the provider is not in the combo, which leaves no provider
                // selected.
                cboProveedor.SelectedIndex = idProveedor.IndexOf(oFactura.idProveedor.ToString());
                txtFactura.Text = oFactura.factura;
                txtImporte.Text = oFactura.importe.ToString("N2");
                txtCondiciones.Text = oFactura.condicionesPago;
                txtObservaciones.Text = oFactura.Observaciones;
                dtpFechaFactura.Value = DateTime.Parse(oFactura.fechaFactura);
                dtpFechaRevision.Value = DateTime.Parse(oFactura.fechaRevision);
                dtpFechaVencimiento.Value = DateTime.Parse(oFactura.fechaVencimiento);
                // Shows the status name, followed by the pay date when one is stored.
                lblEstatusFactura.Text = cboEstatus.Items[(int)oFactura.estatus].ToString() + (oFactura.fechaPago.Length > 0 ? " " + oFactura.fechaPago : "");
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPagos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
