/*
 * Lists, exports and records truck expenses. Reports for the range in txtReporteInicio and
 * txtReporteFin are run through new GastosCamiones objects from prepararConsulta. The oGasto field
 * holds the expense being edited: Nuevo sets it to register, a grid double-click loads a record
 * and switches it to update, and Eliminar sets it to delete. Every call goes through the shared
 * oQuery, so Resultado and Registros must be read right after the call that filled them. Guardar
 * checks the inputs, writes them to oGasto as yyyy-MM-dd dates and numeric strings, and reloads
 * the grid when the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmGastosCamiones : Form
    {
        /// <summary>
        /// Every action reuses this one Query, so its Resultado is replaced on each call; the grid
        /// and the export take a Copy for that reason.
        /// </summary>
        private readonly Query oQuery = new Query();
        private GastosCamiones oGasto = new GastosCamiones();

        public frmGastosCamiones()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmGastosCamiones_Load(object sender, EventArgs e)
        {
            // The report starts one month back by default; the end picker keeps its default value.
            txtReporteInicio.Value = DateTime.Now.AddMonths(-1);
            // The capture group stays locked until Nuevo or a double-click gives oGasto an action
            // to run on Guardar.
            grupoGasto.Enabled = false;
            obtenerGastos();
        }

        //Los reportes van en su propio GastosCamiones: el gasto que se captura conserva su acción y su id para Guardar
        private GastosCamiones prepararConsulta(GastosCamiones.Accion accion)
        {
            return new GastosCamiones
            {
                accion = accion,
                idGastoCamion = "0",
                codigoInterno = "",
                fechaInicio = txtReporteInicio.Value.ToString("yyyy-MM-dd"),
                fechaFin = txtReporteFin.Value.ToString("yyyy-MM-dd"),
                fechaGasto = ""
            };
        }

        private void obtenerGastos()
        {
            // Only a return code of 0 rebinds the grid; any other code leaves the previous rows on
            // screen.
            if (prepararConsulta(GastosCamiones.Accion.ACCION_OBTENER_REPORTE_GASTOS_GRID).ejecutarAccionGastoCamion(oQuery) == 0)
                gridGastos.DataSource = oQuery.Resultado.Copy();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            obtenerGastos();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            GastosCamiones reporte = prepararConsulta(GastosCamiones.Accion.ACCION_OBTENER_REPORTE_GASTOS);
            // The export needs a successful call and at least one row; an error and an empty
            // period both show the same message.
            if (reporte.ejecutarAccionGastoCamion(oQuery) != 0 || oQuery.Registros <= 0)
            {
                MessageBox.Show("No hay gastos en el periodo seleccionado", Text);
                return;
            }
            // The title reuses the yyyy-MM-dd strings stored in the report object, so it matches
            // the range that was queried.
            Globales.exportarExcelGastosCamiones(oQuery.Resultado.Copy(), "GastosCamiones", "Gastos",
                string.Format("GASTOS DE CAMIONES DEL {0} AL {1}", reporte.fechaInicio, reporte.fechaFin));
        }

        private void btnCamion_Click(object sender, EventArgs e)
        {
            ListaCamion camion;
            using (frmCamiones camiones = new frmCamiones())
            {
                camiones.permiteRegreso = true;
                camion = camiones.inicializar(this);
            }
            // A null codigoInterno counts as no selection, and the fields already filled stay as
            // they are.
            if (camion.codigoInterno == null) return;
            txtCodigoCamion.Text = camion.codigoInterno;
            lblNombreCamion.Text = camion.nombre;
            // The truck's last recorded mileage becomes the starting mileage of the new expense.
            txtKmInicial.Text = camion.kilometrajeFinal;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            oGasto.accion = GastosCamiones.Accion.ACCION_REGISTRAR_GASTO;
            oGasto.idGastoCamion = "0";
            txtCodigoCamion.Text = "";
            lblNombreCamion.Text = "";
            // Subtracting DayOfWeek (Sunday = 0) goes back to Sunday; from a Wednesday (3) it goes
            // back 3 days, and the end date is the Saturday six days later.
            txtFechaInicio.Value = DateTime.Now.AddDays(-(int)DateTime.Now.DayOfWeek);
            txtFechaFin.Value = txtFechaInicio.Value.AddDays(6);
            txtFechaGasto.Value = DateTime.Now;
            txtKmInicial.Text = "";
            txtKmFinal.Text = "";
            txtLitros.Text = "";
            txtCostoLitro.Text = "";
            grupoGasto.Enabled = true;
            btnCamion.Focus();
        }

        private void gridGastos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the header row gives RowIndex -1, which is ignored.
            if (e.RowIndex < 0) return;
            oGasto.accion = GastosCamiones.Accion.ACCION_OBTENER_GASTO;
            oGasto.idGastoCamion = gridGastos.Rows[e.RowIndex].Cells["idGastoCamion"].Value.ToString();
            // On success the obtain action fills oGasto's fields from the stored record, which the
            // next lines copy into the controls.
            if (oGasto.ejecutarAccionGastoCamion(oQuery) != 0) return;
            txtCodigoCamion.Text = oGasto.codigoInterno;
            lblNombreCamion.Text = "";
            txtFechaInicio.Value = DateTime.Parse(oGasto.fechaInicio);
            txtFechaFin.Value = DateTime.Parse(oGasto.fechaFin);
            txtFechaGasto.Value = DateTime.Parse(oGasto.fechaGasto);
            txtKmInicial.Text = oGasto.kilometrajeInicial;
            txtKmFinal.Text = oGasto.kilometrajeFinal;
            txtLitros.Text = "0";
            txtCostoLitro.Text = "0";
            // The action switches only after the load succeeds, so the next Guardar updates this
            // same idGastoCamion.
            oGasto.accion = GastosCamiones.Accion.ACCION_ACTUALIZAR_GASTO;
            grupoGasto.Enabled = true;
        }

        /// <summary>
        /// Gathers every missing item into one message instead of stopping at the first; the
        /// numbers are only checked for being parseable, not for range.
        /// </summary>
        private bool validaEntradas()
        {
            string mensaje = "";
            double numero;
            if (txtCodigoCamion.Text.Trim().Length == 0)
                mensaje += "-->Un camión.\n";
            if (txtFechaFin.Value.Date < txtFechaInicio.Value.Date)
                mensaje += "-->Un periodo válido.\n";
            if (!double.TryParse(txtKmInicial.Text, out numero) || !double.TryParse(txtKmFinal.Text, out numero))
                mensaje += "-->El kilometraje inicial y final.\n";
            if (!double.TryParse(txtLitros.Text, out numero) || !double.TryParse(txtCostoLitro.Text, out numero))
                mensaje += "-->Los litros y el costo por litro.\n";
            if (mensaje.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + mensaje, Text);
            return false;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaEntradas()) return;
            oGasto.codigoInterno = txtCodigoCamion.Text.Trim();
            oGasto.fechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oGasto.fechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            oGasto.fechaGasto = txtFechaGasto.Value.ToString("yyyy-MM-dd");
            // Parsing and printing again makes the stored text uniform, for example "0100" becomes
            // "100".
            oGasto.kilometrajeInicial = double.Parse(txtKmInicial.Text).ToString();
            oGasto.kilometrajeFinal = double.Parse(txtKmFinal.Text).ToString();
            oGasto.litros = double.Parse(txtLitros.Text);
            oGasto.costoLitro = double.Parse(txtCostoLitro.Text);
            // The fuel total is litros times cost per litre, for example 50 × 22.5 = 1125.
            oGasto.totalCombustible = (oGasto.litros * oGasto.costoLitro).ToString();
            oGasto.totalMantenimiento = "0";
            int resultado = oGasto.ejecutarAccionGastoCamion(oQuery);
            // A result of 3 returns without a message and leaves the group enabled.
            if (resultado == 3) return;
            if (resultado != 0)
            {
                MessageBox.Show("No se pudo guardar el gasto. Favor de validar", Text);
                return;
            }
            grupoGasto.Enabled = false;
            obtenerGastos();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (gridGastos.CurrentRow == null) return;
            if (MessageBox.Show("¿Confirma que desea eliminar el gasto seleccionado?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            oGasto.accion = GastosCamiones.Accion.ACCION_ELIMINAR_GASTO_CAMION;
            // The id and codigoInterno come from columns of the grid report that obtenerGastos
            // bound.
            oGasto.idGastoCamion = gridGastos.CurrentRow.Cells["idGastoCamion"].Value.ToString();
            oGasto.codigoInterno = gridGastos.CurrentRow.Cells["codigoInterno"].Value.ToString();
            if (oGasto.ejecutarAccionGastoCamion(oQuery) == 0)
                obtenerGastos();
        }

        private void frmGastosCamiones_KeyDown(object sender, KeyEventArgs e)
        {
            // This works from any focused control because the designer sets KeyPreview.
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
