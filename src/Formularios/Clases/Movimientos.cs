/*
 * Inserts and queries stock movements through the "accionesMovimientos" action on the shared
 * Modulos.Globales.oQuery, sending the fields as twelve strings after an action code. Slot 5
 * always takes the "sucursal" setting and slot 9 takes Modulos.Globales.Usuario, not this class's
 * idSucursal or usuario fields. Only InsertarMovimiento reads the result. The two query methods
 * leave their rows in oQuery.Resultado, where they are overwritten by the next action.
 */
using System.Configuration;

namespace SelbeFen.Clases
{
    class Movimientos
    {
        public int opcion;
        public int idMovimiento;
        public int idProducto;
        public double cantidad;
        public string descripcion;
        public int idSucursal;
        public int tipo;
        public string fecha;
        public int origen;
        public int usuario;
        public string fechaFin;
        public int idCatalogoMovimiento;

        /// <summary>
        /// Uses code "0"; success needs a first cell of exactly "0", and any other value returns 1.
        /// </summary>
        public int InsertarMovimiento()
        {
            string[] Parametros = new string[12];
            Parametros[0] = "0";
            Parametros[1] = idMovimiento.ToString();
            Parametros[2] = idProducto.ToString();
            // Numbers are formatted with the current culture, so under a comma-decimal culture a
            // cantidad of 2.5 is sent as "2,5".
            Parametros[3] = cantidad.ToString();
            // Here descripcion is dereferenced, so a null value throws before the try and escapes
            // the method; the other two methods pass it as is.
            Parametros[4] = descripcion.ToString();
            Parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString(); 
            Parametros[6] = tipo.ToString();
            // fecha and fechaFin are passed exactly as given, with no format check here.
            Parametros[7] = fecha;
            Parametros[8] = origen.ToString();
            Parametros[9] = Modulos.Globales.Usuario.ToString();
            Parametros[10] = fechaFin;
            Parametros[11] = idCatalogoMovimiento.ToString();

            // Limpiar runs on the shared query before each action because other classes reuse the
            // same object.
            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0") {
                        return 0;
                    }
                    return 1;
                }
 
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "1" and returns 0 whenever rows come back, without looking at them.
        /// </summary>
        public int TodosLosMovimientos()
        {
            string[] Parametros = new string[12];  
            Parametros[0] = "1";
            Parametros[1] = idMovimiento.ToString();
            Parametros[2] = idProducto.ToString();
            Parametros[3] = cantidad.ToString();
            Parametros[4] = descripcion;
            Parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Parametros[6] = tipo.ToString();
            Parametros[7] = fecha;
            Parametros[8] = origen.ToString();
            Parametros[9] = Modulos.Globales.Usuario.ToString();
            Parametros[10] = fechaFin;
            Parametros[11] = idCatalogoMovimiento.ToString();

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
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

        /// <summary>
        /// Uses code "2" with the same rule; the movement's details are available only in the
        /// global query's Resultado.
        /// </summary>
        public int InformacionMovimiento()
        {
            string[] Parametros = new string[12];
            Parametros[0] = "2";
            Parametros[1] = idMovimiento.ToString();
            Parametros[2] = idProducto.ToString();
            Parametros[3] = cantidad.ToString();
            Parametros[4] = descripcion;
            Parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString(); 
            Parametros[6] = tipo.ToString();
            Parametros[7] = fecha;
            Parametros[8] = origen.ToString();
            Parametros[9] = Modulos.Globales.Usuario.ToString();
            Parametros[10] = fechaFin;
            Parametros[11] = idCatalogoMovimiento.ToString();

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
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
    }
}
