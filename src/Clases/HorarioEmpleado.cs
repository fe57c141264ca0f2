/*
 * Runs accionesHorarios with eighteen positional parameters, led by opcion as an ordinal:
 * OBTENER_HORARIO_EMPLEADO is 0, GUARDAR_ACTIVIDAD_EMPLEADO 1 and ACTUALIZAR_ACTIVIDAD_EMPLEADO 2.
 * Both methods use a Query the caller supplies, clear it first and leave the result rows in it. In
 * both, the current Globales.Usuario fills the registering-user slot instead of idUsuarioRegistro.
 */
using SelbeFen.Modulos;
using System.Configuration;

namespace SelbeFen.Clases {
    public class HorarioEmpleado {
        public enum Operaciones {
            OBTENER_HORARIO_EMPLEADO,
            GUARDAR_ACTIVIDAD_EMPLEADO,
            ACTUALIZAR_ACTIVIDAD_EMPLEADO
        }
        public Operaciones opcion;
        public int idHorarioEmpleado;
        public string fechaInicio;
        public string fechaFin;
        public string fecha;
        public string codigoInterno;
        public string entrada;
        public string salidaComida;
        public string entradaComida;
        public string salida;
        public int retardo;
        public int falta;
        public int idSucursal;
        public int vacaciones;
        public int permiso;
        public int idUsuarioRegistro;
        public string fechaRegistro;
        public int idUsuarioAutoriza;

        /// <summary>
        /// Returns 0 when the call succeeds with rows and 1 otherwise. The branch slot is filled
        /// from the sucursal app setting.
        /// </summary>
        public int obtenerHorario(Query oQuery) {
            string[] parametros = new string[18] { ((int)opcion).ToString(), idHorarioEmpleado.ToString(), fechaInicio, fechaFin, fecha, 
                codigoInterno, entrada, salidaComida, entradaComida, salida, retardo.ToString(), falta.ToString(),
                ConfigurationManager.AppSettings["sucursal"].ToString(), vacaciones.ToString(), permiso.ToString(),
                Globales.Usuario.ToString(), fechaRegistro, idUsuarioAutoriza.ToString() };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesHorarios", parametros) == 0) {
                if (oQuery.Registros > 0)
                    return 0;
                else return 1;
            } else return 1;
        }

        /// <summary>
        /// Unlike obtenerHorario, this sends the idSucursal field in the branch slot. Returns 0
        /// only when the first row reports afectados above 0 and a positive idHorarioEmpleado,
        /// which is then stored on the instance. For example, afectados 1 with id 0 still gives 1.
        /// </summary>
        public int ejecutarAccionHorario(Query oQuery) {
            string[] parametros = new string[18] { ((int)opcion).ToString(), idHorarioEmpleado.ToString(), fechaInicio, fechaFin, fecha, 
                codigoInterno, entrada, salidaComida, entradaComida, salida, retardo.ToString(), falta.ToString(),
                idSucursal.ToString(), vacaciones.ToString(), permiso.ToString(),
                Globales.Usuario.ToString(), fechaRegistro, idUsuarioAutoriza.ToString() };
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesHorarios", parametros) == 0) {
                if (oQuery.Registros > 0) {
                    if (int.Parse(oQuery.Resultado.Rows[0]["afectados"].ToString()) > 0) {
                        if (int.Parse(oQuery.Resultado.Rows[0]["idHorarioEmpleado"].ToString()) > 0) {
                            this.idHorarioEmpleado = int.Parse(oQuery.Resultado.Rows[0]["idHorarioEmpleado"].ToString());
                            return 0;
                        } else return 1;
                    } else return 1;
                } else return 1;
            } else return 1;
        }
    }
}
