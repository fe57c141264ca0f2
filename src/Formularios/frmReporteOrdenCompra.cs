/*
 * Shows a report of purchase orders and transfer orders, filtered by order number, date range,
 * supplier or branch, status and fill method. On load the form fills the supplier and branch
 * combos and keeps parallel lists of their ids. Clicking Generar shows a progress image, disables
 * the filters and runs generaReporte on a background thread through a delegate's BeginInvoke.
 * generaReporte reads the filter controls, builds one SQL string over the orden and ordentraspaso
 * tables, runs it through the shared Globales.oQueryReportes object and loads the rows into
 * gridReporte. When it finishes, a callback hides the image and re-enables the filters.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SelbeFen.Clases;
using SelbeFen.Modulos;
using SelbeFen.Properties;

#endregion

namespace SelbeFen.Formularios
{
    public class frmReporteOrdenCompra : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private DateTimePicker txtFechaInicio;
        private Label label2;
        private DateTimePicker txtFechaFin;
        private Label label3;
        private ComboBox cboEstatus;
        private Label label7;
        private TextBox txtOrden;
        private Label label5;
        private Button btnSalir;
        private Button btnGenerar;
        private ComboBox cboMetodoSurtido;
        private Label label1;
        private DataGridView gridReporte;
        private ComboBox cboProveedores;
        private Label label4;
        /// <summary>
        /// Used only to load the supplier list. Its result table is released as soon as the combo
        /// and informacionProveedores are filled.
        /// </summary>
        private Proveedor oProveedor = new Proveedor();
        /// <summary>
        /// Holds one row per item in cboProveedores, in the same order, so a combo position can be
        /// used directly as a row index to find the supplier's idProveedor.
        /// </summary>
        private DataTable informacionProveedores = new DataTable();
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        /// <summary>
        /// Holds the delegate and IAsyncResult for the background report. It is also the helper
        /// through which generaReporte reads combos and updates the grid and other controls.
        /// </summary>
        private Delegados delegados = new Delegados();
        private ComboBox cboSucursal;
        private Label label6;
        private Sucursal oSucursal = new Sucursal();
        /// <summary>
        /// Parallel to cboSucursal.Items: entry 0 is "0" for "Todas las Sucursales", and each later
        /// entry is the idSucursal shown at the same combo position.
        /// </summary>
        private List<string> idSucursal = new List<string>();

        private ComboBox cboTipoOrden;
        private PictureBox imgCargar;

        public frmReporteOrdenCompra()
        {
            this.InitializeComponent();

            // The three columns must exist before cargarProveedores adds rows. idFila records the
            // combo position each row was added at.
            this.informacionProveedores.Columns.Add("idFila");
            this.informacionProveedores.Columns.Add("idProveedor");
            this.informacionProveedores.Columns.Add("direccionOrden");

            Globales.cambiarColor(new List<Control> { this, this.groupBox1, this.btnGenerar, this.btnSalir }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmReporteOrdenCompra_Load(object sender, EventArgs e)
        {
            this.Size = new Size(1083, 522);

            this.cargarProveedores();
            this.cargarSucursales();

            // Setting the index from -1 to 0 raises comboBox1_SelectedIndexChanged, which clears
            // the grid. Index 0 ("Todas") matches neither branch there, so the supplier combo set
            // up by the designer stays visible.
            this.cboTipoOrden.SelectedIndex = 0;

            Globales.centrarControl(this.imgCargar);
        }

        /// <summary>
        /// Rebuilds cboSucursal and idSucursal together, so that position N in one always matches
        /// position N in the other. The current branch, read from the "sucursal" app setting, is
        /// left out of both.
        /// </summary>
        private void cargarSucursales()
        {
            Cursor.Current = Cursors.WaitCursor;

            this.idSucursal.Clear();
            this.cboSucursal.Items.Clear();

            // A result of 0 is taken as success. On any other result both lists stay empty,
            // because they were cleared above.
            if (this.oSucursal.CargarSucursales() == 0)
            {
                // The "all branches" entry goes first with id "0". generaReporte treats index 0 as
                // "no branch filter" and only indexes idSucursal for positions above 0.
                this.idSucursal.Add("0");
                this.cboSucursal.Items.Add("Todas las Sucursales");

                foreach (DataRow row in this.oSucursal.tablaSucursales.Rows)
                {
                    if (!row["idSucursal"].ToString().Equals(ConfigurationManager.AppSettings["sucursal"].ToString()))
                    {
                        this.idSucursal.Add(row["idSucursal"].ToString());
                        this.cboSucursal.Items.Add(row["descripcion"].ToString());
                    }
                }

                // The source table is dropped once its rows have been copied into the combo and
                // list.
                this.oSucursal.tablaSucursales = null;
                this.cboSucursal.SelectedIndex = 0;
                this.cboSucursal.Focus();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills cboProveedores with display names and informacionProveedores with the matching
        /// ids, using the same loop counter. For example, the third supplier read becomes combo
        /// item 2 and table row 2, with idFila "2".
        /// </summary>
        private void cargarProveedores()
        {
            this.oProveedor.descripcion = "";
            this.informacionProveedores.Rows.Clear();
            this.cboProveedores.Items.Clear();

            if (this.oProveedor.cargarProveedores() == 0)
            {
                int i = 0;
                foreach (DataRow row in this.oProveedor.tablaProveedores.Rows)
                {
                    this.informacionProveedores.Rows.Add(i.ToString(),
                                                         row["idProveedor"].ToString(),
                                                         row["direccionOrden"].ToString());
                    this.cboProveedores.Items.Add(row["Proveedor"].ToString());

                    i++;
                }

                this.oProveedor.tablaProveedores = null;
                // -1 leaves no supplier selected, which generaReporte reads as "do not filter by
                // supplier".
                this.cboProveedores.SelectedIndex = -1;
            }

            // These two defaults are set even when the supplier load fails, so the status and
            // fill-method filters always start at their "all" entry.
            this.cboEstatus.SelectedIndex = 0;
            this.cboMetodoSurtido.SelectedIndex = 0;
        }

        private void txtBuscarOrden_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
            Globales.Numeros(e);
        }

        /// <summary>
        /// The progress image and disabled filter group stay in place until the completion callback
        /// in generacionDeReportes reverses them. Disabling the group also blocks a second Generar
        /// click while a report is running.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.imgCargar.Visible = true;
            this.groupBox1.Enabled = false;
            this.generacionDeReportes();
        }

        private void generacionDeReportes()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The delegate must be assigned before BeginInvoke, which queues generaReporte to run
            // on a thread-pool thread.
            this.delegados.llamadaGeneraReportes = this.generaReporte;

            //iniciar de forma asíncrona
            this.delegados.asyncrona = this.delegados.llamadaGeneraReportes
                                                     .BeginInvoke(
                                                      delegate
                                                      {
                                                          //Todo lo que este aqui sera ejecutado al finalizar la operación asincrona.
                                                          this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR,
                                                                                                   null, null, 0, 0, null, null,
                                                                                                   this.imgCargar, false,
                                                                                                   Globales.ReporteGenerado
                                                                                                           .REPORTE_ORDEN_COMPRA_TRASPASO,"");
                                                          // The first call in the callback hides imgCargar.
                                                          // This second call re-enables groupBox1, undoing the
                                                          // two steps in button1_Click.
                                                          this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR,
                                                                               null, null, 0, 0, null, null,
                                                                               this.groupBox1, true, 
                                                                               Globales.ReporteGenerado
                                                                                       .REPORTE_ORDEN_COMPRA_TRASPASO,"");
                                                      }, null);
            // BeginInvoke returns at once, so the wait cursor is reset right away. imgCargar is
            // what signals the wait while the report runs.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs off the UI thread. The query is built in three parts: a FROM part that depends on
        /// the order type, then either an order-number filter or the date, supplier or branch,
        /// status and fill-method filters, then ORDER BY. The outer filters use the alias A of the
        /// wrapping derived table. So A.tipoOrden there is the text label ('O. Compra' / 'O.
        /// Traspaso'), while A.estatus, A.idProveedor and A.metodoSurtido are the raw columns
        /// appended at the end of each inner select.
        /// </summary>
        private void generaReporte()
        {
            string query = "",
                   descFecha1 = "",
                   descFecha2 = "",
                   textoOrden = "";
            // Control values are read through Invoke so they are taken on the UI thread. The
            // captured locals carry them back to this thread. The dates are formatted as
            // yyyy-MM-dd strings so they compare correctly with the DATE_FORMAT text in the WHERE
            // clause.
            this.Invoke((MethodInvoker) delegate
                        {
                            descFecha1 = txtFechaInicio.Value.ToString("yyyy-MM-dd");
                            descFecha2 = txtFechaFin.Value.ToString("yyyy-MM-dd");
                            textoOrden = this.txtOrden.Text.Trim();
                        });
            // The value follows cboTipoOrden's item order: 0 is "Todas", 1 is purchase orders
            // only, 2 is transfer orders only.
            int tipoOrden = int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                            null, null, 0, 0, null,
                                                                            this.cboTipoOrden,
                                                                            null, false,
                                                                            Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO,""));

            // Builds the FROM part. Tracing the three cases: 0 gives "select * from (compra select
            // union all transfer select) A where 1=1", 1 gives "select * from (compra select) A
            // where 1=1", and 2 gives "select * from (transfer select) A where 1=1". The "where
            // 1=1" lets every later filter start with "and".
            if (tipoOrden == 0 || tipoOrden == 1)
            {
                // In orden, status 2 is labelled Parcial and 3 Surtida. The select ends with raw
                // idOrden, idProveedor, estatus and metodoSurtido, which are columns 9 to 12 of
                // the result.
                query +=
                       "select * from (select A.idOrden as Orden,B.descripcion as Proveedor,A.comentarios as Descripcion,DATE_FORMAT(A.fecha,'%Y-%m-%d') as Fecha,(Case A.estatus when 1 then 'Emitida' when 2 then 'Parcial' when 3 then 'Surtida' when 4 then 'Cancelada' when 5 then 'Descontinuada' end) as 'Estatus Orden', (Case A.metodoSurtido when 1 then 'Remisión' when 2 then 'Factura' else '' end) as 'M. Surtido', DATE_FORMAT(A.fechaEstatus,'%Y-%m-%d') as 'F. Estatus', " +
                       "(case A.tipoOrden when 0 then 'O. Compra' when 1 then 'O. Traspaso' end) tipoOrden,referenciaOrden as Referencia,A.idOrden,A.idProveedor,A.estatus,A.metodoSurtido " +
                       "from orden A " +
                       "inner join proveedores B on (A.idProveedor=B.idProveedor) " +
                       "where A.tipoOrden=0 and A.estatus not in (-1)";

                if (tipoOrden == 0)
                    query += "union all ";
                else
                    query += ") A where 1=1 ";
            }

            if (tipoOrden == 0 || tipoOrden == 2)
            {
                // The purchase-only and "all" cases already opened "select * from (" above. Only
                // the transfer-only case has to open it here.
                if (tipoOrden == 2)
                    query += "select * from (";

                // The labels for 2 and 3 are swapped compared with orden: here status 2 is Surtida
                // and 3 is Parcial. The supplier name comes from the sucursal table, joined on
                // idProveedor = idSucursal. The closing ") A where 1=1" ends the derived table,
                // whichever branch opened it.
                query +=
                       "select A.idOrden as Orden,B.descripcion as Proveedor,A.comentarios as Descripcion,DATE_FORMAT(A.fecha,'%Y-%m-%d') as Fecha,(Case A.estatus when 1 then 'Emitida' when 2 then 'Surtida' when 3 then 'Parcial' when 4 then 'Cancelada' when 5 then 'Descontinuada' end) as 'Estatus Orden', (Case A.metodoSurtido when 1 then 'Remisión' when 2 then 'Factura' else '' end) as 'M. Surtido', DATE_FORMAT(A.fechaEstatus,'%Y-%m-%d') as 'F. Estatus', " +
                       "(case A.tipoOrden when 0 then 'O. Compra' when 1 then 'O. Traspaso' end) tipoOrden,referenciaOrden as Referencia,A.idOrden,A.idProveedor,A.estatus,A.metodoSurtido " +
                       "from ordentraspaso A " +
                       "inner join sucursal B on (A.idProveedor=B.idSucursal) " +
                       "where A.tipoOrden=1 and A.estatus not in (-1)) A where 1=1 ";
            }

            // When an order number is typed, it replaces all other filters, including the dates.
            // Text that is not a valid long leaves numeroOrden at 0, so the query filters on
            // idOrden=0.
            if (textoOrden.Length > 0)
            {
                long numeroOrden;
                long.TryParse(textoOrden, out numeroOrden);
                query += string.Format(" and A.idOrden={0}", numeroOrden);
            }
            else
            {
                // BETWEEN on the formatted strings includes both end dates.
                query += string.Format("and DATE_FORMAT(A.fecha,'%Y-%m-%d') between '{0}' and '{1}' ", descFecha1, descFecha2);

                // Supplier filter, applied only to purchase orders. The combo value is used as the
                // row index into informacionProveedores.
                if (int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                                null, null, 0, 0, null,
                                                                                this.cboTipoOrden,
                                                                                null, false,
                                                                                Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO,"")) == 1)
                {
                    int pos = int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                                null, null, 0, 0, null,
                                                                                this.cboProveedores,
                                                                                null, false, Globales.ReporteGenerado
                                                                                                      .REPORTE_ORDEN_COMPRA_TRASPASO,""));

                    // pos is -1 when no supplier is selected, and then the supplier filter is
                    // skipped.
                    if (pos >= 0)
                        query += string.Format(" and A.idProveedor={0}", this.informacionProveedores.Rows[pos]["idProveedor"].ToString());

                    // This compares against the outer text label, not the numeric column.
                    query += " and A.tipoOrden='O. Compra' ";
                }

                if (int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                            null, null, 0, 0, null,
                                                                            this.cboTipoOrden,
                                                                            null, false,
                                                                            Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO, "")) == 2)
                {
                    // Branch filter, applied only to transfer orders. The combo value indexes
                    // idSucursal, and position 0 ("Todas las Sucursales") means no branch filter.
                    int value = int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                                null, null, 0, 0, null,
                                                                                this.cboSucursal,
                                                                                null, false,
                                                                                Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO, ""));

                    if(value>0)
                    {
                        query += string.Format(" and A.idProveedor={0}", this.idSucursal[int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                                null, null, 0, 0, null,
                                                                                this.cboSucursal,
                                                                                null, false,
                                                                                Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO,""))]);
                    }
                    else
                    {
                        // A condition true for every row with a non-null idProveedor, so the
                        // branch is not restricted.
                        query += " and A.idProveedor=A.idProveedor ";
                    }

                    query += " and A.tipoOrden='O. Traspaso' ";

                }


                if (int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                               null, null, 0, 0, null,
                                                                               this.cboEstatus,
                                                                               null, false,
                                                                               Globales.ReporteGenerado
                                                                                       .REPORTE_ORDEN_COMPRA_TRASPASO,"")) > 0)
                {
                    int estatus = int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                               null, null, 0, 0, null,
                                                                               this.cboEstatus,
                                                                               null, false,
                                                                               Globales.ReporteGenerado
                                                                                       .REPORTE_ORDEN_COMPRA_TRASPASO,""));
                    // Under "Todas", status codes 2 and 3 have opposite meanings in the two
                    // tables, so 5 - estatus swaps them for transfers. For example, picking 2
                    // (Parcial) matches purchase orders with estatus 2 and transfer orders with
                    // estatus 3, and both of those show as Parcial.
                    if (tipoOrden == 0 && (estatus == 2 || estatus == 3))
                        query += string.Format(" and ((A.tipoOrden='O. Compra' and A.estatus={0}) or (A.tipoOrden='O. Traspaso' and A.estatus={1}))", estatus, 5 - estatus);
                    else
                        query += string.Format(" and A.estatus={0}", estatus);
                }

                // Index 0 ("Todas") adds no filter. Index 1 or 2 matches metodoSurtido 1
                // (Remisión) or 2 (Factura), as in the CASE in the selects.
                if (int.Parse(this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                              null, null, 0, 0, null,
                                                                              this.cboMetodoSurtido,
                                                                              null, false,
                                                                              Globales.ReporteGenerado
                                                                                      .REPORTE_ORDEN_COMPRA_TRASPASO,"")) > 0)
                    query += string.Format(" and A.metodoSurtido={0}", this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO,
                                                                              null, null, 0, 0, null,
                                                                              this.cboMetodoSurtido,
                                                                              null, false,
                                                                              Globales.ReporteGenerado
                                                                                      .REPORTE_ORDEN_COMPRA_TRASPASO,""));

            }
            // Orden is the alias of idOrden, exposed by the derived table A.
            query += " order by A.Orden";

            // The grid is cleared before the query runs, so a failed or empty search leaves it
            // blank rather than showing the previous results.
            this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LIMPIAR_GRID,
                                                     this.gridReporte, null, 0, 0, null, null, null, false, 
                                                     Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO,"");

            // oQueryReportes is a shared static object, so its previous state is reset before use.
            Globales.oQueryReportes.Limpiar();

            DataTable tabla = null;
            // A return of 0 is taken as success. Zero rows takes the same "no data" path as a
            // failed query.
            if (Globales.oQueryReportes.EjecutarSelect(query) == 0 && Globales.oQueryReportes.Registros > 0
                )
            {
                // The work is done on a copy, so removing columns does not change the shared
                // Resultado table.
                tabla = Globales.oQueryReportes.Resultado.Copy();

                // Removes the four raw columns used only for filtering (indexes 12, 11, 10, 9),
                // leaving the 9 columns that match the grid. They are removed from the highest
                // index down so that each later index still refers to the intended column.
                tabla.Columns.RemoveAt(12);
                tabla.Columns.RemoveAt(11);
                tabla.Columns.RemoveAt(10);
                tabla.Columns.RemoveAt(9);
                this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LLENAR_DATAGRID,
                                                         this.gridReporte, tabla, 0, 0,
                                                         null, null, null, false,
                                                         Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO,"");
            }
            else
                MessageBox.Show("No hay datos para Mostrar con los filtros especificados.", this.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmReporteOrdenCompra_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any control because KeyPreview is enabled, so the form sees the key
            // first.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Clears the old results, then switches the filter row to branch selection: the branch
        /// combo is shown and the supplier combo hidden in its place.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LIMPIAR_GRID,
                                                     this.gridReporte, null, 0, 0,
                                                     null, null, null, false,
                                                     Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO, "");
            this.label4.Text = "Sucursal:";
            this.cboSucursal.Visible = true;
            this.cboProveedores.Visible = false;

        }

        /// <summary>
        /// The reverse of radioButton2_CheckedChanged: it clears the grid and shows the supplier
        /// combo instead of the branch combo.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LIMPIAR_GRID,
                                                     this.gridReporte, null, 0, 0,
                                                     null, null, null, false,
                                                     Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO, "");
            this.label4.Text = "Proveedor:";
            this.cboSucursal.Visible = false;
            this.cboProveedores.Visible = true;

        }

        /// <summary>
        /// Keeps the visible selector and the status labels in line with the chosen order type.
        /// Changing the type also clears any results already shown.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LIMPIAR_GRID,
                                                     this.gridReporte, null, 0, 0,
                                                     null, null, null, false,
                                                     Globales.ReporteGenerado.REPORTE_ORDEN_COMPRA_TRASPASO, "");

            if (this.cboTipoOrden.SelectedIndex == 1)
            {
                this.label4.Text = "Proveedor:";
                this.cboSucursal.Visible = false;
                this.cboProveedores.Visible = true;

                // Relabels status positions 2 and 3 to match orden's codes (2 Parcial, 3 Surtida),
                // because generaReporte sends the index as the code.
                this.cboEstatus.Items[2] = "Parcial";
                this.cboEstatus.Items[3] = "Surtida";
            }

            if (this.cboTipoOrden.SelectedIndex == 2)
            {
                this.label4.Text = "Sucursal:";
                this.cboSucursal.Visible = true;
                this.cboProveedores.Visible = false;

                // Swaps the labels to match ordentraspaso's codes (2 Surtida, 3 Parcial). With
                // "Todas", the labels stay as they were last set.
                this.cboEstatus.Items[2] = "Surtida";
                this.cboEstatus.Items[3] = "Parcial";
            }
        }

        private void cboSucursal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);

        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds components that need disposal, so
            // it can be null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteOrdenCompra));
            this.groupBox1 = new GroupBox();
            this.label6 = new Label();
            this.cboTipoOrden = new ComboBox();
            this.cboSucursal = new ComboBox();
            this.cboProveedores = new ComboBox();
            this.label4 = new Label();
            this.cboMetodoSurtido = new ComboBox();
            this.btnSalir = new Button();
            this.label1 = new Label();
            this.btnGenerar = new Button();
            this.txtOrden = new TextBox();
            this.label5 = new Label();
            this.cboEstatus = new ComboBox();
            this.label7 = new Label();
            this.txtFechaInicio = new DateTimePicker();
            this.label2 = new Label();
            this.txtFechaFin = new DateTimePicker();
            this.label3 = new Label();
            this.gridReporte = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.imgCargar = new PictureBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) (this.gridReporte)).BeginInit();
            ((ISupportInitialize) (this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cboTipoOrden);
            this.groupBox1.Controls.Add(this.cboSucursal);
            this.groupBox1.Controls.Add(this.cboProveedores);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboMetodoSurtido);
            this.groupBox1.Controls.Add(this.btnSalir);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnGenerar);
            this.groupBox1.Controls.Add(this.txtOrden);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboEstatus);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtFechaInicio);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFechaFin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new Point(7, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1062, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtros para el Reporte";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(177, 21);
            this.label6.Name = "label6";
            this.label6.Size = new Size(63, 13);
            this.label6.TabIndex = 77;
            this.label6.Text = "Tipo Órden:";
            // 
            // cboTipoOrden
            // 
            this.cboTipoOrden.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipoOrden.FormattingEnabled = true;
            this.cboTipoOrden.Items.AddRange(new object[] {
            "Todas",
            "O. Compra",
            "O. Traspaso"});
            this.cboTipoOrden.Location = new Point(241, 16);
            this.cboTipoOrden.Name = "cboTipoOrden";
            this.cboTipoOrden.Size = new Size(91, 21);
            this.cboTipoOrden.TabIndex = 76;
            this.cboTipoOrden.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new Point(397, 16);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new Size(659, 21);
            this.cboSucursal.TabIndex = 75;
            this.cboSucursal.Visible = false;
            this.cboSucursal.KeyPress += new KeyPressEventHandler(this.cboSucursal_KeyPress);
            // 
            // cboProveedores
            // 
            this.cboProveedores.FormattingEnabled = true;
            this.cboProveedores.Location = new Point(397, 16);
            this.cboProveedores.Name = "cboProveedores";
            this.cboProveedores.Size = new Size(659, 21);
            this.cboProveedores.TabIndex = 72;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(338, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 13);
            this.label4.TabIndex = 71;
            this.label4.Text = "Proveedor:";
            // 
            // cboMetodoSurtido
            // 
            this.cboMetodoSurtido.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMetodoSurtido.FormattingEnabled = true;
            this.cboMetodoSurtido.Items.AddRange(new object[] {
            "Todas",
            "Remisión",
            "Factura"});
            this.cboMetodoSurtido.Location = new Point(561, 47);
            this.cboMetodoSurtido.Name = "cboMetodoSurtido";
            this.cboMetodoSurtido.Size = new Size(108, 21);
            this.cboMetodoSurtido.TabIndex = 70;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new Point(904, 46);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(152, 23);
            this.btnSalir.TabIndex = 68;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(506, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 13);
            this.label1.TabIndex = 69;
            this.label1.Text = "M. Surtido:";
            // 
            // btnGenerar
            // 
            this.btnGenerar.Location = new Point(675, 46);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new Size(223, 23);
            this.btnGenerar.TabIndex = 1;
            this.btnGenerar.Text = "Generar";
            this.btnGenerar.UseVisualStyleBackColor = true;
            this.btnGenerar.Click += new EventHandler(this.button1_Click);
            // 
            // txtOrden
            // 
            this.txtOrden.BackColor = SystemColors.Window;
            this.txtOrden.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point,
                                         ((byte) (0)));
            this.txtOrden.Location = new Point(76, 16);
            this.txtOrden.Name = "txtOrden";
            this.txtOrden.Size = new Size(91, 22);
            this.txtOrden.TabIndex = 8;
            this.txtOrden.TextAlign = HorizontalAlignment.Right;
            this.txtOrden.KeyPress += new KeyPressEventHandler(this.txtBuscarOrden_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point,
                                       ((byte) (0)));
            this.label5.Location = new Point(7, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(45, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Orden";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Items.AddRange(new object[] {
            "Todos",
            "Emitida",
            "Parcial",
            "Surtida",
            "Cancelada"});
            this.cboEstatus.Location = new Point(397, 47);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new Size(96, 21);
            this.cboEstatus.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(338, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(45, 13);
            this.label7.TabIndex = 66;
            this.label7.Text = "Estatus:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Format = DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new Point(76, 47);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new Size(91, 20);
            this.txtFechaInicio.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Fecha Inicio:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Format = DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new Point(241, 47);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new Size(91, 20);
            this.txtFechaFin.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(178, 51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Fecha Fin:";
            // 
            // gridReporte
            // 
            this.gridReporte.AllowUserToAddRows = false;
            this.gridReporte.AllowUserToDeleteRows = false;
            this.gridReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridReporte.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6,
            this.Column7,
            this.Column5,
            this.Column8,
            this.Column9});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                                                  GraphicsUnit.Point, ((byte) (0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlLight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.gridReporte.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridReporte.Location = new Point(7, 84);
            this.gridReporte.MultiSelect = false;
            this.gridReporte.Name = "gridReporte";
            this.gridReporte.ReadOnly = true;
            this.gridReporte.RowHeadersVisible = false;
            this.gridReporte.RowTemplate.Resizable = DataGridViewTriState.False;
            this.gridReporte.Size = new Size(1062, 400);
            this.gridReporte.TabIndex = 67;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Orden";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Proveedor";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 208;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Comentarios";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 300;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Fecha";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 65;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Estatus";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "M. Surtido";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "F. Estatus";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Tipo Orden";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Referencia";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // imgCargar
            // 
            this.imgCargar.Image = global::SelbeFen.Properties.Resources.progreso2;
            this.imgCargar.Location = new Point(387, 247);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new Size(226, 19);
            this.imgCargar.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgCargar.TabIndex = 121;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // frmReporteOrdenCompra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Tan;
            this.ClientSize = new Size(1077, 496);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.gridReporte);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReporteOrdenCompra";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de Ordenes de Compra/Traspaso";
            this.Load += new EventHandler(this.frmReporteOrdenCompra_Load);
            this.KeyDown += new KeyEventHandler(this.frmReporteOrdenCompra_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) (this.gridReporte)).EndInit();
            ((ISupportInitialize) (this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
