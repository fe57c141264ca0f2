/*
 * Shows per-product sales for a date range and the branch from the application settings. One
 * Reporte object is loaded with operation 52, both dates as yyyy-MM-dd and the branch id, then
 * ReporteTickets runs and a copy of the shared report query's rows fills the grid.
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
    //Ventas por producto (cantidad e importe de los tickets no cancelados) en un periodo
    public partial class frmReporteProductos : Form
    {
        Reporte oReporte = new Reporte();

        public frmReporteProductos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oReporte.Operacion = 52;
            oReporte.FechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            // A missing sucursal setting or a non-numeric value throws here instead of showing a
            // message.
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            productos.DataSource = null;
            if (oReporte.ReporteTickets() == 0)
                productos.DataSource = Globales.oQueryReportes.Resultado.Copy();
            else
                MessageBox.Show("No se encontraron ventas en el periodo especificado.", this.Text);
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReporteProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
