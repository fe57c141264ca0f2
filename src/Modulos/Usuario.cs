/*
 * Represents one user account and runs the "operacionesUsuarios" stored procedure with an
 * eight-slot array: action, id, name, password, status, employee, role and branch. Listing and
 * search use a query object of their own; ObtenerUsuariosEnvio goes to the remote database and
 * sends this.idSucursal, while the others send the configured branch in uppercase. Save and delete
 * run on Globales.oQuery and read a status code from column 0 of the first row. When a new account
 * is saved and Globales.estatusParametro(13) is true, GuardarUsuariosInternet also inserts it
 * remotely. Methods return 0 on success and 1 on failure.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Usuario
    {
        /// <summary>
        /// These fields are both the input for every call and the output of buscarUsuario.
        /// </summary>
        public int idUsuario, estatus, intentos, idEmpleado, idRol, idSucursal;
        public string usuario, password, fechaRegistro;

        public DataTable tablaUsuarios;

        /// <summary>
        /// Action "6" is sent to the remote database, and the rows are kept in tablaUsuarios.
        /// </summary>
        public int ObtenerUsuariosEnvio()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[8];
            Parametros[0] = "6";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idUsuario.ToString();
            Parametros[2] = this.usuario;
            Parametros[3] = this.password;
            Parametros[4] = this.estatus.ToString();

            Parametros[5] = this.idEmpleado.ToString();
            Parametros[6] = this.idRol.ToString();
            Parametros[7] = this.idSucursal.ToString();

            int respuesta = 1;
            using (QueryInternet oQuery = new QueryInternet())
                if ((oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0) && (oQuery.Registros > 0))
                {
                    this.tablaUsuarios = oQuery.Resultado;
                    respuesta = 0;
                }
            return respuesta;
        }

        /// <summary>
        /// Action "5" runs locally, and the rows are kept in tablaUsuarios.
        /// </summary>
        public int ObtenerUsuarios()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[8];
            Parametros[0] = "5";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idUsuario.ToString();
            Parametros[2] = this.usuario;
            Parametros[3] = this.password;
            Parametros[4] = this.estatus.ToString();

            Parametros[5] = this.idEmpleado.ToString();
            Parametros[6] = this.idRol.ToString();
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();

            int respuesta = 1;
            using (Query oQuery = new Query())
                if ((oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0) && (oQuery.Registros > 0))
                {
                    this.tablaUsuarios = oQuery.Resultado;
                    respuesta = 0;
                }
            return respuesta;
        }

        /// <summary>
        /// Action "1" searches with the current field values and copies the id, name, password,
        /// employee and role back into the fields.
        /// </summary>
        public int buscarUsuario()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[8];
            Parametros[0] = "1";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idUsuario.ToString();
            Parametros[2] = this.usuario;
            Parametros[3] = this.password;
            Parametros[4] = this.estatus.ToString();

            Parametros[5] = this.idEmpleado.ToString();
            Parametros[6] = this.idRol.ToString();
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();

            int respuesta = 1;
            using (Query oQuery = new Query())
                if ((oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0) && (oQuery.Registros > 0))
                {                 
                    // With several matching rows, the fields end up holding the last row's values.
                    // With no rows, the fields are left unchanged and 1 is returned.
                    foreach (DataRow datos in oQuery.Resultado.Rows)
                    {
                        this.idUsuario = int.Parse(datos["idUsuario"].ToString());
                        this.usuario = datos["usuario"].ToString();
                        this.password = datos["password"].ToString();
                        this.idEmpleado = int.Parse(datos["idEmpleado"].ToString());
                        this.idRol = int.Parse(datos["idRol"].ToString());
                    }                    

                    respuesta = 0;
                }
            return respuesta;
            
        }

        /// <summary>
        /// null becomes "", and any other value goes through MySqlHelper.EscapeString so it can sit
        /// inside the quoted SQL values.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        public void GuardarUsuariosInternet(string[] Parametros, string idUsuario)
        {
            string Sql = "";
            // Runs only when slot 0 is "0"; an update ("2") does not reach the remote database.
            if (Parametros[0] == "0")
            {
                // estatus and estatusUsuario are set to 1, intentos to 0, and fechaRegistro to
                // today's date as yyyy-MM-dd. The branch comes from slot 7, and the id is the one
                // returned by the local save.
                Sql = string.Format("insert into usuarios" +
                "(usuario,password,estatus,intentos,idEmpleado,idRol,fechaRegistro,idSucursal,idUsuario,estatusUsuario)" +
                "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", Escapar(this.usuario), Escapar(this.password), 1, 0, this.idEmpleado,
                this.idRol, DateTime.Now.ToString("yyyy-MM-dd"), Escapar(Parametros[7]), Escapar(idUsuario), 1);
                Globales.oQueryInternet.EjecutarSelect(Sql);
            }
        }

        public int GuardarUsuarios()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[8];
            // Globales.Accion equal to 2 selects action "0"; any other value selects "2".
            Parametros[0] = Globales.Accion == 2 ? "0" : "2";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idUsuario.ToString();
            Parametros[2] = this.usuario;
            Parametros[3] = this.password;
            Parametros[4] = this.estatus.ToString();

            Parametros[5] = this.idEmpleado.ToString();
            Parametros[6] = this.idRol.ToString();
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                // Column 0 holds the status. "0" is success, and column 1 then carries the id used
                // for the remote copy. "1" shows a message that depends on Globales.Accion. Any
                // other value shows the generic message.
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":
                        if (Parametros[0] == "0" && Globales.estatusParametro(13))
                        {
                            GuardarUsuariosInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                        }
                        return 0;
                    case "1":
                        if (Globales.Accion == 2)
                        {
                            MessageBox.Show("El nombre de usuario especificado ya existe",
                            "Usuarios");
                            return 1;
                        }
                        else
                        {
                            MessageBox.Show("No se pudo actualizar la información",
                            "Usuarios");
                            return 1;
                        }
                    default:
                        MessageBox.Show("No se pudo actualizar la información",
                        "Usuarios");
                        return 1;
                }
            }
            return 1;
        }

        public int EliminarUsuarios()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[8];
            Parametros[0] = "3";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idUsuario.ToString();
            Parametros[2] = this.usuario;
            Parametros[3] = this.password;
            Parametros[4] = this.estatus.ToString();

            Parametros[5] = this.idEmpleado.ToString();
            Parametros[6] = this.idRol.ToString();
            Parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();

            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                // Any status other than "0" shows a message and returns 1; a failed query or no
                // rows returns 1 with no message.
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                {
                    MessageBox.Show("No se pudo guardar los cambios",
                    "Usuarios");
                    return 1;
                }
                return 0;
            }
            return 1;
        }
    }
}
