/*
 * Runs the sale screen of the point-of-sale form: products are added to the grid by code, quantity
 * edits and a discount line drive the totals, and a sale or a return is saved through oVenta and
 * then printed. The grid is the shared state: column 0 holds the internal code, 1 the quantity, 2
 * the description, 3 the unit price, 5 the line amount and 6 the product id, and the totals,
 * insert text and printing methods all read it. Saving gets a ticket number from oVenta first,
 * builds the insert text from the grid with that number, then saves and prints. A number above
 * zero in lblTicket marks the screen as an already saved or loaded ticket. Looking up a ticket
 * refills the grid read-only, and menu handlers reuse an owned window of the wanted type or open a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Opens the price-check window, or brings back the one already open so only one instance
        /// is owned by this form.
        /// </summary>
        private void verificaPrecioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmVerPrecio verPrecioExistente = null;

            // Scans the windows this form owns; a window opened with Show(this) below appears here
            // on the next click, which is what makes it reusable.
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmVerPrecio)
                {
                    verPrecioExistente = (frmVerPrecio)frm;
                    break;
                }
            }

            if (verPrecioExistente != null)
            {
                // Show and restoring Normal state bring back a window that was hidden or minimized
                // before focusing it.
                verPrecioExistente.Show();
                verPrecioExistente.WindowState = FormWindowState.Normal;
                verPrecioExistente.Focus();
            }
            else
            { 
                // A new window is opened with this form as owner so the OwnedForms scan can find
                // it later.
                verPrecios = new frmVerPrecio();
                verPrecios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void nuevoPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentanaPedidos(false);
        }

        /// <summary>
        /// Opens the orders window, either plainly or, when esTransformacion is true, handing it
        /// the current grid so it can start from the sale's lines.
        /// </summary>
        void abrirVentanaPedidos( bool esTransformacion)
        {
            Cursor.Current = Cursors.WaitCursor;
            // These globals are set before either branch, so the orders window sees them whether
            // it is new or reused.
            Globales.TipoNota = 1;
            Globales.esRecepcion = 0;

            frmPedido pedidosAbierto = null;

            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmPedido)
                {
                    pedidosAbierto = (frmPedido)frm;
                    break;
                }
            }

            if (pedidosAbierto != null)
            {
                pedidosAbierto.Show();
                pedidosAbierto.WindowState = FormWindowState.Normal;
                pedidosAbierto.Focus();
            }
            else
            { 
                pedidos = new frmPedido();

                // When an orders window is already open, the branch above runs and the grid is not
                // passed to it, even if esTransformacion is true.
                if (!esTransformacion)
                { 
                    pedidos.Show(this); 
                }
                else
                {
                    // In transformation mode the window is not shown here;
                    // inicializarTranformacion receives the grid and this form as owner instead.
                    pedidos.inicializarTranformacion(productos,this);                    
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Restricts click-to-edit to the code and quantity columns; the other columns are only
        /// entered by calculation.
        /// </summary>
        private void productos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) // para que no truene al hacer clic en el encabezado del padre
                return;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1) // para obligar a dar clic para editar(cantidad y producto)
            { 
                productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                // BeginEdit(false) starts editing without selecting the cell's whole text.
                productos.BeginEdit(false);
            }
        }

        /// <summary>
        /// After the quantity column is edited, focus goes back to the code box so the next scan
        /// lands there.
        /// </summary>
        private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                txtCodigo.Text = "";
                txtCodigo.Focus();
            }
        }

        /// <summary>
        /// Looks up a product by the typed or scanned code and appends it as a new grid line with
        /// quantity 1; error is left at 1 on any failure so callers such as calcularDescuento can
        /// test it afterwards.
        /// </summary>
        void buscarProducto(string codigoBarra)
        {
            if (codigoBarra.Equals(""))// si no se ha ingresado nada que salga del KeyDown
            {
                Globales.establecerMensaje(lblMensaje, "No se especificó un Código Válido.", txtCodigo);
                return;
            }

                // Reset first so a previous failure does not leak into the caller's check of
                // error.
                error = 0;
            try
            {
                // The same input is placed in both code fields, so BuscarProductoVenta receives it
                // as barcode and as internal code; 0 from it means found.
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;
                if (oProductos.BuscarProductoVenta() == 0)
                {
                    // A product not handled at this branch is rejected unless parameter 17 is
                    // enabled; in that case it falls through and is added like any other.
                    if (oProductos.disponibilidad == Globales.DisponibilidadProducto.NO_SE_MANEJA_EN_LA_SUCURSAL && !Globales.estatusParametro(17))
                    {
                        error = 1;
                        Globales.establecerMensaje(lblMensaje, "El producto no esta disponible en esta sucursal.",txtCodigo);
                        return;
                    }
                    else if (oProductos.disponibilidad == Globales.DisponibilidadProducto.SOBRE_PEDIDO) 
                    {
                        // Made-to-order products only raise a notice; they are still added below.
                        Globales.establecerMensaje(lblMensaje, "El producto solo se maneja sobre pedido.");
                    }

                    // Each new line gets all seven cells filled so calcularTotales, obtenerCadena
                    // and the printers can parse them without a missing value.
                    productos.Rows.Add();
                    productos.Rows[productos.Rows.Count -1].Cells[0].Value = oProductos.codigoInterno;
                    // The barcode is kept in the code cell's Tag while the visible value is the
                    // internal code.
                    productos.Rows[productos.Rows.Count -1].Cells[0].Tag = oProductos.codigoBarra;
                    productos.Rows[productos.Rows.Count -1].Cells[1].Value = "1";
                    productos.Rows[productos.Rows.Count -1].Cells[2].Value = oProductos.descripcion;
                    productos.Rows[productos.Rows.Count -1].Cells[3].Value = oProductos.precioVenta.ToString("N");
                    // Column 4 starts as "0"; loaded tickets put the stored iva value there
                    // instead.
                    productos.Rows[productos.Rows.Count -1].Cells[4].Value = "0";
                    productos.Rows[productos.Rows.Count -1].Cells[5].Value = oProductos.precioVenta.ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = oProductos.idProducto.ToString();
                    // Amount equals unit price at quantity 1, so totals can be refreshed before
                    // the user changes the quantity.
                    calcularTotales();

                    productos.Rows[productos.Rows.Count - 1].Cells[1].Selected = true;
                    // A zero or negative stock only warns; the line stays in the sale.
                    if (oProductos.existencia <= 0)
                    {
                        Globales.establecerMensaje(lblMensaje, "No hay existencia en Inventario.", productos.Rows[productos.Rows.Count - 1]);
                    }

                    // The discount code skips edit mode, because calcularDescuento overwrites the
                    // new line's price and amount right after this returns.
                    if (codigoBarra != "987654")
                        productos.BeginEdit(true);
                }
                else
                {
                    // Any nonzero result from the lookup is treated as not found.
                    error = 1;
                    Globales.establecerMensaje(lblMensaje, "El producto no se Encontró.",txtCodigo);
                }
            }
            catch
            {
                // Any exception during lookup or line creation is reported the same way and flags
                // error.
                error = 1;
                Globales.establecerMensaje(lblMensaje, "No se pudo agregar el producto.", txtCodigo);
            }
        }
        
        /// <summary>
        /// Handles the code box: Enter searches the typed code, with an authentication step for two
        /// specific codes.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Checking radioButton1 runs its CheckedChanged only when it was not already checked,
            // which clears and hides the discount input.
            radioButton1.Checked = true;
            txtCodigo.Focus();
            
            // The discount product's code is ignored when typed here; that line is only added
            // through calcularDescuento.
            if (txtCodigo.Text.Trim() == "987654")
                return;

            if (e.KeyData == Keys.Return)
            {
                // Codes "001" and "002" need a successful authentication (mode 1) before the
                // search; any nonzero result from Inicializar stops the sale of that code.
                if ( txtCodigo.Text.Trim() == "001" || txtCodigo.Text.Trim() == "002" )
                {
                    autenticar = new frmAuntenticar();
                    autenticar.Text = autenticar.Text + "[Autorizar venta de Código " + txtCodigo.Text.Trim() + "]";
                    if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
                    {
                        autenticar = null;
                        return;
                    }
                }

                buscarProducto(txtCodigo.Text.Trim());
            }
        }

        /// <summary>
        /// Sums every line's amount (column 5) and splits it as tax-inclusive with factor 1.16.
        /// Example: lines of 80.00 and 36.00 give total 116.00, subtotal 100.00 and IVA 16.00; a
        /// discount line's negative amount lowers all three. totalVenta keeps the raw double for
        /// the percentage discount.
        /// </summary>
        void calcularTotales()
        {
            double total = 0;
            foreach (DataGridViewRow row in productos.Rows)
            {
                // Each row must hold a numeric string in column 5; the "N" strings written
                // elsewhere are parsed back with the current culture, so both sides must use the
                // same culture.
                total += double.Parse(row.Cells[5].Value.ToString());
            }

            // IVA is derived as total minus subtotal rather than subtotal times rate, so the three
            // boxes always add up before rounding to two decimals.
            txtSubtotal.Text = (total / 1.16).ToString("N");
            txtIva.Text = (total - (total / 1.16)).ToString("N");
            txtTotal.Text = total.ToString("N");
            totalVenta = total;
        }

        /// <summary>
        /// Validates a quantity edit before it is committed and recalculates that line's amount
        /// from the unit price.
        /// </summary>
        private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double cantProd = 0;
            if (e.ColumnIndex == 1)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out cantProd))
                {
                    // Negative or non-numeric quantities cancel the commit, keeping the user in
                    // the cell; zero is accepted and gives a 0.00 amount.
                    if (cantProd < 0)
                        e.Cancel = true;
                    else
                    {
                        // Example: unit price "25.00" with quantity 3 sets the amount to "75.00";
                        // totals are then refreshed from all lines.
                        productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString()) * cantProd).ToString("N");
                        calcularTotales();
                    }
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the screen for a new sale, asking first when there are lines and no ticket number
        /// yet, i.e. the sale has not been saved.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int idTicket = int.Parse(lblTicket.Text);
            int cantidad = productos.Rows.Count;
            if (idTicket == 0)
            {
                if (cantidad > 0)
                {
                    if (MessageBox.Show("Existe informacion sin guardar. ¿Desea continuar? ",
                        this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                }
            }

            Globales.ocultarMensaje(lblMensaje);
            devolver.Checked = false;
            Limpia_Pantalla();
        }

        /// <summary>
        /// Opens the products catalog, reusing an owned instance if one exists. The local named
        /// productos hides the grid field inside this method.
        /// </summary>
        private void productosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmProductos productos = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmProductos)
                {
                    productos = (frmProductos)frm;
                    break;
                }
            }

            if (productos != null)
            {
                productos.Show();
                productos.WindowState = FormWindowState.Normal;
                productos.Focus();
            }
            else
            {
                catalogoProductos = new frmProductos();
                // Opener gives the catalog a reference back to this form.
                catalogoProductos.Opener = this;
                catalogoProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Wraps saving with the wait cursor and clears any previous message first.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            Cursor.Current = Cursors.WaitCursor;
            guardarVenta();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Either reprints an already saved or loaded ticket, or validates and saves the grid as a
        /// new sale or return, then prints it. Order matters: the ticket number must be obtained
        /// before obtenerCadena builds the insert text that carries it.
        /// </summary>
        void guardarVenta()
        {
            // Status 2 belongs to a cancelled ticket per the message, so neither reprint nor save
            // is allowed for it.
            if (estatus == 2)
            {
                Globales.establecerMensaje(lblMensaje, "No se puede imprimir un ticket cancelado.", txtTicket);
                return;
            }
            
            // A positive ticket number with lines means a saved or loaded ticket; after
            // authentication it is reprinted and the method returns without saving again, whether
            // or not authentication succeeded.
            if ( int.Parse( lblTicket.Text ) > 0 && productos.Rows.Count > 0)
            { 
                autenticar = new frmAuntenticar();
                // Only a 0 result from Inicializar allows the reprint.
                if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert,1) == 0)
                {
                    // The branch setting chooses the printing path; among these branches, a
                    // printer name containing "T20II" past its first character uses the print
                    // document with a reprint label, otherwise the raw Epson text is sent.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "1" ||
                        ConfigurationManager.AppSettings["sucursal"].ToString() == "4" ||
                        ConfigurationManager.AppSettings["sucursal"].ToString() == "6" ||
                        ConfigurationManager.AppSettings["sucursal"].ToString() == "5")
                    {
                        if (Globales.listaImpresoras["impresoraTicket"].IndexOf("T20II") > 0)
                        {
                            callPrintDocument("REIMPRESION");
                        }
                        else { impresionEpson(); }
                    }
                    // Branch "2" has its own printing method, with no printer-name check.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
                    {
                        impresionHuinala();
                    }
                    // Branch "3" uses the print document for names containing "T20III" or
                    // "TM-T20", otherwise the raw text layout from impresionEpsonTriunfo.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
                    {
                        if (Globales.listaImpresoras["impresoraTicket"].IndexOf("T20III") > 0 || Globales.listaImpresoras["impresoraTicket"].IndexOf("TM-T20") > 0)
                        {
                            callPrintDocument("REIMPRESION");
                        }
                        else { impresionEpsonTriunfo(); }
                    }

                    autenticar = null;
                }
                return;
            }

            if (productos.Rows.Count == 0)
            {
                Globales.establecerMensaje(lblMensaje, "No hay productos para realizar la venta.", txtCodigo);
                return;
            }

            if (txtAtiende.Text.Trim().Length == 0)
            {
                Globales.establecerMensaje(lblMensaje, "Favor de especificar quien atendió.",txtAtiende);
                return;
            }

            // Counts discount lines by their code in column 0; any such line requires an
            // authorization before saving.
            int conteo = (from DataGridViewRow x in productos.Rows.OfType<DataGridViewRow>().ToArray() // se busca todos los renglones
                          where x.Cells[0].Value.ToString() == "987654" // que el codigo del producto sea igual al de descuento
                          select x).Count(); // quenta los que hay.

            // A failed authentication for the discount stops the save with nothing written.
            if (conteo > 0 ) // sie xiste uno de descuento
            {
                autenticar = new frmAuntenticar();
                if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
                {
                    autenticar = null;
                    return;
                }
            }

            // Returns need their own authentication (mode 2); the chosen Operacion here is what
            // ObtenerTicket works with, and it is replaced again before GuardarVenta.
            if (devolver.Checked)
            {
                autenticar = new frmAuntenticar();
                if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 2) == 0)
                {
                    autenticar = null;
                    // This Operacion value is set for returns before ObtenerTicket; 10 is used for
                    // sales.
                    oVenta.Operacion = 20;
                }
                else
                    return;
            }
            else
                oVenta.Operacion = 10;

            calcularTotales(); // el total sale de las líneas: en Mono CellValidating no llega cuando la venta pierde el foco
            oVenta.monto = double.Parse(txtTotal.Text);
            oVenta.idUsuario = Globales.Usuario;
            oVenta.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());

            oVenta.descuento = double.Parse( txtDescuento.Text ); 
            oVenta.idTipoPago = 1;           
            oVenta.nombreUsuario = txtAtiende.Text.Trim();
            oVenta.fechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
            oVenta.fechaFin = txtFecha.Value.ToString("yyyy-MM-dd");

             // ObtenerTicket must give a positive result; it fills oVenta.idTicket, which is shown
             // and passed to obtenerCadena.
             if (oVenta.ObtenerTicket() > 0)
            {
                lblTicket.Text = oVenta.idTicket.ToString();


                // cadenaInsert is assigned here, after every authentication call that received it
                // by reference, so what Inicializar left in it is replaced by the grid's insert
                // text.
                string cadena = obtenerCadena( oVenta.idTicket );
                oVenta.cadenaInsert = cadena;
                // The second Operacion value selects saving; returns use 21 and sales 1.
                if (devolver.Checked)
                {
                    oVenta.Operacion = 21;
                }
                else
                {
                    oVenta.Operacion = 1;
                }
                // 0 means saved; the screen is then printed and locked so the same lines cannot be
                // saved twice.
                if (oVenta.GuardarVenta() == 0)
                {
                    impresionGeneral();
                    // Disabling code entry, save, transform and the attendant box leaves the
                    // screen read-only until it is cleared.
                    txtCodigo.Enabled = false;
                    button1.Enabled = false;
                    btnTransformar.Enabled = false;
                    txtAtiende.Enabled = false;
                    cambiarEstatus(1);
                }
                else
                {
                    // On failure the ticket label goes back to "0" so the next save attempt is
                    // treated as a new sale and not as a reprint.
                    lblTicket.Text = "0";
                    Globales.establecerMensaje(lblMensaje, "No se pudo guardar la Venta.");
                }
            }
            else
                Globales.establecerMensaje(lblMensaje, "No se pudo generar el numero de Ticket.");
        }

        /// <summary>
        /// Prints a newly saved ticket by branch; on the print-document path an original and a copy
        /// are printed, while the raw-text paths print once.
        /// </summary>
        void impresionGeneral()
        {
            string sucursal = ConfigurationManager.AppSettings["sucursal"].ToString();
            // Only branches 1, 2, 3, 4, 5 and 6 print; any other branch value prints nothing.
            if (sucursal == "1" || sucursal == "4" || sucursal == "6" || sucursal == "5")
            {
                if (Globales.listaImpresoras["impresoraTicket"].IndexOf("T20II") > 0)
                {
                    callPrintDocument("ORIGINAL");
                    callPrintDocument("COPIA");
                }
                else { impresionEpson(); }
            }
            if (sucursal == "2")
            {
                impresionHuinala();
            }
            if (sucursal == "3")
            {
                if (Globales.listaImpresoras["impresoraTicket"].IndexOf("T20III") > 0 || 
                    Globales.listaImpresoras["impresoraTicket"].IndexOf("TM-T20") > 0)
                {
                    callPrintDocument("ORIGINAL");
                    callPrintDocument("COPIA");
                }
                else { impresionEpsonTriunfo(); }
            }
        }

        /// <summary>
        /// Builds the ticket as plain text and sends it raw to the ticket printer: six header lines
        /// from settings, date, ticket number, one block per grid line, total and attendant.
        /// </summary>
        void impresionEpsonTriunfo()
        {
            string cadenaImpresion = "";
            // For a loaded ticket, fechaTicket is split at position 10: the first 10 characters as
            // date and the rest as time; for a new sale it is empty and the on-screen date and
            // time labels are used.
            string fecha = (fechaTicket == "" ? "     " + lblFecha.Text + "       " + lblHora.Text : "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10));
            // Without a configured ticket printer the method reports it and prints nothing.
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea1"].ToString() + "\n";
            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea2"].ToString() + "\n";
            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea3"].ToString() + "\n";
            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea4"].ToString() + "\n";
            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea5"].ToString() + "\n";
            cadenaImpresion += ConfigurationManager.AppSettings["elTriunfoLinea6"].ToString() + "\n";

            cadenaImpresion += fecha;
            cadenaImpresion += "\n_________________________________\n";
            // The ticket number is zero-padded to six digits, e.g. 42 prints as "000042"; the
            // heading changes for returns.
            cadenaImpresion += ((!devolver.Checked)?"           TICKET #: ":"       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n";

            foreach (DataGridViewRow r in productos.Rows)
            {
                cadenaImpresion += r.Cells[0].Value.ToString() + "\n";
                cadenaImpresion += r.Cells[2].Value.ToString() + "\n";
                // Quantities of exactly 0.5 or 0.6 print as "1/2"; other quantities print as
                // stored, followed by tab-separated unit price and amount.
                cadenaImpresion += ((double.Parse(r.Cells[1].Value.ToString()) == 0.5 || double.Parse(r.Cells[1].Value.ToString()) == 0.6)?"1/2":r.Cells[1].Value.ToString())
                + "\t" + r.Cells[3].Value.ToString() + "\t" + r.Cells[5].Value.ToString() + "\n";
            }

            cadenaImpresion += "\n           TOTAL: " + txtTotal.Text + "\n\n";
            cadenaImpresion += "_________________________________\n";
            cadenaImpresion += "          LO ATENDIO:" + txtAtiende.Text + "\n";
            cadenaImpresion += "_________________________________\n";
            // The trailing blank lines feed paper past the printer's cut position.
            cadenaImpresion += "     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n\n\n\n";

            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], cadenaImpresion);            
        }

        /// <summary>
        /// Prints the grid through a Crystal report: every table row repeats the header values
        /// (date, time, ticket, attendant, totals) next to one line's details.
        /// </summary>
        void imprimirTicket()
        {
            reporteTickets reporte = new reporteTickets();
            DataSet dataset = new DataSet();
            DataTable tabla = new DataTable();

            tabla.Columns.Add("fecha", typeof(string));
            tabla.Columns.Add("hora", typeof(string));
            tabla.Columns.Add("idTicket", typeof(string));
            tabla.Columns.Add("atendido", typeof(string));
            tabla.Columns.Add("codigoProducto", typeof(string));
            tabla.Columns.Add("cantidad", typeof(string));
            tabla.Columns.Add("descripcion", typeof(string));
            tabla.Columns.Add("precioUnitario", typeof(string));
            tabla.Columns.Add("importe", typeof(string));
            tabla.Columns.Add("subtotal", typeof(string));
            tabla.Columns.Add("iva", typeof(string));
            tabla.Columns.Add("total", typeof(string));

            foreach (DataGridViewRow r in productos.Rows)
            {
                // TimeOfDay's text starts with hh:mm:ss, so the first 8 characters give e.g.
                // "14:05:09".
                tabla.Rows.Add(DateTime.Now.ToShortDateString(),
                    DateTime.Now.TimeOfDay.ToString().Substring(0,8),
                    int.Parse(lblTicket.Text).ToString("000000"),
                    txtAtiende.Text,
                    r.Cells[0].Value.ToString(),
                    double.Parse(r.Cells[1].Value.ToString()).ToString("N"),
                    r.Cells[2].Value.ToString(),
                    r.Cells[3].Value.ToString(),
                    r.Cells[5].Value.ToString(),
                    txtSubtotal.Text,
                    txtIva.Text,
                    txtTotal.Text);
            }

            dataset.Tables.Add(tabla);
            reporte.SetDataSource(dataset);

            PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
            printLayoutSettings.Scaling = PrintLayoutSettings.PrintScaling.ShrinkToMargin;

            PrinterSettings printersettings = new PrinterSettings();
            // The report goes to the configured ticket printer, which must exist in
            // listaImpresoras or the lookup throws.
            printersettings.PrinterName = Globales.listaImpresoras["impresoraTicket"];

            PageSettings printsetting = new PageSettings(printersettings);

            // Zero margins with page size decoupled from the printer's paper let the report use
            // the full ticket width.
            printsetting.Margins.Left = 0;
            printsetting.Margins.Top = 0;
            printsetting.Margins.Right = 0;
            printsetting.Margins.Bottom = 0;

            reporte .PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;

            reporte.PrintToPrinter(printersettings, printsetting, false);
        }
        
        /// <summary>
        /// Prints a file through the shell "print" verb of whatever program handles it, then closes
        /// that program.
        /// </summary>
        private void SendToPrinter()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.Verb = "print";
            info.FileName = @"c:\pedro\reporte.pdf";
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;

            Process p = new Process();
            p.StartInfo = info;
            p.Start();

            // Waits for the program to become idle, then 3 more seconds for the job to spool
            // before closing it.
            p.WaitForInputIdle();
            System.Threading.Thread.Sleep(3000);
            // CloseMainWindow returns false when the window cannot be asked to close, in which
            // case the process is killed.
            if (!p.CloseMainWindow())
            {
                p.Kill();
            }
        }

        /// <summary>
        /// Builds one multi-row INSERT for all grid lines, into the returns table when devolver is
        /// checked and the sales table otherwise, with the given ticket or return number on each
        /// row.
        /// </summary>
        string obtenerCadena(int idTicket)
        {
            string query = "";
            if (devolver.Checked)
            {
                query = "insert into productosDevolucion(idProducto,cantidad,monto,idDevolucion,origen,fecha,idSucursal,precioProducto)values";
            }
            else
            {
                query = "insert into ventas(idProducto,cantidad,monto,idTicket,origen,fecha,idSucursal,precioProducto)values";
            }
            // faltan counts the remaining rows so the last one ends the statement with ";" and the
            // others with ",". Example: 2 rows give "(…),(…);". With no rows only the prefix is
            // returned, which guardarVenta avoids by rejecting an empty grid.
            int faltan = productos.Rows.Count;
            foreach (DataGridViewRow row in productos.Rows)
            {
                faltan--;
                if (faltan == 0)
                {
                    // Values are reparsed and written with the invariant culture, so an amount
                    // shown as "1,234.50" is inserted as 1234.5 whatever the UI culture; each row
                    // carries product id, quantity, amount, number, origen 1, now(),
                    // Globales.Sucursal and unit price.
                    query += "(" + long.Parse(row.Cells[6].Value.ToString()).ToString() + 
                        "," + double.Parse(row.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) + 
                        "," + double.Parse(row.Cells[5].Value.ToString()).ToString(CultureInfo.InvariantCulture) + 
                        "," + idTicket.ToString() + ",1,now()," + 
                        Globales.Sucursal.ToString() + 
                        "," + double.Parse(row.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture) + ");";
                }
                else
                {
                    query += "(" + long.Parse(row.Cells[6].Value.ToString()).ToString() + 
                        "," + double.Parse(row.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) +
                        "," + double.Parse(row.Cells[5].Value.ToString()).ToString(CultureInfo.InvariantCulture) +
                        "," + idTicket.ToString() + ",1,now()," +
                        Globales.Sucursal.ToString() + 
                        "," + double.Parse(row.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture) + "),";
                }
            }
            return query;
        }

        /// <summary>
        /// Switching back to this option resets the discount input to 0.00, hides it and recomputes
        /// totals from the grid rows as they stand.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            txtDescuento.Text = "0.00";
            txtDescuento.Visible = false;
            cmdDescuento.Visible = false;
            
            calcularTotales();
        }

        void quitarDescuento()
        { }

        /// <summary>
        /// Same reset as radioButton1, also clearing any shown message.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            txtDescuento.Text = "0.00";
            txtDescuento.Visible = false;
            cmdDescuento.Visible = false;
            
            calcularTotales();
        }

        /// <summary>
        /// The percentage option shows the discount amount input.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            mostrarCantidadDescuento();
        }

        /// <summary>
        /// Applies the discount typed in txtDescuento after clearing the message area.
        /// </summary>
        private void cmdDescuento_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            calcularDescuento();
        }

        /// <summary>
        /// Replaces any existing discount line with a new one whose price and amount are the
        /// negative discount. In percentage mode the value is a percent of the current total;
        /// otherwise it is taken as an amount.
        /// </summary>
        void calcularDescuento()
        {
            error = 0;
            double porcentaje = 0;

            // The loop walks a copied list so rows can be removed from the grid during it; totals
            // are recalculated so totalVenta excludes the old discount before a new percentage is
            // applied.
            foreach (DataGridViewRow row in productos.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (row.Cells[0].Value.ToString() == "987654")
                {
                    productos.Rows.Remove(row);
                    calcularTotales();
                }
            }
            if (double.TryParse(txtDescuento.Text.Trim(), out porcentaje))
            {
                // Over 100 percent is rejected only in percentage mode; an amount larger than the
                // total is not checked here.
                if (radioButton3.Checked && porcentaje > 100)
                {
                    Globales.establecerMensaje(lblMensaje, "El porcentaje de descuento excede el monto de la compra. Favor de verificar.", txtDescuento);
                    txtDescuento.Focus();
                    return; 
                }

                // Zero removes the discount without adding a new line.
                if (porcentaje > 0)
                {
                    if (radioButton3.Checked)
                    {
                        // Example: total 200.00 and 10 percent give 20.00, which becomes -20.00 on
                        // the discount line.
                        porcentaje = double.Parse(txtDescuento.Text) * totalVenta / 100;
                    }

                    // Adds the discount product as a normal line; error tells whether the lookup
                    // succeeded.
                    buscarProducto("987654");
                    if (error == 0)
                    {
                        productos.Rows[productos.Rows.Count - 1].Cells[3].Value = (porcentaje * -1).ToString("N");
                        productos.Rows[productos.Rows.Count - 1].Cells[5].Value = (porcentaje * -1).ToString("N");
                        // The discount line is made read-only so its negative values cannot be
                        // edited like a quantity.
                        productos.Rows[productos.Rows.Count - 1].ReadOnly = true;
                    }
                }
            }
            else
            {
                Globales.establecerMensaje(lblMensaje,"El porcentaje especificado no es correcto. Favor de verificar.",txtDescuento);
            }
            // Runs on every path so the displayed totals include the new discount line, or its
            // removal.
            calcularTotales();
            txtCodigo.Focus();
        }

        /// <summary>
        /// Searches the ticket in txtTicket after checking it is not empty.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            if (txtTicket.Text.Trim().Length == 0)
            {
                Globales.establecerMensaje(lblMensaje,"Favor de especificar un número de folio para buscar.",txtTicket);
                return;
            }

            buscarInformacionTicket();
        }

       /// <summary>
       /// Loads a saved sale or return into the grid by number and date and switches the screen to
       /// view mode. txtTicket must hold an integer, since only emptiness is checked by callers.
       /// </summary>
       void buscarInformacionTicket()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The number and date are copied into oVenta before Limpia_Pantalla runs.
            oVenta.idTicket = int.Parse(txtTicket.Text);
            oVenta.fechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
            oVenta.fechaFin = txtFecha.Value.ToString("yyyy-MM-dd");
            Limpia_Pantalla();

            oVenta.lstConceptos.Clear();

            // The lookup Operacion differs for returns (22) and sales (11).
            if (devolver.Checked)
            {
                oVenta.Operacion = 22;
            }
            else
            {
                oVenta.Operacion = 11;
            }

            // 0 means found; the rows of tablaVenta become grid lines and Conceptos33 entries.
            if (oVenta.ObtenerVenta() == 0)
            {
                productos.ReadOnly = true;
                foreach (DataRow r in oVenta.tablaVenta.Rows)
                {
                    // estatus, the attendant name and fechaTicket are overwritten on every row, so
                    // the last row's values remain.
                    estatus = int.Parse(r["estatus"].ToString());

                    productos.Rows.Add();
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Value = r["codigoInterno"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[1].Value = r["cantidad"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[2].Value = r["descripcion"].ToString();
                    // For the discount line the unit price column shows the amount instead of
                    // precioProducto.
                    productos.Rows[productos.Rows.Count - 1].Cells[3].Value = (r["codigoBarra"].ToString()=="987654")? double.Parse( r["monto"].ToString() ).ToString("N"):double.Parse(r["precioProducto"].ToString()).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[4].Value = r["iva"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Value = double.Parse(r["monto"].ToString()).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = r["idProducto"].ToString();

                    txtAtiende.Text = r["nombreUsuario"].ToString();
                    fechaTicket = r["fechaTicket"].ToString();

                    // Each row also becomes a Conceptos33 added to oVenta.lstConceptos, which was
                    // cleared before the loop.
                    oConcepto33 = new Conceptos33(false, r);
                    oVenta.lstConceptos.Add(oConcepto33);
                }
                // The table is released after copying; its data now lives in the grid and
                // lstConceptos.
                oVenta.tablaVenta = null;
                // A cancelled ticket (status 2) disables button7; any other status enables it.
                if (estatus == 2)
                {
                    button7.Enabled = false;
                }
                else
                {
                    button7.Enabled = true;
                }
                
                // The save button becomes a reprint button; guardarVenta sees the positive ticket
                // number and reprints.
                button1.Enabled = true;                
                btnTransformar.Enabled = true;
                button1.Text = "&Imprimir";
                txtAtiende.Enabled = false;

                calcularTotales();
                txtCodigo.Enabled = false;

                lblTicket.Text = oVenta.idTicket.ToString();
                btnPagar.Enabled = true;
                btnGeneraFormato.Enabled = true;

                cambiarEstatus(estatus);
            }
            else
            {
                // When the ticket is not found the grid is left editable for a new sale.
                cambiarEstatus(10);
                productos.ReadOnly = false;
            }
            // The box shows oVenta.idTicket with its text selected, so typing the next number
            // replaces it.
            txtTicket.Text = oVenta.idTicket.ToString();
            txtTicket.Focus();
            txtTicket.SelectAll();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter in the ticket box runs the same search as button4.
        /// </summary>
        private void txtTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtTicket.Text.Trim().Length == 0)
                {
                    Globales.establecerMensaje(lblMensaje, "Favor de especificar un número de folio para buscar.", txtTicket);
                    return;
                }

                buscarInformacionTicket();
            }
        }

        /// <summary>
        /// Opens the customers window or restores the owned one already open.
        /// </summary>
        private void clientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmClientes clientesAbierto = null;

            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmClientes)
                {
                    clientesAbierto = (frmClientes)frm;
                    break;
                }
            }

            if (clientesAbierto != null)
            {
                clientesAbierto.Show();
                clientesAbierto.WindowState = FormWindowState.Normal;
                clientesAbierto.Focus();
            }
            else
            { 
                clientes = new frmClientes();
                clientes.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the lines window or restores the owned one already open.
        /// </summary>
        private void lineasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmLineas lineasAbierto = null;

            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmLineas)
                {
                    lineasAbierto = (frmLineas)frm;
                    break;
                }
            }

            if (lineasAbierto != null)
            {
                lineasAbierto.Show();
                lineasAbierto.WindowState = FormWindowState.Normal;
                lineasAbierto.Focus();
            }
            else
            { 
                lineas = new frmLineas();
                lineas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the brands window or restores the owned one already open.
        /// </summary>
        private void marcasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMarcas marcasAbierto = null;

            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmMarcas)
                {
                    marcasAbierto = (frmMarcas)frm;
                    break;
                }
            }

            if (marcasAbierto != null)
            {
                marcasAbierto.Show();
                marcasAbierto.WindowState = FormWindowState.Normal;
                marcasAbierto.Focus();
            }
            else
            { 
                marcas = new frmMarcas();
                marcas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the suppliers window or restores the owned one already open.
        /// </summary>
        private void provedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmProveedores proveedoresAbierto = null;

            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmProveedores)
                {
                    proveedoresAbierto = (frmProveedores)frm;
                    break;
                }
            }

            if (proveedoresAbierto != null)
            {
                proveedoresAbierto.Show();
                proveedoresAbierto.WindowState = FormWindowState.Normal;
                proveedoresAbierto.Focus();
            }
            else
            { 
                proveedores = new frmProveedores();
                proveedores.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        
    }
}
