/*
 * Sends an HTML e-mail with optional file attachments over SMTP, taking the server, credentials,
 * port and SSL flag from app settings. The ContenidoCorreo value picks the sender address and the
 * success text. The outcome is shown to the user in a message box and not returned. The wait
 * cursor is set before sending and reset afterwards.
 */
using SelbeFen.Modulos;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace SelbeFen.Clases
{
    public class Correo
    {
        /// <summary>
        /// Any ContenidoCorreo other than the two listed leaves the sender empty, and the
        /// MailMessage constructor then throws. That lands in the catch like any other failure, so
        /// the user sees the error text and nothing is sent.
        /// </summary>
        public void enviarCorreo(String tituloCorreo, String cuerpoCorreo, String destinatariosCorreo, List<string> archivosAdjuntos, Globales.ContenidoCorreo contenidoCorreo)
        {
            String rptaGuardada = "";
            String remitenteCorreo = "";
            switch (contenidoCorreo)
            {
                case Globales.ContenidoCorreo.ORDENES_DE_COMPRA:
                    rptaGuardada = "La Orden de Compra se ha enviado Correctamente al Proveedor";
                    remitenteCorreo = "Tienda Solicita<pedidos@tienda.example>";
                    break;

                case Globales.ContenidoCorreo.COMPROBANTES_FISCALES:
                    rptaGuardada = "Los comprobantes se han enviado correctamente";
                    
                    remitenteCorreo = "Comprobantes Fiscales Tienda<pedidos@tienda.example>";
                    break;
                default:
                    break;
            }


            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            
            try
            {
                SmtpClient SMTP = new SmtpClient();
                SMTP.Host = ConfigurationManager.AppSettings["servidorCorreo"];
                SMTP.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["usuarioCorreo"], ConfigurationManager.AppSettings["passwordCorreo"]);
                SMTP.Port = int.Parse(ConfigurationManager.AppSettings["puertoCorreo"]);
                SMTP.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["sslCorreo"]);
                // destinatariosCorreo may hold several addresses separated by commas, which
                // MailMessage splits into recipients.
                MailMessage MENSAJE = new MailMessage(remitenteCorreo, destinatariosCorreo);
                MENSAJE.Subject = tituloCorreo;
                MENSAJE.Body = cuerpoCorreo;
                MENSAJE.IsBodyHtml = true;
                // Each path becomes an Attachment that opens the file; a missing file throws and
                // is reported through the catch.
                foreach (String rutaArchivo in archivosAdjuntos)
                {
                    Attachment ADJUNTO = new Attachment(rutaArchivo);
                    MENSAJE.Attachments.Add(ADJUNTO);
                }

                SMTP.Send(MENSAJE);

                System.Windows.Forms.MessageBox.Show(rptaGuardada, SelbeFen.Modulos.Globales.mensaje("00001"));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Ocurrio un error al enviar el correo " + ex.Message, SelbeFen.Modulos.Globales.mensaje("00001"));
            }

            // Runs after the catch as well, since exceptions are handled there and not rethrown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
    }
}
