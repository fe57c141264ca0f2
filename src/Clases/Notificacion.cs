/*
 * Loads rows from accionesNotificaciones into the shared Globales.listaNotificaciones, turning
 * each row into a Notificaciones object with five text columns. The query runs on its own Query
 * instance, which the using block disposes.
 */
using SelbeFen.Modulos;
using System.Configuration;
using System.Data;

namespace SelbeFen.Clases
{
    public class Notificacion
    {
        public int opcion;
        public string descripcion;
        public string fechaInicial;
        public string fechaFinal;
        public string usuario;
        public string fechaHora;
        public int idSucursalOrigen;
        public int idSucursalDestino;
        public int idUsuarioOrigen;
        public int idUsuarioDestino;
        public int estatus;

        /// <summary>
        /// Returns 0 after replacing the list contents when rows arrive. The list is cleared only
        /// in that case, so a failed call or an empty result returns 1 and leaves the previous
        /// notifications in place.
        /// </summary>
        public int ObtenerNotificaciones()
        {
            string[] parametros = { opcion.ToString(), descripcion, fechaInicial, fechaFinal, usuario, fechaHora, 
                                      idSucursalOrigen.ToString(), idSucursalDestino.ToString(), idUsuarioOrigen.ToString(), 
                                      idUsuarioDestino.ToString(), estatus.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString() };

            using (Query q = new Query())
            {

                if (q.EjecutarAccion("accionesNotificaciones", parametros) == 0 && q.Registros > 0)
                {
                    Globales.listaNotificaciones.Clear();
                    Notificaciones n;
                    // Each column goes through ToString, so a database null becomes an empty
                    // string.
                    foreach (DataRow dr in q.Resultado.Rows)
                    {
                        n = new Notificaciones();
                        n.tipo = dr["tipo"].ToString();
                        n.descripcion = dr["descripcion"].ToString();
                        n.usuario = dr["usuario"].ToString();
                        n.fechaHora = dr["fechaHora"].ToString();
                        n.sucursal = dr["sucursal"].ToString();

                        Globales.listaNotificaciones.Add(n);
                    }

                    return 0;
                }
            }

            return 1;
        }

    }
}
