/*
 * Keeps one expense id and description and sends them to the "accionesGastos" action as a
 * four-slot array: action code, idGasto, descripcion and the "sucursal" app setting. buscarGastos
 * uses its own Query and keeps the result table. The other methods share Globales.oQuery, calling
 * Limpiar on it first. After a successful local insert, GuardarGastos can write the same
 * description to the remote "catalogogastos" table through GuardarGastosInternet. Exceptions
 * inside the try blocks become a return of 1. pedidosEnviados is a separate holder of text fields
 * with no behavior.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Forms;
using System.Data;

namespace SelbeFen.Clases
{
    public class Gastos
    {
        public int idGasto = 0;
        public string descripcion = "";
        public DataTable tablaGastos;
        /// <summary>
        /// Sends code 0. A non-empty result goes into tablaGastos and returns 0. An empty result or
        /// any exception returns 1 and leaves tablaGastos unchanged.
        /// </summary>
        public int buscarGastos()
        {
            string[] datos = { "0", idGasto.ToString(), descripcion,ConfigurationManager.AppSettings["sucursal"].ToString() };
            using (Query query = new Query())
            {
                try
                {
                    if (query.EjecutarAccion("accionesGastos", datos) == 0 && query.Registros > 0)
                    {
                        tablaGastos = query.Resultado;
                        return 0;
                    }
                }
                catch
                {
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Sends code 3 with an empty description and loads idGasto and descripcion from the
        /// "idGasto" and "Gasto" columns of the first row. If reading "Gasto" throws, idGasto has
        /// already been overwritten.
        /// </summary>
        public int obtenerGasto()
        {
            string[] datos = { "3", idGasto.ToString(), "", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesGastos", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    idGasto = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idGasto"].ToString());
                    descripcion = Modulos.Globales.oQuery.Resultado.Rows[0]["Gasto"].ToString();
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
        /// Acts only when Parametros[0] is "1". The idGasto column receives the idSucursal
        /// argument, and the idSucursal column receives Parametros[3], the configured branch. The
        /// description is escaped with MySqlHelper.EscapeString, and a null becomes "".
        /// </summary>
        public void GuardarGastosInternet(string[] Parametros, string idSucursal)
        {
            String Script = "";
            if (Parametros[0] == "1")
            {
                Script = String.Format("insert into catalogogastos (descripcion,estatus,idGasto,idSucursal,estatusgasto)values ('{0}','{1}','{2}','{3}','{4}');", MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.descripcion ?? ""), 1, idSucursal, Parametros[3],1);
                Modulos.Globales.oQueryInternet.EjecutarSelect(Script); 
            }
        }

        public int GuardarGastos()
        {
            // Globales.Accion equal to 2 selects code "1"; any other value selects "2".
            string[] datos = { Modulos.Globales.Accion == 2 ? "1" : "2", idGasto.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesGastos", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    // Any first cell other than "0" counts as failure and shows the message.
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Gastos");
                        return 1;
                    }
                    else {
                        // Runs the remote insert only for code "1" with parameter 7 on, passing
                        // the second cell of the local result. Its outcome is not checked, so 0 is
                        // returned either way.
                        if (datos[0] == "1" && Modulos.Globales.estatusParametro(7))
                            GuardarGastosInternet(datos, Modulos.Globales.oQuery.Resultado.Rows[0][1].ToString());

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
        /// Sends code 5. It succeeds only on a first cell of "0" and shows the same message text as
        /// saving on failure.
        /// </summary>
        public int EliminarGastos()
        {
            string[] datos = { "5", idGasto.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesGastos", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Gastos");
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

    /// <summary>
    /// Every field is a string, including amounts and ids, so any arithmetic needs parsing first.
    /// </summary>
    public class pedidosEnviados {
        public String fecha, idPedido, importe, credito, pagado, tipo, montoMa, montoHuinala, montoTriunfo, montoCedis;
        public String idSucursalOrigen, idSucursalDestino, chofer;
        public String fechaPago;
        public String montoAbono; 
        public String montoRestante; 
        public String idSucursalPago;
        public String firmas; 
    }
}
