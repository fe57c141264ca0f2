/*
 * Records expenses against an expense concept and lists those in a date range with their total.
 * Load fills the concept combo and its parallel idGasto list, sets the start date to the first of
 * the month and runs the query. Each successful save clears the inputs and reruns the same query,
 * so the new expense shows if it falls in the range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmEgresos : Form
    {
        private Gastos oGastos = new Gastos();
        /// <summary>
        /// Gasto id for each cboGasto item at the same index; column 0 of the table is the id and
        /// column 1 the description.
        /// </summary>
        private List<int> idGasto = new List<int>();

        public frmEgresos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmEgresos_Load(object sender, EventArgs e)
        {
            cargarGastos();
            // Starts the range on day 1 of the current month, e.g. any day in March gives March 1;
            // the end date keeps the picker's own value.
            txtFechaInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            consultarEgresos();
        }

        private void cargarGastos()
        {
            idGasto.Clear();
            cboGasto.Items.Clear();
            oGastos.descripcion = "";
            if (oGastos.buscarGastos() != 0) return;
            foreach (DataRow gasto in oGastos.tablaGastos.Rows)
            {
                idGasto.Add(int.Parse(gasto[0].ToString()));
                cboGasto.Items.Add(gasto[1].ToString());
            }
            oGastos.tablaGastos = null;
        }

        private void consultarEgresos()
        {
            Egresos oEgresos = new Egresos();
            oEgresos.operacion = 1;
            // For the query, fecha carries the start of the range and fechaEgreso the end.
            oEgresos.fecha = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oEgresos.fechaEgreso = txtFechaFin.Value.ToString("yyyy-MM-dd");
            // A failed query yields an empty table, so the grid is cleared and the total shows
            // zero.
            DataTable tabla = oEgresos.ConsultaEgresos() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
            gridEgresos.DataSource = tabla;
            double total = 0;
            foreach (DataRow renglon in tabla.Rows)
                total += double.Parse(renglon["monto"].ToString());
            lblTotal.Text = "Total: " + total.ToString("C");
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            consultarEgresos();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            string mensaje = "";
            double monto;
            if (cboGasto.SelectedIndex == -1)
                mensaje += "-->Un concepto de gasto.\n";
            // Rejects text that isn't a number and amounts of zero or less; all missing fields are
            // listed in one message.
            if (!double.TryParse(txtMonto.Text, out monto) || monto <= 0)
                mensaje += "-->Un monto.\n";
            if (txtDescripcion.Text.Trim().Length == 0)
                mensaje += "-->Una descripción.\n";
            if (mensaje.Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n" + mensaje, Text);
                return;
            }
            Egresos oEgresos = new Egresos();
            oEgresos.operacion = 0;
            oEgresos.idGasto = idGasto[cboGasto.SelectedIndex];
            // fecha is the registration day, today, while fechaEgreso is the expense date picked
            // by the user.
            oEgresos.fecha = DateTime.Now.ToString("yyyy-MM-dd");
            oEgresos.monto = monto;
            oEgresos.descripcion = txtDescripcion.Text.Trim().ToUpper();
            oEgresos.fechaEgreso = txtFechaEgreso.Value.ToString("yyyy-MM-dd");
            oEgresos.referencia = txtReferencia.Text.Trim().ToUpper();
            if (oEgresos.GuardarEgreso() != 0)
            {
                MessageBox.Show("No se pudo guardar el egreso", Text);
                return;
            }
            // idEgreso is read after GuardarEgreso returns and shown as the folio.
            MessageBox.Show(string.Format("Se registró el egreso con folio {0}", oEgresos.idEgreso), Text);
            // The concept and dates are kept for entering the next expense.
            txtMonto.Text = "";
            txtDescripcion.Text = "";
            txtReferencia.Text = "";
            consultarEgresos();
        }

        private void frmEgresos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
