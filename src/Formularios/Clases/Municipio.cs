/*
 * Lists, searches, reads and saves municipalities, and lists states, through the
 * "accionesColonias" action. Each call sends nine strings whose last slot is the "sucursal"
 * setting. The three read methods use their own Query and either fill tablaMunicipios or copy a
 * row into the fields. GuardarMunicipio and ObtenerEstados use the shared Modulos.Globales.oQuery
 * after Limpiar. No method here catches exceptions, so Query or parsing errors reach the caller.
 */
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Municipio
    {
        public int idMunicipio;
        public string descripcion;
        public string idEstado;
        /// <summary>
        /// The list, search and save methods send this in slot 1; InformacionMunicipio fills it
        /// from the idEstado column.
        /// </summary>
        public string idTabla;

        /// <summary>
        /// Replaced only by a successful list or search; otherwise it keeps its earlier value.
        /// </summary>
        public DataTable tablaMunicipios;


        /// <summary>
        /// Uses code "0" to list municipalities for idTabla; slots 4 to 7 carry the fixed values
        /// "0.00" and "0".
        /// </summary>
        public int ObtenerMunicipios()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "0";
            Parametros[1] = idTabla;
            Parametros[2] = "";
            Parametros[3] = "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = "0";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int Response = 1;
         
            using (Query FuncionesLocal = new Query())
            {
                if ((FuncionesLocal.EjecutarAccion("accionesColonias", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                {
                    tablaMunicipios = FuncionesLocal.Resultado;
                    Response = 0;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "3" and adds descripcion as the search text; no match returns 1.
        /// </summary>
        public int BuscarMunicipio()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "3";
            Parametros[1] = idTabla;
            Parametros[2] = descripcion;
            Parametros[3] = "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = "0";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int Response = 1;
    
            using (Query FuncionesLocal = new Query())
            {
                if ((FuncionesLocal.EjecutarAccion("accionesColonias", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                {
                    tablaMunicipios = FuncionesLocal.Resultado;
                    Response = 0;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "22" to look up idMunicipio. The loop copies every row in turn, so with
        /// several rows the last one wins, and a non-numeric id throws from int.Parse.
        /// </summary>
        public int InformacionMunicipio()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "22";
            Parametros[1] = idMunicipio.ToString();
            Parametros[2] = "";
            Parametros[3] = "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = "0";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int Response = 1;
        
            using (Query FuncionesLocal = new Query())
            {
                if ((FuncionesLocal.EjecutarAccion("accionesColonias", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                {
                    foreach (DataRow FilaLocal in FuncionesLocal.Resultado.Rows)
                    {
                        idMunicipio = int.Parse(FilaLocal["idMunicipio"].ToString());
                        descripcion = FilaLocal["descripcion"].ToString();
                        idTabla = FilaLocal["idEstado"].ToString();
                    }
                    Response = 0;
                }
            }

            return Response;  
        }

        /// <summary>
        /// Inserts with estatusMunicipio fixed at 1 and the branch taken from Parametros[8]. The
        /// description comes from the field, and the idMunicipio parameter hides the field; any
        /// code other than "1" does nothing.
        /// </summary>
        public void GuardarMunicipioInternet(string[] Parametros, string idMunicipio)
        {
            string Sentencia = "";

            if (Parametros[0] == "1")
            {
                Sentencia = string.Format("insert into municipios (descripcion,idMunicipio,estatusMunicipio,idSucursal)" +
                    "values ('{0}','{1}','{2}','{3}');", Escapar(descripcion), Escapar(idMunicipio), 1, Escapar(Parametros[8]));

                Modulos.Globales.oQueryInternet.EjecutarSelect(Sentencia);
            }
        }

        /// <summary>
        /// Null becomes an empty string; any other value is escaped for a single-quoted MySQL
        /// literal.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        public int GuardarMunicipio()
        {
            string[] Parametros = new string[9];
            // Accion 2 sends code "1" and any other value sends "2"; slot 3 carries idMunicipio.
            Parametros[0] = Modulos.Globales.Accion == 2 ? "1" : "2";
            Parametros[1] = idTabla;
            Parametros[2] = descripcion;
            Parametros[3] = idMunicipio.ToString();
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = "0";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Modulos.Globales.oQuery.Limpiar();

            if ((Modulos.Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
            {
                // Here success is a first cell of "0", and the second cell supplies the id used
                // for the copy.
                if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {
                    // The copy runs only for code "1" with setting 10 enabled.
                    if (Parametros[0] == "1" && Modulos.Globales.estatusParametro(10))
                    {
                        GuardarMunicipioInternet(Parametros, Modulos.Globales.oQuery.Resultado.Rows[0][1].ToString());
                    }

                    return 0;
                }
                // The message appears only when rows came back with a non-zero first cell; a
                // failed or empty action returns 1 silently.
                MessageBox.Show("No se pudo guardar la información", "Municipios");
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "23" with "MX" in slot 1 and, unlike the other calls, empty strings in slots 2
        /// to 7. The states stay in the global query's Resultado.
        /// </summary>
        public int ObtenerEstados()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "23";
            Parametros[1] = "MX";
            Parametros[2] = "";
            Parametros[3] = "";
            Parametros[4] = "";
            Parametros[5] = "";
            Parametros[6] = "";
            Parametros[7] = "";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Modulos.Globales.oQuery.Limpiar();

            if ((Modulos.Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
            {
                return 0;
            }

            return 1;
        }
    }
}
