/*
 * Keeps one order's fields and sends them as a 16-slot array to "accionesOrden" when
 * Globales.TipoOrden is 0, otherwise to "accionesOrdenTraspaso". Both methods build the same array
 * through the shared Globales.oQuery, with opcion as the action code. They differ only in how they
 * read the first result row: guardarOrden takes back the order id, and obtenerOrden loads the
 * order's fields into the object. Callers set opcion and idOrden before either call.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Orden
    {
        public int opcion = 0;
        public int idOrden = 0;
        public int idProveedor = 0;
        public int idSucursal = 0;
        public string fecha = "1900-01-01";
        public int estatus = 0;
        public int metodoSurtido = 0;
        public string comentarios = "";
        public int usuarioCreacion = 0;
        public string maquina = "";
        public int usuarioAutoriza = 0;
        public int usuarioEstatus = 0;
        /// <summary>
        /// Sent unchanged in slot 12.
        /// </summary>
        public string cadenaInsert = "";
        /// <summary>
        /// Sent in slot 13. The choice between the two actions depends on Globales.TipoOrden, not
        /// on this field.
        /// </summary>
        public int tipoOrden = 0;
        public string referenciaOrden = "";
        public string creador = "";
        
        public Orden()
        {
 
        }

        /// <summary>
        /// Slot 3 is the upper-cased "sucursal" setting, slot 9 the machine name, and slots 8, 10
        /// and 11 all carry Globales.Usuario; the usuarioCreacion, usuarioAutoriza and
        /// usuarioEstatus fields are never sent. A returned idOrden above 0 gives 0. Otherwise a
        /// message chosen by opcion appears and 1 is returned. For example, idOrden 0 with opcion 1
        /// shows the save message.
        /// </summary>
        public int guardarOrden()
        {
            string[] datos = new string[16];
            datos[0] = opcion.ToString();
            datos[1] = idOrden.ToString();
            datos[2] = idProveedor.ToString();
            datos[3] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            datos[4] = fecha;
            datos[5] = estatus.ToString();
            datos[6] = metodoSurtido.ToString();
            datos[7] = comentarios;
            datos[8] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[9] = System.Environment.MachineName;
            datos[10] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[11] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[12] = cadenaInsert;
            datos[13] = tipoOrden.ToString();
            datos[14] = referenciaOrden;
            datos[15] = creador;
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion((Modulos.Globales.TipoOrden == 0) ? "accionesOrden" : "accionesOrdenTraspaso", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                // idOrden is overwritten even when it is 0 or negative. int.Parse throws on a
                // non-numeric value, and nothing here catches it.
                idOrden = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idOrden"].ToString());
                if (idOrden > 0) return 0;
                else
                {
                    if (opcion == 1)
                        MessageBox.Show("No se pudo Guardar la Orden de Compra", "Orden de Compra");
                    else
                        MessageBox.Show("No se pudo Cambiar el Estatus de la Orden.", "Orden de Compra");
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Sends the same array as guardarOrden and copies proveedor, fecha, estatus, surtido
        /// method, comments and creator from the first row. A non-numeric or unparseable column
        /// throws.
        /// </summary>
        public int obtenerOrden()
        {
            string[] datos = new string[16];
            datos[0] = opcion.ToString();
            datos[1] = idOrden.ToString();
            datos[2] = idProveedor.ToString();
            datos[3] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            datos[4] = fecha;
            datos[5] = estatus.ToString();
            datos[6] = metodoSurtido.ToString();
            datos[7] = comentarios;
            datos[8] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[9] = System.Environment.MachineName;
            datos[10] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[11] = SelbeFen.Modulos.Globales.Usuario.ToString();
            datos[12] = cadenaInsert;
            datos[13] = tipoOrden.ToString();
            datos[14] = referenciaOrden;
            datos[15] = creador;
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion((Modulos.Globales.TipoOrden == 0) ? "accionesOrden" : "accionesOrdenTraspaso", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                idProveedor = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idProveedor"].ToString());
                // ToShortDateString uses the current culture, so after a load fecha holds
                // culture-formatted text, not the yyyy-MM-dd form of the default, and a later save
                // sends it that way.
                fecha = DateTime.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["fecha"].ToString()).ToShortDateString();
                estatus = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                metodoSurtido = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["metodoSurtido"].ToString());
                comentarios = Modulos.Globales.oQuery.Resultado.Rows[0]["comentarios"].ToString();
                creador = Modulos.Globales.oQuery.Resultado.Rows[0]["creador"].ToString();
                return 0;
            }
            return 1;
        }
    }
}
