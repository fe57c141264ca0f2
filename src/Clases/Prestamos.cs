/*
 * Wraps one stored procedure, accionesPrestamosIncidencia, behind seven methods that differ only
 * in the action code placed first in a ten-string parameter array. Every call sends the public
 * fields as the other arguments, except two slots. Slot 6 is the upper-cased "sucursal" app
 * setting and slot 7 is Modulos.Globales.Usuario, so idSucursal, idUsuario, fechaRegistro and
 * fechaEstatus are never sent. Three methods run on a query object the caller passes in and leave
 * the rows there; the rest use the shared Modulos.Globales.oQuery. Each returns 0 when the call
 * succeeds and yields at least one row, otherwise 1.
 */
using System;
using System.Configuration;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Fields hold the procedure's arguments and, after ObtenerPrestamosPorCodigo, the columns of
    /// the row it read; monto and the dates are kept as strings and passed through unchanged.
    /// </summary>
    class Prestamos
    {
        public int idPrestamosIncidencia;
        public string codigoInterno;
        public string idCatalogoSueldo;
        public string monto;
        public string fecha;
        public string fechaRegistro;
        public int idSucursal;
        public int idUsuario;
        public int estatus;
        public string fechaEstatus;
        public int tipo;
        /// <summary>
        /// Action code 0. The rows stay in the caller's oQuery.Resultado, and this object's fields
        /// serve only as inputs; the query is cleared with Limpiar before the call.
        /// </summary>
        public int ObtenerPrestamos(Query oQuery)
        {
            string[] parametros = new string[10];
            parametros[0] = "0";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            // A missing "sucursal" key makes AppSettings return null, and the ToString call then
            // throws NullReferenceException before any query runs, instead of the method returning
            // 1.
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            oQuery.Limpiar();
            // Both conditions must hold for 0, so an action that runs but returns no row, such as
            // a filter with no match, still gives 1.
            if (oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (oQuery.Registros > 0)
                    return 0;
            return 1;
        }

        /// <summary>
        /// Action code 1, run on the shared Modulos.Globales.oQuery with the current fields as
        /// input; on a hit the first row overwrites every field, including idSucursal and
        /// idUsuario.
        /// </summary>
        public int ObtenerPrestamosPorCodigo()
        {
            string[] parametros = new string[10];
            parametros[0] = "1";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (Modulos.Globales.oQuery.Registros > 0)
                {
                    // Only row 0 is read even if more come back. A database NULL becomes an empty
                    // string through ToString, so int.Parse throws FormatException on an empty or
                    // non-numeric integer column even after the query succeeded.
                    idPrestamosIncidencia = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idPrestamosIncidencia"].ToString());
                    codigoInterno = Modulos.Globales.oQuery.Resultado.Rows[0]["codigoInterno"].ToString();
                    idCatalogoSueldo = Modulos.Globales.oQuery.Resultado.Rows[0]["idCatalogoSueldo"].ToString();
                    monto = Modulos.Globales.oQuery.Resultado.Rows[0]["monto"].ToString();
                    fecha = Modulos.Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();
                    fechaRegistro = Modulos.Globales.oQuery.Resultado.Rows[0]["fechaRegistro"].ToString();
                    idSucursal = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idSucursal"].ToString());
                    idUsuario = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idUsuario"].ToString());
                    estatus = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                    fechaEstatus = Modulos.Globales.oQuery.Resultado.Rows[0]["fechaEstatus"].ToString();
                    tipo = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["tipo"].ToString());
                    return 0;
                }
            return 1;
        }
        /// <summary>
        /// Action code 2 on the shared query. Success still needs the procedure to return at least
        /// one row: a change that returns no result set is reported as 1.
        /// </summary>
        public int ActualizarPrestamos()
        {
            string[] parametros = new string[10];
            parametros[0] = "2";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (Modulos.Globales.oQuery.Registros > 0)
                    return 0;
            return 1;
        }
        /// <summary>
        /// Action code 3, with the same result rule as ActualizarPrestamos.
        /// </summary>
        public int EliminarPrestamos()
        {
            string[] parametros = new string[10];
            parametros[0] = "3";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (Modulos.Globales.oQuery.Registros > 0)
                    return 0;
            return 1;
        }
        /// <summary>
        /// Action code 4; idPrestamosIncidencia is sent as its current value, which is 0 on a new
        /// instance.
        /// </summary>
        public int InsertarPrestamos()
        {
            string[] parametros = new string[10];
            parametros[0] = "4";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (Modulos.Globales.oQuery.Registros > 0)
                    return 0;
            return 1;
        }
        /// <summary>
        /// Action code 5, run on the caller's query so the caller reads the returned rows from it.
        /// </summary>
        public int ObtenerCatalogoSueldo(Query oQuery)
        {
            string[] parametros = new string[10];
            parametros[0] = "5";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (oQuery.Registros > 0)
                    return 0;
            return 1;
        }

        /// <summary>
        /// Action code 6 with the same ten arguments; the result is read from the caller's oQuery,
        /// not from any field here.
        /// </summary>
        public int CalcularSueldo(Query oQuery)
        {
            string[] parametros = new string[10];
            parametros[0] = "6";
            parametros[1] = idPrestamosIncidencia.ToString();
            parametros[2] = codigoInterno;
            parametros[3] = idCatalogoSueldo;
            parametros[4] = monto;
            parametros[5] = fecha;
            parametros[6] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[7] = Modulos.Globales.Usuario.ToString();
            parametros[8] = estatus.ToString();
            parametros[9] = tipo.ToString();
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesPrestamosIncidencia", parametros) == 0)
                if (oQuery.Registros > 0)
                    return 0;
            return 1;
        }
    }
}
