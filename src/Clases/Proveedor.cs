/*
 * Reads and writes supplier records through the stored procedure accionesProveedores. The first
 * parameter picks the action: 0 search, 3 get one, 4 load for orders, 1 or 2 save, 5 delete. The
 * branch from the App.config key sucursal is always sent last. Most methods clear and reuse the
 * shared Globales.oQuery, so a caller must read its result before the next call, while
 * cargarProveedores uses a private Query and keeps its table. The int methods return 0 on success
 * and 1 otherwise, and a supplier saved with option 1 is also copied to the internet database and
 * queued as a movement for the other branches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Proveedor
    {
        /// <summary>
        /// Input for every action; obtenerProveedor overwrites it with the stored value.
        /// </summary>
        public int idProveedor;
        public string descripcion;
        /// <summary>
        /// Filled only by cargarProveedores when rows come back; otherwise it keeps its previous
        /// value.
        /// </summary>
        public DataTable tablaProveedores;

        //Buscar Proveedores: el resultado queda en Globales.oQuery (idProveedor, descripcion, nemonico)
        public int buscarProveedores()
        {
            // Option 0 searches by id and description; success also needs at least one row, so an
            // empty match returns 1.
            string[] Parametros = { "0", this.idProveedor.ToString(), this.descripcion,
            System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesProveedores", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }
            return 1;
        }

        //Cargar Proveedores para las órdenes de compra (idProveedor, direccionOrden, Proveedor)
        public int cargarProveedores()
        {
            string[] Parametros = { "4", this.idProveedor.ToString(), this.descripcion,
            System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            // Starts as failure and becomes 0 only when the load returns rows.
            int Procedimiento = 1;
            // A private Query leaves Globales.oQuery untouched, so this can run while another
            // result is still being read from the shared one.
            using (Query oQuery = new Query())
            {
                if (oQuery.EjecutarAccion("accionesProveedores", Parametros) == 0 && oQuery.Registros > 0)
                {
                    this.tablaProveedores = oQuery.Resultado;
                    Procedimiento = 0;
                }
            }
            return Procedimiento;
        }

        //Obtener Proveedor
        public int obtenerProveedor()
        {
            // Looks up by id only; the description slot is sent empty.
            string[] Parametros = { "3", this.idProveedor.ToString(), "",
            System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesProveedores", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // int.Parse throws if the returned idProveedor is not numeric; the name comes from
                // column Proveedor.
                this.idProveedor = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProveedor"].ToString());
                this.descripcion = Globales.oQuery.Resultado.Rows[0]["Proveedor"].ToString();
                return 0;
            }
            return 1;
        }

        //Guardar Proveedores
        public int GuardarProveedores()
        {
            // Globales.Accion 2 maps to option 1 and any other value to option 2; only option 1 is
            // later mirrored to the internet database as an insert.
            string[] Parametros = { Globales.Accion == 2 ? "1" : "2", this.idProveedor.ToString(),
                                  this.descripcion, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesProveedores", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // The procedure reports its own status in the first column; any value other than
                // "0" is a failure and is shown to the user.
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Proveedores");
                    return 1;
                }
                // The internet copy runs only for option 1 and when Globales.estatusParametro(5)
                // is true.
                if (Parametros[0] == "1" && Globales.estatusParametro(5))
                {
                    // Columns 1 and 2 (the new id and nemonico) are read as arguments before the
                    // call, which matters because GuardarProveedoresInternet clears
                    // Globales.oQuery.
                    this.GuardarProveedoresInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString(), Globales.oQuery.Resultado.Rows[0][2].ToString());
                }
                return 0;
            }
            return 1;
        }

        //Guardar Proveedores en la base de internet
        public void GuardarProveedoresInternet(string[] Parametros, string idProveedor, string nemonico)
        {
            // Only option 1 does anything; any other option leaves both databases unchanged.
            if (Parametros[0] == "1")
            {
                // Each text value goes through MySqlHelper.EscapeString, a null description
                // becomes empty, and estatus and estatusProveedor are written as 1.
                string query = string.Format("insert into proveedores (idProveedor,descripcion,estatus,nemonico,idSucursal,estatusProveedor)values ('{0}','{1}','{2}','{3}','{4}','{5}');",
                    MySqlHelper.EscapeString(idProveedor), MySqlHelper.EscapeString(this.descripcion ?? ""), 1, MySqlHelper.EscapeString(nemonico), MySqlHelper.EscapeString(Parametros[3]), 1);
                Globales.oQueryInternet.EjecutarSelect(query);
                //El movimiento para las demás sucursales (tipo 3, en las 20 columnas que inserta frmActualizacionAutomática); el central ya tiene el proveedor
                string accion = string.Format("('idProveedorNuevo','{0}','','',1,'','{1}','','','','sucursalProveedorNuevo',1,'','','','','','','','')", MySqlHelper.EscapeString(this.descripcion ?? ""), MySqlHelper.EscapeString(nemonico));
                // First the pending movements for the same nemonico (estatus 1 or 4) are set to 0
                // so only the newest one stays pending. Then the new movement is inserted with an
                // id built from the clock as yyyyMMddHHmmssff, down to hundredths of a second. The
                // quotes in accion are turned into ´ before escaping.
                query = string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='3' and estatus in (1,4); " +
                    "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values('{1}','3','{2}','','{3}','{4}','1','0','1','{5}','{0}');",
                    MySqlHelper.EscapeString(nemonico), DateTime.Now.ToString("yyyyMMddHHmmssff"), MySqlHelper.EscapeString(accion.Replace("'", "´")), MySqlHelper.EscapeString(Parametros[3]),
                    DateTime.Now.ToString("yyyy-MM-dd"), MySqlHelper.EscapeString(Environment.MachineName));
                // This statement runs on the local shared query, not the internet one, and
                // discards whatever that query held.
                Globales.oQuery.Limpiar();
                Globales.oQuery.EjecutarSelect(query);
            }
        }

        //Eliminar Proveedores
        public int EliminarProveedores()
        {
            // Option 5 deletes, using the same status-column rule and message as saving.
            string[] Parametros = { "5", this.idProveedor.ToString(),
                                     this.descripcion, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesProveedores", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Proveedores");
                    return 1;
                }
                return 0;
            }
            return 1;
        }
    }
}
