/*
 * Runs report 50 for the configured branch and the chosen date, shows the tickets and totals them.
 * Both the grid and the total are reset before each query, so a failed query shows an empty grid,
 * 0.00 and a message.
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
    //Ventas del día: los tickets de la fecha y el total vendido (sin los cancelados)
    public partial class frmListaVenta : Form
    {
        Reporte oReporte = new Reporte();

        public frmListaVenta()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this, btnConsultar, btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oReporte.Operacion = 50;
            oReporte.FechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            tickets.DataSource = null;
            txtTotal.Text = "0.00";
            if (oReporte.ReporteTickets() == 0)
            {
                DataTable tabla = Globales.oQueryReportes.Resultado.Copy();
                double total = 0;
                foreach (DataRow fila in tabla.Rows)
                {
                    // Cancelled tickets stay in the grid but are left out of the sum, e.g. totals
                    // of 100, 50 (Cancelado) and 25 give 125.00; the match is on the exact text
                    // "Cancelado".
                    if (fila["Estatus"].ToString() != "Cancelado")
                        total += double.Parse(fila["Total"].ToString());
                }
                tickets.DataSource = tabla;
                // Shown with two decimals in the current culture's number format.
                txtTotal.Text = total.ToString("N2");
            }
            else
            {
                MessageBox.Show("No se encontraron ventas en la fecha especificada.", this.Text);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmListaVenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
