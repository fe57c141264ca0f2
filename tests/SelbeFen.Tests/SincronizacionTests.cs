/*
 * Tests how catalog changes travel between branches through the central database. ComoSucursal2
 * runs code as branch 2 by pointing the in-memory conexion1 at the ferreteriasucursal2 database
 * and the branch setting at 2. Saves there queue movements, and Procesar runs the automatic update
 * window to send and apply them. Branch 1 then pulls them with Procesar or with the buttons of
 * frmCambiosSucursales, and CambiosDeProductos reads its result grid. Preparar clears the movement
 * tables before each test and builds the branch-2 database once per process, remembered in a
 * static flag. Escalar calls with true as a second argument are used here to query the shared
 * movement tables.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //Los cambios de una sucursal pasan por el central (ferreteriacentral) a otra; la base ferreteriasucursal2 hace de la sucursal 2
    public class SincronizacionTests
    {
        /// <summary>
        /// Static, so the branch-2 database is built by the first test that calls Preparar and
        /// reused by the rest in the same process.
        /// </summary>
        private static bool sucursal2Creada;

        [Fact]
        public void frmActualizacionAutomatica_migra_la_colonia_de_la_sucursal_2_y_la_aplica_en_esta()
        {
            Preparar();
            // A time-based code of hours through hundredths of a second gives each run its own
            // colonia, so leftovers from earlier runs don't match.
            string nemonico = "S2A" + DateTime.Now.ToString("HHmmssff");
            ComoSucursal2(() =>
            {
                // The last array element is the branch that creates the colonia: "2" here, "1" in
                // the test run as branch 1.
                new Colonia { descripcion = "Colonia de la Dos", idMunicipio = 1, flete = 55, parametro = 1, cp = "64100", fleteDomingo = 85 }
                    .GuardarColoniaInternet(new[] { "5", Id(), "Colonia de la Dos", "1", "55", "1", "64100", "85", "2" }, nemonico, true);
                Procesar();
                // Estatus 2 is what a processed movement holds; the no-server test shows 4 when
                // the central cannot be reached.
                Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select estatus from movimientosSucursal where identificador='" + nemonico + "'")));
            });
            // The central copy reads estatus 2, tipo 1, branch 2.
            Assert.Equal("2/1/2", Base.Escalar("select concat(estatus, '/', tipo, '/', idSucursal) from movimientosSucursal where identificador='" + nemonico + "'", true));
            Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select idSucursal from colonias where nemonico='" + nemonico + "'", true)));

            // Run as branch 1, this applies the received colonia.
            Procesar();
            Assert.Equal("Colonia de la Dos", Base.Escalar("select descripcion from colonias where nemonico='" + nemonico + "' and idSucursal=1"));
            Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from accionesSucursal a join movimientosSucursal m on m.idAccion=a.idAccion where a.idSucursal=1 and m.identificador='" + nemonico + "'", true)));
            // Exactly one colonia and one action for branch 1, so applying doesn't duplicate.
            Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from colonias where nemonico='" + nemonico + "' and idSucursal=1", true)));
            Assert.Equal("Exito", Base.Escalar("select estatus from accionesBitacora where movimiento='Agregar Colonia' order by fecha desc limit 1"));
        }

        [Fact]
        public void frmCambiosSucursales_aplica_la_colonia_que_la_sucursal_2_subio_al_central()
        {
            Preparar();
            string nemonico = "S2B" + DateTime.Now.ToString("HHmmssff");
            // Absorbs any message box the save might show while run as branch 2.
            using (new Dialogos())
            {
                Colonia colonia = new Colonia { descripcion = "Colonia Manual", idMunicipio = 2, flete = 40, parametro = 1, cp = "67100", fleteDomingo = 60, nemonico = nemonico };
                ComoSucursal2(() => colonia.GuardarColoniaInternet(colonia, true));
            }
            using (Dialogos dialogos = new Dialogos())
            using (frmCambiosSucursales forma = new frmCambiosSucursales())
            {
                forma.Show();
                ((Button)forma.Controls["btnActualizaColonias"]).PerformClick();
                // The expected text for colonias differs from the one for clients and providers
                // ("terminado." without "correctamente").
                Assert.Contains("Intento de actualización terminado correctamente.", dialogos.Mensajes);
            }
            Assert.Equal("Colonia Manual", Base.Escalar("select descripcion from colonias where nemonico='" + nemonico + "' and idSucursal=1"));
            Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from accionesSucursal a join movimientosSucursal m on m.idAccion=a.idAccion where a.idSucursal=1 and m.identificador='" + nemonico + "'", true)));
        }

        [Fact]
        public void frmCambiosSucursales_da_de_alta_el_cliente_que_registro_la_sucursal_2()
        {
            Preparar();
            string telefono = "81" + DateTime.Now.ToString("HHmmssff");
            // Only slots 0 and 14 are set. Slot 14 carries the branch "2"; the other slots stay
            // null.
            string[] parametros = new string[16];
            parametros[0] = "0";
            parametros[14] = "2";
            ComoSucursal2(() =>
            {
                // The value given as rfcCliente is what arrives in branch 1's entrecalles column,
                // as the assertion below checks.
                new Cliente { descripcion = "Cliente de la Dos", telefono = telefono, direccion = "Hidalgo 10", rfcCliente = "Entre Juárez y Morelos", idMunicipio = 1, idColonia = 1 }
                    .GuardarDatosInternet(parametros, Id(), true);
                Procesar();
            });
            using (Dialogos dialogos = new Dialogos())
            using (frmCambiosSucursales forma = new frmCambiosSucursales())
            {
                forma.Show();
                ((Button)forma.Controls["btnActualizaClientes"]).PerformClick();
                Assert.Contains("Intento de actualización terminado.", dialogos.Mensajes);
            }
            Assert.Equal("Entre Juárez y Morelos", Base.Escalar("select entrecalles from clientes where telefono='" + telefono + "' and idSucursal=1"));
            // For clients the movement identifier is the phone number.
            Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from accionesSucursal a join movimientosSucursal m on m.idAccion=a.idAccion where a.idSucursal=1 and m.identificador='" + telefono + "'", true)));
        }

        //El proveedor y dos productos suyos que da de alta la sucursal 1 llegan a la 2 por Actualización automática, con el mismo idProducto
        [Fact]
        public void Actualizacion_automatica_lleva_a_la_sucursal_2_el_proveedor_y_sus_productos_con_el_mismo_id()
        {
            Preparar();
            string sufijo = DateTime.Now.ToString("HHmmssff"), proveedor = "PROVEEDOR DE LA UNO " + sufijo;
            string[] codigos = { "S1P" + sufijo, "S1Q" + sufijo };
            //Los foliadores de productos de las dos sucursales en un mismo valor, el siguiente AUTO_INCREMENT de la 1 (pasa todos sus ids)
            string folio = "update folios set Folio=" + Base.Escalar("select auto_increment from information_schema.tables where table_schema=database() and table_name='productos'") +
                " where descripcion='Foliador para Productos'; select 1";
            Base.Escalar(folio);
            ComoSucursal2(() => Base.Escalar(folio));
            // Parameters 2 and 5 make provider and product saves queue their movements. The
            // finally turns them off again so other tests don't send.
            Base.Escalar("update parametros set activo=1 where idParametro in (2, 5); select 1");
            try
            {
                // Selects the insert path of GuardarProveedores.
                Globales.Accion = Globales.Nuevo;
                Assert.Equal(0, new Proveedor { descripcion = proveedor }.GuardarProveedores());
                int idProveedor = Convert.ToInt32(Base.Escalar("select idProveedor from proveedores where descripcion='" + proveedor + "'"));
                string nemonico = (string)Base.Escalar("select nemonico from proveedores where descripcion='" + proveedor + "'");
                foreach (string codigo in codigos)
                {
                    System.Threading.Thread.Sleep(20); //idAccion es la hora en centésimas de segundo
                    Productos producto = new Productos { codigoInterno = codigo, descripcion = "PRODUCTO " + codigo, idLinea = 1, idMarca = 1, cantidadVenta = 1,
                        idProveedor = idProveedor, nemonicoProveedor = nemonico, productoReferenciadoCodigoInterno = "0", fechaAlta = DateTime.Now.ToString("yyyy-MM-dd") };
                    Assert.Equal(0, producto.GuardarProducto());
                }
                // Sends branch 1's three movements; branch 2 applies them in its own Procesar
                // below.
                Procesar();
            }
            finally
            {
                Base.Escalar("update parametros set activo=0 where idParametro in (2, 5); select 1");
            }
            ComoSucursal2(() =>
            {
                Procesar();
                Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from proveedores where descripcion='" + proveedor + "' and idSucursal=2")));
            });
            foreach (string codigo in codigos)
            {
                object id = Base.Escalar("select idProducto from productos where codigoInterno='" + codigo + "' and idSucursal=1");
                object recibido = null;
                ComoSucursal2(() => recibido = Base.Escalar("select idProducto from productos where codigoInterno='" + codigo + "' and idSucursal=2"));
                // Both values are boxed objects, so they must match in type as well as in value.
                Assert.Equal(id, recibido);
            }
        }

        [Fact]
        public void frmCambiosSucursales_da_de_baja_el_producto_que_elimino_la_sucursal_2_y_muestra_lo_realizado()
        {
            Preparar();
            string codigo = "S2P" + DateTime.Now.ToString("HHmmssff");
            // The local product that the branch-2 deletion is expected to retire.
            Base.Escalar("insert into productos (codigoInterno, descripcion, idSucursal, fechaAlta) values ('" + codigo + "', 'MARTILLO', 1, now()); select 1");
            string[] parametros = new string[21];
            // A 21-slot array where slot 2 is the code, 12 the description and 14 the branch; the
            // rest stay null.
            parametros[0] = "7";
            parametros[2] = codigo;
            parametros[12] = "MARTILLO";
            parametros[14] = "2";
            ComoSucursal2(() =>
            {
                new Productos { codigoInterno = codigo }.GuardarProductoInternet(parametros, "", true);
                Procesar();
            });
            // One grid row: movement "Eliminar" and status "Exito".
            Assert.Equal("Eliminar Exito", CambiosDeProductos());
            // The deleted product is kept under its code with "-EL" appended and estatus 0.
            Assert.Equal(0, Convert.ToInt32(Base.Escalar("select estatus from productos where codigoInterno='" + codigo + "-EL'")));
        }

        //El proveedor que da de alta la sucursal 2 (su movimiento lleva 20 columnas) llega a la 1 por Obtener cambios de sucursales
        [Fact]
        public void frmCambiosSucursales_da_de_alta_el_proveedor_que_registro_la_sucursal_2()
        {
            Preparar();
            string proveedor = "PROVEEDOR DE LA DOS " + DateTime.Now.ToString("HHmmssff");
            ComoSucursal2(() =>
            {
                Globales.Accion = Globales.Nuevo;
                Assert.Equal(0, new Proveedor { descripcion = proveedor }.GuardarProveedores());
                Procesar();
            });
            //frmCambiosSucursales toma el id del folio: los proveedores que otras pruebas insertan directo no lo avanzan
            Base.Escalar("update folios set Folio=greatest(Folio, (select ifnull(max(idProveedor), 0) from proveedores where idSucursal=1)) " +
                "where descripcion='Foliador para Proveedores' and idSucursal=1; select 1");
            using (Dialogos dialogos = new Dialogos())
            using (frmCambiosSucursales forma = new frmCambiosSucursales())
            {
                forma.Show();
                ((Button)forma.Controls["btnActualizaProveedores"]).PerformClick();
                Assert.Contains("Intento de actualización terminado.", dialogos.Mensajes);
            }
            Assert.Equal(1L, Convert.ToInt64(Base.Escalar("select count(*) from proveedores where descripcion='" + proveedor + "' and idSucursal=1")));
        }

        //El producto nuevo de la sucursal 2 llega a la 1 con el id que ahí tiene su proveedor, y después su cambio de precio
        [Fact]
        public void frmCambiosSucursales_da_de_alta_el_producto_con_el_proveedor_de_esta_sucursal_y_aplica_su_cambio_de_precio()
        {
            Preparar();
            string sufijo = DateTime.Now.ToString("HHmmssff"), proveedor = "PROVEEDOR DE PRODUCTOS " + sufijo, codigo = "S2N" + sufijo;
            Productos producto = null;
            object idProveedor = null, nemonico = null;
            ComoSucursal2(() =>
            {
                Globales.Accion = Globales.Nuevo;
                Assert.Equal(0, new Proveedor { descripcion = proveedor }.GuardarProveedores());
                idProveedor = Base.Escalar("select idProveedor from proveedores where descripcion='" + proveedor + "'");
                nemonico = Base.Escalar("select nemonico from proveedores where descripcion='" + proveedor + "'");
                producto = new Productos { codigoInterno = codigo, descripcion = "PRODUCTO " + codigo, precioVenta = 100, idLinea = 1, idMarca = 1, cantidadVenta = 1,
                    idProveedor = Convert.ToInt32(idProveedor), nemonicoProveedor = (string)nemonico, productoReferenciadoCodigoInterno = "0", fechaAlta = DateTime.Now.ToString("yyyy-MM-dd") };
                Assert.Equal(0, producto.GuardarProducto());
                Procesar();
            });
            //Sin el proveedor en esta sucursal el alta queda en error y sin registrar; llega con él, que aquí tiene otro id que en la 2
            Assert.Equal("Alta Error", CambiosDeProductos());
            // The new id is max(largest existing id, branch-2 id) + 1. With a branch-2 id of 7 and
            // a largest id of 30 it becomes 31, so the local id differs from the branch-2 one.
            Base.Escalar("insert into proveedores (idProveedor, descripcion, nemonico, idSucursal) select greatest(max(idProveedor), " + idProveedor + ") + 1, '" +
                proveedor + "', '" + nemonico + "', 1 from proveedores; select 1");
            object local = Base.Escalar("select idProveedor from proveedores where nemonico='" + nemonico + "' and idSucursal=1");
            //El id del alta sale del "Foliador para Productos"; los productos que otras pruebas insertan directo no lo avanzan
            Base.Escalar("update folios set Folio=(select max(idProducto) from productos) where descripcion='Foliador para Productos' and idSucursal=1; select 1");
            Assert.Equal("Alta Completo", CambiosDeProductos());
            // The received product points to the local provider id, so the provider is matched by
            // nemonico and not by id.
            Assert.Equal(local, Base.Escalar("select idProveedor from productos where codigoInterno='" + codigo + "' and idSucursal=1"));

            ComoSucursal2(() =>
            {
                Globales.Accion = Globales.Editar;
                // No idSucursal filter is needed because this runs against the branch-2 database.
                producto.idProducto = Convert.ToInt32(Base.Escalar("select idProducto from productos where codigoInterno='" + codigo + "'"));
                producto.precioVenta = 150;
                producto.productoReferenciadoCodigoInterno = codigo;
                // Editing with price 150 and the code as reference queues a modification movement.
                Assert.Equal(0, producto.GuardarProducto());
                Procesar();
            });
            Assert.Equal("Modificar Exito", CambiosDeProductos());
            // Compared as objects, so Escalar must return a decimal for this to pass.
            Assert.Equal(150m, Base.Escalar("select precioVenta from productos where codigoInterno='" + codigo + "' and idSucursal=1"));
        }

        [Fact]
        public void Sin_servidor_central_el_movimiento_queda_en_error_y_no_hay_cambios()
        {
            Preparar();
            string nemonico = "S1C" + DateTime.Now.ToString("HHmmssff");
            new Colonia { descripcion = "Colonia Sin Red", idMunicipio = 1, flete = 30, parametro = 1, cp = "64200", fleteDomingo = 50 }
                .GuardarColoniaInternet(new[] { "5", Id(), "Colonia Sin Red", "1", "30", "1", "64200", "30", "1" }, nemonico, true);
            // Kept so the finally can restore the real central connection.
            string central = ConfigurationManager.AppSettings["conexion2"];
            // Port 1 with a 3-second timeout makes the central unreachable quickly.
            Ajustar("conexion2", "server=127.0.0.1;port=1;database=ferreteriacentral;uid=selbefen;pwd=selbefen;Connection Timeout=3");
            try
            {
                Procesar();
                // Estatus 4 marks the movement that could not be sent.
                Assert.Equal(4L, Convert.ToInt64(Base.Escalar("select estatus from movimientosSucursal where identificador='" + nemonico + "'")));
                using (Dialogos dialogos = new Dialogos())
                using (frmCambiosSucursales forma = new frmCambiosSucursales())
                {
                    forma.Show();
                    ((Button)forma.Controls["btnActualizaColonias"]).PerformClick();
                    Assert.Contains("No se encotraron cambios en el catálogo de Colonias en las demás Sucursales.", dialogos.Mensajes);
                }
            }
            finally
            {
                Ajustar("conexion2", central);
            }
            // With the connection restored the same movement goes from 4 to 2, so failed movements
            // are retried.
            Procesar();
            Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select estatus from movimientosSucursal where identificador='" + nemonico + "'")));
        }

        [Fact]
        public void Actualizacion_del_sistema_baja_el_archivo_sql_por_ftp_y_lo_ejecuta()
        {
            Preparar();
            string archivo = "actualiza" + DateTime.Now.ToString("HHmmssff") + ".sql";
            // Uploads a script that recreates a table and stores 9 in it, and registers it as an
            // update of tipo 3 for branch 1.
            Subir(archivo, "DROP TABLE IF EXISTS pruebaActualizacion;\nCREATE TABLE pruebaActualizacion (id INT);\nINSERT INTO pruebaActualizacion VALUES (9);\n");
            Base.Escalar("insert into actualizacionessistema (idAccion, accion, descripcion, mensaje, estatus, idSucursal, tipo, fecha) values ('" + archivo +
                "', '" + archivo + "', 'Script', '', 1, 1, 3, now()); select 1", true);

            //Los pasos de frmPuntoDeVenta.buscarActualizacionesSistema al iniciar sesión
            Type tipo = typeof(Query).Assembly.GetType("SelbeFen.Clases.ActualizacionesSistema");
            object actualizacion = Activator.CreateInstance(tipo);
            Func<string, object[], int> llamar = (metodo, valores) => (int)tipo.GetMethod(metodo).Invoke(actualizacion, valores);
            Action<string, object> poner = (campo, valor) =>
            {
                FieldInfo f = tipo.GetField(campo);
                // Enum fields accept the given int through Enum.ToObject; other fields take the
                // value as is.
                f.SetValue(actualizacion, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, valor) : valor);
            };
            Query local = new Query();
            // opcion is set before each step: 0 for fetching, 1 for registering locally, 2 for
            // updating the status.
            poner("opcion", 0);
            poner("fecha", DateTime.Now.ToString("yyyy-MM-dd"));
            // Kept in an array so the table can be read back from argumentos[1] after Invoke; this
            // also works if the parameter is by ref.
            object[] argumentos = { new QueryInternet(), new DataTable() };
            Assert.Equal(0, llamar("obtenerActualizacionesInternet", argumentos));
            // Indexing [0] throws if the fetched table lacks this update.
            DataRow dr = ((DataTable)argumentos[1]).Select("idAccion='" + archivo + "'")[0];
            poner("opcion", 1);
            foreach (string campo in new[] { "idAccion", "accion", "descripcion", "mensaje", "mensajeEjecucion", "vigenciaMensaje", "fecha" })
                poner(campo, dr[campo].ToString());
            poner("estatus", int.Parse(dr["estatus"].ToString()));
            poner("tipo", int.Parse(dr["tipo"].ToString()));
            Assert.Equal(0, llamar("registrarActualizacionesLocal", new object[] { local }));
            Assert.Equal(0, Globales.obtenerArchivoSqlFtp(archivo));
            Assert.Equal(0, llamar("ejecutarScriptFtp", new object[] { local, archivo }));
            poner("opcion", 2);
            poner("estatus", 2);
            Assert.Equal(0, llamar("actualizarEstatusAccion", new object[] { local }));

            // The table exists and holds 9, so the script downloaded over FTP really ran.
            Assert.Equal(9, Convert.ToInt32(Base.Escalar("select id from pruebaActualizacion")));
            Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select estatus from actualizacionessistema where idAccion='" + archivo + "' and idSucursal=1")));
            Base.Escalar("drop table pruebaActualizacion; select 1");
        }

        //Id de la colonia en la sucursal que la crea, distinto en cada corrida (el central guarda la copia de cada sucursal)
        private static string Id()
        {
            // Ticks / 10000 gives milliseconds, % 100000 wraps every 100 seconds, and adding
            // 100000 keeps six digits. For example 12345678 ms gives 45678 and then "145678".
            return (100000 + DateTime.Now.Ticks / 10000 % 100000).ToString();
        }

        private static void Preparar()
        {
            Base.Sesion();
            Globales.seActualizanPedidos = false;
            // Clears the movements and actions reached with true, then the local movements, so
            // each test counts only its own.
            Base.Escalar("delete from movimientosSucursal; delete from accionesSucursal; select 1", true);
            Base.Escalar("delete from movimientosSucursal; select 1");
            // Later calls only clear the tables above.
            if (sucursal2Creada) return;
            Base.Escalar("drop database if exists ferreteriasucursal2; create database ferreteriasucursal2; select 1");
            string db = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(db, "db", "load.sh"))) db = Path.GetDirectoryName(db.TrimEnd('/'));
            ComoSucursal2(() =>
            {
                //Con los procedimientos de los permisos, proveedores y productos, que guardan y envían sus altas (parámetros 2 y 5)
                foreach (string archivo in new[] { "00-tablas.sql", "01-datos.sql", "10-core.sql", "20-catalogos.sql", "50-productos.sql", "80-sincronizacion.sql" })
                {
                    string error;
                    // EjecutarArchivoSql returns 0 on success; otherwise its error text becomes
                    // the assertion message.
                    Assert.True(new Query().EjecutarArchivoSql(Path.Combine(db, "db", archivo), out error) == 0, error);
                }
                Base.Escalar("update parametros set activo=1 where idParametro in (2, 5); select 1");
            });
            // Set only after every script succeeded, so a failed build is tried again by the next
            // test.
            sucursal2Creada = true;
        }

        //Obtener cambios de sucursales, botón de Productos: devuelve el movimiento y el estatus de cada renglón de la ventana de cambios realizados
        private static string CambiosDeProductos()
        {
            // Stays empty if frmCambiosRealizados never shows.
            string realizado = "";
            using (new Dialogos().Responder<frmCambiosRealizados>(f =>
            {
                // Columns 2 and 3 hold movement and status, e.g. "Alta Error"; several rows are
                // joined with ", ".
                realizado = string.Join(", ", ((DataGridView)f.Controls["dgvCambios"]).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value));
                f.Close();
            }))
            using (frmCambiosSucursales forma = new frmCambiosSucursales())
            {
                forma.Show();
                Button salir = (Button)forma.Controls["btnSalir"];
                ((Button)forma.Controls["btnActualizaProductos"]).PerformClick();
                //Hasta el último paso de la llamada de regreso (el texto vacío): con un Invoke pendiente al cerrar, su hilo se queda esperando
                Esperar(() => salir.Enabled && forma.Controls["lblMensaje"].Text == "");
            }
            return realizado;
        }

        //Corre la actualización automática como el botón de la ventana: migra y luego aplica lo recibido
        private static void Procesar()
        {
            using (frmActualizacionAutomática forma = new frmActualizacionAutomática())
            {
                forma.Show();
                Button boton = (Button)forma.Controls["btnObtenerCambios"];
                boton.PerformClick();
                // Done means the button is enabled again and the message label is empty.
                Esperar(() => boton.Enabled && forma.Controls["lblMensaje"].Text == "");
            }
        }

        //Deja correr los mensajes de la ventana mientras trabaja el proceso en segundo plano
        private static void Esperar(Func<bool> terminado)
        {
            // Gives background work up to 60 seconds, pumping messages every 20 ms.
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (!terminado() && DateTime.Now < limite)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checks once more after the loop, so a finish that lands right at the time limit
            // still passes.
            Assert.True(terminado(), "El proceso en segundo plano no terminó");
        }

        private static void ComoSucursal2(Action accion)
        {
            string local = ConfigurationManager.AppSettings["conexion1"];
            // Replace does nothing if conexion1 lacks "database=ferreteria3" exactly, so that text
            // is required.
            Ajustar("conexion1", local.Replace("database=ferreteria3", "database=ferreteriasucursal2"));
            Ajustar("sucursal", "2");
            try
            {
                accion();
            }
            finally
            {
                Ajustar("conexion1", local);
                // Always restores "1", whatever the branch setting was before.
                Ajustar("sucursal", "1");
            }
        }

        //Cambia un valor del App.config en memoria (Mono arma AppSettings en cada lectura desde la configuración que guarda su ConfigurationSystem)
        private static void Ajustar(string clave, string valor)
        {
            // Takes the private ConfigurationSystem property and its Configuration, whose settings
            // AppSettings reads from. An unknown key makes Settings[clave] null and the assignment
            // throws.
            object sistema = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration configuracion = (Configuration)sistema.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sistema);
            configuracion.AppSettings.Settings[clave].Value = valor;
        }

        private static void Subir(string archivo, string contenido)
        {
            // The URL is the configured FTP folder followed by the file name.
            System.Net.FtpWebRequest peticion = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(Globales.SERVIDOR_FTP_ARCHIVOS_BD_SQL + archivo);
            peticion.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
            peticion.Credentials = new System.Net.NetworkCredential(Globales.SERVIDOR_FTP_USER, Globales.SERVIDOR_FTP_PASSWORD);
            byte[] datos = System.Text.Encoding.UTF8.GetBytes(contenido);
            using (Stream flujo = peticion.GetRequestStream()) flujo.Write(datos, 0, datos.Length);
            // Getting and closing the response completes the upload.
            peticion.GetResponse().Close();
        }
    }
}
