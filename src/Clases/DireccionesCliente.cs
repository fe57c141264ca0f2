/*
 * Runs one accionesDirecciones action, chosen by opcion, with twelve positional parameters from
 * the fields. It uses Globales.oQueryDirecciones, a shared query apart from Globales.oQuery, so
 * rows from this call stay in that object until its next Limpiar.
 */
using SelbeFen.Modulos;
using System;
using System.Configuration;

namespace SelbeFen.Clases
{
    public class DireccionesCliente
    {
        public int opcion;
        public int idDireccion;
        public string idCliente;
        public int idMunicipio;
        public int idColonia;
        public int idCp;
        public string referencias;
        public string recibe;
        public string entrecalles;
        public int idSucursal;
        public int estatus;
        public string direccion;

        /// <summary>
        /// Returns 0 when the call succeeds with at least one row and 1 otherwise; the branch is
        /// the sucursal setting in upper case, and idSucursal is not sent.
        /// </summary>
        public int OperacionDirecciones()
        {
            string[] parametros = { this.opcion.ToString(), this.idDireccion.ToString(), this.idCliente, this.idMunicipio.ToString(), 
                                      this.idColonia.ToString(), this.idCp.ToString(), this.referencias, this.recibe, this.entrecalles, 
                                      ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.estatus.ToString(), this.direccion };
            Globales.oQueryDirecciones.Limpiar();

            if (Globales.oQueryDirecciones.EjecutarAccion("accionesDirecciones", parametros) == 0 && Globales.oQueryDirecciones.Registros > 0)
                return 0;
            else return 1;
        }
    }
}
