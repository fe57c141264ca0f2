/*
 * Queries report 54 for the configured branch up to the chosen date and shows the rows in the
 * creditos grid, with a message when the query fails. The Excel button exports that same grid
 * table, and it is switched on only by a successful query. The wait cursor covers both the query
 * and the export.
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
    //Estado de cuenta de los créditos de proveedores (facturas pendientes) a una fecha, por antigüedad del vencimiento
    public partial class frmEstadoCuentaCreditos : Form
    {
        Reporte oReporte = new Reporte();

        public frmEstadoCuentaCreditos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnConsultar, btnExcel, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oReporte.Operacion = 54;
            oReporte.FechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
            // The branch id comes from the sucursal key in the application settings and must parse
            // as an integer.
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            // Grid and Excel button are cleared first, so a failed query leaves nothing from the
            // previous date to export.
            creditos.DataSource = null;
            btnExcel.Enabled = false;
            if (oReporte.ReporteTickets() == 0)
            {
                creditos.DataSource = Globales.oQueryReportes.Resultado.Copy();
                btnExcel.Enabled = true;
            }
            else
                MessageBox.Show("No hay créditos pendientes a la fecha especificada.", this.Text);
            Cursor.Current = Cursors.Default;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Exports the grid's own table; the file name ends in the date as dd-MM-yyyy, and the
            // title joins the branch header from Globales with the date as dd/MM/yyyy.
            Globales.exportarExcelEstadoCuentaCreditos((DataTable)creditos.DataSource, "EstadoCuentaCreditos" + txtFecha.Value.ToString("dd-MM-yyyy"),
                "Estado de Cuenta", Globales.encabezadoSucursalReportes + "\nEstado de Cuenta de Créditos al " + txtFecha.Value.ToString("dd/MM/yyyy"));
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEstadoCuentaCreditos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
