/*
 * Wraps the stored procedure accionesActualizacionAutomatica, which is called on either the local
 * database (Query) or the remote one (QueryInternet). A caller fills the public fields, sets
 * opcion to pick the procedure's branch, and calls one method. Every method turns the fields into
 * one positional string array, runs the procedure once, and returns 0 on success or a nonzero code
 * otherwise. The fields act as shared state: a null fecha is filled in by whichever call comes
 * first and is kept, so later calls on the same object reuse it. The branch sent is always the
 * sucursal app setting, never the idSucursal field.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Data;
using SelbeFen;
using SelbeFen.Modulos;
using SelbeFen.Clases;
using System.Data.SqlClient;

namespace SelbeFen.Clases
{
    public class ActualizacionAutomatica
    {
        #region "constantes"
        /// <summary>
        /// Status codes stored with each movement. GRABADO (1) and ERROR (4) are the two values
        /// that Camion.guardarCamionInternet resets to 0 on an older movement of the same item
        /// before it inserts a new one.
        /// </summary>
        public enum EstatusAccion { ESTATUS_GRABADO = 1, ESTATUS_MIGRADO = 2, ESTATUS_PROCESADO_CORRECTO = 3, ESTATUS_ERROR = 4 }
        public enum Tipo { TIPO_CREADO_EN_SUCURSAL = 0, TIPO_RECIBIDO = 1 }
        /// <summary>
        /// Only the first member has a value, and the rest count up from it, so
        /// ACCION_INSERTAR_CAMION is 9 and ACCION_ACTUALIZAR_CAMION is 10. The numbers, not the
        /// names, are sent to the procedure and stored, so inserting or reordering members changes
        /// the codes.
        /// </summary>
        public enum TipoAccion { ACCION_INSERTAR_PRODUCTO = 1, ACCION_ACTUALIZAR_PRODUCTO, ACCION_INSERTAR_PROVEEDOR, ACCION_ACTUALIZAR_PROVEEDOR, ACCION_INSERTAR_COLONIA,
                                    ACCION_ACTUALIZAR_COLONIA, ACCION_INSERTAR_CLIENTE, ACCION_ACTUALIZAR_CLIENTE, ACCION_INSERTAR_CAMION, ACCION_ACTUALIZAR_CAMION,
                                    ACCION_INSERTAR_EMPLEADO, ACCION_ACTUALIZAR_EMPLEADO, ACCION_ACTUALIZAR_IMAGEN_EMPLEADO }
        #endregion
        #region "propiedades"
        /// <summary>
        /// Procedure branch as text. It is sent first and must not be null, because every method
        /// calls ToString on it.
        /// </summary>
        public string opcion;
        public string idAccion;
        public ActualizacionAutomatica.TipoAccion tipoAccion;
        public string accion;
        public string accionInsertar;
        public string idSucursal;
        /// <summary>
        /// Date filter as text. Null is replaced with today's short date, and only the first 10
        /// characters are parsed, then sent as yyyy-MM-dd, or as an empty string when they do not
        /// parse.
        /// </summary>
        public string fecha;
        public ActualizacionAutomatica.EstatusAccion estatus;
        public ActualizacionAutomatica.Tipo tipo;
        public string migrar;
        public string maquina;
        public string identificador;
        #endregion
        #region "metódos"
        /// <summary>
        /// Reads movements from the local database into tablaClonar. It returns 0 only when the
        /// call succeeds and yields at least one row; with no rows, tablaClonar keeps what the
        /// caller passed and the method returns 1.
        /// </summary>
        public int obtenerMovimientosMigrar(ref DataTable tablaClonar)
        {
            DateTime fecha2;
            int resultado = 1;
            // The default is written back to the field, so it stays for every later call on this
            // object.
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            // Positional parameters whose order must match the procedure's. Cutting to 10
            // characters drops any time part after them. An empty fecha gives an empty substring,
            // which fails to parse and sends an empty string.
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador };
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                {
                    // A copy is handed out rather than the Query's own table.
                    tablaClonar = oQuery.Resultado.Copy();
                    resultado = 0;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Changes a movement's status in the local database. Success needs the first returned row
        /// to carry error "0", so a call that runs but reports any other error value returns 1.
        /// </summary>
        public int cambiarEstatusActualizacion()
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador };
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0 && oQuery.Resultado.Rows[0]["error"].ToString().Equals("0"))
                    resultado = 0;
            }
            return resultado;
        }

        /// <summary>
        /// Runs the procedure against the remote database and maps the error column of its first
        /// row to the return value: "0" gives 0, while "1" and "3" give the same number. Any other
        /// value, an empty result or a failed call leaves 1.
        /// </summary>
        public int migrarMovimientos()
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador };
            using (QueryInternet oQuery = new QueryInternet())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                {
                    switch (oQuery.Resultado.Rows[0]["error"].ToString())
                    {
                        case "0":
                            resultado = 0;
                            break;
                        case "1":
                            resultado = 1;
                            break;
                        case "3":
                            resultado = 3;
                            break;
                    }
                }

            }
            return resultado;
        }

        /// <summary>
        /// Remote counterpart of obtenerMovimientosMigrar, with the same rule: 0 and a copied table
        /// only when at least one row comes back.
        /// </summary>
        public int obtenerCambiosSucursales(ref DataTable tablaClonar)
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador };
            using (QueryInternet oQuery = new QueryInternet())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                {
                    tablaClonar = oQuery.Resultado.Copy();
                    resultado = 0;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Sends only opcion, idAccion, the branch and the date to the remote procedure. Type,
        /// texts, status and the remaining fields go as null, so whatever the object holds for them
        /// is ignored here.
        /// </summary>
        public int registrarAccionEjecutadaNoExitosa()
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, null, null, null, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", null, null, null, null, null };
            using (QueryInternet oQuery = new QueryInternet())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                    resultado = 0;
            }
            return resultado;
        }

        /// <summary>
        /// Remote and local versions of the same call. Both count any returned row as success and
        /// ignore its error column, unlike cambiarEstatusActualizacion.
        /// </summary>
        public int registrarAccionEjecutadaExitosaHost()
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador  };
            using (QueryInternet oQuery = new QueryInternet())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                    resultado = 0;
            }
            return resultado;
        }

        public int registrarAccionEjecutadaExitosaLocal()
        {
            fecha = fecha != null ? fecha : DateTime.Now.ToShortDateString();
            DateTime fecha2;
            int resultado = 1;
            string[] parametros = new string[] { opcion.ToString(), idAccion, ((int)tipoAccion).ToString(), accion, accionInsertar, ConfigurationManager.AppSettings["sucursal"].ToString(), 
                DateTime.TryParse(fecha.Substring(0, Math.Min(10, fecha.Length)), out fecha2 ) ? fecha2.ToString("yyyy-MM-dd") : "", ((int)estatus).ToString(), ((int)tipo).ToString(), migrar, maquina, identificador };
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesActualizacionAutomatica", parametros) == 0 && oQuery.Registros > 0)
                    resultado = 0;
            }
            return resultado;
        }
        #endregion
    }
}
