/*
 * Maps a customer onto the stored procedure operacionesClientes through a 16-slot string array.
 * Slot 0 picks the operation ("10", "1", "2", "0"/"3" or "4"), slots 1 to 15 always carry the same
 * fields in the same order, and slot 14 is the upper-cased branch setting. Some methods use a
 * private Query that is disposed after the call, and others use the shared Globales.oQuery, whose
 * result stays there for the caller. After a successful save, GuardarDatos passes the same array
 * to GuardarDatosInternet, which queues a row in movimientosSucursal holding SQL text that replays
 * the change. Methods return 0 on success and 1 otherwise, and some show message boxes on failure.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Cliente
    {
        public int idCliente;
        public string descripcion;
        public string telefono;
        public string celular;
        public string direccion;
        public string fechaRegistro;
        public int tipoCliente;
        public string rfcCliente;
        public int estatus;
        public string referencias;
        public string recibe;
        public int idMunicipio;
        public int idColonia;
        public int idCp;
        public string alerta;
        public string entreCalles;
        public int estatusCliente;
        public string sucursalAlta;
        public int idSegmentoCliente;
        public string email;
        public string cp;
        public int idEstado;

        /// <summary>
        /// Filled by ObtenerClientes with a copy of the result rows; it is null when the last call
        /// found nothing or failed.
        /// </summary>
        public DataTable tablaClientes;

        /// <summary>
        /// Operation "10": the result is kept only in tablaClientes, and the private Query is
        /// disposed when the using block ends.
        /// </summary>
        public int ObtenerClientes()
        {
            string[] Parametros= new string[16] ;
            Parametros[0]="10";
            Parametros[1]=idCliente+"";
            Parametros[2]=descripcion;
            Parametros[3]=telefono;
            Parametros[4]=celular;
            Parametros[5]=direccion;
            Parametros[6]=rfcCliente;
            Parametros[7]=tipoCliente+"";
            Parametros[8]=referencias;
            Parametros[9]=recibe;
            Parametros[10]=idMunicipio+"";
            Parametros[11]=idColonia+"";
            Parametros[12]=idCp+"";
            Parametros[13]=alerta;
            Parametros[14]=ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";
            int resultado = 1;
            using (Query oQuery = new Query())
            {
                try
                {
                    // Cleared first so that an empty or failed call never leaves the previous list
                    // behind.
                    tablaClientes = null;
                    if (oQuery.EjecutarAccion("operacionesClientes",Parametros) == 0 && oQuery.Registros>0)
                    {
                        // A copy is taken so tablaClientes is a separate table from the Query's
                        // own result.
                        tablaClientes = oQuery.Resultado.Copy();                        
                        resultado = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is swallowed: the method returns 1 and tablaClientes stays
                    // null.
                    resultado = 1;                    
                }
            }
            return resultado;
        }

        /// <summary>
        /// Operation "1" loads only the first result row into the fields. There is no try block, so
        /// int.Parse throws FormatException if a numeric column comes back empty or non-numeric.
        /// Fields that are not read here, such as rfcCliente, tipoCliente and email, keep their
        /// earlier values.
        /// </summary>
        public int BuscarClientes()
        {
            string[] Parametros = new string[16];
            Parametros[0] = "1";
            Parametros[1] = idCliente + "";
            Parametros[2] = descripcion;
            Parametros[3] = telefono;
            Parametros[4] = celular;
            Parametros[5] = direccion;
            Parametros[6] = rfcCliente;
            Parametros[7] = tipoCliente + "";
            Parametros[8] = referencias;
            Parametros[9] = recibe;
            Parametros[10] = idMunicipio + "";
            Parametros[11] = idColonia + "";
            Parametros[12] = idCp + "";
            Parametros[13] = alerta;
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";
    
            int resultado = 1;
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("operacionesClientes", Parametros) == 0 && oQuery.Registros > 0)
                {
                    idCliente = int.Parse(oQuery.Resultado.Rows[0]["idCliente"].ToString());
                    descripcion = oQuery.Resultado.Rows[0]["descripcion"].ToString();
                    telefono = oQuery.Resultado.Rows[0]["telefono"].ToString();
                    celular = oQuery.Resultado.Rows[0]["celular"].ToString();
                    direccion = oQuery.Resultado.Rows[0]["direccion"].ToString();
                    referencias = oQuery.Resultado.Rows[0]["referencias"].ToString();
                    recibe = oQuery.Resultado.Rows[0]["recibe"].ToString();
                    idMunicipio = int.Parse(oQuery.Resultado.Rows[0]["idMunicipio"].ToString());
                    idColonia = int.Parse(oQuery.Resultado.Rows[0]["idColonia"].ToString());
                    idColonia = int.Parse(oQuery.Resultado.Rows[0]["idColonia"].ToString());
                    idCp = int.Parse(oQuery.Resultado.Rows[0]["idCp"].ToString());
                    estatus = int.Parse(oQuery.Resultado.Rows[0]["estatus"].ToString());
                    alerta = oQuery.Resultado.Rows[0]["alerta"].ToString();
                    entreCalles = oQuery.Resultado.Rows[0]["entrecalles"].ToString();
                    estatusCliente = int.Parse(oQuery.Resultado.Rows[0]["estatusCliente"].ToString());
                    sucursalAlta = oQuery.Resultado.Rows[0]["sucursalAlta"].ToString();
                    idSegmentoCliente = int.Parse(oQuery.Resultado.Rows[0]["idSegmentoCliente"].ToString());
                    idEstado = int.Parse(oQuery.Resultado.Rows[0]["idEstado"].ToString());
                    resultado = 0;
                }
            } 
            return resultado;
        }


        /// <summary>
        /// Operation "2" leaves the report rows in Globales.oQuery for the caller; nothing is
        /// copied into this object.
        /// </summary>
        public int ObtenerReporteClientes()
        {
            string[] Parametros = new string[16];
            Parametros[0] = "2";
            Parametros[1] = idCliente + "";
            Parametros[2] = descripcion;
            Parametros[3] = telefono;
            Parametros[4] = celular;
            Parametros[5] = direccion;
            Parametros[6] = rfcCliente;
            Parametros[7] = tipoCliente + "";
            Parametros[8] = referencias;
            Parametros[9] = recibe;
            Parametros[10] = idMunicipio + "";
            Parametros[11] = idColonia + "";
            Parametros[12] = idCp + "";
            Parametros[13] = alerta;
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";

            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesClientes", Parametros) == 0 && Globales.oQuery.Registros > 0)
                return 0;
            else
                return 1;

        }

        /// <summary>
        /// Globales.Accion 2 sends operation "0" (the insert path, whose second result column
        /// carries the new id); any other value sends "3". The procedure's first result column is a
        /// status code: "0" saves the change and queues the sync movement, "1" shows a
        /// duplicate-phone message on insert or a generic error on update, and any other value
        /// shows the generic error.
        /// </summary>
        public int GuardarDatos()
        {
            string[] Parametros = new string[16];
            Parametros[0] = Globales.Accion ==2 ? "0" : "3";
            Parametros[1] = idCliente + "";
            Parametros[2] = descripcion;
            Parametros[3] = telefono;
            Parametros[4] = celular;
            Parametros[5] = direccion;
            Parametros[6] = rfcCliente;
            Parametros[7] = tipoCliente + "";
            Parametros[8] = referencias;
            Parametros[9] = recibe;
            Parametros[10] = idMunicipio + "";
            Parametros[11] = idColonia + "";
            Parametros[12] = idCp + "";
            Parametros[13] = alerta;
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";
            
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesClientes", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                bool esMigrarMovimientosNuevoCliente;
                string[] serverParametros;
                string serverIdCliente;
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":
                        // Parameter 3 from Globales.estatusParametro sets the movement's migrar
                        // flag.
                        esMigrarMovimientosNuevoCliente = Globales.estatusParametro(3);
                        // This is the same array, not a copy, so GuardarDatosInternet sees the
                        // operation code in slot 0 and the branch in slot 14.
                        serverParametros = Parametros;
                        // Only an insert sends an id. For example, a result row ("0", "512") with
                        // Parametros[0] == "0" gives "512"; an update gives "".
                        serverIdCliente = (Parametros[0] == "0") ? Globales.oQuery.Resultado.Rows[0][1].ToString() : "";
                        GuardarDatosInternet(serverParametros, serverIdCliente, esMigrarMovimientosNuevoCliente);
                        return 0;
                    case "1":
                        if (Globales.Accion == 2)
                        {
                            MessageBox.Show("El número telefonico especificado ya existe", "Clientes");
                        }
                        else
                            MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;
                    case "2":
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;
                    default:
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;
                }
                
            }
            else
            {
                return 1;
            }
            
        }

        /// <summary>
        /// Builds SQL text for the change and queues it in movimientosSucursal. Operation "0"
        /// produces a full insert using the local id, plus a value tuple whose 'idClienteNuevo' and
        /// 'sucursalClienteNuevo' are placeholders. Operation "3" produces an update keyed by
        /// telefono, used as both texts. Any other code leaves tipo at 0 and both texts empty.
        /// </summary>
        public void GuardarDatosInternet(string[] Parametros, string idCliente, bool migrar)
        {
            int tipo = 0;
            string accion = "";
            string accionInsertar = "";
            string insertar="";

            if (Parametros[0] == "0")
            {
                // Moves the text in rfcCliente into entreCalles and blanks rfcCliente, so the
                // generated SQL stores it under entrecalles with an empty RFC. These field changes
                // stay on the object after the call.
                entreCalles = rfcCliente;
                rfcCliente = "";
                insertar = string.Format("insert into clientes(idCliente,descripcion,telefono,celular,direccion,fechaRegistro,tipoCliente,rfcCliente,estatus,referencias,recibe,idMunicipio,idColonia,idCp,alerta,entrecalles,idSucursal,estatusCliente)values "+
                    "('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}');"
                    , Escapar(idCliente), Escapar(descripcion), Escapar(telefono), Escapar(celular), Escapar(direccion), DateTime.Now.ToString("yyyy-MM-dd"), tipoCliente, Escapar(rfcCliente), 1, Escapar(referencias), Escapar(recibe), idMunicipio, idColonia, idCp, Escapar(alerta), Escapar(entreCalles), Escapar(Parametros[14]), 0);
                // "now()" goes in unquoted at {4}, so it is evaluated when the tuple is run, not
                // here; slot {10} is an empty string.
                accionInsertar = string.Format("('idClienteNuevo','{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','sucursalClienteNuevo')", Escapar(descripcion), Escapar(telefono), Escapar(celular), Escapar(direccion), "now()", 0, Escapar(rfcCliente), 1, Escapar(referencias), Escapar(recibe), "", idMunicipio, idColonia, idCp, Escapar(alerta), Escapar(entreCalles), 0);
                // tipoAccion 7 marks a new customer and 8 an update; the same number is used to
                // retire earlier movements below.
                tipo = 7;
            }
            if(Parametros[0]=="3")
            {
                entreCalles = rfcCliente;
                rfcCliente = "";
                accion = string.Format("update " +
                    "\tclientes set descripcion='{0}',celular='{1}',direccion='{2}',tipoCliente='{3}',rfcCliente='{4}',referencias='{5}',recibe='{6}',"+
                    "idMunicipio='{7}',idColonia='{8}',alerta='{9}',entreCalles='{10}',estatusCliente=2 where telefono='{11}';",
                    Escapar(descripcion), Escapar(celular), Escapar(direccion), tipoCliente, Escapar(rfcCliente), Escapar(referencias), Escapar(recibe), idMunicipio, idColonia, Escapar(alerta), Escapar(entreCalles), Escapar(telefono));
                accionInsertar = accion;
                tipo = 8;
            }
            // Two statements run in one call. The first sets estatus 0 on earlier movements for
            // this phone and tipo that are in estatus 1 or 4, so only the newest one stays
            // pending. The second inserts the new movement. idAccion is the time to hundredths of
            // a second (16 digits, "yyyyMMddHHmmssff"), so two saves in the same hundredth get the
            // same id. Single quotes in the stored SQL are replaced with ´ before escaping.
            accion = string.Format(
                string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", Escapar(telefono), tipo)
                +"insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values(" +
                "'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');", 
                DateTime.Now.ToString("yyyyMMddHHmmssff"), tipo, Escapar(accionInsertar.Replace("'","´")), Escapar(insertar.Replace("'","´")), Escapar(Parametros[14]), DateTime.Now.ToString("yyyy-MM-dd"), 1, 0,migrar?1:0,Escapar(Environment.MachineName),Escapar(telefono));

            Globales.oQuery.Limpiar();
            Globales.oQuery.EjecutarSelect(accion);
        }

        /// <summary>
        /// Escapes text for a MySQL literal; null stays null, and string.Format renders it as an
        /// empty string, so a null field becomes ''.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Sends the same operation code and fields as GuardarDatos and reads the status code the
        /// same way, with the same messages. The difference is that it queues no
        /// movimientosSucursal row and ignores the returned id.
        /// </summary>
        public int buscarTelefonoCliente()
        {
            string[] Parametros = new string[16];
            Parametros[0] = Globales.Accion ==2 ? "0" : "3";
            Parametros[1] = idCliente + "";
            Parametros[2] = descripcion;
            Parametros[3] = telefono;
            Parametros[4] = celular;
            Parametros[5] = direccion;
            Parametros[6] = rfcCliente;
            Parametros[7] = tipoCliente + "";
            Parametros[8] = referencias;
            Parametros[9] = recibe;
            Parametros[10] = idMunicipio + "";
            Parametros[11] = idColonia + "";
            Parametros[12] = idCp + "";
            Parametros[13] = alerta;
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";
            
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesClientes", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                { 
                    case "0":
                        return 0;                        
                    case "1":
                        if(Globales.Accion==2)
                        {
                            MessageBox.Show("El número telefonico especificado ya existe", "Clientes");
                        }
                        else
                            MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;                        
                    case "2":
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;                        
                    default:
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                        return 1;                        
                }
                
            }
            else
            {
                return 1;
            }
            
        }

        /// <summary>
        /// Operation "4" returns 0 only when the first result column parses to 0. A non-numeric
        /// status throws inside the try block and is returned as 1, like any other exception.
        /// </summary>
        public int EliminarClientes()
        {
            string[] Parametros = new string[16];
            Parametros[0] = "4";
            Parametros[1] = idCliente + "";
            Parametros[2] = descripcion;
            Parametros[3] = telefono;
            Parametros[4] = celular;
            Parametros[5] = direccion;
            Parametros[6] = rfcCliente;
            Parametros[7] = tipoCliente + "";
            Parametros[8] = referencias;
            Parametros[9] = recibe;
            Parametros[10] = idMunicipio + "";
            Parametros[11] = idColonia + "";
            Parametros[12] = idCp + "";
            Parametros[13] = alerta;
            Parametros[14] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = idSegmentoCliente + "";
            
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("operacionesClientes", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0 ? 0 : 1;                                    
                }                
                else
                {
                    return 1;
                }
            }
            catch(Exception ex)
            {
                return 1;
            }
            
        }
    }
}
