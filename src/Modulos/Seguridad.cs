/*
 * Checks a user's name and password against the "operacionesLogin" stored procedure, copies the
 * session data into the shared Globales state, and then enables or disables a form's menu items
 * and toolbar buttons by the permission codes it loaded. Most methods fill a four-string array
 * (action code, search value, user or status value, branch from the "sucursal" app setting) and
 * run it on the shared Globales.oQuery, counting success as a zero return with at least one row.
 * Those results stay in Globales.oQuery.Resultado for the caller to read. IniciarSesion has to run
 * before ActivarControles, because it fills Globales.Usuario and Globales.permisosUsuario, which
 * the control pass reads. The static obtenerEstatusParametro runs on Globales.oQueryParametros, so
 * Globales.oQuery's current result is left as it was.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using SelbeFen.Facturacion;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    //Esta clase es la clase encargada de la seguridad del programa, todos los procedimientos son procedimientos almacenados
    public class Seguridad
    {

        /// <summary>
        /// Credentials that the caller sets before calling IniciarSesion; they go to the procedure
        /// as they are.
        /// </summary>
        public string Usuario;
        public string Password;
        /// <summary>
        /// idUsuario and idPermiso feed the permission add, remove and per-user queries; parametro
        /// and estatus feed the parameter status methods.
        /// </summary>
        public int idUsuario, idPermiso, parametro, estatus;

        //El DataTable en donde guardaremos todas las autorizaciones existentes
        public DataTable tablaSeguridad;

        /// <summary>
        /// Filled during login; it is published to Globales.emisor only when obtenerEmisor returns
        /// 0.
        /// </summary>
        Emisor oEmisor = new Emisor();

        /// <summary>
        /// Colors are loaded at login through their own Query, so Globales.oQuery is not involved.
        /// </summary>
        Colores oColores = new Colores();
        Query oQueryColores = new Query();

        #region GLOBAL        
        //Para comenzar a trabajar con el login debe tener un Nombre y una contraseña.
        public int IniciarSesion()
        {          

            // Slot 0 selects the login action, slots 1 and 2 carry the credentials, and slot 3 is
            // the configured branch; the "sucursal" key must exist or ToString throws.
            string[] Parametros = new string[4];
            Parametros[0] = "0";//Accion: Iniciar sesion, este valor no se puede cambiar
            Parametros[1] = this.Usuario;
            Parametros[2] = this.Password;
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();            

            // The query object is shared across the program, so it is cleared before each run to
            // drop the previous result.
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesLogin", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // Column 0 of the first row is a status code: "0" logs in, "1" and "2" are
                // returned to the caller unchanged, and anything else gives -1.
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    // Columns 1 to 4 are the user id, name, branch and role; columns 5 to 7 are
                    // flags.
                    case "0":
                        //Consultamos y guardamos todos los datos de la sesión
                        Globales.Usuario = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                        Globales.nombreUsuario = Globales.oQuery.Resultado.Rows[0][2].ToString();
                        Globales.Sucursal = int.Parse(Globales.oQuery.Resultado.Rows[0][3].ToString());
                        Globales.RolUsuario = int.Parse(Globales.oQuery.Resultado.Rows[0][4].ToString());
                        Globales.Logueado = true;
                        // Each flag is normalized, so any nonzero value becomes 1; for example, a
                        // stored 5 gives Globales.Modificar = 1.
                        if (int.Parse(Globales.oQuery.Resultado.Rows[0][5].ToString()) == 0)
                            Globales.Modificar = 0;
                        else
                            Globales.Modificar = 1;
                        if (int.Parse(Globales.oQuery.Resultado.Rows[0][6].ToString()) == 0)
                            Globales.PDF = 0;
                        else
                            Globales.PDF = 1;

                        if (int.Parse(Globales.oQuery.Resultado.Rows[0][7].ToString()) == 0)
                            Globales.recibirPedidos = 0;
                        else
                            Globales.recibirPedidos = 1;

                        // Writes the user name into the executable's "usuario" app setting and
                        // saves it. RefreshSection makes later AppSettings reads see the new value
                        // without a restart. The key must already exist, or the indexer returns
                        // null and .Value throws.
                        Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        configuration.AppSettings.Settings["usuario"].Value = Globales.nombreUsuario;
                        configuration.Save(ConfigurationSaveMode.Modified, true);
                        ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);

                        //Cargar Permisos del Usuario.
                        obtenerPermisosUsuarioLogueado();
                        // If obtenerEmisor does not return 0, Globales.emisor keeps whatever value
                        // it held before.
                        if (oEmisor.obtenerEmisor(Globales.Sucursal) == 0) Globales.emisor = oEmisor;

                        oColores.obtenerColores(oQueryColores);

                        // 0 is returned even if loading the permissions or the emisor did not
                        // succeed.
                        return 0;
                    case "1":
                        return 1;
                    case "2":
                        return 2;
                    default:
                        return -1;
                }
            }
            else
            {
                // Reached when the procedure fails or returns no rows. The session globals are
                // reset to "not logged in" and 1 is returned, the same code as status "1".
                Globales.Usuario = -1;
                Globales.nombreUsuario = "";
                Globales.Sucursal = -1;
                Globales.RolUsuario = -1;
                Globales.Logueado = false;
                return 1;
            }
        }

        /// <summary>
        /// Action "1" for the logged-in Globales.Usuario. Its rows stay in
        /// Globales.oQuery.Resultado, where obtenerPermisosUsuarioLogueado reads them. A user with
        /// no permissions yields zero rows and therefore -1.
        /// </summary>
        public int ObtenerPermisos()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[4];
            Parametros[0] = "1";//Procedimiento almacenado que se ejecutará
            Parametros[1] = "";//Parametro de busqueda si es que se usará
            Parametros[2] = Globales.Usuario.ToString(); ;
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;

        }

        /// <summary>
        /// Same action as ObtenerPermisos, but for this.idUsuario rather than the session user; the
        /// caller reads the rows from Globales.oQuery.
        /// </summary>
        public int ObtenerPermisosUsuario()
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[4];
            Parametros[0] = "1";//Procedimiento almacenado que se ejecutará
            Parametros[1] = "";//Parametro de busqueda si es que se usará
            Parametros[2] = this.idUsuario.ToString();
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;

        }

        /// <summary>
        /// Action "4" with both search slots set to "0" asks for the full permission list, not one
        /// user's.
        /// </summary>
        public int ObtenerTodosLosPermisos()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "4";//Procedimiento almacenado que se ejecutará
            Parametros[1] = "0";//Parametro de busqueda si es que se usará
            Parametros[2] = "0";
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Action "2" links idPermiso to idUsuario. It counts as success only if the procedure
        /// returns at least one row.
        /// </summary>
        public int AgregarPermisoUsuario()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "2";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idPermiso.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = this.idUsuario.ToString();
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Action "3" removes the idPermiso/idUsuario link, using the same success rule as
        /// AgregarPermisoUsuario.
        /// </summary>
        public int QuitarPermisoUsuario()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "3";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.idPermiso.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = this.idUsuario.ToString();
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Saves the "reimprimir" app setting and refreshes the section, so AppSettings reads
        /// elsewhere see the new value right away.
        /// </summary>
        private void cambiaConfig(string valor)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings["reimprimir"].Value = valor;
            configuration.Save(ConfigurationSaveMode.Modified, true);
            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
        }

        /// <summary>
        /// Needs Globales.permisosUsuario to be filled already. Holding code "99999" sets
        /// "reimprimir" to "1", and lacking it sets "0"; the setting is written on every call.
        /// </summary>
        public void ActivarControles(Form Formulario)
        {
            
            if (Globales.permisosUsuario.Contains("99999") == true)
            {
                this.cambiaConfig("1");
            }
            else
            {
                this.cambiaConfig("0");
            }

            // Only the form's direct child controls are visited, so strips placed inside panels or
            // containers are not processed.
            foreach (Control oControl in Formulario.Controls)
            {
                // The type check is exact, so a class derived from MenuStrip is skipped. Because
                // MenuStrip's own type is not ToolStrip, menus also never reach the toolbar branch
                // below.
                if (typeof(MenuStrip) == oControl.GetType())
                {
                    foreach (ToolStripMenuItem oToolStripMenuItem in ((MenuStrip)oControl).Items)
                    {
                        procesaMenus(oToolStripMenuItem);
                    }
                }


                if (typeof(ToolStrip) == oControl.GetType())
                {
                    ToolStrip oToolStrip = (ToolStrip)oControl;

                    for (int i = 0; i < oToolStrip.Items.Count; i++)
                    {
                        // Only items whose exact type is ToolStripButton are handled; separators,
                        // drop-down buttons and other items keep their current state.
                        if (oToolStrip.Items[i].GetType() == typeof(System.Windows.Forms.ToolStripButton))
                        {
                            if (oToolStrip.Items[i].Tag != null)
                            {
                                // The Tag is trimmed before the lookup, so " 105 " matches
                                // permission "105". A Tag of exactly "0" marks a button that is
                                // always enabled.
                                if (Globales.permisosUsuario.Contains(oToolStrip.Items[i].Tag.ToString().Trim()) || oToolStrip.Items[i].Tag.ToString().Trim().Equals("0"))
                                {
                                    oToolStrip.Items[i].Enabled = true;
                                }
                                else
                                {
                                    oToolStrip.Items[i].Enabled = false;
                                }
                            }
                            else
                            {
                                // A button with no Tag is disabled.
                                oToolStrip.Items[i].Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        private void obtenerPermisosUsuarioLogueado()
        {
            //Obtenemos los permisos
            if (ObtenerPermisos() == 0)
            {
                // The list is cleared only after a successful query, so on failure the previous
                // permissions stay in place.
                Globales.permisosUsuario.Clear();
                //Guardamos en el diccionario de datos
                foreach (DataRow oDataRow in Globales.oQuery.Resultado.Rows)
                {
                    // Column 0 of each row is stored as a string; the Tag comparisons in
                    // ActivarControles and DeshabilitaControl rely on that.
                    Globales.permisosUsuario.Add(oDataRow[0].ToString());
                }
            }
        }

        /// <summary>
        /// Walks depth first: the item itself is processed, then each drop-down child that is a
        /// ToolStripMenuItem. Children are processed even when their parent has just been disabled.
        /// </summary>
        private void procesaMenus(ToolStripMenuItem menu)
        {
            
            DeshabilitaControl(menu);
            if (menu.HasDropDownItems == true)
                for (int i = 0; i < menu.DropDownItems.Count; i++)
                {
                    // Separators and other non-menu entries in a drop-down are skipped, so they
                    // are never disabled.
                    if (typeof(ToolStripMenuItem) == menu.DropDownItems[i].GetType())
                    {
                        ToolStripMenuItem oToolStripMenuItem = menu.DropDownItems[i] as ToolStripMenuItem;
                        procesaMenus(oToolStripMenuItem);
                    }
                }
        }

        private void DeshabilitaControl(ToolStripMenuItem menu)
        {
            // When no valid user is set (for example, -1 after a failed login), the item is left
            // exactly as it was.
            if (Globales.Usuario > 0)
            {
                try
                {
                    // The Tag is parsed as an integer, so "0" and "00" both mark an always-enabled
                    // item. This differs from toolbar buttons, which compare against the text "0".
                    if (int.Parse(menu.Tag.ToString().Trim()) == 0)
                    {
                        menu.Enabled = true;
                    }
                    else
                    {
                        if (Globales.permisosUsuario.Contains(menu.Tag.ToString().Trim()) == true)
                        {
                            menu.Enabled = true;
                        }
                        else
                        {
                            menu.Enabled = false;
                        }
                    }
                }
                catch
                {
                    // A null Tag or one that is not a number throws inside the try and ends up
                    // here, so the item is disabled.
                    menu.Enabled = false;
                }
            }
        }
        #endregion


        #region Procedimientos para realizar cobros con diferente usuario

        /// <summary>
        /// Checks another user's credentials for an operation. On status "0" it writes that user's
        /// id to idUsuarioCancela and returns 0. Statuses "1", "2", "3" and any other show a
        /// message box and return -1. A failed query or an empty result returns 1 with no message,
        /// and in that case the ref argument is left unchanged.
        /// </summary>
        public int Autorizaciones(ref int idUsuarioCancela, string usuario, string password)
        {
            //En parámetros mandamos al procedimiento las validaciones necesarias para poder consultar
            string[] Parametros = new string[4];
            Parametros[0] = "1";//Accion Autorizar.
            Parametros[1] = usuario;//Parametro de busqueda si es que se usará
            Parametros[2] = password;
            // Here the branch is uppercased, which IniciarSesion does not do.
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("operacionesLogin", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":
                        //Consultamos y guardamos todos los datos de la sesión
                        idUsuarioCancela = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                        return 0;
                    case "1":
                        MessageBox.Show("El Usuario especificado no se encontró.", "Seguridad");
                        return -1;
                    case "2":
                        MessageBox.Show("La contraseña especificada es incorrecta.", "Seguridad");
                        return -1;
                    case "3":
                        MessageBox.Show("El usuario no esta Autorizado para este movimiento.", "Seguridad");
                        return -1;
                    default:
                        MessageBox.Show("Error desconocido.", "Seguridad");
                        return -1;
                }
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region Procedimientos para el control de parametros

        /// <summary>
        /// Action "5" runs on a Query of its own that the using block disposes. The rows are kept
        /// in tablaSeguridad. The method returns 1 rather than -1 on failure.
        /// </summary>
        public int ObtenerTodosLosParametros()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "5";
            Parametros[1] = "0";//Parametro de busqueda si es que se usará
            Parametros[2] = "0";
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            int respuesta = 1;
            using (Query oQuery = new Query())
            {
                if ((oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (oQuery.Registros > 0))
                {
                    this.tablaSeguridad = oQuery.Resultado;
                    respuesta = 0;
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Action "6" for this.parametro; the caller reads the rows from Globales.oQuery.
        /// </summary>
        public int ObtenerEstatusParametro()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "6";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.parametro.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = "0";           
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Action "7" sends this.estatus as the new status of this.parametro.
        /// </summary>
        public int CambiarEstatusParametro()
        {
            string[] Parametros = new string[4];
            Parametros[0] = "7";//Procedimiento almacenado que se ejecutará
            Parametros[1] = this.parametro.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = this.estatus.ToString();
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if ((Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Static. Action "8" reads the "activo" column of the first row. bool.Parse accepts only
        /// "true" or "false" in lowercase form, so a stored "1" or "0" would throw FormatException,
        /// which is not caught here. A failed query or no rows gives false.
        /// </summary>
        public static bool obtenerEstatusParametro(int parametro)
        {
            string[] Parametros = new string[4];
            Parametros[0] = "8";//Procedimiento almacenado que se ejecutará
            Parametros[1] = parametro.ToString();//Parametro de busqueda si es que se usará
            Parametros[2] = "0";
            Parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQueryParametros.Limpiar();
            if ((Globales.oQueryParametros.EjecutarAccion("accionesPermisos", Parametros) == 0) && (Globales.oQueryParametros.Registros > 0))
            {
                if (bool.Parse(Globales.oQueryParametros.Resultado.Rows[0]["activo"].ToString().ToLower()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        #endregion
    }
}
