/*
 * Wraps the stored procedure accionesActualizacionesSistema, called on the local Query or the
 * remote QueryInternet, to fetch, save, run and mark actions; it also runs SQL script files. The
 * caller owns the query object and passes it in. Each method clears it with Limpiar first, so
 * results left by an earlier call are gone. All procedure calls send the same eleven fields in one
 * fixed order, with opcion choosing the branch, and return 0 on success and 1 otherwise.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Data;

namespace SelbeFen.Clases
{
    class ActualizacionesSistema
    {
        #region "constantes"
        /// <summary>
        /// Members have no explicit values, so they run 0 to 4 in declared order; that integer is
        /// the first parameter sent.
        /// </summary>
        public enum OpcionActualizacion { OBTENER_ACCIONES_INTERNET, GUARDAR_ACCIONES_LOCAL, GUARDAR_ESTATUS_LOCAL, EJECUTAR_ACCION_LOCAL, OBTENER_ACCIONES_LOCALES }
        public enum EstatusAccion { ESTATUS_ESPERA = 1, ESTATUS_EJECUTADO = 2, ESTATUS_ERROR = 3 }
        public enum TipoAccion { TIPO_MENSAJE = 1, TIPO_UPDATE_INSERT_DELETE = 2, TIPO_ARCHIVO = 3 }
        #endregion
        #region "propiedades"
        public ActualizacionesSistema.OpcionActualizacion opcion;
        public string idAccion;
        public string accion;
        public string descripcion;
        public string mensaje;
        public ActualizacionesSistema.EstatusAccion estatus;
        public string mensajeEjecucion;
        public string vigenciaMensaje;
        /// <summary>
        /// Not sent to the procedure; the branch parameter is always the sucursal app setting.
        /// </summary>
        public int idSucursal;
        public ActualizacionesSistema.TipoAccion tipo;
        public string fecha;
        #endregion

        #region "métodos"
        /// <summary>
        /// Uses EjecutarAccionNoExcepcion and checks only its return code, so an empty result still
        /// returns 0, with an empty copy in tablaClonar.
        /// </summary>
        public int obtenerActualizacionesInternet(QueryInternet oQuery, ref DataTable tablaClonar)
        {
            int resultado = 1;
            string[] parametros = new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje,
                ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)tipo).ToString(), fecha };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccionNoExcepcion("accionesActualizacionesSistema", parametros) == 0)
            {
                tablaClonar = oQuery.Resultado.Copy();
                resultado = 0;
            }
            return resultado;
        }

        /// <summary>
        /// Unlike the other procedure calls here, it uses EjecutarAccion and also needs at least
        /// one returned row to report 0.
        /// </summary>
        public int registrarActualizacionesLocal(Query oQuery)
        {
            int resultado = 1;
            string[] parametros = new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje,
                ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)tipo).ToString(), fecha };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesActualizacionesSistema", parametros) == 0 && oQuery.Registros > 0)
                resultado = 0;
            return resultado;
        }

        public int actualizarEstatusAccion(Query oQuery)
        {
            int resultado = 1;
            string[] parmetros = new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje,
                ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)tipo).ToString(), fecha };
            oQuery.Limpiar();
            // Success depends only on the return code; returned rows are not checked.
            if (oQuery.EjecutarAccionNoExcepcion("accionesActualizacionesSistema", parmetros) == 0)
                resultado = 0;
            return resultado;
        }

        public int ejecutarAccionLocal(Query oQuery)
        {
            int resultado = 1;
            string[] parametros = new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje,
                ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)tipo).ToString(), fecha };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccionNoExcepcion("accionesActualizacionesSistema", parametros) == 0)
                resultado = 0;

            return resultado;
        }

        /// <summary>
        /// Same pattern as obtenerActualizacionesInternet but on the local query: an empty result
        /// still gives 0.
        /// </summary>
        public int obtenerActualizacionesLocales(Query oQuery, ref DataTable tablaClonar)
        {
            int resultado = 1;
            string[] parametros = new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje,
                ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)tipo).ToString(), fecha };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccionNoExcepcion("accionesActualizacionesSistema", parametros) == 0)
            {
                tablaClonar = oQuery.Resultado.Copy();
                resultado = 0;
            }

            return resultado;
        }

        /// <summary>
        /// Runs a SQL file whose path is SERVIDOR_SISTEMA with archivo appended as is, so any
        /// separator between them must already be in one of the two. It returns 0 only when the
        /// error text comes back blank or whitespace; any error text or any exception gives 1.
        /// </summary>
        public int ejecutarScriptFtp(Query oQuery, string archivo)
        {
            oQuery.Limpiar();
            string error = "";

            try
            {
                oQuery.EjecutarArchivoSql(SelbeFen.Modulos.Globales.SERVIDOR_SISTEMA + archivo, out error);
                if (error.Trim().Length == 0)
                    return 0;
                else
                    return 1;
            }
            catch (Exception)
            {
                return 1;
            }
        }
        #endregion
    }
}
