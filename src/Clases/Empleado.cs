/*
 * Holds one employee record and sends each employee operation to the stored procedure
 * accionesEmpleados as a 20-slot positional string array, where slot 0 is an action code that each
 * method fixes (0 through 8). The int-returning methods give 0 for success and 1 otherwise, and
 * they turn exceptions into 1. Some methods open and dispose their own Query, some share
 * Globales.oQuery, and the list methods fill a Query that the caller passes in and reads
 * afterwards. After the procedure succeeds, a save or an image change is copied by
 * GuardarEmpleadoInternet, which stores the SQL text as a row in movimientosSucursal.
 */
using System;
using System.Collections.Generic;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Empleado
    {
        /// <summary>
        /// These numeric values are sent as slot 10 and parsed back from the puesto column, so
        /// renumbering them changes what stored rows mean.
        /// </summary>
        public enum PuestoEmpleado
        {
            PUESTO_NINGUNO = -1,
            PUESTO_AYUDANTE = 0,
            PUESTO_GERENTE = 1,
            PUESTO_VENDEDOR = 2,
            PUESTO_SECRETARIA = 3,
            PUESTO_CHOFER = 4,
            PUESTO_SUPERVISOR = 5,
            PUESTO_MONTACARGUISTA = 6,
            PUESTO_CAJERO = 7,
            PUESTO_OPERADOR_RETRO = 8,
        }

        public int idEmpleado;
        public string nombre;
        public string paterno;
        public string materno;
        public int idSucursal;
        public string telefono;
        public string direccion;
        /// <summary>
        /// Sent in slot 8 but never filled by buscarEmpleado.
        /// </summary>
        public string nombreCompleto;
        /// <summary>
        /// Set only by buscarEmpleado, as yyyy-MM-dd; it is never sent in Parametros.
        /// </summary>
        public string fechaRegistro;
        public string fechaModificacion;
        /// <summary>
        /// GuardarEmpleadoInternet uses this code as the WHERE key of its updates and as the
        /// movement identifier; GuardarEmpleado replaces it with the code the database returns.
        /// </summary>
        public string codigoInterno;
        public PuestoEmpleado puesto;
        public int idCategoria;
        public double sueldo;
        public string numeroChecador;
        public string fechaNacimiento;
        public string curp;
        public string rfc;
        public string imagen;
        public string fechaIngreso;
        public string numeroSeguro;
        /// <summary>
        /// Filled only when CargarEmpleados succeeds; otherwise it keeps its previous value.
        /// </summary>
        public System.Data.DataTable tablaEmpleados;

        //Cargar Empleados
        public int CargarEmpleados()
        {
            // Unlike the other actions, slot 5 here is the sucursal app setting, not idSucursal.
            // The array is built outside the try, so a missing setting throws on ToString and
            // reaches the caller.
            string[] Parametros = { "0", this.idEmpleado.ToString(), this.nombre, this.paterno, 
                this.materno, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString(), this.telefono, this.direccion,
                this.nombreCompleto, this.codigoInterno, ((int)this.puesto).ToString(), this.fechaIngreso, this.numeroSeguro, this.idCategoria.ToString(), this.sueldo.ToString(), this.numeroChecador,
                this.fechaNacimiento,this.curp, this.rfc, this.imagen};
            int Procedimiento = 1;
            // A private Query is created and disposed here, so this call leaves Globales.oQuery
            // untouched.
            using (Query oQuery = new Query())
            {
                try
                {
                    // Success needs a zero return from EjecutarAccion and at least one row; an
                    // empty result keeps 1.
                    if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                    {
                        if (oQuery.Registros > 0)
                        {
                            this.tablaEmpleados = oQuery.Resultado;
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

        //Buscar Empleado
        public int buscarEmpleado()
        {
            // Action 1; slot 5 carries idSucursal from the field.
            string[] Parametros = { "1", this.idEmpleado.ToString(), this.nombre, this.paterno, 
                this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, 
                this.nombreCompleto, this.codigoInterno, ((int)this.puesto).ToString(), this.fechaIngreso, this.numeroSeguro, this.idCategoria.ToString(), this.sueldo.ToString(), this.numeroChecador,
                this.fechaNacimiento,this.curp, this.rfc, this.imagen};
            int Procedimiento = 1;
            using (Query oQuery = new Query())
            {
                try
                {
                    if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                    {
                        if (oQuery.Registros > 0)
                        {
                            // Every returned row overwrites the same fields, so with several rows
                            // the last one wins.
                            foreach (System.Data.DataRow fila in oQuery.Resultado.Rows)
                            {
                                this.idEmpleado = int.Parse(fila["idEmpleado"].ToString());
                                this.nombre = fila["nombre"].ToString();
                                this.paterno = fila["paterno"].ToString();
                                this.materno = fila["materno"].ToString();
                                this.idSucursal = int.Parse(fila["idSucursal"].ToString());
                                this.telefono = fila["telefono"].ToString();
                                this.direccion = fila["direccion"].ToString();
                                // The date is parsed with the current culture and rewritten as
                                // yyyy-MM-dd, which drops any time of day.
                                this.fechaRegistro = Convert.ToDateTime(fila["fechaRegistro"].ToString()).ToString("yyyy-MM-dd");
                                this.codigoInterno = fila["codigoInterno"].ToString();
                                // Any integer is cast, even one not declared in PuestoEmpleado.
                                this.puesto = (PuestoEmpleado)int.Parse(fila["puesto"].ToString());
                                // Only the first 10 characters of the text form are kept. A
                                // shorter value throws, and the catch returns 1 with the fields
                                // copied so far already changed.
                                this.fechaIngreso = fila["fechaIngreso"].ToString().Substring(0,10);
                                this.numeroSeguro = fila["numeroSeguro"].ToString();
                                this.idCategoria = int.Parse(fila["idCategoria"].ToString());
                                this.sueldo = double.Parse(fila["sueldo"].ToString());
                                this.numeroChecador = fila["numeroChecador"].ToString();
                                this.fechaNacimiento = fila["fechaNacimiento"].ToString();
                                // A blank birth date becomes today's short date, so this field is
                                // never empty after a load.
                                if (this.fechaNacimiento.Trim().Length == 0)
                                    this.fechaNacimiento = System.DateTime.Now.ToShortDateString();
                                this.curp = fila["curp"].ToString();
                                this.rfc = fila["rfc"].ToString();
                                this.imagen = fila["imagen"].ToString();
                                Procedimiento = 0;
                            }
                        }
                    }
                }
                catch
                {
                    // This also replaces a 0 set by an earlier row, because the exception ends the
                    // loop.
                    Procedimiento = 1;
                }
            }
            return Procedimiento;
        }

        //Guardar Empleado
        public void GuardarEmpleadoInternet(string[] Parametros, string idEmpleado, bool migrar)
        {
            string querylocal = "";
            string QueryArchivo = "";
            string query = "";
            int TipoAccion = 0;
            // Parametros[9] is adopted as the code, so the WHERE clauses and the movement
            // identifier below use whatever code the caller put there.
            this.codigoInterno = Parametros[9];
            // Slot 0 picks the statement: 2 is an insert (TipoAccion 11), 3 an update (12), 8 an
            // image update (13). Any other value leaves both statements empty and TipoAccion 0,
            // but the movement rows below are still written.
            if (Parametros[0] == "2")
            {
                // Full insert of the local record. idSucursal comes from Parametros[5], estatus
                // and estatusEmpleado are fixed at 1, both dates are today, and idEmpleado is the
                // id passed in; no other branch uses that argument.
                querylocal = string.Format("insert into empleados(nombre,paterno,materno,idSucursal,estatus,fechaRegistro,fechaModificacion,telefono,direccion,idCategoria,idEmpleado,estatusEmpleado,codigoInterno,puesto,fechaIngreso,numeroSeguro,sueldo,numeroChecador,fechaNacimiento,curp,rfc)values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}');"
               , EscaparValor(nombre), EscaparValor(paterno), EscaparValor(materno), EscaparValor(Parametros[5]), 1, System.DateTime.Now.ToString("yyyy-MM-dd"), System.DateTime.Now.ToString("yyyy-MM-dd"), EscaparValor(telefono), EscaparValor(direccion), idCategoria, EscaparValor(idEmpleado), 1, EscaparValor(codigoInterno), (int)puesto, EscaparValor(fechaIngreso), EscaparValor(numeroSeguro), sueldo, EscaparValor(numeroChecador), EscaparValor(fechaNacimiento), EscaparValor(curp), EscaparValor(rfc));
                // Holds the same values as a bare VALUES tuple with no column list. The literal
                // idEmpleadoNuevo sits in the idEmpleado position instead of the real id.
                QueryArchivo = string.Format("('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','idEmpleadoNuevo','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}');",
                    EscaparValor(nombre), EscaparValor(paterno), EscaparValor(materno), EscaparValor(Parametros[5]), 1, System.DateTime.Now.ToString("yyyy-MM-dd"), System.DateTime.Now.ToString("yyyy-MM-dd"), EscaparValor(telefono), EscaparValor(direccion), idCategoria, 1, EscaparValor(codigoInterno), (int)puesto, EscaparValor(fechaIngreso), EscaparValor(numeroSeguro), sueldo, EscaparValor(numeroChecador), EscaparValor(fechaNacimiento), EscaparValor(curp), EscaparValor(rfc));
                TipoAccion = 11;
            }
            else if (Parametros[0] == "3")
            {
                // The format indexes are out of order: {11} is codigoInterno in the WHERE clause
                // and {12}–{15} follow it, so any new argument must be matched against the list
                // position. idSucursal comes from the field, and querylocal stays empty for
                // updates.
                query = string.Format("update empleados set nombre='{0}',paterno='{1}',materno='{2}',idSucursal='{3}',fechaModificacion=now(),telefono='{4}',direccion='{5}',puesto='{6}',fechaIngreso='{7}',numeroSeguro='{8}',idCategoria='{9}',sueldo='{10}',numeroChecador='{12}',fechaNacimiento='{13}',curp='{14}',rfc='{15}' where codigoInterno='{11}';",
                    EscaparValor(nombre), EscaparValor(paterno), EscaparValor(materno), this.idSucursal, EscaparValor(telefono), EscaparValor(direccion), (int)puesto, EscaparValor(fechaIngreso), EscaparValor(numeroSeguro), idCategoria, sueldo, EscaparValor(codigoInterno), EscaparValor(numeroChecador), EscaparValor(fechaNacimiento), EscaparValor(curp), EscaparValor(rfc));
                QueryArchivo = query;
                TipoAccion = 12;
            }
            else if (Parametros[0] == "8")
            {
                // The escaped image value appears twice, once in the SET clause and again inside a
                // trailing SQL comment.
                query = string.Format("update empleados set imagen='{0}',fechaModificacion=now() where codigoInterno='{1}';/*{0}*/", EscaparValor(this.imagen), EscaparValor(this.codigoInterno));
                QueryArchivo = query;
                TipoAccion = 13;
            }
            // One batch runs two statements. First, earlier movements with the same code and
            // TipoAccion whose estatus is 1 or 4 are set to 0; then the new movement is inserted
            // with estatus 1, so one pending movement per code and type stays active. The inner
            // Format fills the update and the outer one fills the insert. Quotes in the stored
            // statements become ´ before escaping, so O'Neil, already escaped to O''Neil, is saved
            // as O´´Neil. idAccion is a 16-digit timestamp precise to hundredths of a second.
            query = string.Format(string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", EscaparValor(codigoInterno), TipoAccion) +
                "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');"
                , System.DateTime.Now.ToString("yyyyMMddHHmmssff"), TipoAccion, EscaparValor(QueryArchivo.Replace("'", "´")), EscaparValor(querylocal.Replace("'", "´")), EscaparValor(System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString()), System.DateTime.Now.ToString("yyyy-MM-dd"), 1, 0, migrar ? 1 : 0, EscaparValor(System.Environment.MachineName), EscaparValor(codigoInterno));
            // This runs on the shared Globales.oQuery after Limpiar, so anything the caller still
            // needs from that object must be read before this call.
            Globales.oQuery.Limpiar();
            Globales.oQuery.EjecutarSelect(query);
        }

        private static string EscaparValor(string valor)
        {
            // Null becomes empty, backslashes are doubled and single quotes are doubled, e.g.
            // a\b'c becomes a\\b''c, so the value cannot end the quoted literal it is placed in.
            return (valor ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        //Guardar Empleado
        public int GuardarEmpleado()
        {
            // Slot 0 is 2 when Globales.Accion is 2 and 3 otherwise; GuardarEmpleadoInternet picks
            // its insert or update branch from these same codes.
            string[] Parametros = { Globales.Accion == 2 ? "2" : "3", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        // estatusParametro(6) decides the migrar flag stored with the movement.
                        bool estatusmigrar = Globales.estatusParametro(6);// estatus migrar
                        // The returned codigoInterno and the first-column id are read before
                        // GuardarEmpleadoInternet clears and reuses the same shared query.
                        Parametros[9] = Globales.oQuery.Resultado.Rows[0]["codigoInterno"].ToString();
                        this.GuardarEmpleadoInternet(Parametros, Globales.oQuery.Resultado.Rows[0][0].ToString(), estatusmigrar);
                        Procedimiento = 0;
                        return Procedimiento;
                    }
                }
            }
            catch
            {
                // Any failure, including an exception in the copy step after the procedure has
                // already saved, ends in 1.
                Procedimiento = 1;
            }
            return 1;
        }

        //Eliminar Empleado
        public int EliminarEmpleado()
        {
            string[] Parametros = { "4", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        // Success needs the first cell to equal SI exactly, including case; any
                        // other answer returns 1.
                        if (Globales.oQuery.Resultado.Rows[0][0].ToString().Equals("SI"))
                        {
                            Procedimiento = 0;
                            return Procedimiento;
                        }
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }

        //Cargar Empleados por Puesto
        public int CargarEmpleadosPorPuesto(Query oQuery)
        {
            // Action 5 runs on the caller's Query. The rows stay in that object for the caller to
            // read, and this method only reports whether any came back.
            string[] Parametros = { "5", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            int Procedimiento = 1;
            oQuery.Limpiar();
            try
            {
                if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (oQuery.Registros > 0)
                    {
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

        public int CargarEmpleadosChoferes(Query oQuery)
        {
            // Action 6 follows the same pattern: the rows are left in the supplied Query.
            string[] Parametros = { "6", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            int Procedimiento = 1;
            oQuery.Limpiar();
            try
            {
                if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (oQuery.Registros > 0)
                    {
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

        public Dictionary<string, Listas.ListaCategoria> CategoriasEmpleado(Query oQuery)
        {
            Dictionary<string, Listas.ListaCategoria> oCategorias = new Dictionary<string,Listas.ListaCategoria>();
            string[] Parametros = { "7", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            oQuery.Limpiar();
            try
            {
                if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (oQuery.Registros > 0)
                    {
                        foreach (System.Data.DataRow categoria in oQuery.Resultado.Rows)
                        {
                            // The dictionary is keyed by descripcion. A duplicate description or a
                            // number that cannot be parsed throws inside the loop, and the catch
                            // returns the categories added so far.
                            oCategorias.Add(categoria["descripcion"].ToString(), new Listas.ListaCategoria
                            {
                                idCategoria = int.Parse(categoria["idCategoria"].ToString()),
                                descripcion = categoria["descripcion"].ToString(),
                                sueldoMinimo = double.Parse(categoria["sueldoMinimo"].ToString()),
                                sueldoMaximo = double.Parse(categoria["sueldoMaximo"].ToString())
                            });
                        }
                    }
                }
            }
            catch
            {
                return oCategorias;
            }
            return oCategorias;
        }

        public int guardarImagenEmpleado(Query oQuery)
        {
            // Action 8 sends imagen. On success the change is copied through the image branch of
            // GuardarEmpleadoInternet (TipoAccion 13), keyed by the current codigoInterno in slot
            // 9; that branch ignores the id it is passed.
            string[] Parametros = { "8", this.idEmpleado.ToString(), this.nombre, this.paterno, 
            this.materno, this.idSucursal.ToString(), this.telefono, this.direccion, this.nombreCompleto, this.codigoInterno, 
            ((int)this.puesto).ToString(), this.fechaIngreso,this.numeroSeguro,this.idCategoria.ToString(), this.sueldo.ToString(),this.numeroChecador,
            this.fechaNacimiento,this.curp,this.rfc, this.imagen};
            int Procedimiento = 1;
            oQuery.Limpiar();
            try
            {
                if (oQuery.EjecutarAccion("accionesEmpleados", Parametros) == 0)
                {
                    if (oQuery.Registros > 0)
                    {
                        bool estatusmigrar = Globales.estatusParametro(6);// estatus migrar
                        this.GuardarEmpleadoInternet(Parametros, oQuery.Resultado.Rows[0][0].ToString(), estatusmigrar);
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
    }
}
