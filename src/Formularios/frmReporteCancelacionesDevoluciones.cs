/*
 * Fills the grid for the chosen period and the branch from the application settings. One Reporte
 * object gets operation 53, both dates, the branch and a document-type flag, ReporteTickets runs,
 * and a copy of the shared report query's rows is shown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Tickets o notas cancelados y devueltos en un periodo
    public partial class frmReporteCancelacionesDevoluciones : Form
    {
        Reporte oReporte = new Reporte();

        public frmReporteCancelacionesDevoluciones()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oReporte.Operacion = 53;
            // Dates go as yyyy-MM-dd strings, so only the date part of each picker is used.
            oReporte.FechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            // 0 when the ticket option is checked, 1 for any other choice.
            oReporte.idLinea = rdioTicket.Checked ? 0 : 1;
            documentos.DataSource = null;
            // On a nonzero result the grid stays empty, having been cleared just before.
            if (oReporte.ReporteTickets() == 0)
                documentos.DataSource = Globales.oQueryReportes.Resultado.Copy();
            else
                MessageBox.Show("No se encontraron cancelaciones ni devoluciones en el periodo especificado.", this.Text);
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReporteCancelacionesDevoluciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
