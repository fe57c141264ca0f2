/*
 * Manages colonias through the stored procedure accionesColonias using a 9-slot string array. Slot
 * 0 is the operation code ("10", "4", "21", "5"/"6" or "11"), and slot 8 is the branch setting,
 * which is not upper-cased here. Read methods use a private Query and keep the result in
 * tablaColonias or in the fields. GuardarColonia saves through the shared Globales.oQuery, then
 * passes the new id and nemonico to the array overload of GuardarColoniaInternet, which queues a
 * movimientosSucursal row. The other overload queues the movement, migrates it at once through
 * ActualizacionAutomatica and records the outcome.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using MySql.Data.MySqlClient;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Colonia
    {

        public int idColonia;
        public string descripcion;
        public int idMunicipio;
        public int estatus;
        public double flete;
        public double parametro;
        public string cp;
        public double fleteDomingo;
        public string nemonico;

        /// <summary>
        /// Holds the Query's result table itself, not a copy.
        /// </summary>
        public DataTable tablaColonias;

        /// <summary>
        /// Operation "10" filters by idMunicipio. fleteDomingo is sent in slot 7 on reads as well,
        /// converted with the current culture.
        /// </summary>
        public int ObtenerColonias()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "10";
            Parametros[1] = "";
            Parametros[2] = "";
            Parametros[3] = idMunicipio + "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = fleteDomingo + "";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();


            int resultado = 1;
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && oQuery.Registros > 0)
                {
                    tablaColonias = oQuery.Resultado;
                    resultado = 0;
                }                
            } 
            return resultado;
        }

        /// <summary>
        /// Operation "4" searches by descripcion in slot 2 and sends no municipality.
        /// </summary>
        public int buscarColonia()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "4";
            Parametros[1] = "";
            Parametros[2] = descripcion;
            Parametros[3] = "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = fleteDomingo + "";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int resultado = 1;

            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && oQuery.Registros > 0)
                {
                    tablaColonias = oQuery.Resultado;
                    resultado = 0;
                }                
            } 
            return resultado;
        }

        /// <summary>
        /// Operation "21" loads a colonia by idColonia. The loop overwrites the fields for every
        /// row, so with several rows the last one wins. int.Parse and double.Parse (current
        /// culture) throw if a column comes back empty or in another number format.
        /// </summary>
        public int InformacionColonia()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "21";
            Parametros[1] = idColonia + "";
            Parametros[2] = "";
            Parametros[3] = "";
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = fleteDomingo + "";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            int resultado = 1;

            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && oQuery.Registros > 0)
                {
                    foreach(DataRow row in oQuery.Resultado.Rows)
                    {
                        idColonia = int.Parse(row["idColonia"].ToString());
                        descripcion = row["descripcion"].ToString();
                        idMunicipio = int.Parse(row["idMunicipio"].ToString());
                        flete = double.Parse(row["flete"].ToString());
                        parametro = double.Parse(row["parametro"].ToString());
                        cp = row["cp"].ToString();
                        fleteDomingo = double.Parse(row["fleteDomingo"].ToString());
                        nemonico = row["nemonico"].ToString();
                    }                    
                    resultado = 0;
                }
            }
            return resultado;
        }
        /// <summary>
        /// Builds the sync SQL for a save, like the customer version. Operation "5" creates a full
        /// insert, with Parametros[1] as the new local id, plus a value tuple whose
        /// 'idColoniaNueva' and 'sucursalColoniaNueva' are placeholders. Operation "6" creates an
        /// update keyed by nemonico. The identificador argument replaces the nemonico field before
        /// either is built.
        /// </summary>
        public void GuardarColoniaInternet(string[] Parametros, string identificador, bool migrar)
        {
            string insertar = "";
            string accionInsertar = "";
            string accion = "";
            int tipo = 0;

            if (Parametros[0] == "5")
            {
                nemonico = identificador;
                insertar = string.Format("insert into colonias (descripcion,idMunicipio,estatus,flete,parametro,cp,fleteDomingo,idColonia,estatusColonia,idSucursal,nemonico)values " +
                    "('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');",
                    Escapar(descripcion),idMunicipio,1,flete,parametro,Escapar(cp),fleteDomingo,Escapar(Parametros[1]),1,Escapar(Parametros[8]),Escapar(nemonico));
                accionInsertar = string.Format("('idColoniaNueva','{0}','{1}','{2}','{3}','{4}','{5}','{6}','sucursalColoniaNueva','{7}','{8}')", Escapar(descripcion), idMunicipio, 1, flete, parametro, Escapar(cp), fleteDomingo, 1, Escapar(nemonico));
                // tipoAccion 5 marks a new colonia and 6 an update.
                tipo = 5;
            }
            if (Parametros[0] == "6")
            {
                nemonico = identificador;
                accion = string.Format("update colonias set descripcion='{0}',idMunicipio='{1}',flete='{2}',parametro='{3}',cp='{4}',fleteDomingo='{5}' where nemonico='{6}';",
                    Escapar(descripcion), idMunicipio, flete, parametro, Escapar(cp), fleteDomingo, Escapar(nemonico));
                accionInsertar = accion;
                tipo = 6;
            }

            // Retires earlier pending movements (estatus 1 or 4) for the same nemonico and tipo,
            // then inserts the new one. The idAccion timestamp has 16 digits, and single quotes
            // are turned into ´ before escaping.
            accion = string.Format(
                string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", Escapar(nemonico), tipo)
                +"insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values(" +
                "'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');", 
                DateTime.Now.ToString("yyyyMMddHHmmssff"), tipo, Escapar(accionInsertar.Replace("'","´")), Escapar(insertar.Replace("'","´")), Escapar(Parametros[8]), DateTime.Now.ToString("yyyy-MM-dd"), 1, 0,migrar?1:0,Escapar(Environment.MachineName),Escapar(nemonico));

            Globales.oQuery.Limpiar();
            Globales.oQuery.EjecutarSelect(accion);
        }
        /// <summary>
        /// Works from the fields of oColonia, not this instance. insertar stays empty in both
        /// branches, and migrar is always 1. It writes the movement through its own Query, migrates
        /// it at once, stores the outcome through cambiarEstatusActualizacion, and then always
        /// shows a success message.
        /// </summary>
        public void GuardarColoniaInternet(Colonia oColonia,bool esNueva)
        {
            QueryInternet oColoniaInternet = new QueryInternet();
            Query oQuery = new Query();

            string insertar = "";
            string accionInsertar = "";
            string accion = "";
            int tipo = 0;
            // One timestamp is taken so the movimientosSucursal row and oActualiza.idAccion carry
            // the same id.
            string id = DateTime.Now.ToString("yyyyMMddHHmmssff");

            if (esNueva)
            {                
                accionInsertar = string.Format("('idColoniaNueva','{0}','{1}','{2}','{3}','{4}','{5}','{6}','sucursalColoniaNueva','{7}','{8}')",
                    Escapar(oColonia.descripcion), oColonia.idMunicipio, 1, oColonia.flete, oColonia.parametro, Escapar(oColonia.cp), oColonia.fleteDomingo, 1, Escapar(oColonia.nemonico));
                tipo = 5;
            }
            else
            { 
                accion = string.Format("update colonias set descripcion='{0}',"+
                    "idMunicipio='{1}',flete='{2}',parametro='{3}',cp='{4}',fleteDomingo='{5}' where nemonico='{6}';",
                    Escapar(oColonia.descripcion), oColonia.idMunicipio, oColonia.flete, oColonia.parametro, Escapar(oColonia.cp), oColonia.fleteDomingo, Escapar(oColonia.nemonico));
                accionInsertar = accion;
                tipo = 6;
            }

            accion = string.Format(
                string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", Escapar(oColonia.nemonico), tipo)
                + "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values(" +
                "'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');",
                id, tipo, Escapar(accionInsertar.Replace("'", "´")), Escapar(insertar.Replace("'", "´")), Escapar(ConfigurationManager.AppSettings["sucursal"].ToString()), DateTime.Now.ToString("yyyy-MM-dd"), 1, 0, 1, Escapar(Environment.MachineName), Escapar(oColonia.nemonico));
            
            oQuery.Limpiar();
            oQuery.EjecutarSelect(accion);

            ActualizacionAutomatica oActualiza = new ActualizacionAutomatica();

            oActualiza.idAccion=id;
            // The numeric tipo (5 or 6) is cast directly to ActualizacionAutomatica.TipoAccion.
            oActualiza.tipoAccion=(ActualizacionAutomatica.TipoAccion)tipo;
            oActualiza.accion=accionInsertar.Replace("'", "´") ;
            oActualiza.accionInsertar=insertar.Replace("'", "´") ;
            oActualiza.idSucursal=ConfigurationManager.AppSettings["sucursal"].ToString();
            oActualiza.fecha=DateTime.Now.ToString("yyyy-MM-dd");
            oActualiza.migrar = "1";
            oActualiza.maquina = Environment.MachineName;
            oActualiza.opcion="10";
            oActualiza.estatus = ActualizacionAutomatica.EstatusAccion.ESTATUS_MIGRADO;
            oActualiza.tipo = ActualizacionAutomatica.Tipo.TIPO_RECIBIDO;
            oActualiza.identificador = oColonia.nemonico;
          
            // Set to "MIGRANDO: " before migrating; whatever Globales.logMensajes holds after
            // migrarMovimientos returns is saved as accion at the status update.
            Globales.logMensajes = "MIGRANDO: ";
            
            // Only a result of 1 switches estatus to ESTATUS_ERROR; 0, 2, 3 and any other value
            // leave ESTATUS_MIGRADO.
            switch (oActualiza.migrarMovimientos())
            {
                    
                case 1:
                    oActualiza.estatus = ActualizacionAutomatica.EstatusAccion.ESTATUS_ERROR;
                    break;
                case 0:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }

            // Switched to operation "1" before cambiarEstatusActualizacion, which runs whatever
            // the migration result was.
            oActualiza.opcion = "1"; 
            oActualiza.accion = Globales.logMensajes;
            
            oActualiza.cambiarEstatusActualizacion();
            MessageBox.Show("El movimiento se registró correctamente, Favor de validar en las demas sucursales", "Colonias");
        }

        private static string Escapar(string valor)
        {
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }
        /// <summary>
        /// Globales.Accion 2 sends "5", any other value sends "6". Only a status of "0" continues:
        /// the returned id replaces slot 1 and the returned nemonico becomes the identifier. For
        /// example, a result of ("0", "87", nemonico "COL87") queues an insert with local id 87
        /// keyed "COL87". Parameter 4 of estatusParametro sets migrar.
        /// </summary>
        public int GuardarColonia()
        {
            string[] Parametros = new string[9];
            Parametros[0] = Globales.Accion == 2 ? "5" : "6";
            Parametros[1] = idColonia + "";
            Parametros[2] = descripcion;
            Parametros[3] = idMunicipio + "";
            Parametros[4] = flete + "";
            Parametros[5] = parametro + "";
            Parametros[6] = cp;
            Parametros[7] = fleteDomingo + "";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {
                    bool esMigrarMovimientosNuevaColonia = Globales.estatusParametro(4);
                    Parametros[1] = Globales.oQuery.Resultado.Rows[0][1].ToString();
                    nemonico = Globales.oQuery.Resultado.Rows[0]["nemonico"].ToString();
                    GuardarColoniaInternet(Parametros, nemonico, esMigrarMovimientosNuevaColonia);
                    
                    return 0;
                }
                else
                {
                    MessageBox.Show("No se Pudo guardar la informacion", "Colonias");
                    return 1;
                }
            }
            else
            {
                return 1;
            }
            
        }

        /// <summary>
        /// Operation "11" sends only idColonia, fleteDomingo and the branch; any status other than
        /// "0" shows an error and returns 1.
        /// </summary>
        public int EliminarColonia()
        {
            string[] Parametros = new string[9];
            Parametros[0] = "11";
            Parametros[1] = idColonia + "";
            Parametros[2] = "";
            Parametros[3] = "0";
            Parametros[4] = "0";
            Parametros[5] = "0";
            Parametros[6] = "";
            Parametros[7] = fleteDomingo+"";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();

            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {                    
                    return 0;
                }
                else
                {
                    MessageBox.Show("No se pudo eliminar la colonia", "Colonias");
                    return 1;
                }
            }
            else
            {
                return 1;
            }
           
        }
    }
}
