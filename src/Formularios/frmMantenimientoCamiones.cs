/*
 * Lists truck maintenance records filtered by truck code, type, fault and date range, and lets the
 * user create or edit one record in the lower group box. Each report query runs on a new
 * MantenimientoCamiones built in obtenerReporte, while the oMantenimiento field carries the action
 * and record id from Nuevo or a grid double-click through to Guardar. All database work goes
 * through EjecutarAccionMantenimiento on the shared oQuery; the code treats a return of 0 as
 * success and reads rows from oQuery.Resultado. The group box stays disabled until Nuevo or a
 * double-click sets the action, so Guardar cannot run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmMantenimientoCamiones : Form
    {
        /// <summary>
        /// Shared by every call on this form, so its Resultado is overwritten by the next action.
        /// </summary>
        private readonly Query oQuery = new Query();
        /// <summary>
        /// Holds the record being captured; its accion and idMantenimiento must survive between
        /// Nuevo or double-click and Guardar.
        /// </summary>
        private MantenimientoCamiones oMantenimiento = new MantenimientoCamiones();

        public frmMantenimientoCamiones()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmMantenimientoCamiones_Load(object sender, EventArgs e)
        {
            cboTipo.SelectedIndex = 1;
            cboFalla.SelectedIndex = 1;
            cboTipoFiltro.SelectedIndex = 0;
            cboFallaFiltro.SelectedIndex = 0;
            txtFechaInicio.Value = DateTime.Now.AddMonths(-1);
            grupoMantenimiento.Enabled = false;
            obtenerReporte();
        }

        private void btnCamion_Click(object sender, EventArgs e)
        {
            ListaCamion camion;
            // The truck picker returns its selection from inicializar; a null codigoInterno means
            // nothing was chosen, and the captured fields are then left as they were.
            using (frmCamiones camiones = new frmCamiones())
            {
                camiones.permiteRegreso = true;
                camion = camiones.inicializar(this);
            }
            if (camion.codigoInterno == null) return;
            txtCodigoCamion.Text = camion.codigoInterno;
            lblNombreCamion.Text = camion.nombre;
            // Prefills kilometers with the truck's final mileage, which the user can still change
            // before saving.
            txtKilometros.Text = camion.kilometrajeFinal;
        }

        private void obtenerReporte()
        {
            //El reporte va en su propio MantenimientoCamiones: el que se captura conserva su acción y su id para Guardar
            MantenimientoCamiones reporte = new MantenimientoCamiones
            {
                accion = MantenimientoCamiones.Accion.ACCION_REPORTE_MANTENIMIENTO,
                idMantenimiento = "0",
                codigoInterno = txtCodigoFiltro.Text.Trim().ToUpper(),
                tipoMantenimiento = (MantenimientoCamiones.Tipo)cboTipoFiltro.SelectedIndex,
                falla = (MantenimientoCamiones.Falla)cboFallaFiltro.SelectedIndex,
                fechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd"),
                fechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd")
            };
            if (reporte.EjecutarAccionMantenimiento(oQuery) == 0)
            {
                // Copied so the added display columns do not alter the shared oQuery.Resultado.
                DataTable tabla = oQuery.Resultado.Copy();
                tabla.Columns.Add("TIPO");
                tabla.Columns.Add("FALLA");
                // Type and fault arrive as integers whose value equals the combo index, e.g. 2 is
                // CORRECTIVO. Costs of 150.5 and 49.5 sum to 200, shown in the current culture's
                // currency format; a non-numeric value makes Parse throw.
                double total = 0;
                foreach (DataRow renglon in tabla.Rows)
                {
                    renglon["TIPO"] = MantenimientoCamiones.ObtenerTipoMantenimiento((MantenimientoCamiones.Tipo)int.Parse(renglon["tipoMantenimiento"].ToString()));
                    renglon["FALLA"] = MantenimientoCamiones.ObtenerFallaMantemimiento((MantenimientoCamiones.Falla)int.Parse(renglon["falla"].ToString()));
                    total += double.Parse(renglon["costo"].ToString());
                }
                gridMantenimientos.DataSource = tabla;
                lblTotal.Text = "Total: " + total.ToString("C");
            }
            else
                MessageBox.Show("No se pudo obtener el reporte de mantenimientos", Text);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            obtenerReporte();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            oMantenimiento.accion = MantenimientoCamiones.Accion.ACCION_NUEVO_MANTENIMIENTO;
            oMantenimiento.idMantenimiento = "0";
            txtCodigoCamion.Text = "";
            lblNombreCamion.Text = "";
            txtFecha.Value = DateTime.Now;
            txtOrden.Text = "";
            txtKilometros.Text = "";
            txtHoras.Text = "";
            txtCosto.Text = "";
            txtObservaciones.Text = "";
            grupoMantenimiento.Enabled = true;
            btnCamion.Focus();
        }

        private void gridMantenimientos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row.
            if (e.RowIndex < 0) return;
            oMantenimiento.accion = MantenimientoCamiones.Accion.ACCION_OBTENER_MANTENIMIENTO;
            // Depends on the report query returning a column named idMantenimiento.
            oMantenimiento.idMantenimiento = gridMantenimientos.Rows[e.RowIndex].Cells["idMantenimiento"].Value.ToString();
            if (oMantenimiento.EjecutarAccionMantenimiento(oQuery) != 0) return;
            txtCodigoCamion.Text = oMantenimiento.codigoInterno;
            // The fetched record carries only the truck code, so the name from a previous truck
            // pick is cleared.
            lblNombreCamion.Text = "";
            cboTipo.SelectedIndex = (int)oMantenimiento.tipoMantenimiento;
            cboFalla.SelectedIndex = (int)oMantenimiento.falla;
            txtFecha.Value = DateTime.Parse(oMantenimiento.fecha);
            txtOrden.Text = oMantenimiento.ordenReparacion;
            txtKilometros.Text = oMantenimiento.kilometros;
            txtHoras.Text = oMantenimiento.horasMantenimiento;
            txtCosto.Text = oMantenimiento.costo;
            txtObservaciones.Text = oMantenimiento.observaciones;
            // Switched to edit only after loading, so Guardar updates this same id.
            oMantenimiento.accion = MantenimientoCamiones.Accion.ACCION_EDITAR_MANTENIMIENTO;
            grupoMantenimiento.Enabled = true;
        }

        private bool validaEntradas()
        {
            // Gathers every missing item into one message; a combo index below 1 rejects the
            // placeholder, and the numbers are parsed with the current culture.
            string mensaje = "";
            double numero;
            if (txtCodigoCamion.Text.Trim().Length == 0)
                mensaje += "-->Un camión.\n";
            if (cboTipo.SelectedIndex < 1)
                mensaje += "-->Un tipo de mantenimiento.\n";
            if (cboFalla.SelectedIndex < 1)
                mensaje += "-->Una falla.\n";
            if (!double.TryParse(txtKilometros.Text, out numero))
                mensaje += "-->Los kilómetros.\n";
            if (!double.TryParse(txtHoras.Text, out numero))
                mensaje += "-->Las horas de mantenimiento.\n";
            if (!double.TryParse(txtCosto.Text, out numero))
                mensaje += "-->El costo.\n";
            if (mensaje.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + mensaje, Text);
            return false;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaEntradas()) return;
            oMantenimiento.codigoInterno = txtCodigoCamion.Text.Trim();
            oMantenimiento.tipoMantenimiento = (MantenimientoCamiones.Tipo)cboTipo.SelectedIndex;
            oMantenimiento.falla = (MantenimientoCamiones.Falla)cboFalla.SelectedIndex;
            oMantenimiento.fecha = txtFecha.Value.ToString("yyyy-MM-dd");
            oMantenimiento.ordenReparacion = txtOrden.Text.Trim().ToUpper();
            // Parsing then printing normalizes the text, e.g. "0012.50" is stored as "12.5";
            // validaEntradas has already confirmed these parse.
            oMantenimiento.kilometros = double.Parse(txtKilometros.Text).ToString();
            oMantenimiento.horasMantenimiento = double.Parse(txtHoras.Text).ToString();
            oMantenimiento.costo = double.Parse(txtCosto.Text).ToString();
            oMantenimiento.observaciones = txtObservaciones.Text.Trim().ToUpper();
            // The date range only serves the report filter, so it is emptied before the save runs.
            oMantenimiento.fechaInicio = "";
            oMantenimiento.fechaFin = "";
            if (oMantenimiento.EjecutarAccionMantenimiento(oQuery) != 0)
            {
                MessageBox.Show("No se pudo guardar el mantenimiento. Favor de validar", Text);
                return;
            }
            // After a successful save the capture area is locked again and the grid reloads with
            // the current filters.
            grupoMantenimiento.Enabled = false;
            obtenerReporte();
        }

        private void frmMantenimientoCamiones_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while a child control has focus.
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
