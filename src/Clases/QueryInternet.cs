/*
 * Calls MySQL stored procedures and plain selects on the connection returned by the virtual
 * Conexion property, opening and closing it on each call. Before a procedure call, the parameter
 * types declared for it are looked up and blank numeric and date arguments get defaults.
 * formaStored then turns the array into a quoted Call statement whose rows fill Resultado. The
 * type lookup always uses Configuracion.conexion, whatever Conexion returns. Procedure results are
 * appended to Resultado, so callers clear it with Limpiar first; the constructor does so once.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class QueryInternet : IDisposable
    {
        public DataTable Resultado = new System.Data.DataTable();
        public int Registros;

        //**************************************************************************************************************
        public QueryInternet()
        {
            // Starts Registros at -1 so callers can tell an object that has not run from an
            // EjecutarAccion that returned zero rows.
            Limpiar();
        }
        //**************************************************************************************************************
        //Conexión sobre la que se ejecuta: la del servidor de internet; Query usa la local
        protected virtual MySqlConnection Conexion { get { return Configuracion.conexionInternet; } }

        /// <summary>
        /// Receives the row count from EjecutarSelect; by default it goes to
        /// Globales.cuantosInternet, not to Registros.
        /// </summary>
        protected virtual void Contar(int registros)
        {
            Globales.cuantosInternet = registros;
        }

        public void Limpiar()
        {
            Registros = -1;
            Resultado.Rows.Clear();
            Resultado.Columns.Clear();
        }

        public int EjecutarAccion(string nombreStored, string[] Parametros)
        {
            MySqlCommand comando = new MySqlCommand();
            MySqlDataAdapter adaptador = new MySqlDataAdapter();
            // This runs before the try. If Parametros has fewer slots than the procedure has
            // parameters, the indexing below throws IndexOutOfRangeException to the caller. An
            // empty type list, as returned when the lookup fails, leaves the array untouched.
            string[] paramsProcedimiento = ObtenerParametrosProcedure(nombreStored);
            int i = 0;
            foreach (string item in paramsProcedimiento)
            {
                // Null or blank numeric arguments become "-7" and null or blank date arguments
                // become today's date as yyyy-MM-dd; other types, such as varchar, keep their
                // blank value. The caller's array is changed in place.
                if (item.Equals("int") || item.Equals("double") || item.Equals("smallint"))
                {
                    if (Parametros[i] == null || Parametros[i].Trim().Length == 0)
                    {
                        Parametros[i] = "-7";
                    }
                }
                else if (item.Equals("date") || item.Equals("datetime"))
                {
                    if (Parametros[i] == null || Parametros[i].Trim().Length == 0)
                    {
                        Parametros[i] = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                }
                i++;
            }
            string stored = this.formaStored(nombreStored, Parametros);
            try
            {
                comando.CommandText = stored;
                comando.Connection = Conexion;
                comando.CommandTimeout = 1000;
                comando.Connection.Open();
                adaptador.SelectCommand = comando;
                adaptador.Fill(Resultado);
                Registros = Resultado.Rows.Count;
                // Success is recorded by appending to the shared Globales.logMensajes text.
                Globales.logMensajes += " - [OK]";
                return 0;
            }
            catch (Exception ex)
            {
                // When the log text holds MIGRANDO or OBTENIENDO, the error goes into the log with
                // every apostrophe in it turned into ´ and no dialog appears; otherwise a dialog
                // shows the procedure, the error and the generated Call text.
                if (Globales.logMensajes.Contains("MIGRANDO") || Globales.logMensajes.Contains("OBTENIENDO"))
                {
                    Globales.logMensajes += " - [ERROR] : " + ex.Message;
                    Globales.logMensajes = Globales.logMensajes.Replace("'", "´");
                }
                else
                {
                    MessageBox.Show("No se pudo realizar la Operación.\nFavor de validar la siguiente información:\n\n" +
                        "PROCEDIMIENTO: " + nombreStored + "\n\n" +
                        "MENSAJE: " + ex.Message + "\n\n" +
                        "SP: " + stored, "Información");

                }
                return 1;
            }
            finally
            {
                comando.Connection.Close();
            }
        }

        /// <summary>
        /// Same preparation and call as EjecutarAccion, but a failure returns 1 silently, nothing
        /// is logged and Registros is not updated, so callers read Resultado.Rows.Count instead.
        /// </summary>
        public int EjecutarAccionNoExcepcion(string nombreStored, string[] Parametros)
        {
            MySqlCommand comando = new MySqlCommand();
            MySqlDataAdapter adaptador = new MySqlDataAdapter();
            string[] paramsProcedimiento = ObtenerParametrosProcedure(nombreStored);
            int i = 0;
            foreach (string item in paramsProcedimiento)
            {
                if (item.Equals("int") || item.Equals("double") || item.Equals("smallint"))
                {
                    if (Parametros[i] == null || Parametros[i].Trim().Length == 0)
                    {
                        Parametros[i] = "-7";
                    }
                }
                else if (item.Equals("date") || item.Equals("datetime"))
                {
                    if (Parametros[i] == null || Parametros[i].Trim().Length == 0)
                    {
                        Parametros[i] = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                }
                i++;
            }
            string stored = this.formaStored(nombreStored, Parametros);
            try
            {
                comando.CommandText = stored;
                comando.Connection = Conexion;
                comando.CommandTimeout = 1000;
                comando.Connection.Open();
                adaptador.SelectCommand = comando;
                adaptador.Fill(Resultado);

                return 0;
            }
            catch (Exception)
            {

                return 1;
            }
            finally
            {
                comando.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the counter to 0 first so a failure leaves it at 0; on success it replaces
        /// Resultado with a fresh table rather than appending, and Registros is left unchanged.
        /// </summary>
        public int EjecutarSelect(string consulta)
        {
            Contar(0);
            MySqlCommand comando = new MySqlCommand();
            MySqlDataAdapter adaptador = new MySqlDataAdapter();
            DataTable tablaDatos = new DataTable();

            try
            {
                comando.CommandText = consulta.Trim();
                comando.Connection = Conexion;
                comando.Connection.Open();
                comando.CommandTimeout = 1000;

                adaptador.SelectCommand = comando;

                adaptador.Fill(tablaDatos);
                this.Resultado = tablaDatos;
                Contar(tablaDatos.Rows.Count);
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mensaje("00001"));
                return 1;
            }
            finally
            {
                comando.Connection.Close();
            }
        }

        /// <summary>
        /// Each value is escaped with MySqlHelper.EscapeString and single-quoted, and null becomes
        /// ''. For example, "p" with {"1", null} gives Call p('1',''). With an empty array the loop
        /// adds nothing and the length check closes it as Call p().
        /// </summary>
        private string formaStored(String stored, string[] parametros)
        {
            string tmp = "Call " + stored + "(";
            for (int i = 0; i < parametros.Length; i++)
            {
                string valor = parametros[i] == null ? "" : MySqlHelper.EscapeString(parametros[i]);
                if (i == parametros.Length - 1)
                {
                    tmp += "'" + valor + "')";
                }
                else
                {
                    tmp += "'" + valor + "',";
                }
            }
            if (parametros.Length == 0)
            {
                tmp += ")";
            }
            return tmp;
        }

        /// <summary>
        /// Returns DATA_TYPE values in ORDINAL_POSITION order, so index i lines up with argument i
        /// in EjecutarAccion. Only procedures in the schema fixed in the query match, and an
        /// unknown name yields an empty array. Any error shows a message and also returns an empty
        /// array.
        /// </summary>
        public string[] ObtenerParametrosProcedure(string nombreProcedimiento)
        {
            MySqlCommand comando = new MySqlCommand();
            MySqlDataAdapter adaptador = new MySqlDataAdapter();
            DataTable tablaDatos = new DataTable();

            try
            {
                comando.CommandText = "SELECT ORDINAL_POSITION, DATA_TYPE " +
                    "FROM information_schema.parameters " +
                    "WHERE SPECIFIC_NAME = @nombreProcedimiento and SPECIFIC_SCHEMA='ferreteria3' " +
                    "ORDER BY ORDINAL_POSITION";
                comando.Parameters.AddWithValue("@nombreProcedimiento", nombreProcedimiento);
                comando.Connection = Configuracion.conexion;
                comando.Connection.Open();
                comando.CommandTimeout = 1000;

                adaptador.SelectCommand = comando;

                adaptador.Fill(tablaDatos);
                string[] parametros = new string[tablaDatos.Rows.Count];
                int c = 0;
                foreach (DataRow dr in tablaDatos.Rows)
                {
                    parametros[c] = dr["DATA_TYPE"].ToString();
                    c++;
                }
                return parametros;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" +
                    "Error al obtener los parametros del procedimiento " + nombreProcedimiento,
                    Globales.mensaje("00001"));
                return new string[] { };
            }
            finally
            {
                comando.Connection.Close();
            }
        }

        /// <summary>
        /// Empty, so a using block around this class releases nothing; each method closes its
        /// connection itself.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
