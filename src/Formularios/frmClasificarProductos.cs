/*
 * Queries a classification of products for a date range through accionesProductos and shows it in
 * a grid that can then be exported to Excel. clasificacion holds the last successful result and
 * feeds the export. The export button is enabled only while such a result is shown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Clasificación A/B de los productos por su venta en un periodo, con el mínimo y el máximo sugeridos (accionesProductos op 9)
    public partial class frmClasificarProductos : Form
    {
        private DataTable clasificacion;

        public frmClasificarProductos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnClasificar, btnExportar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmClasificarProductos_Load(object sender, EventArgs e)
        {
            // The start date defaults to three months before now.
            dtpInicio.Value = DateTime.Now.AddMonths(-3);
            btnExportar.Enabled = false;
        }

        private void btnClasificar_Click(object sender, EventArgs e)
        {
            // Compares dates only, so a same-day range is accepted whatever the time parts are.
            if (dtpInicio.Value.Date > dtpFin.Value.Date)
            {
                MessageBox.Show("La fecha inicial no puede ser mayor a la final.", Text);
                return;
            }
            // Only slots 0, 11, 14 and 25 are set, and the other slots stay null. Dates are sent
            // as yyyy-MM-dd text and the branch from the sucursal setting is sent in upper case.
            string[] Parametros = new string[35];
            Parametros[0] = "9";
            Parametros[11] = dtpInicio.Value.ToString("yyyy-MM-dd");
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[25] = dtpFin.Value.ToString("yyyy-MM-dd");
            Cursor.Current = Cursors.WaitCursor;
            // Clearing the grid and disabling export first means a failed or empty query leaves
            // nothing stale to export.
            productos.DataSource = null;
            btnExportar.Enabled = false;
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesProductos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // Copy gives the form its own table apart from Globales.oQuery.Resultado; a 0
                // result with no rows counts as nothing to classify.
                clasificacion = Globales.oQuery.Resultado.Copy();
                productos.DataSource = clasificacion;
                btnExportar.Enabled = true;
            }
            else
            {
                MessageBox.Show("No hay productos para clasificar.", Text);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // The range text passed to the export reads like 2024-01-01 al 2024-03-31, built from
            // the same pickers used for the query.
            Globales.exportarExcelClasificacion(clasificacion, "ClasificacionProductos", dtpInicio.Value.ToString("yyyy-MM-dd") + " al " + dtpFin.Value.ToString("yyyy-MM-dd"));
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmClasificarProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
