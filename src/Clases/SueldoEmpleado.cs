/*
 * Sends accionesSueldoEmpleado a nine-string parameter array built from idSueldoEmpleado and fixed
 * values, using the shared Globales.oQuery.
 */
using SelbeFen.Modulos;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class SueldoEmpleado
    {
        public int idSueldoEmpleado ;
        public string codigoInterno ;
        public string samanaSueldo ;
        public string fechaSueldo ;
        public double descuento ;
        public double premios ;
        public double total ;
        public string periodo;
        /// <summary>
        /// Action "0"; only idSueldoEmpleado comes from the fields. Returns 0 when the call
        /// succeeds with at least one row in Globales.oQuery, else 1.
        /// </summary>
        public int ObtenerMunicipios()
        {
            string[] parametros = new string[9];
            parametros[0] = "0";
            parametros[1] = idSueldoEmpleado.ToString();
            parametros[2] = "";
            parametros[3] = "";
            parametros[4] = "1";
            parametros[5] = " ";
            parametros[6] = " ";
            parametros[7] = " ";
            parametros[8] = " ";
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesSueldoEmpleado", parametros) == 0)
                if (Globales.oQuery.Registros > 0)
                    return 0;
            return 1;
        }
    }
}
