/*
 * Holds one action record and offers three database calls. ObtenerAcciones runs "accionesEjecutar"
 * on the global internet query, passing the uppercased sucursal setting. ObtenerFolio increments
 * and reads a named counter for the branch. RegistraBitacora appends an action row to
 * accionesBitacora. The last two build SQL text with values passed through EscaparTexto, and each
 * opens and disposes its own Query.
 */
using System;
using System.Linq;
using System.Configuration;
namespace SelbeFen.Clases
{
    public class Acciones
    {

        public int idAccion;
        public int idNuevo;
        public String secuencia { get; set; }
        public String objetoModificado { get; set; }
        public String movimiento { get; set; }
        public String estatus { get; set; }
        public String mensaje { get; set; }

        /// <summary>
        /// Doubles backslashes and single quotes so a value stays inside a quoted SQL literal; for
        /// example, O'Brien becomes O''Brien. Null stays null, which concatenation and
        /// string.Format then render as empty text.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            if (valor == null) return null;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public int ObtenerAcciones(int opcion)
        {
            string[] datos = new string[2];
            datos[0] = opcion.ToString();
            // AppSettings returns null for a missing "sucursal" key, and the ToString call then
            // throws.
            datos[1] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Modulos.Globales.oQueryInternet.Limpiar();
            if (Modulos.Globales.oQueryInternet.EjecutarAccion("accionesEjecutar", datos) == 0 && Modulos.Globales.oQueryInternet.Registros > 0)
            {
                //funciona
                return 0;
            }
            else return 1;


        }
        public string ObtenerFolio(string nombreFoliador)

        {

            String Folio = "error";
            // Two statements run in one batch: the update increments the counter and the select
            // returns the new value. If no folios row matches the name and branch, no row comes
            // back and "error" is returned. The sucursal value is inserted unquoted, so it must be
            // numeric.
            string query = "update folios set Folio=Folio+1 where descripcion='" + EscaparTexto(nombreFoliador) + "' and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + ";select Folio from folios where descripcion='" + EscaparTexto(nombreFoliador) + "' and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + ";";
            using (Query oQuery = new Query())

            {

                if (oQuery.EjecutarSelect(query) == 0 && oQuery.Registros > 0)

                {
                    Folio = oQuery.Resultado.Rows[0]["Folio"].ToString();
                    

                }

            }



            return Folio;

        }
        public string RegistraBitacora(Acciones oAccion)

        {

            String valor = "error";

            // Values are positional, so they must match the column order of accionesBitacora. The
            // timestamp is local time.
            string insertar = string.Format("Insert into accionesBitacora select '{0}','{1}','{2}','{3}','{4}','{5}';",
                EscaparTexto(oAccion.secuencia), EscaparTexto(oAccion.objetoModificado), EscaparTexto(oAccion.movimiento), EscaparTexto(oAccion.estatus), EscaparTexto(oAccion.mensaje), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            using (Query oQuery = new Query())

            {

                // Only the return code is checked, not Registros, because an insert returns no
                // rows.
                if (oQuery.EjecutarSelect(insertar) == 0)

                {

                    valor = "ok";

                }

            }



            return valor;

        }



    }
}
