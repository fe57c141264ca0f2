/*
 * Runs the point-of-sale window's menu, ticket printing and ticket cancellation. Most menu
 * handlers open a secondary window as a form owned by this one, and reuse an existing instance
 * found among OwnedForms instead of creating a second one. The printing methods build a ticket
 * from shared form state: the productos grid, lblTicket, txtTotal, txtAtiende, the devolver
 * checkbox and the fechaTicket field. They send it either through the VB6-compatible Printer
 * object or as a raw string to the device registered under "impresoraTicket" in
 * Globales.listaImpresoras. Ticket cancellation and the devolver checkbox both rely on lblTicket
 * holding "0" when no ticket is loaded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Properties;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Opens the employees window, allowing only one instance. It searches this form's
        /// OwnedForms for a frmEmpleados and restores and focuses it if found; otherwise it creates
        /// one and shows it with this form as owner. The menu handlers below follow this same
        /// pattern for their own form types.
        /// </summary>
        private void usuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmEmpleados form = null;

            // Only forms shown with this form as owner appear in OwnedForms, so the Show(this)
            // call further down is what lets a later click find and reuse the window.
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmEmpleados)
                {
                    form = (frmEmpleados)f;
                    break;
                }
            }

            if (form != null)
            {
                // Show comes before the state change so a hidden window becomes visible; setting
                // Normal then brings back a minimized window before it takes focus.
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                // The field is overwritten with each new instance, but reuse is decided by the
                // OwnedForms scan, not by this field.
                empleados = new frmEmpleados();
                empleados.Show(this);
            }

            // The default cursor is set back on both branches.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern as the employees handler, here for frmUsuarios, stored in
        /// the usuarios field.
        /// </summary>
        private void usuariosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmUsuarios form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmUsuarios)
                {
                    form = (frmUsuarios)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                usuarios = new frmUsuarios();
                usuarios.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmColonias, stored in colonias.
        /// </summary>
        private void coloniasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmColonias form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmColonias)
                {
                    form = (frmColonias)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                colonias = new frmColonias();
                colonias.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmMunicipios, stored in municipios.
        /// </summary>
        private void municipiosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMunicipios form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmMunicipios)
                {
                    form = (frmMunicipios)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                municipios = new frmMunicipios();
                municipios.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        private void configurarImpresorasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configurarImpresoras();
        }
        /// <summary>
        /// Requires a successful authentication before it opens or reuses the printer configuration
        /// window; if authentication fails, no window is opened.
        /// </summary>
        private void configurarImpresoras()
        {
            autenticar = new frmAuntenticar();
            // Appends a bracketed label to the title the new authentication dialog already has.
            autenticar.Text = this.autenticar.Text + "[Configuración de Impresoras]";
            string cadena = "";
            // Inicializar is called with mode 1 and may update idUsuarioCancela through the ref
            // parameter. The cadena string is local and is not used afterwards. Any non-zero
            // result aborts.
            int salida = autenticar.Inicializar(ref idUsuarioCancela, ref cadena, 1);
            if (salida != 0)
            {
                // The dialog reference is dropped before returning, so a failed attempt leaves no
                // authentication dialog behind.
                this.autenticar = null;
                return;
            }
            // The wait cursor only appears after authentication has passed.
            Cursor.Current = Cursors.WaitCursor;
            frmImpresoras form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmImpresoras)
                {
                    form = (frmImpresoras)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                // The single-instance pattern again, for frmImpresoras stored in impresoras.
                impresoras = new frmImpresoras();
                impresoras.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmPresupuesto, stored in presupuesto.
        /// </summary>
        private void nuevoPresupuestoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPresupuesto form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmPresupuesto)
                {
                    form = (frmPresupuesto)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                this.presupuesto = new frmPresupuesto();
                this.presupuesto.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the banner between two messages set in the app config, using contadorBanner as
        /// a 0/1 toggle. Starting at 0, the first tick shows mensaje1 with dark-goldenrod colors
        /// and sets 1; the next tick shows mensaje2 with chocolate/yellow colors and sets 0.
        /// </summary>
        private void banner_Tick(object sender, EventArgs e)
        {
            if (contadorBanner == 0)
            {
                contadorBanner = 1;
                // The keys mensaje1 and mensaje2 must exist in appSettings: AppSettings returns
                // null for a missing key, and the ToString call would then throw.
                this.lblBanner.Text = ConfigurationManager.AppSettings["mensaje1"].ToString();
                lblBanner.BackColor = Color.DarkGoldenrod;
                lblBanner.ForeColor = Color.DarkRed;
            }
            else
            {
                this.lblBanner.Text = ConfigurationManager.AppSettings["mensaje2"].ToString();
                lblBanner.BackColor = Color.Chocolate;
                lblBanner.ForeColor = Color.Yellow;
                contadorBanner = 0;
            }
        }

        /// <summary>
        /// Picks the ticket layout from the "sucursal" setting. Values 1, 4, 5 and 6 use
        /// impresionEpson, 2 uses impresionHuinala and 3 uses impresionEpsonTriunfo. The ifs are
        /// separate but test distinct values, so at most one runs; any other value prints nothing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string sucursal = ConfigurationManager.AppSettings["sucursal"].ToString();

            //Matriz
            if ((sucursal == "1") || (sucursal == "4") || (sucursal == "6") || (sucursal == "5"))
            {
                    impresionEpson();
            }

            //Huinala
            if (sucursal == "2")
            {
                impresionHuinala();
            }

            //Triunfo
            if (sucursal == "3")
            {
                impresionEpsonTriunfo();
            }

        }

        /// <summary>
        /// Prints a ticket through the VB6-compatible Printer object: a fixed header, then date and
        /// time, the ticket number, one block per grid row, the total, the attendant and a closing
        /// line. Each section changes the font size first.
        /// </summary>
        private void impresionNuevaHuinalaTicket()
        {

            Printer impresora = null;
            Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6.PrinterCollection impresoras = GlobalModule.Printers;

            // The ticket printer must be registered under "impresoraTicket"; otherwise a message
            // is shown in lblMensaje and nothing is printed.
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(this.lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            // Finds the installed printer whose DeviceName matches the registered name, comparing
            // names exactly.
            for (int i = 0; i < impresoras.Count; i++)
            {
                if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    impresora = impresoras[i];
                    break;
                }
            }

            // Font name and size apply to every Print call that follows until they are changed
            // again.
            impresora.FontName = "Verdana";
            impresora.FontSize = 5;
            impresora.Print("        FERRETERIA Y MATERIALES\n");
            impresora.Print("         EJEMPLO SA DE CV\n");
            impresora.Print("         R. F. C.  XAXX010101000\n");
            impresora.Print("      CALLE EJEMPLO  #100 Pte.\n");
            impresora.Print("     COL. CENTRO. CP 00000\n");
            impresora.Print("     CIUDAD EJEMPLO, N.L.\n");
            impresora.Print("    Tels. 0000 - 0000 / 0000 - 0000\n");

            impresora.FontSize = 7;
            impresora.Print("     " + this.lblFecha.Text + "       " + lblHora.Text + "\n");
            impresora.FontSize = 4;
            impresora.Print("________________________________________\n");
            impresora.FontSize = 6;
            // The label reads DEVOLUCION when devolver is checked and TICKET otherwise. lblTicket
            // is parsed as an integer and padded to six digits, so "42" prints as 000042; its text
            // must be numeric.
            impresora.Print((!devolver.Checked ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n");
            foreach (DataGridViewRow row in productos.Rows)
            {
                impresora.FontSize = 6;
                // Each grid row prints column 0 and column 2 on their own lines, then columns 1, 3
                // and 5 as separate arguments of one Print call.
                impresora.Print(row.Cells[0].Value.ToString() + "\n");
                impresora.Print(row.Cells[2].Value.ToString() + "\n");
                impresora.Print(row.Cells[1].Value.ToString(), row.Cells[3].Value.ToString(), row.Cells[5].Value.ToString() + "\n");
            }
            impresora.FontSize = 7;
            impresora.Print("\n\n\n           TOTAL: " + txtTotal.Text + "\n\n\n\n");
            impresora.FontSize = 4;
            impresora.Print("________________________________________");
            impresora.FontSize = 5;
            impresora.Print("          LO ATENDIO:" + txtAtiende.Text + "\n");
            impresora.FontSize = 4;
            impresora.Print("________________________________________");
            impresora.FontSize = 5;
            impresora.Print("     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n");
            // EndDoc ends the document so the printer receives the page.
            impresora.Write("__");
            impresora.EndDoc();
            impresora.KillDoc();
         
        }

        /// <summary>
        /// Prints a short slip that shows only the order folio and the attendant. The header comes
        /// from the linea1 and linea6 app settings, and the slip goes to the same registered ticket
        /// printer.
        /// </summary>
        private void impresionFolioCliente()
        {
             Printer impresora = null;
            Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6.PrinterCollection impresoras = GlobalModule.Printers;

            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(this.lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            for (int i = 0; i < impresoras.Count; i++)
            {
                if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    impresora = impresoras[i];
                    break;
                }
            }

            impresora.FontName = "Verdana";
            impresora.FontSize = 5;
            impresora.Print(ConfigurationManager.AppSettings["linea1"].ToString());
            impresora.Print(ConfigurationManager.AppSettings["linea6"].ToString());
            impresora.FontSize = 5;
            impresora.Print("                               SU FOLIO DE PEDIDO ES:");
            impresora.FontSize = 9;
            // PadLeft works on the label text directly instead of parsing it: "57" becomes 000057,
            // and text already six characters or longer is left unchanged.
            impresora.Print("                      " + this.lblTicket.Text.PadLeft(6, '0'));
            impresora.FontSize = 4;
            impresora.Print("___________________________________________________________________________________");
          

            impresora.FontSize = 5;
            // The attendant name goes in as a second Print argument instead of being joined to the
            // label.
            impresora.Print("                                     LO ATENDIÓ:", txtAtiende.Text);
            impresora.FontSize = 4;
            impresora.Print("___________________________________________________________________________________");
            impresora.FontSize = 5;
            impresora.Print("                ¡G R A C I A S  P O R  S U  P R E F E R E N C I A! \n\n");
            impresora.Write("__");
            impresora.EndDoc();
        }

        /// <summary>
        /// Prints numeroImpresiones copies of a full ticket with the logo to the impresoraTmp
        /// printer. Each copy is a separate document ended with EndDoc. If impresoraTmp is null, a
        /// message is shown and nothing prints.
        /// </summary>
        private void impresionNueva2(int numeroImpresiones, bool esReimpresion)
        {
            if (impresoraTmp == null)
            {
                Globales.establecerMensaje(this.lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            Printer impresora = impresoraTmp;
            while (numeroImpresiones > 0)
            {
                string caption = "";
                // Chooses the caption per pass from the current counter. A reprint always says
                // REIMPRESION; otherwise only the pass where the counter equals 2 says ORIGINAL.
                // With 2 copies this gives ORIGINAL then COPIA; with 3 it gives COPIA, ORIGINAL,
                // COPIA.
                if (esReimpresion)
                    caption = "REIMPRESION";
                else if (numeroImpresiones == 2)
                    caption = "ORIGINAL";
                else
                    caption = "COPIA";

                System.Drawing.Image nuevaFacturaImg = Resources.nuevoLogo;
                // Draws the logo resource near the top of the page; position and size are given in
                // the Printer object's current scale units.
                impresora.PaintPicture(nuevaFacturaImg, 300, 50, 3500, 700, 0, 0, Single.NaN, Single.NaN);

                // Four newline arguments move the print position below the logo before the header
                // text.
                impresora.Print("\n", "\n", "\n", "\n");

                impresora.FontName = "Verdana";

                impresora.FontSize = 7;
                impresora.Print("           Ferreteria y Materiales Ejemplo SA de CV");
                impresora.Print("                        R.F.C. XAXX010101000");
                impresora.Print("                    Calle Ejemplo #100 PTE");
                impresora.Print("                   Col. Centro, CP 00000");
                impresora.Print("                   Ciudad Ejemplo N.L");
                impresora.Print("                   Tels. 0000-0000, 0000-0000");
                // When fechaTicket is empty, the form's current date and time labels are used.
                // Otherwise its first ten characters are printed as the date and everything after
                // them as the time, so fechaTicket must be at least ten characters long.
                impresora.Print("           " + (fechaTicket == "" ? this.lblFecha.Text + "                     " + this.lblHora.Text : fechaTicket.Substring(0, 10) + "                     " + fechaTicket.Substring(10)));
                impresora.FontSize = 8;
                // Passing the caption as the third argument places it further right than a
                // single-argument Print.
                impresora.Print("", "", caption);
                impresora.FontSize = 4;
                impresora.Print("___________________________________________________________________________________");

                impresora.FontSize = 8;
                impresora.Print((!devolver.Checked ? "                        TICKET #: " : "                    DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000"));
                foreach (DataGridViewRow row in productos.Rows)
                {
                    impresora.FontSize = 7;
                    impresora.Print(row.Cells[0].Value.ToString());
                    impresora.Print(row.Cells[2].Value.ToString());
                    // A quantity of exactly 0.5 or 0.6 prints as "1/2"; any other quantity prints
                    // as it appears in column 1. The unit price is prefixed with "P.U. $" and the
                    // amount with "$", with empty arguments between them for spacing.
                    impresora.Print("     " + (((double.Parse(row.Cells[1].Value.ToString())) == 0.5 || ((double.Parse(row.Cells[1].Value.ToString())) == 0.6)) ? "1/2" : row.Cells[1].Value.ToString()), "", "P.U. $" + row.Cells[3].Value.ToString(), "", "$" + row.Cells[5].Value.ToString() + "\n");
                }
                impresora.FontSize = 7;
                impresora.Print( "", "                TOTAL: ", "$" + txtTotal.Text);
                impresora.FontSize = 4;
                impresora.Print("___________________________________________________________________________________");
                impresora.FontSize = 5;
                impresora.Print("                                     LO ATENDIÓ:", txtAtiende.Text.ToUpper());
                impresora.FontSize = 4;
                impresora.Print("___________________________________________________________________________________");
                impresora.FontSize = 5;
                impresora.Print("                               GRACIAS POR SU PREFERENCIA!\n");
                impresora.Print("                                         PEDIDOS EN LINEA");
                impresora.Print("                               www.tienda.example / ferreteria");
                impresora.Print("                                     VISITENOS EN FACEBOOK");
                impresora.Print("                         www.facebook.com/FerreteriaEjemplo");
                impresora.Print("                                   Suc. Matriz Centro");
                impresora.FontSize = 8;
                // Ending the document inside the loop makes each copy its own print document
                // before the counter drops.
                impresora.EndDoc();
                numeroImpresiones -= 1;
            }
        }

        /// <summary>
        /// Builds the whole ticket as one plain-text string and sends it raw to the registered
        /// ticket printer through RawPrinterHelper, without using the Printer object. Its seven
        /// header lines come from the lineaEpson1 to lineaEpson7 app settings.
        /// </summary>
        private void impresionEpson()
        {
            string texto = "";
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(this.lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            texto += ConfigurationManager.AppSettings["lineaEpson1"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson2"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson3"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson4"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson5"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson6"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["lineaEpson7"].ToString() + "\n";

            // Applies the same date rule as the Printer-based ticket: live labels when fechaTicket
            // is empty, otherwise its first ten characters and then the rest.
            texto += ((fechaTicket == "") ? "     " + this.lblFecha.Text + "       " + this.lblHora.Text : "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10));
            texto += "\n________________________________________\n";
            texto += (!devolver.Checked ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n";
            foreach (DataGridViewRow row in productos.Rows)
            {
                texto += row.Cells[0].Value.ToString() + "\n";
                texto += row.Cells[2].Value.ToString() + "\n";
                // Quantity, unit price and amount are joined with tabs on one line, and 0.5 or 0.6
                // becomes "1/2". A row with quantity 0.5, price 12.00 and amount 6.00 produces
                // "1/2\t12.00\t6.00".
                texto +=
                    (((double.Parse(row.Cells[1].Value.ToString())) == 0.5 || ((double.Parse(row.Cells[1].Value.ToString())) == 0.6)) ? "1/2" : row.Cells[1].Value.ToString()) + "\t" +
                    row.Cells[3].Value.ToString() + "\t" +
                    row.Cells[5].Value.ToString() + "\n";
            }
            texto += "\n           TOTAL: " + txtTotal.Text + "\n\n";
            texto += "________________________________________\n";
            texto += "          LO ATENDIO:" + txtAtiende.Text + "\n";
            texto += "________________________________________\n";
            // The blank lines at the end add empty space below the last printed line.
            texto += "     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n\n\n\n";
            // The whole text goes out in one call to the device name stored under
            // "impresoraTicket".
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], texto);
        }

        /// <summary>
        /// Pressing Enter loads the ticket's data, but only when txtTicket contains non-blank text.
        /// </summary>
        private void txtFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.txtTicket.Text.Trim().Length == 0)
                {
                    return;
                }

                buscarInformacionTicket();
            }
        }

        /// <summary>
        /// Pressing Enter in the attendant box saves the sale, with a wait cursor shown while
        /// guardarVenta runs.
        /// </summary>
        private void txtAtiende_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                guardarVenta();
                Cursor.Current = Cursors.Default;
            }
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When focus leaves the grid, every row whose quantity (column 1) parses to zero is
        /// removed, and then the totals are recalculated. The loop runs backwards so removing a row
        /// does not shift rows not yet visited. Quantities 2, 0, 0, 1 lose indexes 2 and then 1,
        /// leaving 2 and 1.
        /// </summary>
        private void productos_Leave(object sender, EventArgs e)
        {
            for (int i = this.productos.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = this.productos.Rows[i];
                // Every row's quantity cell must hold numeric text, because it is parsed with
                // double.Parse.
                if (double.Parse(row.Cells[1].Value.ToString()) == 0)
                {
                    productos.Rows.Remove(row);

                }
            }
            calcularTotales();
        }

        private void nuevaFacturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the credit window in normal mode, not for transformation.
            abrirVentanaCreditos(false);
        }

        /// <summary>
        /// Sets the shared globals TipoNota and esRecepcion, then opens or reuses the frmCredito
        /// window titled "Crédito". A new instance is either shown as an owned form or started with
        /// inicializarTranformacion, which receives the products grid and this form. When an
        /// instance already exists, it is only restored and retitled; esTransformacion is not used
        /// on that path.
        /// </summary>
        private void abrirVentanaCreditos(bool esTransformacion)
        {
            // The globals are set before the window is looked up or created, so the credit form
            // sees these values whether it is new or reused.
            Globales.TipoNota = 2;
            Globales.esRecepcion = 0;
            Cursor.Current = Cursors.WaitCursor;
            frmCredito form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCredito)
                {
                    form = (frmCredito)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Text = "Crédito";
                form.Focus();
            }
            else
            {
                creditos = new frmCredito();
                creditos.Text = "Crédito";
                if (!esTransformacion)
                {
                    creditos.Show(this);
                }
                else
                {
                    // In transformation mode, Show is not called here; the current grid and this
                    // form go to inicializarTranformacion instead.
                    creditos.inicializarTranformacion(productos, this);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmPagos, stored in pagoFacturas.
        /// </summary>
        private void pagosYLiquidacionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPagos form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmPagos)
                {
                    form = (frmPagos)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                pagoFacturas = new frmPagos();
                pagoFacturas.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uses the same branch-to-layout dispatch as button5_Click, but reads the "sucursal"
        /// setting again for each comparison instead of once.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            //Matriz
            if ((ConfigurationManager.AppSettings["sucursal"].ToString() == "1") || (ConfigurationManager.AppSettings["sucursal"].ToString() == "4") || (ConfigurationManager.AppSettings["sucursal"].ToString() == "6") || (ConfigurationManager.AppSettings["sucursal"].ToString() == "5"))
            {
                    impresionEpson();
            }

            //Huinala
            if (ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
            {
                impresionHuinala();
            }

            //Triunfo
            if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
            {
                impresionEpsonTriunfo();
            }
        }

        /// <summary>
        /// The Huinala layout goes straight to the raw-text version.
        /// </summary>
        private void impresionHuinala()
        {
            impresionNuevaHuinalaTicketEpson();
        }

        /// <summary>
        /// Same raw-text build and send as impresionEpson, but the header comes from the
        /// HuinalaEpson1 to HuinalaEpson7 settings, with more blank lines around the total. The
        /// lines around the attendant name have no newline after them, so they run straight into
        /// the following text.
        /// </summary>
        private void impresionNuevaHuinalaTicketEpson()
        {
            string texto = "";
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(this.lblMensaje, "No se encontró impresora para los Tickets");
                return;
            }
            // Each HuinalaEpson key must exist, because a missing one gives null and the ToString
            // call would throw.
            texto += ConfigurationManager.AppSettings["HuinalaEpson1"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson2"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson3"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson4"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson5"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson6"].ToString() + "\n";
            texto += ConfigurationManager.AppSettings["HuinalaEpson7"].ToString() + "\n";

            texto += ((fechaTicket == "") ? "     " + this.lblFecha.Text + "       " + this.lblHora.Text : "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10));
            texto += "\n________________________________________\n";
            texto += (!devolver.Checked ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n";
            foreach (DataGridViewRow row in productos.Rows)
            {
                texto += row.Cells[0].Value.ToString() + "\n";
                texto += row.Cells[2].Value.ToString() + "\n";
                texto +=
                    (((double.Parse(row.Cells[1].Value.ToString())) == 0.5 || ((double.Parse(row.Cells[1].Value.ToString())) == 0.6)) ? "1/2" : row.Cells[1].Value.ToString()) + "\t" +
                    row.Cells[3].Value.ToString() + "\t" +
                    row.Cells[5].Value.ToString() + "\n";
            }
            texto += "\n\n\n           TOTAL: " + txtTotal.Text + "\n\n\n\n";
            texto += "________________________________________";
            texto += "          LO ATENDIO:" + txtAtiende.Text + "\n";
            texto += "________________________________________ ";

            texto += "     ¡GRACIAS POR SU PREFERENCIA!\u001B\n\n\n\n\n\n\n\n\n";
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], texto);
        }

        /// <summary>
        /// Same single-instance pattern for frmListaVenta, stored in ventasDiarias.
        /// </summary>
        private void ventasDelDiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaVenta form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaVenta)
                {
                    form = (frmListaVenta)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                ventasDiarias = new frmListaVenta();
                ventasDiarias.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancels the loaded ticket after checks, a confirmation and authentication. It refuses
        /// when estatus is 2 or lblTicket is "0", asks the user to confirm, and sets the operation
        /// code by the devolver checkbox. On successful authentication it records the user as the
        /// canceller, and when CancelarVenta returns 0 it disables this button and sets status 2.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            if (estatus == 2)
            {
                Globales.establecerMensaje(this.lblMensaje, "El ticket ya esta cancelado.", this.txtTicket);
                return;
            }
            // "0" is the value devolver_CheckedChanged writes when no ticket is loaded.
            if (this.lblTicket.Text.Trim() == "0")
            {
                Globales.establecerMensaje(this.lblMensaje, "Debe de especificar un ticket para cancelarlo.", this.txtTicket);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea Cancelar el ticket #" + this.lblTicket.Text.Trim() + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // A return uses operation 23, and a normal sale uses 12.
            if(devolver.Checked)
            {
                 oVenta.Operacion = 23;
            }
            else
            {
                oVenta.Operacion = 12;
            }
           
            autenticar = new frmAuntenticar();
            // Authentication runs in mode 2. It may fill idUsuarioCancela and oVenta.cadenaInsert
            // through the ref parameters, and any non-zero result stops the cancellation.
            int salida = autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 2);
            if (salida != 0)
            {
                this.autenticar = null;
                return;
            }
            // The dialog reference is cleared on the success path too, matching the failure path
            // above.
            this.autenticar = null;
            oVenta.idUsuario = idUsuarioCancela;
            // The button is disabled and the status changed only when CancelarVenta returns 0; any
            // other result leaves the form unchanged.
            if (oVenta.CancelarVenta() == 0)
            {
                button7.Enabled = false;
                MessageBox.Show("El Ticket " + this.lblTicket.Text + " se canceló correctamente", this.Text);
                cambiarEstatus(2);
            }
        }

        /// <summary>
        /// Same single-instance pattern for frmPedidoCliente, stored in reporteCliente.
        /// </summary>
        private void pedidosDelClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPedidoCliente form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmPedidoCliente)
                {
                    form = (frmPedidoCliente)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                reporteCliente = new frmPedidoCliente();
                reporteCliente.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmReporteProductos, stored in reporteProductos.
        /// </summary>
        private void porProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmReporteProductos form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmReporteProductos)
                {
                    form = (frmReporteProductos)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                reporteProductos = new frmReporteProductos();
                reporteProductos.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmListaProductos, stored in listaProductos.
        /// </summary>
        private void listadoDeProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaProductos form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaProductos)
                {
                    form = (frmListaProductos)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                listaProductos = new frmListaProductos();
                listaProductos.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmSucursales, stored in sucursales.
        /// </summary>
        private void sucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmSucursales form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmSucursales)
                {
                    form = (frmSucursales)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                sucursales = new frmSucursales();
                sucursales.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmProductosFactura, stored in productosFactura.
        /// </summary>
        private void facturasYProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmProductosFactura form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmProductosFactura)
                {
                    form = (frmProductosFactura)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                productosFactura = new frmProductosFactura();
                productosFactura.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance pattern for frmListaMovimientos, stored in movimientos.
        /// </summary>
        private void movimientosDeAlmacenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaMovimientos form = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaMovimientos)
                {
                    form = (frmListaMovimientos)f;
                    break;
                }
            }

            if (form != null)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Focus();
            }
            else
            {
                movimientos = new frmListaMovimientos();
                movimientos.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the form between return mode and sale mode. Checking devolver resets lblTicket
        /// to "0" and relabels button1 as "&amp;Devolver", where the ampersand makes D its keyboard
        /// mnemonic. Unchecking restores the ticket number with "Imprimir" when the grid has rows
        /// and txtTicket is non-blank; otherwise it sets "0" with "Guardar".
        /// </summary>
        private void devolver_CheckedChanged(object sender, EventArgs e)
        {
            if (devolver.Checked)
            {
                lblTicket.Text = "0";
                button1.Text = "&Devolver";
            }
            else
            {
                // Both conditions must hold. A typed ticket number with an empty grid still gives
                // "0", and so does a filled grid with a blank txtTicket.
                lblTicket.Text = ((productos.Rows.Count > 0) && (txtTicket.Text.Trim().Length > 0)) ? txtTicket.Text.Trim() : "0";
                button1.Text = ((productos.Rows.Count > 0) &&
                    (txtTicket.Text.Trim().Length > 0)) ? "Imprimir" : "Guardar";
            }
        }
    }
}
