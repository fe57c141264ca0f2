/*
 * Runs the stored procedure operacionesCalendarioConteo for a counting calendar. Each method
 * copies some public fields into a 9-slot string array, clears the shared Globales.oQuery, runs
 * the procedure and returns 0 when it succeeds and yields rows, or 1 otherwise. Results are not
 * copied into the object; they stay in Globales.oQuery for the caller to read before another
 * method here calls Limpiar on it again.
 */
using System;
using System.Configuration;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class CalendarioConteo
    {
        public int opcion;
        public int idCalendarioConteo;
        public string descripcion;
        public string clave;
        public string fecha;
        public string fechaConteo;
        public int parametro;
        //ATRIBUTOS DE LA BASE DE DATOS
        public string fechaRegistro;
        public int idSucursal;
        public int estatus;

        /// <summary>
        /// Sends only the operation code in slot 0 and the branch in slot 7; the other slots stay
        /// null.
        /// </summary>
        public int ObtenerObjetosContabilizar()
        {
            string[] Parametros = new string[9];
            Parametros[0] = opcion + "";
            // The branch comes from the "sucursal" app setting, upper-cased; a missing key makes
            // ToString throw NullReferenceException.
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesCalendarioConteo", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {                
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Same call as ObtenerObjetosContabilizar, but also sends clave in slot 3.
        /// </summary>
        public int BuscarCalendario()
        {
            string[] Parametros = new string[9];
            Parametros[0] = opcion + "";
            Parametros[3] = clave;
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesCalendarioConteo", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {                
                return 0;
            }
            else
                return 1;

        }

        /// <summary>
        /// Fills slots 1 to 5 and 7 from the fields; slot 6 and slot 8 stay null, and fechaConteo,
        /// fechaRegistro, idSucursal and estatus are never sent.
        /// </summary>
        public int GuardarCalendario()
        {
            string[] Parametros = new string[9];
            Parametros[0] = opcion + "";
            Parametros[1] = idCalendarioConteo + "";
            Parametros[2] = descripcion;
            Parametros[3] = clave;
            Parametros[4] = fecha;
            Parametros[5] = parametro + "";
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesCalendarioConteo", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {                
                return 0;
            }
            else
                return 1;
        }
    }
}
