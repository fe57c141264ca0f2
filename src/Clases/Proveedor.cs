using System;
using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Proveedor
    {
        public int idProveedor;
        public string descripcion;
        public DataTable tablaProveedores;

        //Buscar Proveedores: el resultado queda en Globales.oQuery (idProveedor, descripcion, nemonico)
        public int buscarProveedores()
        {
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
            int Procedimiento = 1;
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
    }
}
