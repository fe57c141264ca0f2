/*
 * Stores and reads missing-product reports in the Faltantes table. Each method opens its own
 * Conexion and transaction, builds SQL from placeholders made by sqlInsertar, then commits or
 * rolls back and closes. The public properties are the shared state: callers set them before
 * calling InsertarFaltantes, ActualizarFaltantes or obtenerFaltantes, which read them instead of
 * taking arguments. The int methods return 0 on success and -1 when the database call returns
 * nonzero.
 */
using SelbeFen.clasesComunes;
using SelbeFen.Modulos;
using System.Data;
using System.Linq;

namespace SelbeFen.Clases
{
    class Faltantes
    {
        public int idFaltantes { get; set; }
        public string codigoInterno { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioAtencion { get; set; }
        /// <summary>
        /// Status code: 0 Creado, 1 Atendido, 2 Cancelado, as decoded by the CASE in
        /// obtenerFaltantes.
        /// </summary>
        public int estatus { get; set; }


        /// <summary>
        /// Fills the ref flags from Globales.existeFaltante for _codigo. Returns false only when
        /// that lookup fails. When no report exists, _activo keeps the value the caller passed in.
        /// </summary>
        public bool validaFaltantesActivos(string _codigo, ref bool _si_existe,ref bool _activo) { 
            Conexion cnn = new Conexion();
            bool activo=false;
            cnn.abrirConexion();
            cnn.iniciarTransaccion();
            if (Globales.existeFaltante(ref _si_existe, cnn,_codigo,ref activo) == false)
                return false;
            if (_si_existe == false) 
            {
              cnn.commitTransaccion();
              cnn.cerrarConexion();
              return true;
            }
            cnn.commitTransaccion();
            cnn.cerrarConexion();
            _activo = activo;
            return true;
        }


        public int InsertarFaltantes() {
            Conexion cnn = new Conexion();
            cnn.abrirConexion();
            cnn.iniciarTransaccion();
            // The id is sent as an InputOutput parameter seeded with 0. Creation time is the
            // server's CURTIME(). The attention user and date start as empty and null until
            // ActualizarFaltantes sets them.
            string strSql = @"INSERT INTO 
            Faltantes
            (
            idFaltantes,
            codigoInterno,
            usuarioCreacion,
            fechaCreacion,
            usuarioAtencion,
            fechaAtencion,
            estatus
            ) 
            VALUES 
            (
            @" + cnn.sqlInsertar(Parametros.ptInt, "idFaltantes", 0, ParameterDirection.InputOutput) + @",
            @" + cnn.sqlInsertar(Parametros.ptString, "codigoInterno", codigoInterno, ParameterDirection.Input) + @",
            @" + cnn.sqlInsertar(Parametros.ptString, "usuarioCreacion", usuarioCreacion, ParameterDirection.Input) + @",
            CURTIME(),
            @" + cnn.sqlInsertar(Parametros.ptString, "usuarioAtencion", "", ParameterDirection.Input) + @",
            @" + cnn.sqlInsertar(Parametros.ptDate, "fechaAtencion", null, ParameterDirection.Input) + @",
            @" + cnn.sqlInsertar(Parametros.ptInt, "estatus", estatus, ParameterDirection.Input) + @"
            )";
            // A nonzero Execute result counts as failure and rolls the insert back.
            if (cnn.Execute(strSql) != 0) {
                cnn.deshacerTransaccion();
                cnn.cerrarConexion();
                return -1;
            }
            cnn.commitTransaccion();
            cnn.cerrarConexion();
            return 0;
        
        }

        public int ActualizarFaltantes()
        {
            Conexion cnn = new Conexion();
            cnn.abrirConexion();
            cnn.iniciarTransaccion();
            // The row is picked by idFaltantes, so that property must be set for each record being
            // updated.
            string strSql = @"update Faltantes set 
            usuarioAtencion=@" + cnn.sqlInsertar(Parametros.ptString, "usuarioAtencion",usuarioAtencion, ParameterDirection.Input) + @",
            fechaAtencion=CURTIME(),
            estatus=@" + cnn.sqlInsertar(Parametros.ptInt, "estatus", estatus, ParameterDirection.Input) + @"
            where idFaltantes=@"+cnn.sqlInsertar(Parametros.ptInt,"idFaltantes",idFaltantes,ParameterDirection.Input);
            if (cnn.Execute(strSql) != 0)
            {
                cnn.deshacerTransaccion();
                cnn.cerrarConexion();
                return -1;
            }
            cnn.commitTransaccion();
            cnn.cerrarConexion();
            return 0;

        }

        public int obtenerFaltantes(Query oQuery) {
            Conexion cnn = new Conexion();
            string filtroEstatus = "";
            cnn.abrirConexion();
            cnn.iniciarTransaccion();
            if (estatus < 3) {
                filtroEstatus = " where Faltantes.estatus=@"+cnn.sqlInsertar(Parametros.ptInt,"estatus",estatus,ParameterDirection.Input);

            }
            // The left join keeps reports whose code has no product row; those rows get a null
            // description. An unattended report shows an empty attention date rather than null.
            string strSql = @"select 
Faltantes.idFaltantes,
Faltantes.codigoInterno,
productos.descripcion,
Faltantes.usuarioCreacion,
date_format(Faltantes.fechaCreacion,'%d/%m/%Y %H:%i:%s') fechaCreacion,
Faltantes.usuarioAtencion,
ifnull(date_format(Faltantes.fechaAtencion,'%d/%m/%Y %H:%i:%s'),'') fechaAtencion,
case Faltantes.estatus when 0 then 'Creado' when 1 then 'Atendido' when 2 then 'Cancelado' end as estatus
from Faltantes
left join productos on Faltantes.codigoInterno=productos.baseCodigoInterno "+filtroEstatus;
            if (cnn.QueryT(strSql, ref oQuery) != 0) {
                cnn.commitTransaccion();
                cnn.cerrarConexion();
                return -1;
            }
            cnn.commitTransaccion();
            cnn.cerrarConexion();
            return 0;
        }
    }
}
