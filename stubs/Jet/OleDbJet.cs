// Sustituto del proveedor Jet OLEDB de Excel (Mono no trae OleDb): cada hoja del .xlsx, leída con EPPlus, es la tabla "[hoja$]" de un SQLite en memoria donde corre la consulta tal cual.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using OfficeOpenXml;

namespace Jet.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(string mensaje, Exception interna) : base(mensaje, interna) { }
    }

    public class OleDbConnection
    {
        public OleDbConnection(string cadenaConexion)
        {
            ConnectionString = cadenaConexion;
        }

        public string ConnectionString { get; }

        //"Provider=...;Data Source=<archivo>;Extended Properties=..."
        internal string Archivo
        {
            get
            {
                // Only Data Source is read; Provider and Extended Properties such as HDR or IMEX
                // are ignored, unlike Jet, which honors them.
                foreach (string parte in ConnectionString.Split(';'))
                    if (parte.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase))
                        return parte.Substring(parte.IndexOf('=') + 1).Trim();
                return "";
            }
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string consulta, OleDbConnection conexion)
        {
            CommandText = consulta;
            Connection = conexion;
        }

        public string CommandText { get; }
        public OleDbConnection Connection { get; }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand comando;

        public OleDbDataAdapter(OleDbCommand comando)
        {
            this.comando = comando;
        }

        public int Fill(DataTable tabla)
        {
            try
            {
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(comando.Connection.Archivo)))
                using (SqliteConnection sqlite = new SqliteConnection("Data Source=:memory:"))
                {
                    sqlite.Open();
                    libro.Workbook.Calculate(); //las columnas con fórmula (cambioCompra, cambioVenta) no traen valor guardado
                    foreach (ExcelWorksheet hoja in libro.Workbook.Worksheets)
                        cargarHoja(hoja, sqlite);
                    using (SqliteCommand consulta = new SqliteCommand(comando.CommandText, sqlite))
                    using (SqliteDataReader lector = consulta.ExecuteReader())
                    {
                        for (int i = 0; i < lector.FieldCount; i++)
                            tabla.Columns.Add(lector.GetName(i), typeof(object));
                        while (lector.Read())
                        {
                            object[] valores = new object[lector.FieldCount];
                            lector.GetValues(valores);
                            tabla.Rows.Add(valores);
                        }
                    }
                }
            }
            catch (Exception e) when (!(e is OleDbException))
            {
                throw new OleDbException(e.Message, e);
            }
            return tabla.Rows.Count;
        }

        private static void cargarHoja(ExcelWorksheet hoja, SqliteConnection sqlite)
        {
            if (hoja.Dimension == null)
                return;
            int columnas = hoja.Dimension.End.Column, filas = hoja.Dimension.End.Row;
            string[] nombres = new string[columnas];
            for (int c = 1; c <= columnas; c++)
            {
                string nombre = Convert.ToString(hoja.Cells[1, c].Value);
                nombres[c - 1] = "[" + (string.IsNullOrWhiteSpace(nombre) ? "F" + c : nombre.Replace("]", "")) + "]";
            }
            string tabla = "[" + hoja.Name.Replace("]", "") + "$]";
            using (SqliteTransaction transaccion = sqlite.BeginTransaction())
            {
                new SqliteCommand("create table " + tabla + " (" + string.Join(",", nombres) + ")", sqlite, transaccion).ExecuteNonQuery();
                string marcas = string.Join(",", Array.ConvertAll(nombres, n => "?"));
                for (int f = 2; f <= filas; f++)
                {
                    SqliteCommand insertar = new SqliteCommand("insert into " + tabla + " values (" + marcas + ")", sqlite, transaccion);
                    for (int c = 1; c <= columnas; c++)
                        insertar.Parameters.Add(new SqliteParameter { Value = hoja.Cells[f, c].Value ?? DBNull.Value });
                    insertar.ExecuteNonQuery();
                }
                transaccion.Commit();
            }
        }

        public void Dispose() { }
    }
}
