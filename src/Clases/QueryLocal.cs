using System;
using System.IO;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    //Consultas a la base de datos local de la sucursal (conexion1), con los mismos miembros que QueryInternet
    public class Query : QueryInternet
    {
        protected override MySqlConnection Conexion { get { return Configuracion.conexion; } }

        protected override void Contar(int registros)
        {
            Registros = registros;
        }

        //Ejecuta un archivo de sentencias SQL (admite DELIMITER); error queda vacío si todo se ejecutó
        public int EjecutarArchivoSql(string ruta, out string error)
        {
            error = "";
            MySqlConnection conexion = Conexion;
            try
            {
                MySqlScript script = new MySqlScript(conexion, File.ReadAllText(ruta));
                script.Execute();
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return 1;
            }
            finally
            {
                conexion.Close();
            }
        }
    }
}
