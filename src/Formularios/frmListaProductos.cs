/*
 * Loads report 100 for the configured branch once, when the form opens, and shows it in the
 * productos grid. The Excel button calls Globales.exportarExcelResultadoSelect with only a file
 * name and an empty second argument, passing no table from this form.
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
    //Listado de los productos de la sucursal, exportable a Excel
    public partial class frmListaProductos : Form
    {
        Reporte oReporte = new Reporte();

        public frmListaProductos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnExcel, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmListaProductos_Load(object sender, EventArgs e)
        {
            oReporte.Operacion = 100;
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            // If the report fails, the grid stays as designed and no message is shown.
            if (oReporte.ReporteTickets() == 0)
                productos.DataSource = Globales.oQueryReportes.Resultado.Copy();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor shows while the export runs.
            Globales.exportarExcelResultadoSelect("ListadoProductos", "");
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmListaProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
