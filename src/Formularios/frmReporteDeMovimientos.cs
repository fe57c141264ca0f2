/*
 * Builds a report of warehouse movements by type, reason, date range and optionally one product,
 * shows it in the grid, and can export it to Excel or chart it. Picking Tipo reloads the Motivo
 * list and its parallel id list. A product is resolved from a typed code on Enter, or through the
 * F9 catalogue, into txtCodigoInterno.Tag, where "0" means no product. Consultar runs
 * obtenerReporte on a background delegate. That method copies control values on the UI thread,
 * validates them, calls a stored procedure and fills the grid. Editing any input clears the grid
 * so old results never sit beside new criteria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelbeFen.Modulos;
using SelbeFen.Clases;
using System.Windows.Forms;

namespace SelbeFen.Formularios {
    public partial class frmReporteDeMovimientos : Form,interfaces {
        /// <summary>
        /// The product catalogue opened with F9; it gets this form as its Opener.
        /// </summary>
        private frmProductos catalogoProductos;
        Productos oProductos = new Productos();
        /// <summary>
        /// Chart query built by the last Consultar that passed validation; btnGrafica_Click reads
        /// it later, so it must be built in the same pass as the grid query.
        /// </summary>
        string cadenaGrafica = "";
        List<string> idCatalogoMovimiento = new List<string>();
        /// <summary>
        /// Holds the report delegate and its async result, and provides the control helper used
        /// from the background thread; it is reused on every click.
        /// </summary>
        Delegados delegados = new Delegados();

        public frmReporteDeMovimientos()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls passed here must already exist.
            Globales.cambiarColor(new List<Control>() { this, groupBox3, txtProductoReferencia, btnConsultar, btnExcel, btnGrafica, btnSalir, txtRegistros }, Globales.ColorElemento.PANEL_TICKETS);
            Globales.centrarControl(imgCargar);
        }
        /// <summary>
        /// Empty: a search by phone number has no effect on this form.
        /// </summary>
        public void establecerNumeroBuscado(string numeroTelefonico) {
            
        }
        /// <summary>
        /// Resolves a typed or catalogue code to a product and stores its ids in the Tags. Blank
        /// input is ignored, leaving the current selection as it is.
        /// </summary>
        public void establecerCodigoBuscado(string codigoBarra) {
            if (codigoBarra.Trim().Length == 0)
                return;
            tickets.DataSource = null;
            btnExcel.Enabled = false;
            btnGrafica.Enabled = false;
            // This must come before the lookup. Setting Text fires txtCodigoInterno_TextChanged,
            // which resets both Tags to "0" and blanks the product boxes. The results written
            // below would be wiped if this ran after them.
            txtCodigoInterno.Text = codigoBarra;
            txtCodigoInterno.Focus();
            // The same text goes into both fields, so the lookup can match either a barcode or an
            // internal code.
            oProductos.codigoBarra = codigoBarra;
            oProductos.codigoInterno = codigoBarra;
            // A return of 0 is treated as found; any other value leaves Tag "0", so the report
            // runs for all products.
            if (oProductos.BuscarProductoReporte() == 0) {
                txtProducto.Text = oProductos.descripcion;
                txtCodigoInterno.Tag = oProductos.idProducto;
                txtProductoReferencia.Tag = oProductos.idProductoReferenciado;
                // Shows the referenced product as code and description, e.g. "123" and "Caja" give
                // "123 - Caja".
                txtProductoReferencia.Text = oProductos.productoReferenciadoCodigoInterno + " - " + oProductos.descripcionProductoReferenciado;
            } else {
                txtCodigoInterno.Tag = "0";
            }
        }
        private void frmReporteDeMovimientos_Load(object sender, EventArgs e) {
            //Mono no crea la ventana de la imagen oculta ni la busca en la forma para InvokeRequired: se crea aquí, en el hilo de la forma;
            //si la creara el hilo del reporte, el Control.Invoke de un Consultar en otro hilo esperaría a ese hilo para siempre
            IntPtr ventanaCargar = imgCargar.Handle;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a child control has focus.
        /// </summary>
        private void frmReporteDeMovimientos_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Escape)
                Close();
            if (e.KeyData == Keys.F9)
                buscarProductos();
        }
        /// <summary>
        /// Reuses a catalogue already owned by this form instead of opening a second one. A new one
        /// is shown with this form as owner so it appears in OwnedForms next time.
        /// </summary>
        private void buscarProductos() {
            Cursor.Current = Cursors.WaitCursor;
            frmProductos Productos = null;
            foreach (Form frm in this.OwnedForms) {
                if (frm is frmProductos) {
                    Productos = (frmProductos)frm;
                    break;
                }
            }
            if (Productos != null) {
                Productos.Show();
                Productos.Focus();
            } else {
                catalogoProductos = new frmProductos();
                catalogoProductos.Opener = (interfaces)this;
                catalogoProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void button2_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// obtenerReporte runs on a pool thread. The callback runs after it returns, including the
        /// early validation returns, and there it hides the loading image and re-enables the filter
        /// group. The cursor is reset here at once because this handler does not wait.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            delegados.llamadaGeneraReportes = new Delegados.LlamadaGeneraReportes(obtenerReporte);
            delegados.asyncrona = delegados.llamadaGeneraReportes.BeginInvoke((res) => {
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, null, null, 0, 0, null, null, imgCargar, false, Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_NORMAL, "");
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, 0, 0, null, null, groupBox3, true, Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_NORMAL, "");
            }, null);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Runs off the UI thread, so control values are first copied into locals through Invoke.
        /// After that, controls are changed only through delegados.modificaControlesReportes, never
        /// directly.
        /// </summary>
        private void obtenerReporte() {
            bool kardex = false;
            string codigoInterno = "", fechaInicio = "", fechaFin = "";
            object productoReferencia = null;
            this.Invoke((MethodInvoker) delegate {
                kardex = chkCardex.Checked;
                codigoInterno = txtCodigoInterno.Tag.ToString();
                productoReferencia = txtProductoReferencia.Tag;
                fechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
                fechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            });
            int tipoKardex = 0;
            Globales.ReporteGenerado reporteGenerado = (kardex) ? Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_KARDEX : Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_NORMAL;
            Cursor.Current = Cursors.WaitCursor;
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LIMPIAR_GRID, tickets, null, 0, 0, null, cboTipo, null, false, reporteGenerado, "");
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, null, null, 0, 0, txtRegistros, null, null, false, reporteGenerado, "0");

            // Tag "0" means no product was resolved, so any unresolved typed code is cleared
            // instead of being silently ignored.
            if (codigoInterno == "0") {
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, null, null, 0, 0, txtProducto, null, null, false, reporteGenerado, "");
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, null, null, 0, 0, txtCodigoInterno, null, null, false, reporteGenerado, "");
            }
            // The filters and buttons are disabled and the loader shown before validation; the
            // BeginInvoke callback restores the group and the loader on every exit path.
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, 0, 0, null, null, btnExcel, false, reporteGenerado, "");
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, 0, 0, null, null, groupBox3, false, reporteGenerado, "");
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, null, null, 0, 0, null, null, btnGrafica, false, reporteGenerado, "");
            delegados.modificaControlesReportes(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, tickets, null, 0, 0, null, null, imgCargar, true, reporteGenerado, "");
            // OBTENER_VALOR_COMBO returns the selected index as text, and -1 means nothing is
            // chosen. cboTipo has no selection until the user picks one.
            if (int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboTipo, null, false, reporteGenerado, "")) == -1) {
                MessageBox.Show("Favor de seleccionar un Tipo de Movimiento.", this.Text);
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_FOCO_CONTROL, null, null, 0, 0, null, null, cboTipo, false, reporteGenerado, "");
                return;
            }
            if (int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboMotivo, null, false, reporteGenerado, "")) == -1) {
                MessageBox.Show("Favor de seleccionar un Motivo de Movimiento.", this.Text);
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_FOCO_CONTROL, null, null, 0, 0, null, null, cboMotivo, false, reporteGenerado, "");
                return;
            }
            // Kardex needs a product. With one, tipoKardex becomes 2 and the query filters by the
            // referenced product id instead of the product id.
            if (kardex && int.Parse(codigoInterno) == 0) {
                MessageBox.Show("Esta activa la opcion de Kardex. Por favor especifique un Producto.", this.Text);
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_FOCO_CONTROL, null, null, 0, 0, null, null, txtCodigoInterno, false, reporteGenerado, "");
                return;
            } else if (kardex && int.Parse(codigoInterno) > 0) {
                tipoKardex = 2;
            }
            cadenaGrafica = "";
            // Argument {5}, tipoKardex, is placed first in the call. Example: no kardex, Tipo
            // "Salida" (index 1) and Motivo index 0 give call
            // accionesReporteMovimientos('0',start,end,'2','0','0'), with the dates as yyyy-MM-dd.
            string consulta = string.Format("call accionesReporteMovimientos('{5}','{0}','{1}','{2}','{3}','{4}');",
                                                fechaInicio,
                                                fechaFin,
                                                (int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboTipo, null, false, reporteGenerado, "")) + 1),
                                                 idCatalogoMovimiento[int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboMotivo, null, false, reporteGenerado, ""))],
                                                 (tipoKardex == 2) ? productoReferencia.ToString() : codigoInterno,
                                                 tipoKardex);
            // Same filters, but with a fixed first argument of 1 and always the product id, never
            // the referenced one.
            cadenaGrafica = string.Format("call accionesReporteMovimientos(1,'{0}','{1}','{2}','{3}','{4}');",
                                                fechaInicio,
                                                fechaFin,
                                                (int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboTipo, null, false, reporteGenerado, "")) + 1),
                                                 idCatalogoMovimiento[int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboMotivo, null, false, reporteGenerado, ""))],
                                                 codigoInterno);
            // Resultado is copied so the grid keeps its own table after the shared query object is
            // cleared or reused.
            Globales.oQueryReportes.Limpiar();
            System.Data.DataTable resultado = null;
            if (Globales.oQueryReportes.EjecutarSelect(consulta) == 0 && Globales.oQueryReportes.Registros > 0) {
                resultado = Globales.oQueryReportes.Resultado.Copy();
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.LLENAR_DATAGRID, tickets, resultado, 0, 0, null, null, null, false, reporteGenerado, "");
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, null, null, 0, 0, txtRegistros, null, null, false, reporteGenerado, resultado.Rows.Count.ToString());
                delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, tickets, null, 0, 0, null, null, btnExcel, true, reporteGenerado, "");
                if (delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO_TEXTO, null, null, 0, 0, null, cboTipo, null, false, reporteGenerado, "") == "Salida" && int.Parse(delegados.modificaControlesReportes(Globales.OpcionesModificarControles.OBTENER_VALOR_COMBO, null, null, 0, 0, null, cboMotivo, null, false, reporteGenerado, "")) == 0)
                    delegados.modificaControlesReportes(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, tickets, null, 0, 0, null, null, btnGrafica, true, reporteGenerado, "");
            } else {
                // Shown both when the query returns an error code and when it returns no rows.
                MessageBox.Show("No se Obtuvieron resultados con la información proporcionada.", this.Text);
            }
        }

        /// <summary>
        /// Loads the motives whose tipo is SelectedIndex + 1, so Entrada maps to 1 and Salida to 2.
        /// The combo and idCatalogoMovimiento are cleared and filled together to keep their indexes
        /// aligned.
        /// </summary>
        private void cargarMotivoMovimiento() {
            cboMotivo.Items.Clear();
            idCatalogoMovimiento.Clear();
            Globales.oQuery.Resultado.Clear();
            if (Globales.oQuery.EjecutarSelect(string.Format("select * from catalogoMovimientos where tipo={0}", cboTipo.SelectedIndex + 1)) == 0) {
                if (cboTipo.Text == "Salida") {
                    cboMotivo.Items.Add("Todos excepto venta");
                    idCatalogoMovimiento.Add("0");
                }
                foreach (System.Data.DataRow dr in Globales.oQuery.Resultado.Rows) {
                    cboMotivo.Items.Add(dr["descripcion"].ToString());
                    idCatalogoMovimiento.Add(dr["idCatalogoMovimiento"].ToString());
                }
            }
            cboMotivo.SelectedIndex = 0;
        }
        /// <summary>
        /// A new Tipo invalidates both the grid and the chart, and changes which motives are valid.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
            btnGrafica.Enabled = false;
            cargarMotivoMovimiento();
        }

        private void tickets_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
        }

        /// <summary>
        /// In kardex mode the product description becomes the sheet title. The file name ends with
        /// the day-month-year date.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            string titulo = (chkCardex.Checked) ? txtProducto.Text : "";
            Cursor.Current = Cursors.WaitCursor;
            Globales.exportarExcelKardex((System.Data.DataTable)tickets.DataSource, "reporteMovimientos"+DateTime.Now.ToString("dd-MM-yyyy"), string.Format("Del: {0} al: {1} generado el día: {2}", txtFechaInicio.Text, txtFechaFin.Text,DateTime.Now.ToString()), titulo);
            Cursor.Current = Cursors.Default;
        }

        private void txtCodigoInterno_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return) {
                establecerCodigoBuscado(txtCodigoInterno.Text.Trim());
            }
        }

        /// <summary>
        /// Any edit drops the resolved product until Enter resolves it again. The same reset also
        /// fires when establecerCodigoBuscado sets the text.
        /// </summary>
        private void txtCodigoInterno_TextChanged(object sender, EventArgs e) {
            txtCodigoInterno.Tag = "0";
            txtProducto.Text = "";
            txtProductoReferencia.Text = "";
            txtProductoReferencia.Tag = "0";
        }

        private void btnGrafica_Click(object sender, EventArgs e) {
            frmGrafica grafica = new frmGrafica();
            string porProducto = "para " + ((txtCodigoInterno.Tag.ToString() == "0") ? "todos los Productos" : "el producto [" + txtProducto.Text + "]");
            grafica.crearGrafica(cadenaGrafica, this, string.Format("[{0}]-[{1}] ", txtFechaInicio.Value.ToShortDateString(), txtFechaFin.Value.ToShortDateString()) + porProducto);
            grafica.Dispose();
        }

        private void cboMotivo_SelectedIndexChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
            btnGrafica.Enabled = false;
        }

        /// <summary>
        /// Kardex forces Tipo to index 0 (Entrada); that fires cboTipo_SelectedIndexChanged and
        /// reloads the motives before Motivo is set to 0. Unchecking clears the product so a later
        /// plain report is not filtered by it.
        /// </summary>
        private void chkCardex_CheckedChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
            if (chkCardex.Checked) {
                cboTipo.Enabled = false;
                cboTipo.SelectedIndex = 0;
                cboMotivo.Enabled = false;
                cboMotivo.SelectedIndex = 0;
            } else {
                txtCodigoInterno.Tag = "0";
                txtProducto.Text = "";
                txtCodigoInterno.Text = "";
                cboTipo.Enabled = true;
                cboMotivo.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the grid so it never shows results for another date range.
        /// </summary>
        private void txtFechaInicio_ValueChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
        }
        /// <summary>
        /// Also resets the count, because the product shown no longer matches the grid.
        /// </summary>
        private void txtProducto_TextChanged(object sender, EventArgs e) {
            tickets.DataSource = null;
            txtRegistros.Text = "0";
        }

        /// <summary>
        /// Each keystroke goes to Globales.validaCaracteresEspeciales, which can act on the event
        /// before the character reaches the box.
        /// </summary>
        private void txtCodigoInterno_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtProducto_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
