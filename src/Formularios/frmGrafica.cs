/*
 * Shows one of two charts in a modal dialog, chosen by which crearGrafica overload is called. The
 * query overload fills the adjustments chart from Globales.oQueryFacturas, then looks up any
 * stored corrective action for the period through Globales.oQuery. The DataTable overload fills
 * the sales chart and hides btnAccion. That visibility later tells button3_Click which chart to
 * print. rangoFechas is set during the lookup and reused by button1_Click_1 when it inserts a new
 * action, so the query overload must run before that button is used.
 */
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SelbeFen.Formularios
{
    public partial class frmGrafica : Form
    {
        /// <summary>
        /// Period key: the first 25 characters of the title passed to the query overload, or empty
        /// until a lookup runs.
        /// </summary>
        String rangoFechas = "";

        public frmGrafica()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, button2, btnAccion, button3 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmGrafica_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void frmGrafica_Load(object sender, EventArgs e)
        {
            DataTable Tabla = new DataTable();
            Tabla.Columns.Add("Producto");
            Tabla.Columns.Add("Cantidad");
            Tabla.Rows.Add("Azucar", "2");
            Tabla.Rows.Add("Harina", "20");
            Tabla.Rows.Add("Aceite", "30");
            Tabla.Rows.Add("Frijol", "15");
        }

     

        /// <summary>
        /// The dialog opens only when the query returns 0 and at least one row; otherwise the form
        /// closes without being shown. titulo must have at least 25 characters, or Substring
        /// throws.
        /// </summary>
        public void crearGrafica(string consulta, IWin32Window owner,String titulo)
        {
            rangoFechas = "";
            IList<DataRow> data = null;
            Globales.oQueryFacturas.Limpiar();
            grfAjustes.Visible = true;
            grfReporteVentas.Visible = false;
            if (Globales.oQueryFacturas.EjecutarSelect(consulta) == 0 && Globales.oQueryFacturas.Registros > 0)
            {
                data = Globales.oQueryFacturas.Resultado.AsEnumerable().ToList<DataRow>();

                grfAjustes.Titles["Titulo"].Text = String.Format("Reporte de Ajustes en el Almacen del periodo {0}", titulo);
                // Each row supplies an X value from column Motivo and a Y value from Cantidad, so
                // the query must return both names.
                grfAjustes.Series["Ajustes"].Points.DataBindXY(data, "Motivo", data, "Cantidad");

                // The "#VALY" keyword labels each point with its own Y value.
                grfAjustes.Series["Ajustes"].Label = "#VALY";
                grfAjustes.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
                grfAjustes.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                // Looking up the action also enables or disables btnAccion before the dialog
                // opens.
                grfAjustes.Titles["accionCorrectiva"].Text = buscarAccionCorrectiva(titulo.Substring(0, 25));
                this.ShowDialog(owner);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// tablaReporte must contain Fecha and Cuantos columns; an empty table shows an empty
        /// chart.
        /// </summary>
        public void crearGrafica(IWin32Window owner, String titulo, DataTable tablaReporte)
        {
            this.Text = "Grafica de ventas por periodos";

            IList<DataRow> data = null;
            data = tablaReporte.AsEnumerable().ToList<DataRow>();

            grfReporteVentas.Titles["Title1"].Text = titulo.ToUpper();
            grfReporteVentas.Series["Ventas"].Points.DataBindXY(data, "Fecha", data, "Cuantos");

            grfReporteVentas.Series["Ventas"].Label = "#VALY";
            grfReporteVentas.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            grfReporteVentas.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            grfReporteVentas.ChartAreas[0].AxisY.LabelStyle.Format = "N";
            // Hiding btnAccion is what makes printing pick the sales chart.
            btnAccion.Visible = false;
            grfAjustes.Visible = false;
            grfReporteVentas.Visible = true;
            this.ShowDialog(owner);
        }

        /// <summary>
        /// Only point values and point labels get the currency form, so axis labels keep the plain
        /// "N" format. For example, 1234.5 becomes "$ 1,234.50" under an en-US culture.
        /// </summary>
        private void grfReporteVentas_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            if (e.ElementType == ChartElementType.DataPoint ||
        e.ElementType == ChartElementType.DataPointLabel)
            {
                e.LocalizedValue = "$ " + e.Value.ToString("N");
            }
        }

        /// <summary>
        /// The parameter shadows the field and is copied into it, so a later insert uses the same
        /// key. When a matching row exists, its text is returned and the button is disabled.
        /// Otherwise an empty string comes back and the button is enabled so an action can be
        /// recorded.
        /// </summary>
        private String buscarAccionCorrectiva(String rangoFechas)
        {
            this.rangoFechas = rangoFechas;
            String qry = String.Format
                ("select accion from accionCorrectiva where idSucursal={0} and rangoFechas='{1}';",
                System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString(), MySqlHelper.EscapeString(rangoFechas));
            String accion = "";
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarSelect(qry)==0&& Globales.oQuery.Registros > 0)
            {
                accion = Globales.oQuery.Resultado.Rows[0]["accion"].ToString();
                btnAccion.Enabled = false;
            }
            else
            {
                btnAccion.Enabled = true;
            }
            return accion;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (btnAccion.Visible)
            {   
            grfAjustes.Printing.PrintPreview();
            }
            else
            {
                grfReporteVentas.Printing.PrintPreview();
            }
            
        }

        /// <summary>
        /// A non-blank text from frmAccionCorrectiva is stored for this branch and period with the
        /// current server time. When the call returns 0, the title shows the text and the button is
        /// disabled, which blocks a second entry from this dialog.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            String qry = "";
            frmAccionCorrectiva accion = new frmAccionCorrectiva();
            String data = accion.inicializa(this);
            if (data.Trim().Length > 0)
            {
                qry = String.Format("insert into accionCorrectiva(idSucursal,accion,fecha,rangoFechas) values ({0},'{1}',now(),'{2}')",
                    System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString(), MySqlHelper.EscapeString(data.Trim()), MySqlHelper.EscapeString(rangoFechas));
                Globales.oQuery.Limpiar();
                if (Globales.oQuery.EjecutarSelect(qry)==0)
                {
                    grfAjustes.Titles["accionCorrectiva"].Text = data;
                    btnAccion.Enabled = false;
                }              
            }
            

        }
    }
}
