/*
 * Loans and incidences of one employee, plus payments (abonos) against them. The form implements
 * interfaceEmpleados, so estableceCodigoEmpleado can set the employee code and reload the list.
 * cargarPrestamos lists the records for the code and resets editing. A grid double-click loads one
 * record into the fields and shows its payments. Saving updates a record when
 * idPrestamosIncidencia is above 0 and inserts one otherwise. Payments are enabled only for
 * records of tipo 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmPrestamo : Form, interfaceEmpleados
    {
        /// <summary>
        /// A private Query for the loan queries, so their results do not share Globales.oQuery,
        /// which the payment queries use.
        /// </summary>
        private readonly Query oQuery = new Query();
        private Prestamos oPrestamo = new Prestamos();
        /// <summary>
        /// Parallel to cboConcepto.Items: entry i is the idCatalogoSueldo of concept i.
        /// </summary>
        private List<string> idCatalogoSueldo = new List<string>();

        public frmPrestamo()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void estableceCodigoEmpleado(string codigoEmpleado)
        {
            txtCodigoEmpleado.Text = codigoEmpleado;
            cargarPrestamos();
        }

        private void frmPrestamo_Load(object sender, EventArgs e)
        {
            cboTipo.SelectedIndex = 0;
            if (oPrestamo.ObtenerCatalogoSueldo(oQuery) == 0)
                foreach (DataRow concepto in oQuery.Resultado.Rows)
                {
                    idCatalogoSueldo.Add(concepto["idCatalogoSueldo"].ToString());
                    cboConcepto.Items.Add(concepto["descripcion"].ToString());
                }
            // Both groups stay disabled until an employee is loaded.
            grupoPrestamo.Enabled = false;
            grupoAbono.Enabled = false;
        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            using (frmEmpleados empleados = new frmEmpleados())
            {
                empleados.permiteRegreso = true;
                // The opener is this form, which implements interfaceEmpleados through
                // estableceCodigoEmpleado.
                empleados.Opener = this;
                empleados.ShowDialog(this);
            }
        }

        private void txtCodigoEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cargarPrestamos();
        }

        private void cargarPrestamos()
        {
            oPrestamo.idPrestamosIncidencia = 0;
            oPrestamo.codigoInterno = txtCodigoEmpleado.Text.Trim();
            // A failed query binds an empty table, so the grid still clears.
            DataTable tabla = oPrestamo.ObtenerPrestamos(oQuery) == 0 ? oQuery.Resultado.Copy() : new DataTable();
            gridPrestamos.DataSource = tabla;
            gridAbonos.DataSource = null;
            lblPendiente.Text = "";
            grupoAbono.Enabled = false;
            // New records can be entered only once an employee code has been typed.
            grupoPrestamo.Enabled = txtCodigoEmpleado.Text.Trim().Length > 0;
            limpiarPrestamo();
        }

        private void limpiarPrestamo()
        {
            // Resetting the id makes the next save an insert.
            oPrestamo.idPrestamosIncidencia = 0;
            cboConcepto.SelectedIndex = -1;
            cboTipo.SelectedIndex = 0;
            txtMonto.Text = "";
            txtFecha.Value = DateTime.Now;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            limpiarPrestamo();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double monto;
            // The concept must be chosen and the amount must parse and be greater than 0.
            if (cboConcepto.SelectedIndex == -1 || !double.TryParse(txtMonto.Text, out monto) || monto <= 0)
            {
                MessageBox.Show("Favor de especificar el concepto y el monto", Text);
                return;
            }
            oPrestamo.codigoInterno = txtCodigoEmpleado.Text.Trim();
            oPrestamo.idCatalogoSueldo = idCatalogoSueldo[cboConcepto.SelectedIndex];
            oPrestamo.monto = monto.ToString();
            oPrestamo.fecha = txtFecha.Value.ToString("yyyy-MM-dd");
            // Every save stores estatus 1.
            oPrestamo.estatus = 1;
            oPrestamo.tipo = cboTipo.SelectedIndex;
            // The id is above 0 only after a grid double-click has loaded a record.
            int resultado = oPrestamo.idPrestamosIncidencia > 0 ? oPrestamo.ActualizarPrestamos() : oPrestamo.InsertarPrestamos();
            if (resultado != 0)
            {
                MessageBox.Show("No se pudo guardar el préstamo o incidencia", Text);
                return;
            }
            cargarPrestamos();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (gridPrestamos.CurrentRow == null) return;
            if (MessageBox.Show("¿Confirma que desea eliminar el registro seleccionado?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The id is read from the grid column named idPrestamosIncidencia.
            oPrestamo.idPrestamosIncidencia = int.Parse(gridPrestamos.CurrentRow.Cells["idPrestamosIncidencia"].Value.ToString());
            if (oPrestamo.EliminarPrestamos() != 0)
            {
                MessageBox.Show("No se pudo eliminar el registro", Text);
                return;
            }
            cargarPrestamos();
        }

        private void gridPrestamos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            oPrestamo.idPrestamosIncidencia = int.Parse(gridPrestamos.Rows[e.RowIndex].Cells["idPrestamosIncidencia"].Value.ToString());
            // On a nonzero result the fields keep their previous values.
            if (oPrestamo.ObtenerPrestamosPorCodigo() != 0) return;
            // The index is -1 when the concept is not in the catalog, which leaves no concept
            // selected.
            cboConcepto.SelectedIndex = idCatalogoSueldo.IndexOf(oPrestamo.idCatalogoSueldo);
            cboTipo.SelectedIndex = oPrestamo.tipo;
            txtMonto.Text = oPrestamo.monto;
            txtFecha.Value = DateTime.Parse(oPrestamo.fecha);
            cargarAbonos();
        }

        private void cargarAbonos()
        {
            AbonosPrestamo oAbono = new AbonosPrestamo();
            oAbono.codigoPrestamo = oPrestamo.idPrestamosIncidencia.ToString();
            gridAbonos.DataSource = oAbono.ObtenerAbonoPrestamo() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
            // Pending is montoPendiente when the payment lookup returns 0, and otherwise the full
            // loan amount. For example, a loan of 1000 with a failed lookup shows 1000 as
            // currency. double.Parse throws on a non-numeric value.
            lblPendiente.Text = "Pendiente: " + double.Parse(oAbono.ObtenerAbonoPrestamoPorCodigo() == 0 ? oAbono.montoPendiente : oPrestamo.monto).ToString("C");
            txtFechaAbono.Value = DateTime.Now;
            txtAbono.Text = "";
            // Payments can be entered only for records of tipo 0.
            grupoAbono.Enabled = oPrestamo.tipo == 0;
        }

        private void btnAbonar_Click(object sender, EventArgs e)
        {
            double abono;
            if (!double.TryParse(txtAbono.Text, out abono) || abono <= 0)
            {
                MessageBox.Show("Favor de especificar el abono", Text);
                return;
            }
            AbonosPrestamo oAbono = new AbonosPrestamo();
            oAbono.codigoPrestamo = oPrestamo.idPrestamosIncidencia.ToString();
            oAbono.abono = abono.ToString();
            oAbono.fechaAbono = txtFechaAbono.Value.ToString("yyyy-MM-dd");
            oAbono.idUsuario = Globales.Usuario;
            if (oAbono.InsertarAbonoPrestamo() != 0)
            {
                // A nonzero result from InsertarAbonoPrestamo is reported with this message.
                MessageBox.Show("No se pudo registrar el abono. El abono no debe ser mayor a lo pendiente", Text);
                return;
            }
            // Reloading refreshes the payment grid and the pending amount.
            cargarAbonos();
        }

        private void frmPrestamo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
