/*
 * Looks up a product by its code in the table named by ProductosContPAQi.tabla, using a
 * QueryContPAQi passed in by the caller. Each lookup clears the query, escapes the code into a
 * quoted SQL literal, runs the select, and reads only the first returned row.
 */
using System;
using System.Linq;
using SelbeFen.Listas;

namespace SelbeFen.ConexionContPAQi
{
    public class ConsultasVarias{
        /// <summary>
        /// Doubling each single quote keeps the code inside the quoted literal, so d'a becomes
        /// d''a; null is returned unchanged.
        /// </summary>
        internal static string escaparTexto(string texto){
            return texto == null ? texto : texto.Replace("'", "''");
        }

        public static int obtenerIdProductoContPAQi(Clases.QueryContPAQi oQuery, string codigoInterno){
            // The result stays -1 when the select returns nonzero or finds no rows.
            int idProducto = -1;
            oQuery.Limpiar();
            // NVL turns a null CIDPRODU01 into 0, so int.Parse gets a number.
            if (oQuery.EjecutarSelectOle(String.Format("select NVL(CIDPRODU01, 0) as CIDPRODU01 from {0} where CCODIGOP01='{1}'", ProductosContPAQi.tabla, escaparTexto(codigoInterno))) == 0 && oQuery.Registros > 0){
                if(oQuery.Registros > 0){
                    idProducto = int.Parse(oQuery.Resultado.Rows[0]["CIDPRODU01"].ToString());
                }
            }
            return idProducto;
        }

        public static DatosProductosContPAQi obtenerIdUnidadContPAQi(Clases.QueryContPAQi oQuery, string codigoInterno)
        {
            // When nothing is found, the caller gets this default-constructed object rather than
            // null.
            DatosProductosContPAQi datos = new DatosProductosContPAQi();
            oQuery.Limpiar();
            if (oQuery.EjecutarSelectOle(String.Format("select CIDPRODU01,CIDUNIDA01 from {0} where CCODIGOP01='{1}'", ProductosContPAQi.tabla, escaparTexto(codigoInterno))) == 0 && oQuery.Registros > 0)
            {
                if (oQuery.Registros > 0)
                {
                    datos = new DatosProductosContPAQi { CIDPRODU01 = int.Parse(oQuery.Resultado.Rows[0]["CIDPRODU01"].ToString()), CCODIGOP01 = codigoInterno, CIDUNIDA01 = int.Parse(oQuery.Resultado.Rows[0]["CIDUNIDA01"].ToString()) };
                }
            }
            return datos;
        }
    }
}
