/*
 * Runs one accionesGastosCamiones action chosen by accion, sending thirteen positional parameters,
 * and reads the first returned row according to that action. A read copies the row back into the
 * fields. Registering and deleting instead react to a msj column, showing message boxes and
 * returning distinct codes. When a register call is reported as an update, accion is left as
 * ACCION_ACTUALIZAR_GASTO on the instance for later calls.
 */
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases {
    public class GastosCamiones {
        /// <summary>
        /// Sent as ordinals, from ACCION_REGISTRAR_GASTO as 0 to ACCION_ELIMINAR_GASTO_CAMION as 5,
        /// so the member order must match the procedure's option numbers.
        /// </summary>
        public enum Accion {
            ACCION_REGISTRAR_GASTO,
            ACCION_ACTUALIZAR_GASTO,
            ACCION_OBTENER_GASTO,
            ACCION_OBTENER_REPORTE_GASTOS,
            ACCION_OBTENER_REPORTE_GASTOS_GRID,
            ACCION_ELIMINAR_GASTO_CAMION
        }
        public Accion accion;
        public string idGastoCamion;
        public string codigoInterno;
        public string fechaInicio;
        public string fechaFin;
        public string kilometrajeInicial;
        public string kilometrajeFinal;
        public string totalCombustible;
        public string totalMantenimiento;
        public string idSucursal;
        public string fechaGasto;
        public double litros;
        public double costoLitro;

        /// <summary>
        /// A nonzero procedure code is returned unchanged. The report actions and the update action
        /// return 0 without reading any row. The branch slot takes the sucursal setting, not the
        /// idSucursal field.
        /// </summary>
        public int ejecutarAccionGastoCamion(Query oQuery) {
            string[] parametros = new string[] { ((int)accion).ToString(), this.idGastoCamion, this.codigoInterno, this.fechaInicio, this.fechaFin,
                                                 this.kilometrajeInicial, this.kilometrajeFinal, this.totalCombustible, this.totalMantenimiento, ConfigurationManager.AppSettings["sucursal"].ToString(),
                                                 this.fechaGasto, this.litros.ToString(), this.costoLitro.ToString() }; 
            oQuery.Limpiar();
            int resultado = oQuery.EjecutarAccion("accionesGastosCamiones", parametros);
            if (resultado == 0) {
                switch (this.accion) {
                    case Accion.ACCION_OBTENER_GASTO: {
                            // No row means nothing was found, reported as 1. The copy below does
                            // not read litros or costoLitro back.
                            if (oQuery.Resultado.Rows.Count == 0) {
                                return 1;
                            }
                            DataRow renglon = oQuery.Resultado.Rows[0];
                            this.idGastoCamion = renglon["idGastoCamion"].ToString();
                            this.codigoInterno = renglon["codigoInterno"].ToString();
                            this.fechaInicio = renglon["fechaInicio"].ToString();
                            this.fechaFin = renglon["fechaFin"].ToString();
                            this.kilometrajeInicial = renglon["kilometrajeInicial"].ToString();
                            this.kilometrajeFinal = renglon["kilometrajeFinal"].ToString();
                            this.totalCombustible = renglon["totalCombustible"].ToString();
                            this.totalMantenimiento = renglon["totalMantenimiento"].ToString();
                            this.idSucursal = renglon["idSucursal"].ToString();
                            this.fechaGasto = renglon["fechaGasto"].ToString();
                            break;
                        }
                    case Accion.ACCION_REGISTRAR_GASTO: {
                            DataRow renglon = oQuery.Resultado.Rows[0];
                            // EXISTE warns and returns 3; ACTUALIZADO switches accion and returns
                            // 0; any other msj falls through to return 0.
                            if (renglon["msj"].ToString() == "EXISTE") {
                                MessageBox.Show(string.Format("Ya existe un gasto para la fecha seleccionada [{0}].", this.fechaInicio), "Registro de Gastos de Camiones");
                                return 3;
                            } else {
                                if (renglon["msj"].ToString() == "ACTUALIZADO") {
                                    this.accion = Accion.ACCION_ACTUALIZAR_GASTO;
                                    return 0;
                                }
                            }
                            break;
                        }
                    case Accion.ACCION_ELIMINAR_GASTO_CAMION: {
                            DataRow renglon = oQuery.Resultado.Rows[0];
                            // ELIMINADO gives 0; MAYOR and NO each show their own message and give
                            // 1; any other msj gives 1 with no message.
                            if (renglon["msj"].ToString() == "ELIMINADO") {
                                MessageBox.Show(string.Format("El gasto se ha Eliminado correctamente."), "Registro de Gastos de Camiones");
                                return 0;
                            } else {
                                if(renglon["msj"].ToString() == "MAYOR") {
                                    MessageBox.Show(string.Format("El gasto no puede ser eliminado ya que no es el registro mayor para el Camión. \nFavor de validar."), "Registro de Gastos de Camiones");
                                } else if(renglon["msj"].ToString() == "NO") {
                                    MessageBox.Show(string.Format("El gasto NO se pudo eliminar. \nIntente nuevamente."), "Registro de Gastos de Camiones");
                                }
                                return 1;
                            }
                        }
                }
            }
            return resultado;
        }
    }
}
