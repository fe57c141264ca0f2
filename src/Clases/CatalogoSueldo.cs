/*
 * Reads and maintains CatalogoSueldo records through the stored procedure accionesCatalogoSueldo,
 * always on the shared Globales.oQuery. Each method clears that query and sends a fixed code from
 * "0" to "4" as the first of six parameters, followed by the fields. Each returns 0 only when the
 * call succeeds and at least one row comes back. Because the query is shared, its results stay
 * there until the next call clears them.
 */
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class CatalogoSueldo
    {
        public string idCatalogoSueldo;
        public string descripcion;
        public int idSucursal;
        public int estatus;
        public int movimiento;

        #region "metodos"
        /// <summary>
        /// Code 0. The rows stay in Globales.oQuery.Resultado for the caller to read, since nothing
        /// is copied into this object.
        /// </summary>
        public int ObtenerCatalogoSueldo()
        {
            var parametros = new string[] { "0", idCatalogoSueldo, descripcion, idSucursal.ToString(), estatus.ToString(), movimiento.ToString() };
            Globales.oQuery.Limpiar();
            return Globales.oQuery.EjecutarAccion("accionesCatalogoSueldo", parametros) == 0 && Globales.oQuery.Registros > 0 ? 0 : 1;
        }

        /// <summary>
        /// Code 1. Loads the first returned row into the fields and parses idSucursal, estatus and
        /// movimiento as integers, so non-numeric values throw.
        /// </summary>
        public int ObtenerCatalogoSueldoPorCodigo()
        {
            var parametros = new string[] { "1", idCatalogoSueldo, descripcion, idSucursal.ToString(), estatus.ToString(), movimiento.ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesCatalogoSueldo", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                idCatalogoSueldo = Globales.oQuery.Resultado.Rows[0]["idCatalogoSueldo"].ToString();
                descripcion = Globales.oQuery.Resultado.Rows[0]["descripcion"].ToString();
                idSucursal = int.Parse(Globales.oQuery.Resultado.Rows[0]["idSucursal"].ToString());
                estatus = int.Parse(Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                movimiento = int.Parse(Globales.oQuery.Resultado.Rows[0]["movimiento"].ToString());
                return 0;
            }
            else return 1;
        }

        /// <summary>
        /// Codes 2, 3 and 4 also need a returned row to report 0; with no rows they return 1.
        /// </summary>
        public int ActualizarCatalogoSueldo()
        {
            var parametros = new string[] { "2", idCatalogoSueldo, descripcion, idSucursal.ToString(), estatus.ToString(), movimiento.ToString() };
            Globales.oQuery.Limpiar();
            return Globales.oQuery.EjecutarAccion("accionesCatalogoSueldo", parametros) == 0 && Globales.oQuery.Registros > 0 ? 0 : 1;
        }

        public int EliminarCatalogoSueldo()
        {
            var parametros = new string[] { "3", idCatalogoSueldo, descripcion, idSucursal.ToString(), estatus.ToString(), movimiento.ToString() };
            Globales.oQuery.Limpiar();
            return Globales.oQuery.EjecutarAccion("accionesCatalogoSueldo", parametros) == 0 && Globales.oQuery.Registros > 0 ? 0 : 1;
        }

        public int InsertarCatalogoSueldo()
        {
            var parametros = new string[] { "4", idCatalogoSueldo, descripcion, idSucursal.ToString(), estatus.ToString(), movimiento.ToString() };
            Globales.oQuery.Limpiar();
            return Globales.oQuery.EjecutarAccion("accionesCatalogoSueldo", parametros) == 0 && Globales.oQuery.Registros > 0 ? 0 : 1;
        }

        #endregion
    }   
}
