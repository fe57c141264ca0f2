/*
 * Runs report queries through the stored procedure accionesReportes, either against the local
 * database or against the internet server. The rows are left in the matching shared query object.
 * Callers set the public fields, above all Operacion, before calling.
 */
using System;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Reporte
    {
        public int Operacion;
        public int idPedido;
        public int idSucursal;
        public int idLinea;
        public string FechaInicio;
        public string FechaFin;
        public string Usuario;
        public string codigoBarra;

        public enum PeriodoGrafica
        {
            ULTIMOS_SIETE_DIAS = 0,
            ULTIMAS_CUATRO_SEMANAS,
            ULTIMOS_SEIS_MESES
        }

        private string[] parametros()
        {
            // Eight values in a fixed order that the procedure reads by position; null strings are
            // passed as they are.
            return new string[] { Operacion.ToString(), idPedido.ToString(), idSucursal.ToString(), idLinea.ToString(),
                FechaInicio, FechaFin, Usuario, codigoBarra };
        }

        //Reportes de la base local, el resultado queda en Globales.oQueryReportes
        public int ReporteTickets()
        {
            Globales.oQueryReportes.Limpiar();
            // Success needs both a successful call and at least one row, so an empty report
            // returns 1.
            if (Globales.oQueryReportes.EjecutarAccion("accionesReportes", parametros()) == 0 && Globales.oQueryReportes.Registros > 0)
            {
                return 0;
            }
            return 1;
        }

        //Reportes del servidor de internet, el resultado queda en Globales.oQueryInternet
        public int ReporteEnvios()
        {
            Globales.oQueryInternet.Limpiar();
            // The same procedure and parameters as ReporteTickets, but run on the internet query.
            if (Globales.oQueryInternet.EjecutarAccion("accionesReportes", parametros()) == 0 && Globales.oQueryInternet.Registros > 0)
            {
                return 0;
            }
            return 1;
        }
    }
}
