/*
 * Runs option 0 of the accionesDesgloseSueldoEmpleado procedure for one codigoInterno through the
 * shared Globales.oQuery, leaving any rows it returns in that query for the caller to read.
 */
using SelbeFen.Modulos;
using System;

namespace SelbeFen.Clases
{
    public class DesgloseSueldoEmpleado
    {
        public String codigoInterno;
        public double cantidad;
        public String semanaSueldo;
        public String fecha;
        public string idCatalogoSueldo;
        public double importe;
        public double total;
        public int idSucursal;

        /// <summary>
        /// Returns 0 only when the call succeeds and yields at least one row, and 1 in every other
        /// case.
        /// </summary>
        public int ObtenerMunicipios()
        {
            string[] parametros = { "0", codigoInterno, "", "", "1", " ", " ", " ", " " };
            Globales.oQuery.Limpiar();
            int resultado = Globales.oQuery.EjecutarAccion("accionesDesgloseSueldoEmpleado", parametros);
            if (resultado == 0 && Globales.oQuery.Registros > 0)
                return 0;
            else return 1;
        }
    }
}
