/*
 * Prints a sale or return receipt to the receipt printer. callPrintDocument stores the status text
 * in the textoEstatus field, sizes a zero-margin page from the row count of the productos grid and
 * sends it to the printer named under "impresoraTicket" in Globales.listaImpresoras. Print then
 * raises PrintPage, which runs impresionPrintDocument. That handler draws a branch logo, centred
 * header lines taken from AppSettings, one block per grid row, the total and a footer, moving a
 * running y coordinate down by 15 per line.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Modulos;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        private void callPrintDocument(string textoEstatus)
        {
            // The PrintPage handler can only read the status through this field, so it has to be
            // set before Print() is called.
            this.textoEstatus = textoEstatus;

            #region Impresion
            PrintDocument printDocument2 = new PrintDocument();
            int width = 280; //ancho mas largo
            int valor1 = 350;
            // The page height grows with the grid. With 1 row it is 350 + 65 = 415; with 3 rows it
            // is 350 + 180 = 530; with 0 rows it is 350. PaperSize takes hundredths of an inch, so
            // the width of 280 is 2.8 inches.
            int valor2 = (productos.Rows.Count == 1) ? 65 : (60 * productos.Rows.Count);
            PaperSize paperSize = new PaperSize("", width, valor1 + valor2);

            // The handler is attached before Print() so that the page is drawn.
            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            printDocument2.PrintPage += new PrintPageEventHandler(impresionPrintDocument);
            printDocument2.PrintController = new StandardPrintController();
            printDocument2.DefaultPageSettings.Margins.Left = 0;
            printDocument2.DefaultPageSettings.Margins.Right = 0;
            printDocument2.DefaultPageSettings.Margins.Top = 0;
            printDocument2.DefaultPageSettings.Margins.Bottom = 0;

            printDocument2.DefaultPageSettings.PaperSize = paperSize;

            printDocument2.PrinterSettings.PrinterName = Globales.listaImpresoras["impresoraTicket"];
            printDocument2.Print();
            #endregion
        }

        private void impresionPrintDocument(object sender, PrintPageEventArgs e)
        {
            // value is the running y position of the next line, and sumar is the normal line step.
            // The header starts at 75, just below the title, which is drawn at a fixed y of 60.
            int value = 75;
            int sumar = 15;

            int widthPaperSize = 280;
            float widthImage = 180;
            float heightImage = 45;
            float fontSizeTitle = 12;
            float fontSize = 7;
            float fontSize2 = 11;
            int x = 5;
            #region impresion
            Graphics g = e.Graphics;
            float width = widthPaperSize;
            string text = "";
            string textoPrint = textoEstatus;
            SizeF len;
            // Every AppSettings key read here must exist. A missing key returns null, and calling
            // ToString on null throws.
            string sucursal1 = ConfigurationManager.AppSettings["sucursal"].ToString();
            // A logo is drawn only when sucursal is "1" or "3". Any other value leaves the top of
            // the page blank.
            if (sucursal1 == "1")
            {
                g.DrawImage(Properties.Resources.nuevoLogo, 50, 7, widthImage, heightImage);
            }
            else if (sucursal1 == "3")
            {
                g.DrawImage(Properties.Resources.logoTriunfo, 50, 7, widthImage, heightImage);
            }


            Font titleFontBold = new Font("Verdana", fontSizeTitle, FontStyle.Bold);
            Font regularFont = new Font("Verdana", fontSize, FontStyle.Regular);
            Font regularFont2 = new Font("Verdana", fontSize2, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Black);


            #region Encabezado Principal
            text = ConfigurationManager.AppSettings["textoImpresionTitulo"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            // Each centred line is placed at x = (280 - measured width) / 2. For example, a text
            // 200 wide starts at x = 40.
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, 60);

            text = ConfigurationManager.AppSettings["textoImpresionRfc"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionCalleNumero"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionColoniaCp"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionMunicipio"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionTelefonos"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            // When fechaTicket is empty, the current date and time labels are printed. Otherwise
            // its first 10 characters are taken as the date and the rest as the time, so a
            // non-empty value needs at least 10 characters.
            text = (fechaTicket == "") ? lblFecha.Text + "          " + lblHora.Text : fechaTicket.Substring(0, 10) + "          " + fechaTicket.Substring(10);
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = textoPrint;
            len = g.MeasureString(text.ToString(), regularFont2);
            g.DrawString(text, regularFont2, brush, (width - len.Width) / 2, value);

            value += sumar;
            // The net step here is 15 - 7 = 8, which pulls the rule line up close to the status
            // text.
            value -= 7;
            text = "________________________________________________________";
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            // The ticket number is parsed as an integer and padded to six digits, so 42 prints as
            // "000042". When devolver is checked, the prefix changes to a return number.
            text = ((!devolver.Checked) ? "TICKET #: " : "DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000");
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);
            value += sumar;
            #endregion
            #region Productos
            // Each row prints cell 0 and then cell 2 on separate lines. A third line holds the
            // quantity, unit price and amount at x, x + 45 and x + 145. Each block advances y by
            // 15 + 15 + 15 + 5 = 50.
            foreach (DataGridViewRow row in productos.Rows)
            {
                g.DrawString(row.Cells[0].Value.ToString(), regularFont, brush, x, value);
                value += sumar;
                g.DrawString(row.Cells[2].Value.ToString(), regularFont, brush, x, value);//clave
                value += sumar;
                // A quantity of exactly 0.5 or 0.6 prints as "1/2"; any other quantity prints as
                // stored. The cell text must parse as a double.
                text = (double.Parse(row.Cells[1].Value.ToString()) == .5 || double.Parse(row.Cells[1].Value.ToString()) == .6) ? "1/2" : row.Cells[1].Value.ToString();
                g.DrawString(text, regularFont, brush, x, value);
                text = "P.U. $" + row.Cells[3].Value.ToString();
                g.DrawString(text, regularFont, brush, x + 45, value);
                // Cell 5 is printed as the row's amount.
                text = "$" + row.Cells[5].Value.ToString();
                g.DrawString(text, regularFont, brush, x + 145, value);
                value += sumar;
                value += 5;
            }
            text = "TOTAL: $" + txtTotal.Text;
            len = g.MeasureString(text.ToString(), regularFont2);
            g.DrawString(text, regularFont2, brush, (width - len.Width) / 2, value);
            value += sumar;
            text = "________________________________________________________";
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);
            value += sumar;

            text = "LO ATENDIÓ: " + txtAtiende.Text.ToUpper();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            // The net step is 15 - 9 = 6, so this rule line sits just under the attendant's name.
            value -= 9;
            text = "________________________________________________________";
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);
            #endregion
            #region Fin del ticket
            value += sumar;
            // The extra 2 leaves a small gap between the rule line and the closing message.
            value += 2;
            text = "GRACIAS POR SU PREFERENCIA!";
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            // The online-orders caption appears only for sucursal "1". y advances only when
            // something is drawn, so skipped lines leave no gap.
            if (sucursal1 == "1")
            {
                text = "PEDIDOS EN LINEA";
                len = g.MeasureString(text.ToString(), regularFont);
                g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

                value += sumar;
            }
            text = ConfigurationManager.AppSettings["textoImpresionUrlPedidoEnLinea"].ToString();
            // The URL line is printed only when the setting is non-blank after trimming.
            if (text.Trim().Length > 0)
            {
                len = g.MeasureString(text.ToString(), regularFont);
                g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

                value += sumar;
            }

            text = "VISITENOS EN FACEBOOK";
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionFacebook"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);

            value += sumar;
            text = ConfigurationManager.AppSettings["textoImpresionSucursal"].ToString();
            len = g.MeasureString(text.ToString(), regularFont);
            g.DrawString(text, regularFont, brush, (width - len.Width) / 2, value);
            value += sumar;
            #endregion
            #endregion
        }

        /// <summary>
        /// Disposes the components container, when one exists, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
