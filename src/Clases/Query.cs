/*
 * Runs SQL text over the ODBC connection held in Configuracion, opening it on each call and
 * closing it in a finally block. Rows that are read accumulate in the public Resultado table, and
 * Registros holds its row count. Limpiar resets both and belongs before each read. The write
 * helpers run statements without reading rows and let database exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class QueryContPAQi
    {
        public DataTable Resultado = new DataTable();
        public int Registros;

        public void Limpiar()
        {
            // -1 means no successful read yet; the read methods overwrite it only on success, so a
            // failed read leaves -1.
            Registros = -1;
            Resultado.Rows.Clear();
            Resultado.Columns.Clear();
        }
        /// <summary>
        /// Error-text substring that keeps connection failures silent while other errors are shown.
        /// </summary>
        private const string MENSAJE_CONEXION = "Unable to connect to";
        public int EjecutarSelect(string consulta)
        {
            OdbcCommand comando = new OdbcCommand();
            OdbcDataAdapter adaptador = new OdbcDataAdapter();
            DataTable tablaDatos = new DataTable();


            try
            {
                comando.CommandText = consulta.Trim();
                comando.Connection = Configuracion.conexionContPAQi;
                comando.Connection.Open(); ;
                comando.CommandTimeout = 1000;
                adaptador.SelectCommand = comando;
                // Fill appends to Resultado instead of replacing it, so without a prior Limpiar
                // the rows of earlier reads stay and Registros counts them too.
                adaptador.Fill(Resultado);
                Registros = Resultado.Rows.Count;
                return 0;
            }
            catch (Exception ex)
            {
                // A failed connection returns 1 with no message; any other failure is shown in a
                // message box titled with Globales.mensaje("00001").
                if (!ex.Message.Contains(MENSAJE_CONEXION))
                {
                    MessageBox.Show(ex.Message, Globales.mensaje("00001"));
                }
                return 1;
            }
            finally
            {
                comando.Connection.Close();
            }
        }
        /// <summary>
        /// There is no catch. Open runs before the try, so its failure propagates without the
        /// finally; an execute failure propagates after the finally closes the connection. 0 is
        /// returned only when the statement ran.
        /// </summary>
        public int ejecutar(string consulta)
        {
            OdbcConnection conn = Configuracion.conexionContPAQi;
            conn.Open();
            try
            {
            using (OdbcCommand cmd = new OdbcCommand(consulta, conn))
            {
                cmd.ExecuteNonQuery();
            }
            }
            finally
            {
            conn.Close();
            }
            return 0;
        }
        /// <summary>
        /// Runs the fixed INSERT into MGW10005 written below, with four parameters declared by
        /// name, type, size and source column; like ejecutar it has no catch.
        /// </summary>
        public int ejecutar2(string consulta)
        {
            OdbcConnection conn = Configuracion.conexionContPAQi;
            conn.Open();
            try
            {
            using (OdbcCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO MGW10005 (CIDPRODU01, CCODIGOP01, CNOMBREP01,CTIPOPRO01) VALUES (@CIDPRODU01, @CCODIGOP01, @CNOMBREP011,@CTIPOPRO01)";
                cmd.Parameters.Add("@CIDPRODU01", OdbcType.Numeric, 11, "CIDPRODU01");
                cmd.Parameters.Add("@CCODIGOP01", OdbcType.Char, 30, "CCODIGOP01");
                cmd.Parameters.Add("@CNOMBREP011", OdbcType.Char, 60, "CNOMBREP011");
                cmd.Parameters.Add("@CTIPOPRO01", OdbcType.Numeric, 11, "CTIPOPRO01");
                cmd.ExecuteNonQuery();
            }
            }
            finally
            {
            conn.Close();
            }
            return 0;
        }

        /// <summary>
        /// Same steps, connection and error handling as EjecutarSelect.
        /// </summary>
        public int EjecutarSelectOle(string consulta)
        {
            OdbcCommand comando = new OdbcCommand();
            OdbcDataAdapter adaptador = new OdbcDataAdapter();
            DataTable tablaDatos = new DataTable();


            try
            {
                comando.CommandText = consulta.Trim();
                comando.Connection = Configuracion.conexionContPAQi;
                comando.Connection.Open(); ;
                comando.CommandTimeout = 1000;
                adaptador.SelectCommand = comando;
                adaptador.Fill(Resultado);
                Registros = Resultado.Rows.Count;
                return 0;
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains(MENSAJE_CONEXION))
                {
                    MessageBox.Show(ex.Message, Globales.mensaje("00001"));
                }
                return 1;
            }
            finally
            {
                comando.Connection.Close();
            }
        }
    }
}
