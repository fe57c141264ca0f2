/*
 * Builds a new, unopened connection from the app settings on every property read. conexion
 * (setting conexion1) and conexionInternet (conexion2) are MySQL connections; conexionContPAQi and
 * oleConexionContPAQi both point at the Visual FoxPro DBF location in conexion3, one through ODBC
 * and one through the vfpoledb OLE DB provider. Each returns null when its setting is blank or
 * only spaces, and throws NullReferenceException when the key is missing. The caller owns each
 * returned connection and must dispose it.
 */
using System;
using MySql.Data.MySqlClient;
using System.Configuration;


namespace SelbeFen.Clases
{
    public class Configuracion
    {
        //Configuracion utilizada para acceder a la base de datos
        public static MySqlConnection conexion
        {
            // Every read creates a new MySqlConnection, so two reads never return the same
            // instance.
            get { return cone(); }            
        }


        private static MySqlConnection cone()
        {
            string conect = "";
            conect = ConfigurationManager.AppSettings["conexion1"].ToString();
            
            if (conect.Trim().Length == 0)
            {
                return null;                
            }
            return new MySqlConnection(conect);
        }



        public static MySqlConnection conexionInternet
        {
            get { return coneInternet(); }
        }


        private static MySqlConnection coneInternet()
        {
            string conect = "";
            conect = ConfigurationManager.AppSettings["conexion2"].ToString();

            if (conect.Trim().Length == 0)
            {
                return null;
            }
            return new MySqlConnection(conect);
        }


        public static System.Data.Odbc.OdbcConnection conexionContPAQi
        {
            get { return coneContPAQi(); }
        }


        private static System.Data.Odbc.OdbcConnection coneContPAQi()
        {
            string conect = "";
            conect = ConfigurationManager.AppSettings["conexion3"].ToString();
            
            if (conect.Trim().Length == 0)
            {
                return null;
            }
            // The setting is used as SourceDB inside a fixed Visual FoxPro driver string, so it
            // holds only the DBF location, not a full connection string.
            System.Data.Odbc.OdbcConnection contabilidad = new System.Data.Odbc.OdbcConnection("Driver={Microsoft Visual FoxPro Driver};SourceType=DBF;SourceDB="+conect+";");

            return contabilidad;
        }

        public static System.Data.OleDb.OleDbConnection oleConexionContPAQi
        {
            get { return oleConeContPAQi(); }
        }


        private static System.Data.OleDb.OleDbConnection oleConeContPAQi()
        {
            string conect = "";
            conect = ConfigurationManager.AppSettings["conexion3"].ToString();
            if (conect.Trim().Length == 0)
            {
                return null;
            }
            // The setting becomes the Data Source for the vfpoledb provider, with Collating
            // Sequence fixed to general.
            conect = "Provider=vfpoledb;Data Source=" + conect + ";Collating Sequence=general;";
            System.Data.OleDb.OleDbConnection conexion = new System.Data.OleDb.OleDbConnection(conect);
            return conexion;
        }
    }
}
