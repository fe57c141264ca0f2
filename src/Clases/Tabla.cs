/*
 * Keeps one expense-entry record and sends it as a nine-slot array to the "accionesEgresos" action
 * through the shared Globales.oQuery, with operacion as the action code. GuardarEgreso needs a "0"
 * first cell and then reads the new id from the second cell. ConsultaEgresos only reports whether
 * rows came back, leaving them in Globales.oQuery.Resultado for the caller.
 */
using System.Windows;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Egresos
    {
        public int operacion = 0;
        public int idEgreso = 0;
        public int idGasto = 0;
        public string fecha = "1900-01-01";
        public double monto = 0;
        public int idSucursal = 0;
        public string descripcion = "";
        public string fechaEgreso = "1900-01-01";
        public string referencia = "";

        /// <summary>
        /// A first cell other than "0" returns 1. Otherwise the second cell is parsed into
        /// idEgreso; a parse failure is caught and returns 1.
        /// </summary>
        public int GuardarEgreso()
        {
            string[] datos = new string[9];
            datos[0] = operacion.ToString();
            datos[1] = idEgreso.ToString();
            datos[2] = idGasto.ToString();
            datos[3] = fecha;
            // ToString follows the current culture's decimal separator.
            datos[4] = monto.ToString();
            datos[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            datos[6] = descripcion;
            datos[7] = fechaEgreso;
            datos[8] = referencia;
            Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesEgresos", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                        return 1;
                    idEgreso = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][1].ToString());
                    return 0;
                }                
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Returns 0 when any rows come back; a failed query, no rows or an exception returns 1.
        /// </summary>
        public int ConsultaEgresos()
        {
            string[] datos = new string[9];
            datos[0] = operacion.ToString();
            datos[1] = idEgreso.ToString();
            datos[2] = idGasto.ToString();
            datos[3] = fecha;
            datos[4] = monto.ToString();
            datos[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            datos[6] = descripcion;
            datos[7] = fechaEgreso;
            datos[8] = referencia;
            Modulos.Globales.oQuery.Limpiar();
            try{
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesEgresos", datos) == 0 && Modulos.Globales.oQuery.Registros > 0){
                    return 0;
                }
            }
            catch{
                return 1;
            }
            return 1;
        }

    }
}
