/*
 * Packs the fields into fourteen positional parameters for the accionesDevoluciones procedure and
 * runs it on a private Query that the using block disposes. The opcion enum picks the action, and
 * on success the returned rows are kept in tablaDevolucion for the caller to read.
 */
using SelbeFen.Modulos;
using System.Configuration;
using System.Data;

namespace SelbeFen.Clases
{
    public class Devolucion
    {

        /// <summary>
        /// Enum values are sent as their ordinals, so DOCUMENTO_TICKET goes as 0 and DOCUMENTO_NOTA
        /// as 1; reordering members changes what the procedure receives.
        /// </summary>
        public enum DocumentoDevolver { DOCUMENTO_TICKET, DOCUMENTO_NOTA }
        public enum DocumentoOpcion { BUSCAR_ELEMENTO, OBTENER_FOLIO, GUARDAR_DEVOLUCION }
        public enum DisposicionDevolucion { DISPOSICION_EFECTIVO, DISPOSICION_VALE };

        public DocumentoOpcion opcion;
        public int idDevolucion;
        public int idDocumento;
        public string fecha;
        public int idSucursal;
        public int idUsuario;
        public string motivoCancelacion;
        public string cadenaInsert;
        public DocumentoDevolver documentoDevolver;
        public string fechaMovimiento;
        public string vigencia;
        public string motivoDevolucion;
        public DisposicionDevolucion disposicion;
        public double monto;

        public DataTable tablaDevolucion;

        /// <summary>
        /// Returns 0 with tablaDevolucion filled when rows come back, -1 when the call reports
        /// failure or returns no rows, and 1 when it throws. parametros is built before the try, so
        /// a missing sucursal setting throws to the caller.
        /// </summary>
        public int ejecutarAccion()
        {
            // monto uses the current culture's ToString, so its decimal separator follows the
            // machine's regional settings.
            string[] parametros = {
                ((int)opcion).ToString(),
                idDevolucion.ToString(),
                idDocumento.ToString(), 
                fecha, 
                ConfigurationManager.AppSettings["sucursal"].ToString(), 
                idUsuario.ToString(), 
                motivoCancelacion, 
                cadenaInsert,
                ((int)documentoDevolver).ToString(),
                fechaMovimiento,
                vigencia,
                motivoDevolucion,
                ((int)disposicion).ToString(),
                monto.ToString() };

            int resultado = 1;
            using (Query q = new Query())
            {
                try
                {
                    if (q.EjecutarAccion("accionesDevoluciones", parametros) == 0 && q.Registros > 0)
                    {
                        tablaDevolucion = q.Resultado;
                        resultado = 0;
                    }
                    else resultado = -1;
                }
                catch
                {
                    resultado = 1;
                }
            }
            
            
            return resultado;
        }
    }
}
