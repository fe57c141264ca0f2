/*
 * Runs accionesMantenimientos actions on a caller-supplied Query and turns the Tipo and Falla
 * enums into display text. Enum fields travel as their ordinals among fifteen positional
 * parameters. Only the read action copies the first row back, turning the stored numbers into
 * enums again, so the numbering of Tipo and Falla has to match what the procedure stores.
 */
using System.Configuration;
using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Clases {
    public class MantenimientoCamiones {
        /// <summary>
        /// ACCION_NINGUNA is -1, so the real actions keep ordinals 0 to 3: report 0, new 1, read 2,
        /// edit 3.
        /// </summary>
        public enum Accion {
            ACCION_NINGUNA = -1,
            ACCION_REPORTE_MANTENIMIENTO,
            ACCION_NUEVO_MANTENIMIENTO,
            ACCION_OBTENER_MANTENIMIENTO,
            ACCION_EDITAR_MANTENIMIENTO
        }
        /// <summary>
        /// Ordinal 0 is the all-types filter; ACCION_PREVENTIVA is 1 and ACCION_CORRECTIVA is 2.
        /// </summary>
        public enum Tipo {
            ACCION_TODAS_FILTROS,
            ACCION_PREVENTIVA,
            ACCION_CORRECTIVA
        }
        /// <summary>
        /// FALLA_TODAS_FILTRO is 0, and the concrete faults run from 1 for FALLA_MOTOR to 9 for
        /// FALLA_OTROS.
        /// </summary>
        public enum Falla {
            FALLA_TODAS_FILTRO,
            FALLA_MOTOR,
            FALLA_TRANSMISION,
            FALLA_SUSPENSION,
            FALLA_DIRECCION,
            FALLA_FRENOS,
            FALLA_SISTEMA_ELECTRICO,
            FALLA_CARROCERIA,
            FALLA_COMBUSTION,
            FALLA_OTROS
        }
        public Accion accion;
        public string idMantenimiento;
        public string codigoInterno;
        public Tipo tipoMantenimiento;
        public Falla falla;
        public string fecha;
        public string ordenReparacion;
        public string kilometros;
        public string horasMantenimiento;
        public string costo;
        public string observaciones;
        public string idSucursal;
        public string idUsuario;
        public string fechaInicio;
        public string fechaFin;

        /// <summary>
        /// Returns the procedure's result code as is. Any nonzero code skips the copy, and actions
        /// other than the read leave the fields untouched. The user slot gets Globales.Usuario
        /// rather than idUsuario, and the branch slot gets the sucursal setting.
        /// </summary>
        public int EjecutarAccionMantenimiento(Query oQuery) {
            string[] parametros = new string[] { ((int)this.accion).ToString(), this.idMantenimiento, this.codigoInterno, ((int)this.tipoMantenimiento).ToString(), ((int)this.falla).ToString(), 
                                                 this.fecha, this.ordenReparacion, this.kilometros, this.horasMantenimiento, this.costo, this.observaciones,
                                                 ConfigurationManager.AppSettings["sucursal"].ToString(), Globales.Usuario.ToString(), this.fechaInicio, this.fechaFin };
            oQuery.Limpiar();
            int resultado = oQuery.EjecutarAccion("accionesMantenimientos", parametros);
            if (resultado == 0 && this.accion == Accion.ACCION_OBTENER_MANTENIMIENTO) {
                DataRow renglon;
                renglon = oQuery.Resultado.Rows[0];
                this.idMantenimiento = renglon["idMantenimiento"].ToString();
                this.codigoInterno = renglon["codigoInterno"].ToString();
                // Casting an int to an enum does no check, so an unknown stored number becomes an
                // unnamed value that the text helpers map to DESCONOCIDO or DESCONOCIDA.
                this.tipoMantenimiento = (Tipo)int.Parse(renglon["tipoMantenimiento"].ToString());
                this.falla = (Falla)int.Parse(renglon["falla"].ToString());
                // Keeps only the first ten characters of the text; a shorter value makes Substring
                // throw ArgumentOutOfRangeException.
                this.fecha = renglon["fecha"].ToString().Substring(0, 10);
                this.ordenReparacion = renglon["ordenReparacion"].ToString();
                this.kilometros = renglon["kilometros"].ToString();
                this.horasMantenimiento = renglon["horasMantenimiento"].ToString();
                this.costo = renglon["costo"].ToString();
                this.observaciones = renglon["observaciones"].ToString();
                this.idSucursal = renglon["idSucursal"].ToString();
                this.idUsuario = renglon["idUsuario"].ToString();
            }
            return resultado;
        }

        /// <summary>
        /// The filter value ACCION_TODAS_FILTROS and any out-of-range number both fall to
        /// DESCONOCIDO.
        /// </summary>
        public static string ObtenerTipoMantenimiento(Tipo tipo) {
            switch (tipo) {
                case Tipo.ACCION_PREVENTIVA: {
                        return "PREVENTIVO";
                    }
                case Tipo.ACCION_CORRECTIVA: {
                        return "CORRECTIVO";
                    }
                default: {
                        return "DESCONOCIDO";
                    }
            }
        }

        /// <summary>
        /// For example, (Falla)5 is FALLA_FRENOS and yields FRENOS, while FALLA_TODAS_FILTRO and
        /// any unlisted value give DESCONOCIDA.
        /// </summary>
        public static string ObtenerFallaMantemimiento(Falla falla) {
            switch (falla) {
                case Falla.FALLA_MOTOR: {
                        return "MOTOR";
                    }
                case Falla.FALLA_TRANSMISION: {
                        return "TRANSMISION";
                    }
                case Falla.FALLA_SUSPENSION: {
                        return "SUSPENSION";
                    }
                case Falla.FALLA_DIRECCION: {
                        return "DIRECCION";
                    }
                case Falla.FALLA_FRENOS: {
                        return "FRENOS";
                    }
                case Falla.FALLA_SISTEMA_ELECTRICO: {
                        return "ELECTRICO";
                    }
                case Falla.FALLA_CARROCERIA: {
                        return "CARROCERIA";
                    }
                case Falla.FALLA_COMBUSTION: {
                        return "COMBUSTION";
                    }
                case Falla.FALLA_OTROS: {
                        return "OTROS";
                    }
                default: {
                        return "DESCONOCIDA";
                    }
            }
        }
    }
}
