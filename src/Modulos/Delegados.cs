/*
 * Moves changes to Windows Forms controls onto the thread that owns them, so code running on a
 * worker thread can fill grids, lists, combos and labels and recolor status bars. Each
 * modificarControles overload, and modificaControlesReportes, chooses an action from a
 * Globales.OpcionesModificarControles value. When the target control reports InvokeRequired, the
 * method passes one of the callback delegates bound in the constructor to Control.Invoke, which
 * re-enters the same method on the UI thread with the same arguments; only that second pass
 * touches the control. The constructor must run first, because those delegate fields are what the
 * methods hand to Invoke. Every method wraps its work in a catch-all, so a failed change is
 * dropped silently instead of reaching the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// One instance carries two kinds of delegates: the UI-thread callbacks, which it builds
    /// itself, and fields for parameterless work delegates.
    /// </summary>
    public class Delegados
    {
        /// <summary>
        /// Fields of type IAsyncResult, the handle type returned by BeginInvoke-style asynchronous
        /// calls; nothing in this class reads or writes them.
        /// </summary>
        public IAsyncResult asyncrona;
        public LlamadaImprimePedidos llamadaImprimePedidos;
        /// <summary>
        /// Callback fields like this one are set once in the constructor and then passed to
        /// Control.Invoke, so a method can call itself again on the UI thread.
        /// </summary>
        public CallBackLlamadaImprimePedidos callBackLlamadaImprimePedidos;
        public CallBackLlamadaModificaDataGrid callBackLlamadaModificaDataGrid;
        public CallBackLlamadaBuscaRecepcionPedidos callBackLlamadaBuscaRecepcionPedidos;
        public IAsyncResult asyncronaCambiosSucursales;
        public CallBackLlamadaModificaBarraDeEstado callCallBackLlamadaModificaBarraDeEstado;
        public CallBackLlamadaModificaListView callBackLlamadaModificaListView;
        /// <summary>
        /// This field and the other Llamada* fields are parameterless work delegates; the
        /// constructor leaves all of them null.
        /// </summary>
        public LlamadaProductos llamadaProductos;
        public LlamadaClientes llamadaClientes;
        public LlamadaLineas llamadaLineas;
        public LlamadaMarcas llamadaMarcas;
        public LlamadaProveedores llamadaProveedores;
        public LlamadaEmpleados llamadaEmpleados;
        public LlamadaUsuarios llamadaUsuarios;
        public LlamadaMunicipios llamadaMunicipios;
        public LlamadaColonias llamadaColonias;
        public LlamadaSucursales llamadaSucursales;
        public LlamadaEgresos llamadaEgresos;
        public LlamadaParametrosGenerales llamadaParametrosGenerales;
        public LlamadaActualizaProductos llamadaActualizaProductos;
        public LlamadaBuscaRecepcionPedidos llamadaBuscaRecepcionPedidos;
        public CallBackLlamadaGeneraReportes callBackLlamadaGeneraReportes;
        public LlamadaGeneraReportes llamadaGeneraReportes;
        public CallBackLlamadaActualizacionAutomatica callBackLlamadaActualizacionAutomatica;
        public LlamadaActualizacionAutomatica llamadaActualizacionAutomatica;

        /// <summary>
        /// Each callback is created from a method group, and the compiler picks the
        /// modificarControles overload whose parameter list matches that delegate type. Six
        /// delegates therefore point at six different overloads even though they share one name.
        /// </summary>
        public Delegados() 
        {
            this.callBackLlamadaImprimePedidos = new CallBackLlamadaImprimePedidos(this.modificarControles);
            this.callBackLlamadaModificaDataGrid = new CallBackLlamadaModificaDataGrid(this.modificarControles);
            this.callBackLlamadaBuscaRecepcionPedidos = new CallBackLlamadaBuscaRecepcionPedidos(this.modificarControles);
            this.callCallBackLlamadaModificaBarraDeEstado = new CallBackLlamadaModificaBarraDeEstado(this.modificarControles);
            // The report callback is bound to modificaControlesReportes, the only method here that
            // returns a value, which is why its delegate type returns string.
            this.callBackLlamadaGeneraReportes = new CallBackLlamadaGeneraReportes(this.modificaControlesReportes);
            this.callBackLlamadaActualizacionAutomatica = new CallBackLlamadaActualizacionAutomatica(this.modificarControles);
            this.callBackLlamadaModificaListView = new CallBackLlamadaModificaListView(this.modificarControles);
        }
        
        /// <summary>
        /// Called only after a new DataSource has produced the grid's columns. It turns off sorting
        /// on every column, then applies fixed widths by position for the three report layouts it
        /// handles.
        /// </summary>
        private void cambiarTamanioColumnsGrid(DataGridView dataGrid, Globales.ReporteGenerado tipoReporte)
        {
            // Sorting is disabled before any width is set, so a report type with no case below
            // still ends up with non-sortable columns.
            foreach (DataGridViewColumn celda in dataGrid.Columns)
            {
                celda.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Widths are set by column index, so these layouts assume at least 9, 11 and 12
            // columns respectively. A shorter table throws at the first missing index; the
            // exception ends in the caller's catch, and the columns before it keep their new
            // widths.
            switch (tipoReporte)
            {
                case Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO:
                    dataGrid.Columns[0].Width = 50;
                    dataGrid.Columns[1].Width = 208;
                    dataGrid.Columns[2].Width = 300;
                    dataGrid.Columns[3].Width = 65;
                    dataGrid.Columns[4].Width = 60;
                    dataGrid.Columns[5].Width = 80;
                    dataGrid.Columns[6].Width = 80;
                    dataGrid.Columns[7].Width = 100;
                    dataGrid.Columns[8].Width = 100;
                    break;
                case Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_KARDEX:
                    dataGrid.Columns[0].Width = 108;
                    dataGrid.Columns[1].Width = 195;
                    dataGrid.Columns[2].Width = 250;
                    dataGrid.Columns[3].Width = 108;
                    // N2 is the standard .NET numeric format with two decimals and group
                    // separators, so 1234.5 shows as 1,234.50 under an en-US culture.
                    dataGrid.Columns[4].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[4].Width = 70;
                    dataGrid.Columns[5].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[5].Width = 70;
                    dataGrid.Columns[6].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[6].Width = 70;
                    dataGrid.Columns[7].Width = 50;
                    dataGrid.Columns[8].Width = 125;
                    dataGrid.Columns[9].Width = 60;
                    dataGrid.Columns[10].Width = 90;
                    break;
                // Here the three two-decimal columns sit at indexes 6 to 8, not 4 to 6 as in the
                // kardex layout, so the same formatting lands on different positions.
                case Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_NORMAL:
                    dataGrid.Columns[0].Width = 60;
                    dataGrid.Columns[1].Width = 160;
                    dataGrid.Columns[2].Width = 108;
                    dataGrid.Columns[3].Width = 140;
                    dataGrid.Columns[4].Width = 100;
                    dataGrid.Columns[5].Width = 108;
                    dataGrid.Columns[6].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[6].Width = 70;
                    dataGrid.Columns[7].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[7].Width = 70;
                    dataGrid.Columns[8].DefaultCellStyle.Format = "N2";
                    dataGrid.Columns[8].Width = 70;
                    dataGrid.Columns[9].Width = 50;
                    dataGrid.Columns[10].Width = 70;
                    dataGrid.Columns[11].Width = 90;
                    break;
            }
        }
        
        /// <summary>
        /// The signature matches modificaControlesReportes exactly, so Invoke can pass the eleven
        /// arguments back as an object array in parameter order.
        /// </summary>
        public delegate string CallBackLlamadaGeneraReportes(
            Globales.OpcionesModificarControles opcion,
            DataGridView dataGrid, DataTable source,
            int fila, int columna, TextBox controlTexto,
            ComboBox controlCombo, Control control, 
            bool ocultaMuestra, Globales.ReporteGenerado tipoReporte, string textoControl);
        
        /// <summary>
        /// Callers pass every parameter but fill only those the chosen option reads, such as
        /// dataGrid, source and tipoReporte for LLENAR_DATAGRID or controlCombo for the two combo
        /// reads. Parameters the option does not read may be null. The result carries data only for
        /// the combo reads.
        /// </summary>
        public string modificaControlesReportes(
            Globales.OpcionesModificarControles opcion,
            DataGridView dataGrid, DataTable source,
            int fila, int columna, TextBox controlTexto,
            ComboBox controlCombo, Control control,
            bool ocultaMuestra, Globales.ReporteGenerado tipoReporte, string textoControl)
        {
            // Starts empty, so options that only change a control, and any option that throws,
            // return an empty string.
            string numero = "";
            try
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.LLENAR_DATAGRID:
                        // The check is made on the control the option acts on, because the thread
                        // that created that control is the one that must run the change.
                        if (dataGrid.InvokeRequired)
                        {
                            // Invoke blocks this thread until the UI thread has re-entered this
                            // method with the same arguments, so when it returns the grid is
                            // already filled.
                            dataGrid.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl });
                        }
                        else
                        {
                            dataGrid.DataSource = source;
                            // Column sizing runs after DataSource is set, because binding is what
                            // creates the columns it indexes.
                            cambiarTamanioColumnsGrid(dataGrid, tipoReporte);
                        }
                        break;
                    case Globales.OpcionesModificarControles.LIMPIAR_GRID:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl });
                        }
                        else
                        {
                            dataGrid.DataSource = null;
                            // Clearing columns and rows after dropping the data source also
                            // removes columns added by hand, leaving the grid with no layout
                            // before the next LLENAR_DATAGRID.
                            dataGrid.Columns.Clear();
                            dataGrid.Rows.Clear();
                        }
                        break;
                    case Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO:
                        if (controlCombo.InvokeRequired)
                        {
                            // On a worker thread, the index comes back through Invoke as the inner
                            // call's string return and is converted again with ToString, so both
                            // paths yield the same text.
                            numero = controlCombo.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            // SelectedIndex is returned as text, so no selection gives "-1" and
                            // the third entry gives "2"; callers must parse it.
                            numero = controlCombo.SelectedIndex.ToString();
                        }
                        break;
                    // ocultaMuestra is the target value both for Visible here and for Enabled in
                    // ACTIVAR_DESACTIVAR: true shows or enables, false hides or disables.
                    case Globales.OpcionesModificarControles.MOSTRAR_OCULTAR:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            control.Visible = ocultaMuestra;
                        }
                        break;
                    case Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            control.Enabled = ocultaMuestra;
                        }
                        break;
                    // This option sets the TextBox passed as controlTexto, not the general control
                    // parameter, to textoControl.
                    case Globales.OpcionesModificarControles.ASIGNAR_TEXTO:
                        if (controlTexto.InvokeRequired)
                        {
                            controlTexto.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            controlTexto.Text = textoControl;
                        }
                        break;
                    // Unlike OBTENER_VALOR_COMBO, this returns the combo's displayed Text, which
                    // can be typed text that matches no item.
                    case Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO_TEXTO:
                        if (controlCombo.InvokeRequired)
                        {
                            numero = controlCombo.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            numero = controlCombo.Text;
                        }
                        break;
                    // Focus runs on the UI thread and its bool result is not returned, so numero
                    // stays empty.
                    case Globales.OpcionesModificarControles.ASIGNAR_FOCO_CONTROL:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaGeneraReportes, new object[] {
                                    opcion, dataGrid, source, fila, columna,
                                    controlTexto, controlCombo, control, 
                                    ocultaMuestra, tipoReporte, textoControl }).ToString();
                        }
                        else
                        {
                            control.Focus();
                        }
                        break;

                    // This option is accepted but changes nothing and returns an empty string.
                    case Globales.OpcionesModificarControles.MODIFICAR_COLUMNA:
                        break;
                }
            }
            catch
            { }

            // The value is empty unless one of the two combo reads finished before any exception.
            return numero;
        }

        /// <summary>
        /// Delegate for the StatusStrip overload; its parameter types are what let the constructor
        /// bind it to that overload.
        /// </summary>
        public delegate void CallBackLlamadaModificaBarraDeEstado(
           Globales.OpcionesModificarControles opcion,
           StatusStrip barraDeEstado, 
            Color color, int elemento);
        /// <summary>
        /// Only CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO does anything; other options return without
        /// touching the strip. elemento is a zero-based index into Items, and an index outside the
        /// strip throws inside the try and is swallowed.
        /// </summary>
        public void modificarControles(
            Globales.OpcionesModificarControles opcion,
            StatusStrip barraDeEstado, Color color, int elemento)
        {
            try
            {
                if (opcion == Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO)
                {
                    if (barraDeEstado.InvokeRequired)
                    {
                        barraDeEstado.Invoke(this.callCallBackLlamadaModificaBarraDeEstado, new object[] { opcion, barraDeEstado, color, elemento });
                    }
                    else
                    {
                        barraDeEstado.Items[elemento].BackColor = color;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Delegate matching the ListView row-coloring overload below; the ListView parameter is
        /// what separates it from the StatusStrip one.
        /// </summary>
        public delegate void CallBackLlamadaBuscaRecepcionPedidos(
            Globales.OpcionesModificarControles opcion,
            ListView lista, Color color, int fila, int columna);
        /// <summary>
        /// Colors one whole ListView row: fila is the zero-based item index, so fila 0 paints the
        /// first item. Only CAMBIAR_COLOR_FILA_LIST_VIEW acts, and an out-of-range fila is
        /// swallowed by the catch.
        /// </summary>
        public void modificarControles(
            Globales.OpcionesModificarControles opcion,
            ListView lista, Color color, int fila, int columna)
        {
            try
            {
                if (opcion == Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW)
                {
                    if (lista.InvokeRequired)
                    {
                        lista.Invoke(this.callBackLlamadaBuscaRecepcionPedidos, new object[] { opcion, lista, color, fila, columna });
                    }
                    else
                    {
                        // The item's BackColor also paints its subitems only while the item's
                        // UseItemStyleForSubItems keeps its default of true.
                        lista.Items[fila].BackColor = color;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Delegate matching the DataGridView overload below, which takes its values in an object
        /// array.
        /// </summary>
        public delegate void CallBackLlamadaModificaDataGrid(Globales.OpcionesModificarControles opcion, object[] argumentos, DataGridView dataGrid, int renglon, int columna);
        /// <summary>
        /// argumentos is read differently for each option: as a whole row of cell values for
        /// AGREGAR_FILA_GRID, and only its first element for the other two. renglon and columna are
        /// zero-based indexes into the grid's rows and cells.
        /// </summary>
        public void modificarControles(
            Globales.OpcionesModificarControles opcion,
            object[] argumentos, DataGridView dataGrid, int renglon, int columna)
        {
            try
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.AGREGAR_FILA_GRID:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaModificaDataGrid, new object[] { opcion, argumentos, dataGrid, renglon, columna });
                        }
                        else
                        {
                            // Rows.Add with an object array fills cells in column order, so {"A1",
                            // 5} puts "A1" in column 0 and 5 in column 1; the columns must already
                            // exist. A data-bound grid refuses manual rows, so on such a grid the
                            // call throws and is dropped.
                            dataGrid.Rows.Add(argumentos);
                        }
                        break;
                    case Globales.OpcionesModificarControles.ASIGNAR_TEXTO:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaModificaDataGrid, new object[] { opcion, argumentos, dataGrid, renglon, columna });
                        }
                        else
                        {
                            // In this overload, ASIGNAR_TEXTO stores argumentos[0] in the row's
                            // Tag, a value kept with the row but not displayed.
                            dataGrid.Rows[renglon].Tag = argumentos[0];
                        }
                        break;
                    case Globales.OpcionesModificarControles.ASIGNAR_VALOR_CELDA_GRID:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaModificaDataGrid, new object[] { opcion, argumentos, dataGrid, renglon, columna });
                        }
                        else
                        {
                            // The value is stored as lowercase text, so "SI" becomes "si" and the
                            // number 12 becomes "12". A null first element throws, and the cell
                            // keeps its old value.
                            dataGrid.Rows[renglon].Cells[columna].Value = argumentos[0].ToString().ToLower();
                        }
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Delegate matching the widest overload below; Invoke passes its seven arguments back in
        /// this order.
        /// </summary>
        public delegate void CallBackLlamadaImprimePedidos(Globales.OpcionesModificarControles opcion, string texto, DataTable tabla, Control boton, DataGridView dataGrid, bool muestraOcultaActivaDesactiva, Form formulario);
        /// <summary>
        /// One call shape covers grids, buttons, combo boxes, list boxes, list views and forms.
        /// Depending on the option, texto carries display text, a column name or an index written
        /// as digits. muestraOcultaActivaDesactiva is the target value for Enabled or Visible.
        /// </summary>
        public void modificarControles(
            Globales.OpcionesModificarControles opcion,
            string texto, DataTable tabla, Control control, DataGridView dataGrid, bool muestraOcultaActivaDesactiva, Form formulario)
        {
            try
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.MOSTRAR_DATOS_GRID:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            // Binding replaces whatever rows the grid held; unlike the report
                            // path, no column sizing is done here.
                            dataGrid.DataSource = tabla;
                        }
                        break;
                    case Globales.OpcionesModificarControles.ASIGNAR_TEXTO:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            control.Text = texto;
                        }
                        break;
                    case Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            control.Enabled = muestraOcultaActivaDesactiva;
                        }
                        break;
                    case Globales.OpcionesModificarControles.MOSTRAR_OCULTAR:
                        if (control.InvokeRequired)
                        {
                            control.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            control.Visible = muestraOcultaActivaDesactiva;
                        }
                        break;
                    case Globales.OpcionesModificarControles.ELIMINAR_COLUMNA:
                        if (dataGrid.InvokeRequired)
                        {
                            dataGrid.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            // Columns.Remove with a string removes the column whose Name matches
                            // texto; an unknown name throws and is swallowed, leaving the columns
                            // unchanged.
                            dataGrid.Columns.Remove(texto);
                        }
                        break;
                    // Here the form, not control, decides the thread, because Close must run on
                    // the thread that created the form.
                    case Globales.OpcionesModificarControles.CERRAR_FORMULARIO:
                        if (formulario.InvokeRequired)
                        {
                            formulario.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            formulario.Close();
                        }
                        break;
                    case Globales.OpcionesModificarControles.LIMPIAR_CONTROL:
                        // combo and lista are declared in this case, but like every local in a
                        // switch block they stay in scope for the later cases, which reassign
                        // them. A control that is neither a ComboBox nor a ListBox leaves lista
                        // null, so the InvokeRequired check throws and the catch drops the call.
                        ComboBox combo =  control as ComboBox;
                        ListBox lista = control as ListBox;
                        if (combo != null)
                        { 
                            if (combo.InvokeRequired)
                            {
                                combo.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                            }
                            else
                            {
                                combo.Items.Clear();
                            }
                        }
                        else if (lista.InvokeRequired)
                        {
                            lista.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            lista.Items.Clear();
                        }
                        break;
                    // Adds texto as a new item at the end of the list, or at its sorted position
                    // if the box has Sorted set. The ComboBox-or-ListBox fallback works as in
                    // LIMPIAR_CONTROL.
                    case Globales.OpcionesModificarControles.AGREGAR_ELEMENTO:
                        combo = control as ComboBox;
                        lista = control as ListBox;
                        if (combo != null)
                        {
                            if (combo.InvokeRequired)
                            {
                                combo.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                            }
                            else
                            {
                                combo.Items.Add(texto);
                            }
                        }
                        else if (lista.InvokeRequired)
                        {
                            lista.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            lista.Items.Add(texto);
                        }
                        break;
                    // For a combo box the check is made on the combo itself; any control that is
                    // not a ComboBox is treated as a ListBox.
                    case Globales.OpcionesModificarControles.SELECCIONAR_ELEMENTO:
                        combo = control as ComboBox;
                        lista = control as ListBox;
                        if (combo != null)
                        {
                            if (combo.InvokeRequired)
                            {
                                combo.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                            }
                            else
                            {
                                // texto holds a zero-based index as digits, and surrounding spaces
                                // are allowed, so " 3 " selects the fourth item. Non-numeric text
                                // or an index past the last item throws, and the selection stays
                                // as it was.
                                combo.SelectedIndex = int.Parse(texto.Trim());
                            }
                        }
                        else if (lista.InvokeRequired)
                        {
                            lista.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            lista.SelectedIndex = int.Parse(texto.Trim());
                        }
                        break;
                    // The as cast expects control to be a ListView; any other type gives null, and
                    // the catch drops the call.
                    case Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW:
                        ListView listView = control as ListView;
                        if (listView.InvokeRequired)
                        {
                            listView.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            listView.Items.Clear();
                        }
                        break;
                    case Globales.OpcionesModificarControles.AGREGAR_ITEM_LIST_VIEW:
                        listView = control as ListView;
                        if (listView.InvokeRequired)
                        {
                            listView.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            listView.Items.Add(texto);
                        }
                        break;
                    // Subitems always go to the last item in the list, so a caller builds a row
                    // with AGREGAR_ITEM_LIST_VIEW followed by one AGREGAR_SUBITEM_LIST_VIEW per
                    // extra column. Invoke is synchronous, so calls made in that order from one
                    // worker thread arrive in that order.
                    case Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW:
                        listView = control as ListView;
                        if (listView.InvokeRequired)
                        {
                            listView.Invoke(this.callBackLlamadaImprimePedidos, new object[] { opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario });
                        }
                        else
                        {
                            // On an empty list the index computed here is -1, which throws, so the
                            // subitem is dropped.
                            listView.Items[listView.Items.Count - 1].SubItems.Add(texto);
                        }
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Delegate matching the overload below, which adds image-keyed items or a whole batch of
        /// prepared items.
        /// </summary>
        public delegate void CallBackLlamadaModificaListView(Globales.OpcionesModificarControles opcion, Control control, string texto, string imageKey, List<ListViewItem> itemsToAdd);
        /// <summary>
        /// texto and imageKey are read for single items and itemsToAdd only for the range option;
        /// whichever the chosen option does not read may be null.
        /// </summary>
        public void modificarControles(
            Globales.OpcionesModificarControles opcion,
            Control control, string texto, string imageKey, List<ListViewItem> itemsToAdd)
        {
            try
            {
                ListView lista;
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.AGREGAR_ITEM_LIST_VIEW:

                        lista = control as ListView;
                        if (lista.InvokeRequired)
                        {
                            lista.Invoke(this.callBackLlamadaModificaListView, new object[] { opcion, control, texto, imageKey, itemsToAdd });
                        }
                        else
                        {
                            // Items.Add(text, imageKey) takes the item's icon by key from the
                            // ListView's image lists.
                            lista.Items.Add(texto, imageKey);
                        }
                        break;
                    case Globales.OpcionesModificarControles.AGREGAR_RANGE_ITEM_LIST_VIEW:
                        lista = control as ListView;
                        if (lista.InvokeRequired)
                        {
                            lista.Invoke(this.callBackLlamadaModificaListView, new object[] { opcion, control, texto, imageKey, itemsToAdd });
                        }
                        else
                        {
                            // AddRange inserts all items in one call, so the whole batch needs one
                            // cross-thread Invoke instead of one per item. A null list throws, and
                            // nothing is added.
                            lista.Items.AddRange(itemsToAdd.ToArray());
                        }
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Delegate matching the Label overload below, which sets text and background color
        /// together.
        /// </summary>
        public delegate void CallBackLlamadaActualizacionAutomatica(
            Globales.OpcionesModificarControles opcion,
            Label label, Color color, string textoMostrar);
        /// <summary>
        /// Only ASIGNAR_TEXTO acts. Both the text and the background color are set in the same
        /// UI-thread call, so the label is repainted with the new text and the new color together.
        /// </summary>
        public void modificarControles(Globales.OpcionesModificarControles opcion, Label label, Color color, string textoMostrar)
        {
            try
            {
                if (opcion == Globales.OpcionesModificarControles.ASIGNAR_TEXTO)
                {
                    if (label.InvokeRequired)
                    {
                        label.Invoke(this.callBackLlamadaActualizacionAutomatica, new object[] { opcion, label, color, textoMostrar });
                    }
                    else
                    {
                        label.Text = textoMostrar;
                        label.BackColor = color;
                    }
                }
            }
            catch
            { }
        }
        
        /// <summary>
        /// Parameterless delegate types for the work fields declared at the top. Each one fixes
        /// only a void, no-argument shape, so any such method can be assigned to the matching
        /// field.
        /// </summary>
        public delegate void LlamadaImprimePedidos();
        public delegate void LlamadaProductos();
        public delegate void LlamadaLineas();
        public delegate void LlamadaMarcas();
        public delegate void LlamadaProveedores();
        public delegate void LlamadaClientes();
        public delegate void LlamadaEmpleados();
        public delegate void LlamadaUsuarios();
        public delegate void LlamadaMunicipios();
        public delegate void LlamadaColonias();
        public delegate void LlamadaSucursales();
        public delegate void LlamadaEgresos();
        public delegate void LlamadaParametrosGenerales();
        public delegate void LlamadaActualizaProductos();
        public delegate void LlamadaBuscaRecepcionPedidos();
        public delegate void LlamadaGeneraReportes();
        public delegate void LlamadaActualizacionAutomatica();
    }
}
