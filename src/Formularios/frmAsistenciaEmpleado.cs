/*
 * Shows and edits one employee's attendance records for a date range, using HorarioEmpleado with a
 * private Query. The grid lists the range with totals of late arrivals and absences.
 * Double-clicking a row loads it into the editor, Nuevo clears the editor, and Guardar inserts or
 * updates depending on whether a record id is loaded. After a save the editor goes back to insert
 * mode and the grid reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmAsistenciaEmpleado : Form
    {
        /// <summary>
        /// A private Query, so loading here leaves Globales.oQuery alone.
        /// </summary>
        private readonly Query oQuery = new Query();
        /// <summary>
        /// Shared by loading and saving; an idHorarioEmpleado above 0 means the editor holds an
        /// existing record.
        /// </summary>
        private HorarioEmpleado oHorario = new HorarioEmpleado();
        private string codigoEmpleado;

        public frmAsistenciaEmpleado()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public int inicializar(IWin32Window owner, string codigoEmpleado, string nombreCompleto)
        {
            // Stored before ShowDialog because the Load handler reads it.
            this.codigoEmpleado = codigoEmpleado;
            Text = string.Format("Asistencia de [{0}] {1}", codigoEmpleado, nombreCompleto);
            ShowDialog(owner);
            // The form is disposed once the modal closes, and the method always returns 0.
            Dispose();
            return 0;
        }

        private void frmAsistenciaEmpleado_Load(object sender, EventArgs e)
        {
            // Defaults to the current month: on 15 March the range is 1 March to 31 March, which
            // is 1 April minus one day.
            txtFechaInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            txtFechaFin.Value = txtFechaInicio.Value.AddMonths(1).AddDays(-1);
            cargarHorario();
        }

        private void cargarHorario()
        {
            oHorario.opcion = HorarioEmpleado.Operaciones.OBTENER_HORARIO_EMPLEADO;
            oHorario.codigoInterno = codigoEmpleado;
            oHorario.fechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oHorario.fechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            // The single-day field left over from a previous save is cleared before loading.
            oHorario.fecha = "";
            // On failure the grid is bound to an empty table, so both totals show 0.
            DataTable tabla = oHorario.obtenerHorario(oQuery) == 0 ? oQuery.Resultado.Copy() : new DataTable();
            gridHorario.DataSource = tabla;
            int retardos = 0, faltas = 0;
            foreach (DataRow renglon in tabla.Rows)
            {
                // Each row's retardo and falta are summed as numbers: three rows with retardo 1, 0
                // and 1 give 2. int.Parse throws on a non-numeric value.
                retardos += int.Parse(renglon["retardo"].ToString());
                faltas += int.Parse(renglon["falta"].ToString());
            }
            lblTotales.Text = string.Format("Retardos: {0}   Faltas: {1}", retardos, faltas);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            cargarHorario();
        }

        private void gridHorario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row index -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow renglon = gridHorario.Rows[e.RowIndex];
            // Keeping the id makes the next Guardar an update of this record.
            oHorario.idHorarioEmpleado = int.Parse(renglon.Cells["idHorarioEmpleado"].Value.ToString());
            txtFecha.Value = DateTime.Parse(renglon.Cells["fecha"].Value.ToString());
            txtEntrada.Text = renglon.Cells["entrada"].Value.ToString();
            txtSalidaComida.Text = renglon.Cells["salidaComida"].Value.ToString();
            txtEntradaComida.Text = renglon.Cells["entradaComida"].Value.ToString();
            txtSalida.Text = renglon.Cells["salida"].Value.ToString();
            // A flag is checked only when the cell holds "1"; any other value unchecks it.
            chkRetardo.Checked = renglon.Cells["retardo"].Value.ToString() == "1";
            chkFalta.Checked = renglon.Cells["falta"].Value.ToString() == "1";
            chkVacaciones.Checked = renglon.Cells["vacaciones"].Value.ToString() == "1";
            chkPermiso.Checked = renglon.Cells["permiso"].Value.ToString() == "1";
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Id 0 makes the next save an insert.
            oHorario.idHorarioEmpleado = 0;
            txtFecha.Value = DateTime.Now;
            txtEntrada.Text = "";
            txtSalidaComida.Text = "";
            txtEntradaComida.Text = "";
            txtSalida.Text = "";
            chkRetardo.Checked = false;
            chkFalta.Checked = false;
            chkVacaciones.Checked = false;
            chkPermiso.Checked = false;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Update when a record was loaded, insert otherwise.
            oHorario.opcion = oHorario.idHorarioEmpleado > 0 ? HorarioEmpleado.Operaciones.ACTUALIZAR_ACTIVIDAD_EMPLEADO : HorarioEmpleado.Operaciones.GUARDAR_ACTIVIDAD_EMPLEADO;
            oHorario.codigoInterno = codigoEmpleado;
            oHorario.fecha = txtFecha.Value.ToString("yyyy-MM-dd");
            oHorario.entrada = txtEntrada.Text.Trim();
            oHorario.salidaComida = txtSalidaComida.Text.Trim();
            oHorario.entradaComida = txtEntradaComida.Text.Trim();
            oHorario.salida = txtSalida.Text.Trim();
            oHorario.retardo = chkRetardo.Checked ? 1 : 0;
            oHorario.falta = chkFalta.Checked ? 1 : 0;
            oHorario.vacaciones = chkVacaciones.Checked ? 1 : 0;
            oHorario.permiso = chkPermiso.Checked ? 1 : 0;
            // Throws if the sucursal setting is missing or not numeric.
            oHorario.idSucursal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString());
            if (oHorario.ejecutarAccionHorario(oQuery) != 0)
            {
                // On failure the editor keeps its values so the user can try again.
                MessageBox.Show("No se pudo guardar la asistencia del empleado", Text);
                return;
            }
            // Back to insert mode so the next save does not overwrite the record just saved, then
            // the grid shows the change.
            oHorario.idHorarioEmpleado = 0;
            cargarHorario();
        }

        private void frmAsistenciaEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
