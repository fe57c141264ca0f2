/*
 * Runs the stored procedure "accionesProductosFactura" for the products of one invoice on the
 * shared Globales.oQuery. Each call sends four strings: an action code, idFactura, an insert
 * string and Globales.Sucursal. Each method returns 0 on success and 1 otherwise. None of them
 * catches exceptions, so a database error or an unparsable cell reaches the caller.
 */
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class ProductosFactura
    {
        public int idFactura;
        public string cadenaInsertar;
        public int idSucursal;

        /// <summary>
        /// Returns 0 when action 0 gives any row; the rows are left on Globales.oQuery for the
        /// caller to read.
        /// </summary>
        public int ObtenerProductosFactura()
        {
            string[] parametros = new string[4];
            parametros[0] = "0"; parametros[1] = this.idFactura.ToString();parametros[2]="";parametros[3]=Globales.Sucursal.ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesProductosFactura", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows.Count > 0)
                {
                    return 0;
                }
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Only this method sends cadenaInsertar; it succeeds when the first cell parses to 0.
        /// </summary>
        public int GuardarProductosFactura()
        {
            string[] parametros = new string[4];
            parametros[0] = "1"; parametros[1] = this.idFactura.ToString(); parametros[2] = this.cadenaInsertar; parametros[3] = Globales.Sucursal.ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesProductosFactura", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                {
                    return 0;
                }
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Sends an empty insert string and uses the same first-cell rule as
        /// GuardarProductosFactura.
        /// </summary>
        public int EliminarTodosProductosFactura()
        {
            string[] parametros = new string[4];
            parametros[0] = "2"; parametros[1] = this.idFactura.ToString(); parametros[2] = ""; parametros[3] = Globales.Sucursal.ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesProductosFactura", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                {
                    return 0;
                }
                return 1;
            }
            return 1;
        }
    }
}
