/*
 * Holds the five text columns of one notification row, filled by
 * Notificacion.ObtenerNotificaciones.
 */
namespace SelbeFen.Clases
{
    public class Notificaciones
    {
        public string tipo;
        public string descripcion;
        public string usuario;
        public string fechaHora;
        public string sucursal;
    }
}
