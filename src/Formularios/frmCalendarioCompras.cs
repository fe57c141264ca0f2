/*
 * Shows a weekly grid in which each row is a zone or product key loaded from the database and each
 * of the seven columns is a day, and marks the day that holds that row's scheduled count. On load,
 * llenarFechas draws the week containing today, cargarEncabezadosFila adds the rows, and
 * buscaCalendarizacion places each row's mark from its stored date and its interval in days. The
 * previous and next buttons redraw the columns one week away and move each row's tracked date back
 * or forward by its interval, keeping that date per row in fechaActualConteo. Double-clicking a
 * cell saves that day as the row's date, using the interval chosen in the combo box. A right-click
 * menu requests a count-format report for the clicked row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using System.Configuration;

namespace SelbeFen.Formularios
{
    public partial class frmCalendarioCompras : Form
    {

        /// <summary>
        /// Date currently marked for each grid row, as "yyyy-MM-dd", indexed by row index. It is
        /// allocated in cargarEncabezadosFila once the rows exist. It carries a row's position from
        /// one week to the next during navigation.
        /// </summary>
        private string[] fechaActualConteo;
        private CalendarioConteo oCalendarioConteo = new CalendarioConteo();
        /// <summary>
        /// The seven dates shown, in column order, kept in step with nombreColumnas, which holds
        /// the same dates as "yyyy-MM-dd" strings for lookup and for IndexOf to find a column.
        /// </summary>
        private List<DateTime> todosLosDias = new List<DateTime>();
        private List<string> nombreColumnas = new List<string>();
        private Reporte oReporte = new Reporte();
        private string zonaSeleccionada = "";
        /// <summary>
        /// Net count of forward clicks minus backward clicks.
        /// </summary>
        private int diasIniciales;
        /// <summary>
        /// Direction of the last week change: true going forward, false going back.
        /// buscaCalendarizacion uses it to add or subtract the interval.
        /// </summary>
        private bool subiendoSemanas;
        /// <summary>
        /// True only during the first fill in Load. While it is set, stored dates earlier than the
        /// visible week are advanced into it, and the interval shift is skipped.
        /// </summary>
        private bool cargaInicial;

        public frmCalendarioCompras()
        {
            InitializeComponent();
            // Applies the shared color scheme to the form and its three buttons.
            Globales.cambiarColor(new List<Control>() { this, btnAnterior, btnAceptar, btnSiguiente }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCalendarioConteo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so Escape reaches this handler even when the grid
            // has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void inicializarDias()
        {
            subiendoSemanas = true;
            cargaInicial = true;
            // Monday gives 0 and Sunday gives 6. On a Thursday this returns 3, so llenarFechas
            // starts three days back, on Monday, and the grid shows Monday to Sunday of the
            // current week.
            int diasHaciaSemanaActual = diaDeLaSemanaNumero(DateTime.Now);
            llenarFechas(DateTime.Now, diasHaciaSemanaActual);  
            cargarEncabezadosFila();

            // With no rows, fechaActualConteo may be unallocated, so the lookup is skipped.
            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();
        }

        private void cargarEncabezadosFila()
        {
            // Query option 0 lists the objects to count. Each result row becomes a grid row, with
            // "zona" as its visible header and "clave" stored in the header Tag as the key for
            // later queries.
            oCalendarioConteo.opcion = 0;
            if (oCalendarioConteo.ObtenerObjetosContabilizar() == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                { 
                    calendario.Rows.Add();
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Value = dr["zona"].ToString();
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Tag = dr["clave"].ToString();

                    // Rows whose zone text contains "PROD" get a goldenrod background.
                    if (dr["zona"].ToString().IndexOf("PROD") >= 0)
                        calendario.Rows[calendario.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Goldenrod;
                }
                // Sized to the final row count, so it is only valid if the rows are not added to
                // later.
                fechaActualConteo = new string[calendario.Rows.Count];
            }
        }

        /// <summary>
        /// Moves a stored date forward by whole intervals until it is on or after the first visible
        /// day. For example, a date 25 days before the first column with parametro 10 becomes 15
        /// days before, then 5 days before, then 5 days after, which is returned as "yyyy-MM-dd".
        /// </summary>
        private string validaFechaMenor(string fechaInicial, int parametro)
        {
            string fechaResultado = fechaInicial;
            // Expects the "yyyy-MM-dd" layout: year at characters 0–3, month at 5–6, day at 8–9.
            DateTime fecha = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(5, 2)), int.Parse(fechaInicial.Substring(8, 2)));
            if (fecha < todosLosDias.First())
            {
                fecha = fecha.AddDays(parametro);
                fechaResultado = validaFechaMenor(fecha.ToString("yyyy-MM-dd"), parametro);
            }

            return fechaResultado;
        }

        /// <summary>
        /// For each row, option 2 fetches the stored date and interval, then marks the one visible
        /// column for that row and colors it by pintarFecha. A stored date inside the week is
        /// marked directly. Otherwise the row's tracked date is shifted by one interval in the
        /// direction of navigation, and the mark appears only if the shifted date lands in this
        /// week.
        /// </summary>
        private void buscaCalendarizacion()
        {
            string fecha = "";
            string fechaAnt = "";
            DateTime fechaBase;
            int indexColumna = -1;
            oCalendarioConteo.opcion = 2;

            int parametro = 0;
            foreach (DataGridViewRow dr in calendario.Rows)
            {
                oCalendarioConteo.clave = dr.HeaderCell.Tag.ToString();
                if (oCalendarioConteo.BuscarCalendario() == 0)
                {
                    //Ajustamos la fecha de acuerdo a la programada en base de datos para mostrar el calendario de acuerdo a la programada
                    string fechaCalendario = Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();

                    // Reorders the stored text into "yyyy-MM-dd" by taking characters 6–9 as the
                    // year, 3–4 as the month and 0–1 as the day. The row Tag keeps this date for
                    // the save check and as a fallback.
                    dr.Tag = string.Format("{0}-{1}-{2}", fechaCalendario.Substring(6, 4), fechaCalendario.Substring(3, 2), fechaCalendario.Substring(0, 2));

                    parametro = int.Parse(Globales.oQuery.Resultado.Rows[0]["parametro"].ToString());
                    fecha = string.Format("{0}-{1}-{2}", fechaCalendario.Substring(6, 4), fechaCalendario.Substring(3, 2), fechaCalendario.Substring(0, 2));

                    // Only on first load is an earlier stored date advanced into the visible week.
                    if (cargaInicial)
                        fecha = validaFechaMenor(fecha, parametro);

                    if (nombreColumnas.Contains(fecha))
                    {
                        fechaActualConteo[dr.Index] = fecha;
                        fechaBase = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2)));
                        indexColumna = nombreColumnas.IndexOf(fechaBase.ToString("yyyy-MM-dd"));
                        dr.Cells[indexColumna].Value = "a";

                        pintarFecha(fecha, dr.Index, indexColumna);
                    }
                    else
                    {
                        // Null for a row that has never been marked.
                        fechaAnt = fechaActualConteo[dr.Index];

                        if (nombreColumnas.Contains(fechaAnt))
                        {
                            fecha = fechaAnt;
                            fechaActualConteo[dr.Index] = fecha;

                        }
                        else if (!cargaInicial)
                            fecha = fechaAnt;

                        // Reached when the row has no tracked date yet. The stored date from the
                        // row Tag is used as the starting point.
                        if (fecha == null)
                            fecha = string.Format("{0}-{1}-{2}", dr.Tag.ToString().Substring(0, 4), dr.Tag.ToString().Substring(5, 2), dr.Tag.ToString().Substring(8, 2));

                        fechaBase = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2)));

                        // Going forward with a 7-day interval moves a mark on last week's
                        // Wednesday to this week's Wednesday. With a 15-day interval it falls
                        // outside the week, the tracked date stays unchanged, and the next forward
                        // click tries again from the same date.
                        if (!cargaInicial)
                        {
                            if (!subiendoSemanas)
                                fechaBase = fechaBase.AddDays(-parametro);
                            else
                                fechaBase = fechaBase.AddDays(parametro);
                        }

                        indexColumna = nombreColumnas.IndexOf(fechaBase.ToString("yyyy-MM-dd"));
                        // A date not shown this week leaves the row blank, and its tracked date is
                        // not updated.
                        if (indexColumna >= 0)
                        {
                            dr.Cells[indexColumna].Value = "a";

                            if (!cargaInicial)
                                fechaActualConteo[dr.Index] = fechaBase.AddDays(subiendoSemanas ? 0: 0).ToString("yyyy-MM-dd");
                            else
                                fechaActualConteo[dr.Index] = fechaBase.ToString("yyyy-MM-dd");

                            pintarFecha(fechaActualConteo[dr.Index], dr.Index, indexColumna);
                        }
                    }
                }
            }          
        }

        private void limpiarContenidoFila(int indexFila)
        {
            foreach (DataGridViewCell cel in calendario.Rows[indexFila].Cells)
                cel.Value = string.Empty;
        }

        private void limpiarCalendario()
        {
            // Flattens every cell of every row so all marks are blanked before the columns are
            // redated. Cell styles are left as they are.
            var cells = calendario.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell);

            foreach (DataGridViewCell cell in cells)
                cell.Value = string.Empty;
        }

        /// <summary>
        /// Gives column i the date fechaBase plus (i − dias) days, with the time removed. With dias
        /// 7 the week before the first shown date is drawn, and with dias −1 the week after the
        /// last shown date is drawn.
        /// </summary>
        private void llenarFechas(DateTime fechaBase, int dias)
        {
            int contador = 0;
            int diasCompletados = 0;

            todosLosDias.Clear();
            nombreColumnas.Clear();

            foreach (DataGridViewColumn col in calendario.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                DateTime fechaActual = new DateTime(fechaBase.Year, fechaBase.Month, fechaBase.Day).AddDays(contador - dias);
                col.HeaderText = diaDeLaSemanaCadena(fechaActual) + " [" + fechaActual.ToString("dd/MM/yyyy") + "]";
                col.Tag = fechaActual.ToString("yyyy-MM-dd");

                // Highlights today's column by comparing short date strings.
                if (fechaActual.ToShortDateString() == DateTime.Now.ToShortDateString())
                    col.DefaultCellStyle.BackColor = Color.DarkSalmon;
                else
                    col.DefaultCellStyle.BackColor = Color.White;

                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The "a" marker is drawn in the Webdings font as a symbol, not as a letter.
                col.DefaultCellStyle.Font = new Font("Webdings", 42);
                todosLosDias.Add(fechaActual);
                nombreColumnas.Add(fechaActual.ToString("yyyy-MM-dd"));

                contador++;
                diasCompletados++;

                
            }

            calendario.ClearSelection();
        }

        private string diaDeLaSemanaCadena(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "Lunes";
                case DayOfWeek.Tuesday:
                    return "Martes";
                case DayOfWeek.Wednesday:
                    return "Miercoles";
                case DayOfWeek.Thursday:
                    return "Jueves";
                case DayOfWeek.Friday:
                    return "Viernes";
                case DayOfWeek.Saturday:
                    return "Sabado";
                case DayOfWeek.Sunday:
                    return "Domingo";
                default:
                    return "DiaDesconocido";
            }
        }

        /// <summary>
        /// Monday-based offset from 0 to 6, used as the number of days back to the start of the
        /// week.
        /// </summary>
        private int diaDeLaSemanaNumero(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return 0;
                case DayOfWeek.Tuesday:
                    return 1;
                case DayOfWeek.Wednesday:
                    return 2;
                case DayOfWeek.Thursday:
                    return 3;
                case DayOfWeek.Friday:
                    return 4;
                case DayOfWeek.Saturday:
                    return 5;
                case DayOfWeek.Sunday:
                    return 6;
                default:
                    return -1;
            }
        }
        
        private void frmCalendarioConteo_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            inicializarDias();
            // Cleared after the first fill, so week navigation uses the interval-shift path.
            cargaInicial = false;
            // Index 1 selects "10" from the fixed list. Because the combo is a drop-down list, its
            // text always parses as one of the listed numbers.
            cboParametro.SelectedIndex = 1;

            Cursor.Current = Cursors.Default;
        }

        private void calendario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Passes the row key from the header Tag and the column date from the column Tag, as
            // "yyyy-MM-dd".
            this.guardarFechaRevision(e.RowIndex, e.ColumnIndex, calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString(), calendario.Columns[e.ColumnIndex].Tag.ToString());
        }

        private void guardarFechaRevision(int fila, int columna, string clave, string fecha)
        {
            // The row Tag holds the stored date once buscaCalendarizacion or a previous save has
            // set it. Clicking the same day does nothing. A different day asks before replacing
            // the date.
            if (calendario.Rows[fila].Tag != null)
            {
                string fechaActualFila = calendario.Rows[fila].Tag.ToString().Trim();

                if (fechaActualFila == fecha)
                    return;
                
                if(fechaActualFila.Length > 0)
                    if(MessageBox.Show(string.Format("La fila seleccionada ya contiene [{0}] como fecha de revisión,\n¿Desea reemplazarla por la seleccionada [{1}]?", fechaActualFila, fecha), this.Text, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                        return;
            }


            // Option 1 saves the key, the chosen day and the interval from the combo box. A result
            // of 0 means success, and only then is the grid updated.
            oCalendarioConteo.opcion = 1;
            oCalendarioConteo.descripcion = "Calendario de conteo para la zona/producto: " + clave;
            oCalendarioConteo.clave = clave;
            oCalendarioConteo.fecha = fecha;
            oCalendarioConteo.parametro = int.Parse(cboParametro.Text);

            if (oCalendarioConteo.GuardarCalendario() == 0)
            {
                // Clears the old mark in the row before drawing the new one, and updates both the
                // tracked date and the row Tag.
                limpiarContenidoFila(fila);
                fechaActualConteo[fila] = fecha;
                calendario.Rows[fila].Cells[columna].Value = "a";
                calendario.Rows[fila].Tag = fecha;
                pintarFecha(fecha, fila, columna);
            }
            else
                MessageBox.Show("No se pudo registrar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
        }

        private void pintarFecha(string fecha, int fila, int columna)
        {
            // "yyyy-MM-dd" with the dashes removed becomes the integer yyyyMMdd, whose numeric
            // order matches date order. The mark is red for past days, orange for today and green
            // for future days.
            int fechaSeleccionada = int.Parse(fecha.Replace("-", ""));
            int fechaActual = int.Parse(DateTime.Now.ToString("yyyyMMdd"));

            if (fechaSeleccionada < fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Red;
            if (fechaSeleccionada == fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Orange;
            if (fechaSeleccionada > fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Green;
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = false;
            // Drawing starts from the current first column, so each click moves exactly one week
            // back.
            diasIniciales -= 1;
            limpiarCalendario();
            llenarFechas(todosLosDias.First(), 7);

            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();

            Cursor.Current = Cursors.Default;
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = true;
            diasIniciales += 1;
            limpiarCalendario();
            // Drawing starts from the current last column, so each click moves exactly one week
            // forward.
            llenarFechas(todosLosDias.Last(), -1);

            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();

            Cursor.Current = Cursors.Default;
        }

       private void calendario_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
       {
           if (e.Button == MouseButtons.Right)
           {
               // Selects only the clicked cell and remembers its row key for the menu action.
               // Clicks on headers, where an index is −1, leave the key empty and show no menu.
               calendario.ClearSelection();
               zonaSeleccionada = "";

               if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
               {
                   calendario.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                   zonaSeleccionada = calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString().Trim();
                   subMenuConteo.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
               }
           }
       }
       
        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zonaSeleccionada.Trim().Length == 0)
            {
                MessageBox.Show("No se ha seleccionado una Zona Válida", this.Text);
                return;
            }
            else if (calendario.SelectedCells[0].Value == null)
            {
                MessageBox.Show("La zona seleccionada no contiene una fecha programada de conteo.\nFavor de validar", this.Text);
                return;
            }
            
            // Report operation 29 is used for zones, and 30 for the keys "A" and "B", which are
            // also titled as products.
            oReporte.Operacion = 29;
            if (zonaSeleccionada == "A" || zonaSeleccionada == "B")
                oReporte.Operacion = 30;

            oReporte.codigoBarra = zonaSeleccionada;
            // The "sucursal" app setting must exist and be an integer, or this line throws an
            // exception.
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            Cursor.Current = Cursors.WaitCursor;
            if (oReporte.ReporteTickets() == 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                string nombraFormato = "FormatoConteoZona[" + zonaSeleccionada + "]";
                string tituloFormato = zonaSeleccionada == "A" || zonaSeleccionada == "B" ?  "Conteo para los Productos " + zonaSeleccionada : "Conteo para la zona " + zonaSeleccionada;

                // Builds the count format from the report result, named after the selected key.
                Globales.ObtenerFormatoConteo(Globales.oQueryReportes.Resultado, nombraFormato, tituloFormato);
                Cursor.Current = Cursors.Default;
            }
            else
                MessageBox.Show("La informacion proporcionada no arrojó información", this.Text);

            Cursor.Current = Cursors.Default;
        }
    }
}
