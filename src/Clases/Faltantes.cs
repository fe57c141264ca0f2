/*
 * Wraps the accionesFaltantes procedure. Each method sends the same eight positional parameters
 * and differs only in the leading option code, 0 through 4. obtenerFaltantes runs on a Query the
 * caller supplies, so its rows stay there, while the others use the shared Globales.oQuery and
 * clear it first. The current Globales.Usuario fills both user slots, so idUsuarioCreacion and
 * idUsuarioAtencion are only read back, by ObtenerFaltantesPorId, and never sent.
 */
using SelbeFen.Modulos;
using System;
using System.Configuration;

namespace SelbeFen.Clases
{
    class Faltantes
    {
        public int idFaltantes;
        public string codigoInterno;
        public string usuarioCreacion;
        public int idUsuarioCreacion;
        public int estatus;
        public int idUsuarioAtencion;
        public int idSucursal;

        /// <summary>
        /// Option 0. Returns 0 when rows come back and leaves them in oQuery for the caller;
        /// otherwise returns 1.
        /// </summary>
        public int obtenerFaltantes(Query oQuery)
        {
            string[] parametros = { "0", idFaltantes.ToString(), codigoInterno, usuarioCreacion,
             Globales.Usuario.ToString(), estatus.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper() };
            oQuery.Limpiar();
            int resultado = oQuery.EjecutarAccion("accionesFaltantes", parametros);
            if (resultado == 0 && oQuery.Registros > 0) return 0;
            else return 1;
        }

        /// <summary>
        /// Option 1. Copies the first row into the fields, parsing the ids and estatus with
        /// int.Parse, which throws on an empty or non-numeric column; returns 1 and leaves the
        /// fields as they were when nothing is found.
        /// </summary>
        public int ObtenerFaltantesPorId()
        {
            string[] parametros = { "1", idFaltantes.ToString(), codigoInterno, usuarioCreacion,
            Globales.Usuario.ToString(), estatus.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper() };
            Globales.oQuery.Limpiar();
            int resultado = Globales.oQuery.EjecutarAccion("accionesFaltantes", parametros);
            if (resultado == 0 && Globales.oQuery.Registros > 0)
            {
                idFaltantes = int.Parse(Globales.oQuery.Resultado.Rows[0]["idFaltantes"].ToString());
                codigoInterno = Globales.oQuery.Resultado.Rows[0]["codigoInterno"].ToString();
                usuarioCreacion = Globales.oQuery.Resultado.Rows[0]["usuarioCreacion"].ToString();
                idUsuarioCreacion = int.Parse(Globales.oQuery.Resultado.Rows[0]["idUsuarioCreacion"].ToString());
                estatus = int.Parse(Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                idUsuarioAtencion = int.Parse(Globales.oQuery.Resultado.Rows[0]["idUsuarioAtencion"].ToString());
                idSucursal = int.Parse(Globales.oQuery.Resultado.Rows[0]["idSucursal"].ToString());
                return 0;
            }
            else return 1;
        }

        /// <summary>
        /// Option 2. Success means the call returned 0 and at least one row, the same rule the
        /// delete and insert options use.
        /// </summary>
        public int ActualizarFaltantes()
        {
            string[] parametros = { "2", idFaltantes.ToString(), codigoInterno, usuarioCreacion,
             Globales.Usuario.ToString(), estatus.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper() };
            Globales.oQuery.Limpiar();
            int resultado = Globales.oQuery.EjecutarAccion("accionesFaltantes", parametros);
            if (resultado == 0 && Globales.oQuery.Registros > 0) return 0;
            else return 1;
        }


        /// <summary>
        /// Option 3. Returns 0 or 1 on the same rule as ActualizarFaltantes, sending the current
        /// field values as they stand.
        /// </summary>
        public int EliminarFaltantes()
        {
            string[] parametros = { "3", idFaltantes.ToString(), codigoInterno, usuarioCreacion,
             Globales.Usuario.ToString(), estatus.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper() };
            Globales.oQuery.Limpiar();
            int resultado = Globales.oQuery.EjecutarAccion("accionesFaltantes", parametros);
            if (resultado == 0 && Globales.oQuery.Registros > 0) return 0;
            else return 1;
        }


        /// <summary>
        /// Option 4. idFaltantes is sent whatever its value, so a new instance sends 0 in that
        /// slot.
        /// </summary>
        public int InsertarFaltantes()
        {
            string[] parametros = { "4", idFaltantes.ToString(), codigoInterno, usuarioCreacion,
             Globales.Usuario.ToString(), estatus.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper() };
            Globales.oQuery.Limpiar();
            int resultado = Globales.oQuery.EjecutarAccion("accionesFaltantes", parametros);
            if (resultado == 0 && Globales.oQuery.Registros > 0) return 0;
            else return 1;
        }
    }
}
