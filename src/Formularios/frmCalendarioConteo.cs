/*
 * Shows a weekly grid of scheduled counts: one row per zone or product returned by the calendar
 * object, and seven columns for the days Monday to Sunday. On load, the rows are filled, the
 * columns are set to the current week, and each row's stored count date is marked in its day cell.
 * The previous and next buttons rebuild the columns and project each row's last shown date back or
 * forward by its day interval. Double-clicking a cell saves a new count date for that row.
 * Right-clicking a marked cell opens a menu that builds a count sheet report for that row's key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Modulos;
using SelbeFen.Clases;
using System.Linq;

namespace SelbeFen.Formularios
{
    public partial class frmCalendarioConteo : Form
    {
        /// <summary>
        /// Shared request object: every call sets its opcion first (0 lists rows, 1 saves, 2 looks
        /// up a row's date), and the results are read from Globales.oQuery.
        /// </summary>
        private CalendarioConteo oCalendarioConteo = new CalendarioConteo();
        private List<DateTime> todosLosDias = new List<DateTime>();
        private List<string> nombreColumnas = new List<string>();
        private Reporte oReporte = new Reporte();        
        /// <summary>
        /// One entry per grid row holding the yyyy-MM-dd date last marked for that row; week
        /// navigation projects from this value.
        /// </summary>
        private string[] fechaActualConteo;
        private int diasIniciales;
        /// <summary>
        /// Direction of the last week change: true adds the row interval and false subtracts it in
        /// buscaCalendarizacion.
        /// </summary>
        private bool subiendoSemanas;
        /// <summary>
        /// True only while the form loads, when stored dates before the visible week are rolled
        /// forward instead of projected.
        /// </summary>
        private bool cargaInicial;
        
        /// <summary>
        /// Key of the row last right-clicked; it is reset to empty on each right-click so a header
        /// click leaves no selection.
        /// </summary>
        string zonaSeleccionada = "";
        public frmCalendarioConteo()
        {
            InitializeComponent();
            // A) Cambios de colores para fondo
            Globales.cambiarColor(new List<Control>{this,btnAnterior,btnAceptar,btnSiguiente},Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCalendarioConteo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
        private void inicializarDias()
        {
            subiendoSemanas = true;
            cargaInicial = true;
            // Monday is 0, so shifting today back by this number puts Monday in the first column;
            // on a Wednesday (2), column 0 is today minus 2 days.
            int diaActual = diaDeLaSemanaNumero(DateTime.Now);            
            llenarFechas(DateTime.Now, diaActual);
            cargarEncabezadosFila();
            // With no rows there is nothing to look up, and fechaActualConteo may never have been
            // created.
            if (calendario.Rows.Count > 0) buscaCalendarizacion();            
        }
        private void cargarEncabezadosFila()
        {
            // A) Consultar zonas...
            oCalendarioConteo.opcion = 0;
            // A result of 0 means success, with the rows to list left in
            // Globales.oQuery.Resultado.
            int eb = oCalendarioConteo.ObtenerObjetosContabilizar();
            if (eb == 0)
            {
                        
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    calendario.Rows.Add();
                    // The header shows the zona text, while the Tag keeps the clave that later
                    // lookups, saves and reports use.
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Value = row["zona"].ToString();
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Tag = row["clave"].ToString();
                    // Rellena el fondo de color en los productos
                    if (row["zona"].ToString().IndexOf("PROD") >= 0)
                        calendario.Rows[calendario.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Goldenrod;
                }
                // Sized only after all rows are added, so its indexes match row indexes.
                fechaActualConteo = new string[calendario.Rows.Count];
            }
        }

        /// <summary>
        /// Rolls a yyyy-MM-dd date forward by whole intervals until it is on or after the first
        /// visible day; a date 25 days before that day with an interval of 10 moves to 15 before,
        /// then 5 before, then 5 after, which is returned.
        /// </summary>
        private string validaFechaMenor(string fechaInicial,int parametro)
        {
            string fecha = fechaInicial;
            DateTime fechaDtime = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(5, 2)), int.Parse(fechaInicial.Substring(8, 2)));
            if (fechaDtime<todosLosDias.First())
            {
                fechaDtime = fechaDtime.AddDays(parametro);
                fecha = validaFechaMenor(fechaDtime.ToString("yyyy-MM-dd"),parametro);
            }
            return fecha;
        }
        /// <summary>
        /// For each row, gets the stored count date and interval and marks the one visible cell
        /// they point to. The stored date wins if it falls in the week; otherwise the row's last
        /// shown date is used and, when navigating, moved by one interval in the chosen direction.
        /// </summary>
        private void buscaCalendarizacion()
        {
            string fechaAux = "";
            string fechaMantener="";
            int indice=-1;
            int parametro;
            DateTime vFechaRev;
            // B) Busca en la zonas los días programados para revisión
            oCalendarioConteo.opcion = 2;
            foreach (DataGridViewRow row in calendario.Rows)
            {
                oCalendarioConteo.clave = row.HeaderCell.Tag.ToString();
                int eb = oCalendarioConteo.BuscarCalendario();
                if (eb == 0)
                {
                    // The stored date is read as day, month and year at positions 0, 3 and 6 and
                    // reordered to yyyy-MM-dd, which is also kept in row.Tag for
                    // guardarFechaRevision to compare.
                    fechaAux = Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();
                    row.Tag = String.Format("{0}-{1}-{2}", fechaAux.Substring(6, 4), fechaAux.Substring(3, 2), fechaAux.Substring(0, 2));                    
                    parametro = int.Parse(Globales.oQuery.Resultado.Rows[0]["parametro"].ToString());
                    fechaAux = String.Format("{0}-{1}-{2}", fechaAux.Substring(6, 4), fechaAux.Substring(3, 2), fechaAux.Substring(0, 2));
                    if (cargaInicial)
                    {
                        // On first load, an old stored date is advanced by its interval so that
                        // the next count in this or a later week is shown.
                        fechaAux=validaFechaMenor(fechaAux,parametro);
                    }
                     
                    // The stored or rolled date falls in the visible week, so it is marked
                    // directly and becomes the row's current date.
                    if (nombreColumnas.Contains(fechaAux))
                    {
                        fechaActualConteo[row.Index] = fechaAux;
                        vFechaRev = new DateTime(int.Parse(fechaAux.Substring(0, 4)), int.Parse(fechaAux.Substring(5, 2)), int.Parse(fechaAux.Substring(8, 2)));
                        indice = nombreColumnas.IndexOf(vFechaRev.ToString("yyyy-MM-dd"));
                        row.Cells[indice].Value = "a";
                        pintarFecha(fechaAux, row.Index, indice);
                    }
                    else
                    {    fechaMantener = fechaActualConteo[row.Index];
                        // The last shown date is kept only if it is still visible; when
                        // navigating, it is used anyway as the base to project from.
                        if (nombreColumnas.Contains(fechaMantener))
                        {
                            fechaAux = fechaMantener;
                            fechaActualConteo[row.Index] = fechaAux;
                        }
                        else
                            if (!cargaInicial)
                                    fechaAux = fechaMantener;

                        // A row never shown before has no entry yet, so the stored date in row.Tag
                        // is used as the base.
                        if (fechaAux == null)
                            fechaAux = String.Format("{0}-{1}-{2}", row.Tag.ToString().Substring(0, 4), row.Tag.ToString().Substring(5, 2), row.Tag.ToString().Substring(8, 2));

                        vFechaRev = new DateTime(int.Parse(fechaAux.Substring(0, 4)), int.Parse(fechaAux.Substring(5, 2)), int.Parse(fechaAux.Substring(8, 2)));
                        // Moving one interval from the last shown date gives the next or previous
                        // count; with an interval of 10, a count on Monday moves to Thursday of
                        // the next week.
                        if (!cargaInicial)
                        {
                            if (!subiendoSemanas)
                                vFechaRev = vFechaRev.AddDays(-parametro);
                            else
                                vFechaRev = vFechaRev.AddDays(parametro);
                        }

                        // IndexOf gives -1 when the projected date is outside the week, and
                        // fechaActualConteo then keeps its old value so a later click can project
                        // from it again.
                        indice = nombreColumnas.IndexOf(vFechaRev.ToString("yyyy-MM-dd"));

                        if (indice >= 0)                        
                        {
                            row.Cells[indice].Value = "a";
                            if (!cargaInicial)
                                fechaActualConteo[row.Index] = vFechaRev.AddDays(subiendoSemanas ? 0 : 0).ToString("yyyy-MM-dd");
                            else
                                fechaActualConteo[row.Index] = vFechaRev.ToString("yyyy-MM-dd");

                            pintarFecha(fechaActualConteo[row.Index], row.Index, indice);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Clears only cell values of one row, keeping cell styles.
        /// </summary>
        private void limpiarContenidoFila(int indexFila)
        {
            foreach (DataGridViewCell celda in calendario.Rows[indexFila].Cells)
                celda.Value = String.Empty;
        }
        private void limpiarCalendario()
        {
            // Empties every cell value in the grid before the columns are given new dates.
            foreach (DataGridViewCell celda in calendario.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell))            
                celda.Value = String.Empty;            
        }


        /// <summary>
        /// Gives column i the date fechaBase plus i minus dias; dias 7 from the first day shows the
        /// week before, and -1 from the last day shows the week after.
        /// </summary>
        private void llenarFechas(DateTime fechaBase, int dias)
        {
            int indice = 0;
            int numeroDias = 0;
     
            todosLosDias.Clear();
            nombreColumnas.Clear();
            // Cargar días de la semana a partir de la fecha base desplazada los días indicados
            foreach (DataGridViewColumn col in calendario.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                DateTime aux = new DateTime(fechaBase.Year, fechaBase.Month, fechaBase.Day).AddDays(indice - dias);                
                col.HeaderText = diaDeLaSemanaCadena(aux) + " [" + aux.ToString("dd/MM/yyyy") + "]";
                // The column Tag holds the same yyyy-MM-dd text that a double-click saves as the
                // date.
                col.Tag = aux.ToString("yyyy-MM-dd");
                // Today's column is shaded, and all others are reset to white because columns are
                // reused across weeks.
                if (aux.ToShortDateString() == DateTime.Now.ToShortDateString())
                    col.DefaultCellStyle.BackColor = Color.DarkSalmon;
                else
                    col.DefaultCellStyle.BackColor = Color.White;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Cell marks are drawn with this symbol font, so the "a" written to marked cells
                // shows as a glyph.
                col.DefaultCellStyle.Font = new Font("Webdings", 42);
                //Cargar lista de días, a manera de lista                
                todosLosDias.Add(aux);
                nombreColumnas.Add(aux.ToString("yyyy-MM-dd"));
                indice++;
                numeroDias++;
            }
            calendario.ClearSelection();
        }
        private string diaDeLaSemanaCadena(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday: return "Lunes";
                case DayOfWeek.Tuesday: return "Martes";
                case DayOfWeek.Wednesday: return "Miercoles";
                case DayOfWeek.Thursday: return "Jueves";
                case DayOfWeek.Friday: return "Viernes";
                case DayOfWeek.Saturday: return "Sabado";
                case DayOfWeek.Sunday: return "Domingo";
                default: return "DiaDesconocido";
            }
        }
        /// <summary>
        /// The numbering follows the column order Lunes to Domingo, so the result is also the
        /// column index of that day.
        /// </summary>
        private int diaDeLaSemanaNumero(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday: return 0;
                case DayOfWeek.Tuesday: return 1;
                case DayOfWeek.Wednesday: return 2;
                case DayOfWeek.Thursday: return 3;
                case DayOfWeek.Friday: return 4;
                case DayOfWeek.Saturday: return 5;
                case DayOfWeek.Sunday: return 6;
                default: return -1;
            }
        }

        private void frmCalendarioConteo_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            inicializarDias();
            // Cleared after the first fill so later lookups project dates instead of rolling them
            // forward.
            cargaInicial = false;
            // Preselects the second interval option, "10" days, which saves read as the row's
            // interval.
            cboParametro.SelectedIndex = 1;
            // The menu for the count sheet with existence is enabled only when the user's
            // permission list contains this code.
            mnuCalendarioConCantidades.Enabled = Globales.permisosUsuario.Contains("911991");
            Cursor.Current = Cursors.Default;
        }

        private void calendario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {      
            // Index -1 means a header cell, which has no row key or column date.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            guardarFechaRevision(e.RowIndex, e.ColumnIndex, calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString(), calendario.Columns[e.ColumnIndex].Tag.ToString());
        }
        private void guardarFechaRevision(int fila, int columna, string clave, string fecha)
        {
            
            // row.Tag holds the row's saved date as yyyy-MM-dd; picking the same date does
            // nothing, and a different non-empty date needs a Yes before it is replaced.
            if (calendario.Rows[fila].Tag != null)
            {
                string fechaAnterior = calendario.Rows[fila].Tag.ToString().Trim();
                if (fechaAnterior == fecha)
                    return;
                if (fechaAnterior.Length > 0 && MessageBox.Show(String.Format("La fila seleccionada ya contiene [{0}] como fecha de revisión,\n¿Desea reemplazarla por la seleccionada [{1}]?", fechaAnterior, fecha), this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }            
            // Saves the row key, chosen date and selected interval; a result of 0 means the save
            // worked.
            oCalendarioConteo.opcion = 1;
            oCalendarioConteo.descripcion = "Calendario de conteo para la zona/producto: " + clave;
            oCalendarioConteo.clave = clave;
            oCalendarioConteo.fecha = fecha;
            oCalendarioConteo.parametro = int.Parse(cboParametro.Text);
            int resultado = oCalendarioConteo.GuardarCalendario();                
            if (resultado == 0)
            {
                // The row is cleared first so only the new date stays marked, and
                // fechaActualConteo and row.Tag are updated so navigation and the next
                // double-click use it.
                limpiarContenidoFila(fila);
                fechaActualConteo[fila] = fecha;
                calendario.Rows[fila].Cells[columna].Value = "a";               
                calendario.Rows[fila].Tag = fecha;
                pintarFecha(fecha, fila, columna);  
            }
            else
                MessageBox.Show("No se pudo registrar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
        }

        /// <summary>
        /// yyyy-MM-dd without dashes gives an integer that sorts like the date, so past counts show
        /// red, today orange and future ones green.
        /// </summary>
        private void pintarFecha(string fecha, int fila, int columna)
        {
            int fechaColumna = int.Parse(fecha.Replace("-", ""));
            int diaActual = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
            if (fechaColumna < diaActual)            
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Red;
            if (fechaColumna == diaActual)            
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Orange;
            if (fechaColumna > diaActual)            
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
            diasIniciales--;
            limpiarCalendario();            
            // subiendoSemanas must be set before buscaCalendarizacion, which reads it to subtract
            // each row's interval.
            llenarFechas(todosLosDias.First(), 7);
            if (calendario.Rows.Count > 0) buscaCalendarizacion();
            Cursor.Current = Cursors.Default;
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = true;
            diasIniciales ++;         
            limpiarCalendario();
            // Starts the day after the current last column and adds each row's interval from its
            // last shown date.
            llenarFechas(todosLosDias.Last(), -1);
            if (calendario.Rows.Count > 0) buscaCalendarizacion();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A right-click selects only the clicked cell, so generarFormatoConteo can read
        /// SelectedCells[0], and keeps the row key for the menu items.
        /// </summary>
        private void calendario_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                calendario.ClearSelection();
                zonaSeleccionada = "";
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    calendario.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    zonaSeleccionada= calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString().Trim();
                    subMenuConteo.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
                }
            }
        }
        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generarFormatoConteo(false,false);
        }
        /// <summary>
        /// Each menu item calls this with its own pair of flags: whether to include existence and
        /// whether to list referenced products.
        /// </summary>
        private void generarFormatoConteo(bool muestraExistencia, bool mostrarProductosReferenciados)
        {
            string layout = "";
            // Rejects a call with no row key, as after a right-click on a header.
            if (zonaSeleccionada.Trim().Length == 0)
            {
                MessageBox.Show("No se ha seleccionado una Zona Válida", this.Text);
                return;
            }
            // Only a marked cell, one holding a scheduled count, can produce a count sheet.
            if (calendario.SelectedCells[0].Value == null || calendario.SelectedCells[0].Value.ToString().Length == 0)
            {
                MessageBox.Show("La zona seleccionada no contiene una fecha programada de conteo.\nFavor de validar", this.Text);
                return;
            }
            // Report operations 37 and 38 list referenced products and 29 and 30 do not; the keys
            // "A" and "B" use 38 or 30 instead.
            if (mostrarProductosReferenciados)
            {
                layout = "FormatoConteoZona[" + zonaSeleccionada + "]_Referenciados";
                oReporte.Operacion = 37;
                if (zonaSeleccionada == "A" || zonaSeleccionada == "B")
                { layout = "FormatoConteoZona[" + zonaSeleccionada + "]_Referenciados"; oReporte.Operacion = 38; }
            }
            else
            {
                layout = "FormatoConteoZona[" + zonaSeleccionada + "]";
                oReporte.Operacion = 29;
                if (zonaSeleccionada == "A" || zonaSeleccionada == "B")
                { layout = "FormatoConteoZona[" + zonaSeleccionada + "]"; oReporte.Operacion = 30; }
            }                    
            oReporte.codigoBarra = zonaSeleccionada;
            // The branch number comes from the "sucursal" application setting and must parse as an
            // integer.
            oReporte.idSucursal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString());
            // The current user is sent only when existence is requested; otherwise "0" is sent.
            if (muestraExistencia)
                oReporte.Usuario = Globales.Usuario.ToString();
            else
                oReporte.Usuario = "0";
            
            Cursor.Current = Cursors.WaitCursor;
            // A result of 0 means the report data is in Globales.oQueryReportes.Resultado, which
            // is passed on with the layout name and a title.
            int resultado = oReporte.ReporteTickets();
            if (resultado == 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Keys "A" and "B" get a products title, all others a zone title, and referenced
                // sheets add a suffix.
                string titulo = zonaSeleccionada == "A" || zonaSeleccionada == "B"? "Conteo para los Productos " + zonaSeleccionada : "Conteo para la zona " + zonaSeleccionada;
                if (mostrarProductosReferenciados)                
                    titulo += "_Referenciados";                
                Globales.ObtenerFormatoConteo(Globales.oQueryReportes.Resultado, layout, titulo);
                Cursor.Current = Cursors.Default;
            }
            else
                MessageBox.Show("La informacion proporcionada no arrojó información", this.Text);
            Cursor.Current = Cursors.Default;
        }

        private void obtenerFormatoDeConteoConExistenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generarFormatoConteo(true, false);
        }

        private void menuProductosReferenciados_Click(object sender, EventArgs e)
        {
            generarFormatoConteo(false, true);
        }

        private void obtenerFormatoConProductosReferenciadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generarFormatoConteo(true, true);
        }

        
    }
}
