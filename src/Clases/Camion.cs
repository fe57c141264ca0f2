/*
 * Holds one vehicle record as public fields and runs the stored procedure accionesCamiones with
 * them, with accion picking the branch. A caller sets the fields and accion, then calls
 * ejecutarAccionCamion, which fills tablaCamion or the fields after a read. After a successful
 * insert or update, it also writes a row into movimientosSucursal that carries the SQL text of the
 * change, typed with codes from ActualizacionAutomatica.TipoAccion. The constructor and
 * inicializarCamion set the defaults.
 */
using System;
using System.Data;
using System.Configuration;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Camion
    {
        #region "constantes"
        /// <summary>
        /// NINGUNA is -1 and the rest count up from it, so OBTENER_CAMIONES is 0 and
        /// ELIMINAR_CAMION is 4; that integer is the first procedure parameter.
        /// </summary>
        public enum Accion { NINGUNA = -1, OBTENER_CAMIONES, OBTENER_INFORMACION_CAMION, REGISTRAR_NUEVO_CAMION, ACTUALIZAR_CAMION, ELIMINAR_CAMION };
        public enum TipoCamion { TIPO_NINGUNO = -1, TIPO_PICKUP = 0, TIPO_VOLTEO = 1, TIPO_TRAILER = 2, TIPO_PLATAFORMA = 3, TIPO_MONTACARGAS = 4, TIPO_MINICARGADOR = 5,
            TIPO_REMOLQUE = 6, TIPO_RETRO = 7, TIPO_CARRO = 8 };
        public enum EstatusCamion { EN_OPERACION = 0, EN_REPARACION = 1 };
        public enum Combustible { GASOLINA = 0, DIESEL = 1, GAS = 2 };
        #endregion

        #region "propiedades"
        public DataTable tablaCamion;
        public Camion.Accion accion;
        public string codigoInterno;
        public string nombre;
        public string descripcion;
        public string placas;
        public string numeroSerie;
        public string capacidad;
        public Camion.TipoCamion tipo;
        public string modelo;
        public string adaptacion;
        public string chofer;
        public Camion.EstatusCamion estatusActual;
        public string sucursalCamion;
        public string fechaEstatus;
        public int activo;
        public string idSucursal;
        public Camion.Combustible combustible;
        #endregion

        #region "metodos"
        public Camion()
        {
            inicializarCamion();
        }

        /// <summary>
        /// Resets the fields to their empty state: tipo becomes TIPO_NINGUNO (-1), modelo "0",
        /// sucursalCamion "-1", activo 1, and the branch comes from the sucursal app setting.
        /// tablaCamion is not touched, so a list loaded earlier survives a reset.
        /// </summary>
        public void inicializarCamion()
        {
            accion = Camion.Accion.NINGUNA;
            codigoInterno = "";
            nombre = "";
            descripcion = "";
            placas = "";
            numeroSerie = "";
            capacidad = "";
            tipo = Camion.TipoCamion.TIPO_NINGUNO;
            modelo = "0";
            adaptacion = "";
            chofer = "";
            estatusActual = Camion.EstatusCamion.EN_OPERACION;
            sucursalCamion = "-1";
            fechaEstatus = "";
            activo = 1;
            idSucursal = ConfigurationManager.AppSettings["sucursal"].ToString();
            combustible = Camion.Combustible.GASOLINA;
        }

        /// <summary>
        /// Returns the procedure's code (0 on success), or 3 when a new camion's codigoInterno is
        /// reported as already existing.
        /// </summary>
        public int ejecutarAccionCamion()
        {
            // Seventeen positional parameters whose order must match the procedure's. The branch
            // comes from the app setting, not from idSucursal.
            string[] parametros = new string[] {((int)accion).ToString(), codigoInterno, nombre, descripcion, placas, numeroSerie, capacidad, ((int)tipo).ToString(), modelo.ToString(), adaptacion, chofer,
                ((int)estatusActual).ToString(), sucursalCamion.ToString(), fechaEstatus, activo.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)combustible).ToString() };
            int resultado = 1;
            using (Query oQuery = new Query())
            {
                resultado = oQuery.EjecutarAccion("accionesCamiones", parametros);
                if (resultado == 0)
                {
                    DataRow drResultado;
                    // ELIMINAR_CAMION matches no case, so a delete writes no movement here.
                    switch (accion)
                    {
                        case Camion.Accion.OBTENER_CAMIONES:
                            // Keeps the Query's own result table, not a copy.
                            tablaCamion = oQuery.Resultado;
                            break;
                        case Camion.Accion.OBTENER_INFORMACION_CAMION:
                            // Needs at least one row, because Rows[0] throws on an empty table.
                            // tipo, estatusActual, activo and combustible are parsed as integers,
                            // so a non-numeric value throws too.
                            drResultado = oQuery.Resultado.Rows[0];
                            codigoInterno = drResultado["codigoInterno"].ToString();
                            nombre = drResultado["nombre"].ToString();
                            descripcion = drResultado["descripcion"].ToString();
                            placas = drResultado["placas"].ToString();
                            numeroSerie = drResultado["numeroSerie"].ToString();
                            capacidad = drResultado["capacidad"].ToString();
                            tipo = (Camion.TipoCamion)int.Parse(drResultado["tipo"].ToString());
                            modelo = drResultado["modelo"].ToString();
                            adaptacion = drResultado["adaptacion"].ToString();
                            chofer = drResultado["chofer"].ToString();
                            estatusActual = (Camion.EstatusCamion)int.Parse(drResultado["estatusActual"].ToString());
                            sucursalCamion = drResultado["sucursalCamion"].ToString();
                            fechaEstatus = drResultado["fechaEstatus"].ToString();
                            activo = int.Parse(drResultado["activo"].ToString());
                            idSucursal = drResultado["idSucursal"].ToString();
                            combustible = (Camion.Combustible)int.Parse(drResultado["combustible"].ToString());
                            break;
                        case Camion.Accion.REGISTRAR_NUEVO_CAMION:
                            drResultado = oQuery.Resultado.Rows[0];
                            // The procedure signals a duplicate with msj = EXISTE; in that case
                            // the user is told and no movement is written.
                            if (drResultado["msj"].ToString() == "EXISTE")
                            {
                                MessageBox.Show(string.Format("El codigo interno [{0}] especificado ya existe", codigoInterno), "Registro de camiones");
                                resultado = 3;
                            }
                            else
                            {
                                guardarCamionInternet(accion);
                            }
                            break;
                        case Camion.Accion.ACTUALIZAR_CAMION:
                            // Updates go straight to the movement log with no duplicate check.
                            guardarCamionInternet(accion);
                            break;
                    }
                }
            }
            return resultado;
        }

        /// <summary>
        /// Prepares text for a single-quoted literal by doubling each backslash and each
        /// apostrophe; null becomes an empty string.
        /// </summary>
        private static string escaparValor(string valor)
        {
            return valor == null ? "" : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Builds the SQL text of the change and records it as a movement, in one batch on the
        /// local database.
        /// </summary>
        private void guardarCamionInternet(Camion.Accion accionRealizar)
        {
            QueryInternet oQueryInternet = new QueryInternet();
            Query oQuery = new Query();
            string sentenciaSql = "";
            string sentencia = "";
            int tipoMovimiento = 0;
            // An id taken from the current time, to hundredths of a second: 16 digits, four for
            // the year and two each for month, day, hour, minute, second and hundredths. Two calls
            // within the same hundredth get the same id.
            string idAccion = System.DateTime.Now.ToString("yyyyMMddHHmmssff");

            if (accionRealizar.Equals(Camion.Accion.REGISTRAR_NUEVO_CAMION))
            {
                // Full insert statement. Its date column is left unquoted so that now() is
                // evaluated by the database.
                sentenciaSql = string.Format("insert into camion (codigoInterno,nombre,descripcion,placas,numeroSerie,capacidad,tipo,modelo,adaptacion,chofer,estatusActual,sucursalCamion,fechaEstatus,activo,idSucursal,combustible)values " +
                                             "('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}',{12},'{13}','{14}','{15}');",
                                             codigoInterno, nombre, descripcion, placas, numeroSerie, capacidad, ((int)tipo).ToString(), modelo, adaptacion, chofer, ((int)estatusActual).ToString(), sucursalCamion,
                                             "DATE_FORMAT(now(),'%Y-%m-%d')", activo, ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)combustible).ToString());
                // Only the values tuple, with codigoInterno wrapped in @@@@ and @@@@@ markers. It
                // is stored as the movement's accion, while the full insert above becomes
                // accionInsertar.
                sentencia = string.Format("('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}',{12},'{13}','{14}','{15}')",
                                                     "@@@@" + codigoInterno + "@@@@@", nombre, descripcion, placas, numeroSerie, capacidad, ((int)tipo).ToString(), modelo, adaptacion, chofer, ((int)estatusActual).ToString(), sucursalCamion,
                                                     "DATE_FORMAT(now(),'%Y-%m-%d')", activo, ConfigurationManager.AppSettings["sucursal"].ToString(), ((int)combustible).ToString());
                tipoMovimiento = (int)ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_CAMION;
            }
            else if (accionRealizar.Equals(Camion.Accion.ACTUALIZAR_CAMION))
            {
                // For updates sentenciaSql stays empty, so the movement's accionInsertar is blank;
                // the row is matched by codigoInterno.
                sentencia = string.Format("update camion set nombre='{0}',descripcion='{1}',placas='{2}',numeroSerie='{3}',capacidad='{4}',tipo='{5}',modelo='{6}',adaptacion='{7}',chofer='{8}'," +
                                          "estatusActual='{9}',sucursalCamion='{10}',fechaEstatus=DATE_FORMAT(now(),'%Y-%m-%d'),activo='{11}',combustible='{12}' where codigoInterno='{13}';",
                                          nombre, descripcion, placas, numeroSerie, capacidad, ((int)tipo).ToString(), modelo, adaptacion, chofer, ((int)estatusActual).ToString(), sucursalCamion, activo, ((int)combustible).ToString(), codigoInterno);
                tipoMovimiento = (int)ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_CAMION;
            }
            else
            {
                // Only sets activo to 0. Type code 10 equals ACCION_ACTUALIZAR_CAMION's value.
                sentencia = string.Format("update camion set activo='0' where codigoInterno='{0}';", codigoInterno);
                tipoMovimiento = 10;
            }

            // First sets estatus 0 on older movements with the same codigoInterno and type that
            // are still at 1 or 4. It then inserts the new one with estatus 1, tipo 0 and migrar
            // 1, so only the newest movement stays in those states. Apostrophes in the stored
            // statements become ´ before escaping. The inner Format runs first, and its result
            // becomes part of the template the outer Format fills.
            sentenciaSql = string.Format(string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", escaparValor(codigoInterno), tipoMovimiento) +
                                                       "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)" +
                                                       "values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');",
                                                 idAccion, tipoMovimiento, escaparValor(sentencia.Replace("'", "´")), escaparValor(sentenciaSql.Replace("'", "´")), ConfigurationManager.AppSettings["sucursal"].ToString(),
                                                 System.DateTime.Now.ToString("yyyy-MM-dd"), 1, 0, 1, escaparValor(System.Environment.MachineName), escaparValor(codigoInterno));
            oQuery.Limpiar();
            // Both statements go in one call through EjecutarSelect.
            oQuery.EjecutarSelect(sentenciaSql);
        }
        #endregion
    }
}
