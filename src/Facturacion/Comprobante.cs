/*
 * Stores and reads the stamped fiscal document of a sale through the stored procedure
 * accionesComprobantes, with option 0 to read and option 1 to save. Both options use
 * Globales.oQueryComprobantes, which is separate from the query used for sales. Every field
 * travels as one of seventeen positional strings, so the order in parametros must match the
 * procedure.
 */
using System;
using SelbeFen.Modulos;

namespace SelbeFen.Facturacion
{
    //Comprobante fiscal timbrado de un documento (nombreComprobante: PEDIDO_000123, NOTA_000123, TICKET_...), procedimiento accionesComprobantes
    public class Comprobante
    {
        /// <summary>
        /// Key for both options and the only string field with no empty default, so it may be sent
        /// as null.
        /// </summary>
        public string nombreComprobante;
        public int idCliente;
        public string condicionesPago = "";
        public string formaPago = "";
        public string metodoPago = "";
        public string idMoneda = "";
        public string tipoCambio = "";
        public string numeroCuenta = "";
        public string urlXmlGenerado = "";
        public string urlPdfGenerado = "";
        public string uuid = "";
        public string serie = "";
        public string tipoNota = "";
        public string numeroDocumento = "";
        public string idUsuario = "";
        public string motivo = "";

        private string[] parametros(string opcion)
        {
            return new string[] { opcion, nombreComprobante, idCliente.ToString(), condicionesPago, formaPago, metodoPago, idMoneda, tipoCambio, numeroCuenta,
                urlXmlGenerado, urlPdfGenerado, uuid, serie, tipoNota, numeroDocumento, idUsuario, motivo };
        }

        //El último comprobante timbrado con ese nombre: 0 si existe
        public int obtenerComprobante()
        {
            Globales.oQueryComprobantes.Limpiar();
            // Fails when the call fails or when no row matches.
            if (Globales.oQueryComprobantes.EjecutarAccion("accionesComprobantes", parametros("0")) != 0 || Globales.oQueryComprobantes.Registros <= 0)
            {
                return 1;
            }
            System.Data.DataRow renglon = Globales.oQueryComprobantes.Resultado.Rows[0];
            // int.Parse throws if idCliente is not numeric.
            idCliente = int.Parse(renglon["idCliente"].ToString());
            condicionesPago = renglon["condicionesPago"].ToString();
            formaPago = renglon["formaPago"].ToString();
            metodoPago = renglon["metodoPago"].ToString();
            idMoneda = renglon["idMoneda"].ToString();
            tipoCambio = renglon["tipoCambio"].ToString();
            numeroCuenta = renglon["numeroCuenta"].ToString();
            urlXmlGenerado = renglon["urlXmlGenerado"].ToString();
            urlPdfGenerado = renglon["urlPdfGenerado"].ToString();
            // serie, tipoNota, numeroDocumento, idUsuario and motivo are not loaded and keep
            // whatever they held.
            uuid = renglon["uuid"].ToString();
            return 0;
        }

        //Registra el comprobante recién timbrado (lo llama Timbrar)
        public int guardarComprobante()
        {
            Globales.oQueryComprobantes.Limpiar();
            // Success requires a returned row whose first column is "0"; a call that returns no
            // row counts as failure.
            if (Globales.oQueryComprobantes.EjecutarAccion("accionesComprobantes", parametros("1")) == 0 && Globales.oQueryComprobantes.Registros > 0
                && Globales.oQueryComprobantes.Resultado.Rows[0][0].ToString() == "0")
            {
                return 0;
            }
            return 1;
        }
    }
}
