/*
 * Keeps one branch's data in public fields and exchanges it with the "operacionesSucursales"
 * stored procedure through a nine-slot array. Slot 0 selects the action: "0" lists, "1" or "3"
 * saves, "2" reads one branch, "4" deletes and "5" stores company texts. The listing methods use a
 * Query or QueryInternet of their own and keep the rows in tablaSucursales; the other methods run
 * on the shared Globales.oQuery. After a save with action "1", and when
 * Globales.estatusParametro(12) is true, the branch is also inserted into the remote database.
 * Methods return 0 on success and 1 on failure, and exceptions are caught and turned into 1.
 */
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Sucursal
    {

        /// <summary>
        /// idSucursal through estatus describe the branch itself; these fields are sent in slots 1
        /// to 8 in a fixed order.
        /// </summary>
        public int idSucursal;
        public string descripcion;
        public string telefono;
        public string direccion;
        public string propietario;
        public string email;
        public string fax;
        public int estatus;

        /// <summary>
        /// Company print texts, sent only by GuardarDatosEmpresa.
        /// </summary>
        public string tituloEmpresa;
        public string subTituloEmpresa;
        public string direccionEmpresa;
        public string municipioEmpresa;
        public string rfcEmpresa;

        public string codigoPostal;
        /// <summary>
        /// Filled by ObtenerSucursal but never sent to the procedure.
        /// </summary>
        public string serieFiscal;

        public DataTable tablaSucursales;

        public int CargarSucursales()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[9];
            // Every slot is sent even for a list, so the procedure receives the current field
            // values as search values.
            Parametros[0] = "0";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = this.descripcion;
            Parametros[3] = this.propietario;
            Parametros[4] = this.telefono;
            Parametros[5] = this.fax;
            Parametros[6] = this.email;
            Parametros[7] = this.direccion;
            Parametros[8] = this.codigoPostal;
            int respuesta = 1;
            // Exceptions thrown by the query are caught and turn into 1; an empty result also
            // gives 1.
            using (Query oQuery = new Query())
                try
                {
                    if ((oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (oQuery.Registros > 0))
                    {
                        this.tablaSucursales = oQuery.Resultado;
                        respuesta = 0;
                    }
                }

                catch
                {
                    respuesta = 1;
                }
            return respuesta;
        }

        /// <summary>
        /// Turns null into an empty string and passes every other value through
        /// MySqlHelper.EscapeString, so the value can be placed between the single quotes of the
        /// built SQL text.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        public void GuardarSucursalesInternet(string[] Parametros, string idSucursal)
        {
            string Sql = "";
            // Acts only when slot 0 is "1"; any other action does nothing here.
            if (Parametros[0] == "1")
            {
                // The values come from this instance's fields, not from the Parametros array, and
                // estatus is always 1. The statement runs on the shared Globales.oQueryInternet,
                // and its result is not checked.
                Sql = string.Format("insert into sucursal(descripcion,telefono,direccion,propietario,email,fax,estatus,codigoPostal)" +
                "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}');", Escapar(descripcion), Escapar(telefono), Escapar(direccion), Escapar(propietario), Escapar(email), Escapar(fax), 1, Escapar(codigoPostal));
                Globales.oQueryInternet.EjecutarSelect(Sql);
            }

        }

        public int GuardarSucursales()
        {

            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[9];
            // Globales.Accion equal to 2 selects action "1"; any other value selects "3".
            Parametros[0] = Globales.Accion == 2 ? "1" : "3";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();
            Parametros[2] = this.descripcion;
            Parametros[3] = this.propietario;
            Parametros[4] = this.telefono;
            Parametros[5] = this.fax;
            Parametros[6] = this.email;
            Parametros[7] = this.direccion;
            Parametros[8] = this.codigoPostal;
            Globales.oQuery.Limpiar();
            try
            {
                if ((Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (Globales.oQuery.Registros > 0))
                {
                    // The remote copy happens only for action "1" when parameter 12 is on. Column
                    // 1 of the first returned row is passed along as the branch id.
                    if (Parametros[0] == "1" && Globales.estatusParametro(12))
                    {
                        GuardarSucursalesInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                    }

                    return 0;
                }
            }
            catch
            {
                // An exception during the remote copy also lands here, so the method returns 1
                // even though the local save already succeeded.
                return 1;
            }
            return 1;
        }

        public int ObtenerSucursal()
        {

            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[9];
            Parametros[0] = "2";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();
            Parametros[2] = this.descripcion;
            Parametros[3] = this.propietario;
            Parametros[4] = this.telefono;
            Parametros[5] = this.fax;
            Parametros[6] = this.email;
            Parametros[7] = this.direccion;
            Parametros[8] = this.codigoPostal;
            Globales.oQuery.Limpiar();
            try
            {
                if ((Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (Globales.oQuery.Registros > 0))
                {

                    // Columns are read by name. A missing column or an idSucursal that is not a
                    // number throws and gives 1. The estatus field is not reloaded.
                    this.idSucursal = int.Parse(Globales.oQuery.Resultado.Rows[0]["idSucursal"].ToString());
                    this.descripcion = Globales.oQuery.Resultado.Rows[0]["descripcion"].ToString();
                    this.telefono = Globales.oQuery.Resultado.Rows[0]["telefono"].ToString();
                    this.fax = Globales.oQuery.Resultado.Rows[0]["fax"].ToString();
                    this.direccion = Globales.oQuery.Resultado.Rows[0]["direccion"].ToString();
                    this.propietario = Globales.oQuery.Resultado.Rows[0]["propietario"].ToString();
                    this.email = Globales.oQuery.Resultado.Rows[0]["email"].ToString();
                    this.codigoPostal = Globales.oQuery.Resultado.Rows[0]["codigoPostal"].ToString();
                    this.serieFiscal = Globales.oQuery.Resultado.Rows[0]["serieFiscal"].ToString();
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        public int EliminarSucursal()
        {

            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[9];
            // Action "4" deletes the branch given by idSucursal; the other slots are sent along
            // but are the same fields as before.
            Parametros[0] = "4";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();
            Parametros[2] = this.descripcion;
            Parametros[3] = this.propietario;
            Parametros[4] = this.telefono;
            Parametros[5] = this.fax;
            Parametros[6] = this.email;
            Parametros[7] = this.direccion;
            Parametros[8] = this.codigoPostal;
            Globales.oQuery.Limpiar();
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            try
            {
                if ((Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (Globales.oQuery.Registros > 0))
                {
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        public int GuardarDatosEmpresa()
        {
            //Textos de la empresa que se imprimen en las remisiones y reportes de la sucursal
            string[] Parametros = new string[9];
            // Action "5" reuses slots 2 to 6 for the five company texts and sends slots 7 and 8 as
            // empty strings.
            Parametros[0] = "5";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();
            Parametros[2] = this.tituloEmpresa;
            Parametros[3] = this.subTituloEmpresa;
            Parametros[4] = this.direccionEmpresa;
            Parametros[5] = this.municipioEmpresa;
            Parametros[6] = this.rfcEmpresa;
            Parametros[7] = "";
            Parametros[8] = "";
            Globales.oQuery.Limpiar();
            try
            {
                if ((Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (Globales.oQuery.Registros > 0))
                {
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        public int CargarSucursalesInternet()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[9];
            Parametros[0] = "0";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idSucursal.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = this.descripcion;
            Parametros[3] = this.propietario;
            Parametros[4] = this.telefono;
            Parametros[5] = this.fax;
            Parametros[6] = this.email;
            Parametros[7] = this.direccion;
            Parametros[8] = this.codigoPostal;


            int respuesta = 1;
            // Same request as CargarSucursales, but against the remote database through a
            // QueryInternet of its own.
            using (QueryInternet oQueryInternet = new QueryInternet())
                try
                {
                    if ((oQueryInternet.EjecutarAccion("operacionesSucursales", Parametros) == 0) && (oQueryInternet.Registros > 0))
                    {
                        this.tablaSucursales = oQueryInternet.Resultado;
                        respuesta = 0;
                    }
                }
                catch
                {
                    respuesta = 1;
                }
            return respuesta;

        }
    }
}
