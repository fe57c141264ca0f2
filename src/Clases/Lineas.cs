/*
 * Holds one product line and sends its operations to the stored procedure accionesLineas as a
 * four-slot array: action code, idLinea, descripcion and the sucursal app setting. Lookups use
 * their own disposed Query, while saving and deleting use the shared Globales.oQuery and treat a
 * first result cell of 0 as success. When estatusParametro(8) is on, a newly inserted line is also
 * written directly through Globales.oQueryInternet by GuardarLineasInternet.
 */
using System;
using SelbeFen.Modulos;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Lineas
    {
        public int idLinea;
        public string descripcion;
        public System.Data.DataTable tablaLineas;

        //Buscar Lineas
        public int buscarLineas()
        {
            // Action 0; on success the whole result table is kept in tablaLineas.
            string[] Parametros = { "0", this.idLinea.ToString(), this.descripcion,
            System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            using (Query oQuery = new Query())
            {
                try
                {
                    if (oQuery.EjecutarAccion("accionesLineas", Parametros) == 0)
                    {
                        if (oQuery.Registros > 0)
                        {
                            this.tablaLineas = oQuery.Resultado;
                            Procedimiento = 0;
                        }
                    }
                }
                catch
                {
                    Procedimiento = 1;
                }
            }
            return Procedimiento;
        }

        //Obtener Linea
        public int obtenerLinea()
        {
            // Action 3 sends an empty description; the name is read back from the Linea column,
            // not from descripcion.
            string[] Parametros = { "3", this.idLinea.ToString(), "",
            System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            using (Query oQuery = new Query())
            {
                try
                {
                    if (oQuery.EjecutarAccion("accionesLineas", Parametros) == 0)
                    {
                        if (oQuery.Registros > 0)
                        {
                            this.idLinea = int.Parse(oQuery.Resultado.Rows[0]["idLinea"].ToString());
                            this.descripcion = oQuery.Resultado.Rows[0]["Linea"].ToString();
                            Procedimiento = 0;
                        }
                    }
                }
                catch
                {
                    Procedimiento = 1;
                }
            }
            return Procedimiento;
        }

        //Guardar Líneas
        public int GuardarLineas()
        {
            // Slot 0 is 1 when Globales.Accion is 2 and 2 otherwise; GuardarLineasInternet acts
            // only on 1.
            string[] Parametros = { Globales.Accion == 2 ? "1" : "2", this.idLinea.ToString(),
                                  this.descripcion, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        // A nonzero first cell shows a message box and returns 1.
                        if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                        {
                            MessageBox.Show("No se pudo guardar los cambios", "Lineas");
                            Procedimiento = 1;
                            return Procedimiento;
                        }
                        if (Parametros[0] == "1" && Globales.estatusParametro(8))
                        {//sin no se esta actualizando la linea se almacena en la bd del internet
                            // The second result cell holds the id given to the new line.
                            this.GuardarLineasInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                        }
                        Procedimiento = 0;
                        return Procedimiento;
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }

        //Guardar Lineas
        public void GuardarLineasInternet(string[] Parametros, string idLinea)
        {
            string query = "";
            if (Parametros[0] == "1")
            {
                // Backslashes and quotes in the description are doubled; estatus and estatusLinea
                // are fixed at 1, and unlike employees no movimientosSucursal row is written.
                string descripcionSegura = (this.descripcion ?? "").Replace("\\", "\\\\").Replace("'", "''");
                query = string.Format("insert into lineas (idLinea,descripcion,estatus,idSucursal,estatusLinea)values ('{0}','{1}','{2}','{3}','{4}');", idLinea, descripcionSegura, 1, Parametros[3], 1);
                // This runs directly on Globales.oQueryInternet without a catch, so a failure
                // reaches GuardarLineas, whose catch returns 1 after the local save has already
                // happened.
                Globales.oQueryInternet.EjecutarSelect(query);
            }
        }

        //Eliminar Lineas
        public int EliminarLineas()
        {
            // Action 5; success again needs a first cell of 0.
            string[] Parametros = { "5", this.idLinea.ToString(),
                                     this.descripcion, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                        {
                            MessageBox.Show("No se pudo guardar los cambios", "Lineas");
                            return 1;
                        }
                        return 0;
                    }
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
