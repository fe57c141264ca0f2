/*
 * Reads, searches, saves and deletes brand records through the "accionesMarcas" action. Each call
 * sends an action code, idMarca, descripcion and the "sucursal" app setting. buscarMarcas uses its
 * own Query and keeps the rows in tablaMarcas. The other methods reuse the shared
 * Modulos.Globales.oQuery after calling Limpiar. GuardarMarca can also copy a new brand through
 * oQueryInternet. Every method returns 0 on success and 1 otherwise.
 */
using System.Windows.Forms;
using System.Configuration;
using System.Data;

namespace SelbeFen.Clases
{
    public class Marcas
    {
        public int idMarca;
        public string descripcion;

        /// <summary>
        /// Set only by a successful buscarMarcas; a failed or empty search leaves the previous
        /// table, which may still be null.
        /// </summary>
        public DataTable tablaMarcas;

        /// <summary>
        /// Succeeds only when the action returns 0 with at least one row, so a search that matches
        /// nothing returns 1, the same as an error.
        /// </summary>
        public int buscarMarcas()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "0";
            Parametros[1] = idMarca.ToString();
            Parametros[2] = descripcion;
            // The setting is read outside the try, so a missing "sucursal" key throws out of the
            // method instead of returning 1.
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesMarcas", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        tablaMarcas = FuncionesLocal.Resultado;
                        Response = 0;
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "3" and copies the first row's idMarca and Marca columns into the fields; a
        /// non-numeric id makes int.Parse throw, which is caught and returns 1.
        /// </summary>
        public int obtenerMarca()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "3";
            Parametros[1] = idMarca.ToString();
            Parametros[2] = descripcion;
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    idMarca = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idMarca"].ToString());
                    descripcion = Modulos.Globales.oQuery.Resultado.Rows[0]["Marca"].ToString();
                    return 0;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        public int GuardarMarca()
        {
            string[] Parametros = new string[4];
            // Accion 2 sends code "1" and any other value sends "2"; only "1" can trigger the copy
            // below.
            Parametros[0] = Modulos.Globales.Accion == 2 ? "1" : "2";
            Parametros[1] = idMarca.ToString();
            Parametros[2] = descripcion;
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    // A first cell of "1" means the action refused the save.
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Marcas");
                        return 1;
                    }


                    if (Parametros[0] == "1" && Modulos.Globales.estatusParametro(9))
                    {
                        // An exception thrown here is caught below, so the method returns 1 even
                        // though the local save already succeeded.
                        GuardarMarcaInternet(Parametros, Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                    }
                    return 0;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Inserts with estatus and estatusMarca fixed at 1. The description comes from the field,
        /// and the idMarca parameter hides the field of the same name.
        /// </summary>
        public void GuardarMarcaInternet(string[] Parametros, string idMarca)
        {
            string Sentencia = "";

            if (Parametros[0] == "1")
            {
                Sentencia = string.Format("insert into marcas (idMarca,descripcion,estatus,idSucursal,estatusMarca)" +
                    "values ('{0}','{1}','{2}','{3}','{4}');", Escapar(idMarca), Escapar(descripcion), 1, Escapar(Parametros[3]), 1);

                Modulos.Globales.oQueryInternet.EjecutarSelect(Sentencia);
            }
        }

        /// <summary>
        /// Null becomes an empty string; any other value is escaped so it can sit inside a
        /// single-quoted MySQL literal.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Uses code "5"; a first cell of "1" shows the same message as a failed save.
        /// </summary>
        public int EliminarMarca()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "5";
            Parametros[1] = idMarca.ToString();
            Parametros[2] = descripcion;
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Marcas");
                        return 1;
                    }

                    return 0;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }


    }

}
