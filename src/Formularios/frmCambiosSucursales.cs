/*
 * Pulls catalog changes that other branches recorded as SQL text and replays them on this branch's
 * database. Clases.Acciones.ObtenerAcciones(n) loads the pending actions for one catalog (0
 * products, 1 providers, 2 colonias, 3 clients) into Modulos.Globales.oQueryInternet.Resultado,
 * and a return of 0 is taken to mean there is something to apply. Each handler filters those rows
 * by tipoAccion, swaps placeholders for local values (branch from the "sucursal" app setting, new
 * ids from ObtenerFolio, provider and referenced-product ids looked up locally) and runs the text
 * through Modulos.Globales.oQuery. Every handled action id is then written to accionesSucursal
 * with the branch and machine name. Products run on a background delegate and report per-action
 * results through listaAcciones, while the other three catalogs run on the UI thread and only show
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SelbeFen.Formularios {
	/// <summary>
	/// Formulario principal donde se obtienen los cambios de las demás sucursales
	/// </summary>
	public partial class frmCambiosSucursales : Form {
		/// <summary>
		/// Variable para poder usar delegados sin afectar los controles del formulario
		/// </summary>
		private Modulos.Delegados delegados = new Modulos.Delegados();
		/// <summary>
		/// Variable utilizada para almacenar el detalle de todas las ejecuciones realizadas durante la obtención de cambios
		/// </summary>
		private List<Clases.Acciones> listaAcciones = new List<Clases.Acciones>();

		/// <summary>
		/// Herramienta utilizada por el usuario para actualizar los catalogos de las Sucursales
		/// </summary>
		public frmCambiosSucursales() {
			// The control-dependent calls below need InitializeComponent to have created the
			// controls first.
			InitializeComponent();
			Modulos.Globales.centrarControl(imgCargar);
			// Only the form and its five buttons get the PANEL_TICKETS color; lblMensaje and
			// imgCargar keep the colors set in the designer.
			Modulos.Globales.cambiarColor(new List<Control>() { this, btnActualizaProductos, btnActualizaProveedores, btnActualizaColonias, btnActualizaClientes, btnSalir }, Modulos.Globales.ColorElemento.PANEL_TICKETS);
		}

		/// <summary>
		/// Eventos que se ejecutan al presionar cualquier tecla del teclado
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void frmCambiosSucursales_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview is set in the designer, so Escape reaches the form even while a button
			// has focus.
			if (e.KeyData == Keys.Escape) {
				Close();
			}
		}

		/// <summary>
		/// Evento al presionar el botón Salir
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void button3_Click(object sender, EventArgs e) {
			// Handler wired to the Salir button.
			Close();
		}

		#region Productos

		/// <summary>
		/// Evento al presionar el botón para buscar actualizaciones al catalogo de Productos
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void button1_Click(object sender, EventArgs e) {
			// Every button is disabled before the background run starts, so no second search can
			// begin while busquedaProductos is still filling the shared listaAcciones.
			imgCargar.Visible = true;
			btnActualizaProductos.Enabled = false;
			btnActualizaProveedores.Enabled = false;
			btnActualizaClientes.Enabled = false;
			btnActualizaColonias.Enabled = false;
			btnSalir.Enabled = false;
			delegados.llamadaActualizaProductos = new Modulos.Delegados.LlamadaActualizaProductos(busquedaProductos);
			// BeginInvoke runs busquedaProductos on a thread-pool thread. The callback also runs
			// off the UI thread once the search returns, which is why each control change goes
			// through delegados.modificarControles.
			delegados.asyncrona = delegados.llamadaActualizaProductos.BeginInvoke(new AsyncCallback(delegate(IAsyncResult res) {
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaProductos, null, true, null);
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaProveedores, null, true, null);
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaClientes, null, true, null);
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaColonias, null, true, null);
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnSalir, null, true, null);
				// Passing an empty text clears the progress label left by the last processed
				// action.
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "", null, lblMensaje, null, true, null);
			}), null);
		}

		/// <summary>
		/// Método que obtiene todos los cambios en el catalogo de productos de las Sucursales y los aplica a la Sucursal que inició la actualización
		/// </summary>
		private void busquedaProductos() {
			Cursor.Current = Cursors.WaitCursor;
			Clases.Acciones oAcciones = new Clases.Acciones();
			string query = "";
			string sqlAcciones = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
			string sqlAccionQuery = "";
			string SqlProducto = "";

			int idProductoNuevo = 0;
			int registrosEncontrados = 0;
			int contadorListaAcciones = 0;
			int registrosDespuesInserccion = 0;
			int iSucursal = 0;
			int iProductoContInterno = 0;

			// The "sucursal" setting must exist; otherwise ToString throws before any action is
			// read.
			string sSucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
			string PRODUCTOREFERENCIA = "productoReferencia";
			string PRODUCTOREFERENCIAORIGINAL = "";
			string str_productoReferenciado = "";

			string validacionesProducto = "";
			string nombreProducto = "";
			long idAccion = 0;
			string error_exc = "";
			string CONTINTERNO = "";

			Clases.Acciones objListaAcciones = null;

			// The list is emptied so the final report only shows actions from this run.
			listaAcciones.Clear();//Se inicializa la lista de resultados
			// Catalog index 0 selects product actions, and all later Select calls read the rows
			// this call leaves in oQueryInternet.Resultado.
			if (oAcciones.ObtenerAcciones(0) == 0) { //Se preguntan cuantas acciones en productos hay para actualizar
				// The progress image is hidden while the confirmation box is open and shown again
				// only if the user accepts.
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
				//Asignamos el mensaje inicial de obtencion de productos
				registrosDespuesInserccion = Modulos.Globales.oQueryInternet.Registros;
				// Shows processed count against the total, each padded to four digits; with 12
				// pending actions the label starts as "0000 de 0012".
				delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ASIGNAR_TEXTO, registrosEncontrados.ToString("0000") + " de " + registrosDespuesInserccion.ToString("0000"), null, lblMensaje, null, true, null);
				// Answering No skips both loops and the report, so nothing is executed or logged.
				if (MessageBox.Show("Se encontraron " + Modulos.Globales.oQueryInternet.Registros.ToString() + " cambios en el catalogo de Productos en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes) { //Se pregunta si quiere actualizar los registros
					delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, true, null);
					// Insertions (tipoAccion=1) run before updates (tipoAccion=2), so an update
					// whose referenced product was created in this same run can find it locally.
					DataRow[] dtAcciones = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=1"); //Se obtienen las acciones de insercion de productos
					if (dtAcciones.Count() > 0) { //Si hay alguna, se ejecuta el siguiente ciclo
						// The stored action text holds only the values tuple, so this column list
						// is put in front of it when executing.
						SqlProducto = "insert into productos(idProducto,codigoInterno,codigoBarra,descripcion,precioVenta,iva,idLinea,idMarca,idProveedor,precioCompra,fechaAlta,descripcion2,reorden,ubicacion,existencia,estatus,idSucursal,estatusProducto,productoReferencia,cantidadVenta,codigoCompuesto,codigoFiscal,claveUnidad)values";
						foreach (DataRow accionProducto in dtAcciones) {
							objListaAcciones = new Clases.Acciones();
							idAccion = long.Parse(accionProducto["idAccion"].ToString());
							PRODUCTOREFERENCIAORIGINAL = "";
							registrosEncontrados++;
							try {
								query = accionProducto["accion"].ToString().Replace("´", "'").Replace("sucursalProductoNuevo", sSucursal) + "; ";
								// Fields are taken by position after removing quotes. For
								// "(idProductoNuevo,'X1','123','JABON',...)", index 1 gives
								// codigoInterno "X1" and index 3 gives descripcion "JABON",
								// matching the column order in SqlProducto.
								CONTINTERNO = query.Replace("'", "").Split(',')[1].Trim();
								nombreProducto = query.Replace("'", "").Split(',')[3].Trim();
								delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ASIGNAR_TEXTO, registrosEncontrados.ToString("0000") + " de " + registrosDespuesInserccion.ToString("0000") + " [REGISTRANDO] - [" + nombreProducto + "]", null, lblMensaje, null, true, null);
								objListaAcciones.secuencia = idAccion.ToString();
								objListaAcciones.objetoModificado = nombreProducto;
								objListaAcciones.movimiento = "Alta";
								Modulos.Globales.oQuery.Limpiar();
								// An active product (estatus=1) with the same codigoInterno
								// already exists. The action is reported as an error but still
								// written to accionesSucursal, like a successful one.
								if (Modulos.Globales.oQuery.EjecutarSelect("select idProducto,codigoInterno from productos where codigoInterno='" + CONTINTERNO + "' and estatus=1") == 0 && Modulos.Globales.oQuery.Registros > 0) {
									objListaAcciones.estatus = "Error";
									objListaAcciones.mensaje = "El producto que se pretende dar de alta en esta sucursal ya existe.";
									listaAcciones.Add(objListaAcciones);
									Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
									Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(sqlAcciones +
										"('" + sSucursal + "','" + accionProducto["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");");
									continue;
								}
								// cambiarProveedor has already added the error entry when it
								// returns false, and the action is not written to
								// accionesSucursal.
								if (!cambiarProveedor(ref query, objListaAcciones)) continue;
								// This must run after cambiarProveedor: the provider marker
								// "@@@@@...@@@@@@" also contains "@@@", so once it is gone the
								// first "@@@" opens the reference marker. The length adds 4 to
								// cover the closing "@@@@".
								PRODUCTOREFERENCIAORIGINAL = query.Substring(query.IndexOf("@@@"), query.IndexOf("@@@@") - query.IndexOf("@@@") + 4);
								error_exc = "Ocurrio mientras se obtenía el ID del Producto.";
								// The folio is taken before the reference is resolved, so a
								// product that fails on its reference still consumes a folio. A
								// non-numeric folio makes int.Parse throw, and the catch reports
								// the message set just above.
								idProductoNuevo = int.Parse(oAcciones.ObtenerFolio("Foliador para Productos"));
								// A referenced code of 0 means the product references itself, so
								// the marker becomes the product's own new id.
								if (PRODUCTOREFERENCIAORIGINAL.Equals("@@@productoReferenciadoCodigoInterno=0@@@@")) {
									query = query.Replace(PRODUCTOREFERENCIAORIGINAL, idProductoNuevo.ToString());
								} else {
									// Strips the @ signs and keeps the text after '='.
									// "@@@productoReferenciadoCodigoInterno=A7@@@@" yields "A7".
									str_productoReferenciado = PRODUCTOREFERENCIAORIGINAL.Replace("@", "").Split('=').Last();
									Modulos.Globales.oQuery.Limpiar();
									if (Modulos.Globales.oQuery.EjecutarSelect("select idProducto,codigoInterno from productos where codigoInterno='" + str_productoReferenciado + "'") == 0 && Modulos.Globales.oQuery.Registros > 0) {
										iProductoContInterno = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
										query = query.Replace(PRODUCTOREFERENCIAORIGINAL, iProductoContInterno.ToString());
									} else {
										// The action is written to accionesSucursal even though it
										// failed, as with the duplicate case.
										objListaAcciones.estatus = "Error";
										objListaAcciones.mensaje = "No se encontró el producto referenciado con código: " + str_productoReferenciado + " en esta sucursal para el producto.";
										listaAcciones.Add(objListaAcciones);
										sqlAccionQuery = "('" + sSucursal + "','" + accionProducto["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");";
										Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
										Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(sqlAcciones + sqlAccionQuery);
										continue;
									}
								}
								// Fills the new-id placeholder with the folio reserved above.
								query = query.Replace("idProductoNuevo", idProductoNuevo.ToString());
								sqlAccionQuery = "('" + sSucursal + "','" + accionProducto["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");";
								error_exc = "Ocurrio un error al ejecutar registrar el producto de la Sucursal ";
								Modulos.Globales.oQuery.Limpiar();
								// A non-zero result from the local insert is turned into an
								// exception, so the catch reports error_exc with this step's
								// message.
								if (Modulos.Globales.oQuery.EjecutarSelect(SqlProducto + query) != 0) throw new Exception(error_exc);
								error_exc = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la inserción del producto";
								Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
								Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(SqlProducto + query + sqlAcciones + sqlAccionQuery);
								objListaAcciones.estatus = "Completo";
								objListaAcciones.mensaje = "El Producto se insertó correctamente";
								listaAcciones.Add(objListaAcciones);
								// Counts products inserted in this run.
								iSucursal++;
							} catch {
								// error_exc holds the message of the last step reached before the
								// failure.
								objListaAcciones.estatus = "Error";
								objListaAcciones.mensaje = error_exc;
								listaAcciones.Add(objListaAcciones);
							}
						}
					}
					// tipoAccion=2 rows are updates or deletions, told apart by the "-EL" marker
					// inside the statement text.
					DataRow[] dtAccionesUpdate = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=2"); //Obtenemos todas las actualizaciones pendientes de las sucursales para terminar de actualizar los catalogos
					if (dtAccionesUpdate.Count() > 0) {//Si hay alguna, ejecutamos el siguiente ciclo
						foreach (DataRow accionUpdate in dtAccionesUpdate) {
							objListaAcciones = new Clases.Acciones();
							// Per-row values are reset so an error message or name from the
							// previous row cannot carry over into this one.
							idAccion = long.Parse(accionUpdate["idAccion"].ToString());
							objListaAcciones.secuencia = idAccion.ToString();
							error_exc = "";
							query = "";
							nombreProducto = "";
							PRODUCTOREFERENCIAORIGINAL = "";
							registrosEncontrados++;
							try {
								query = accionUpdate["accion"].ToString().Replace("´", "'") + " ";
								// A "-EL" found past the first character marks a deletion.
								// Otherwise, including when it is absent (-1), the row is handled
								// as an update.
								if (query.LastIndexOf("-EL") <= 0) {
									// Captures the whole assignment from "productoReferencia" up
									// to "where". For "...,productoReferencia='A7' where
									// codigoInterno='X1';" it yields "productoReferencia='A7'".
									PRODUCTOREFERENCIAORIGINAL = query.Substring(query.IndexOf(PRODUCTOREFERENCIA), query.IndexOf("where") - query.IndexOf(PRODUCTOREFERENCIA)).Trim();
									// Takes the text between "descripcion='" and ",precioVenta",
									// drops quotes and keeps what follows '='.
									// "descripcion='JABON'" gives "JABON".
									nombreProducto = query.Substring(query.IndexOf("descripcion='"), query.IndexOf(",precioVenta") - query.IndexOf("descripcion='")).Replace("'", "").Split('=').Last();
									delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ASIGNAR_TEXTO, registrosEncontrados.ToString("0000") + " de " + registrosDespuesInserccion.ToString("0000") + " [ACTUALIZANDO] - [" + nombreProducto + "]", null, lblMensaje, null, true, null);
									objListaAcciones.objetoModificado = nombreProducto;
									objListaAcciones.movimiento = "Modificar";
									// Provider resolution comes before the reference lookup, so a
									// missing provider stops the row without touching
									// productoReferencia.
									if (!cambiarProveedor(ref query, objListaAcciones)) continue;
									// Gets the referenced codigoInterno from the same clause.
									// "productoReferencia='A7'" gives "A7".
									str_productoReferenciado = query.Substring(query.IndexOf(PRODUCTOREFERENCIA), query.IndexOf("where") - query.IndexOf(PRODUCTOREFERENCIA)).Replace("'", "").Split('=').Last().Trim();
									error_exc = "Error al buscar el producto referenciado con código interno:" + str_productoReferenciado + " para el producto " + nombreProducto;
									Modulos.Globales.oQuery.Limpiar();
									// The code in the update is replaced by this branch's
									// idProducto for that code. "productoReferencia='A7'" may
									// become "productoReferencia='315'".
									if (Modulos.Globales.oQuery.EjecutarSelect("select idProducto,codigoInterno,esPropio from productos where codigoInterno='" + str_productoReferenciado + "'") == 0 && Modulos.Globales.oQuery.Registros > 0) {
										iProductoContInterno = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
										query = query.Replace(PRODUCTOREFERENCIAORIGINAL, string.Format("productoReferencia='{0}'", iProductoContInterno));
									} else {
										// As with insertions, a missing referenced product is
										// written to accionesSucursal despite the error.
										objListaAcciones.estatus = "Error";
										objListaAcciones.mensaje = "No se encontró el producto referenciado con código: " + str_productoReferenciado;
										listaAcciones.Add(objListaAcciones);
										sqlAccionQuery = sqlAcciones + "('" + sSucursal + "','" + accionUpdate["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");";
										Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
										Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(sqlAccionQuery);
										continue;
									}
									error_exc = "Ocurrio un error al ejecutar la actualización del producto: " + nombreProducto;
								} else {
									// Deletions only carry the codigoInterno in the where clause.
									// "where codigoInterno='X1';" yields "X1", and no provider or
									// reference resolution is done.
									nombreProducto = query.Substring(query.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", "");
									delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.ASIGNAR_TEXTO, registrosEncontrados.ToString("0000") + " de " + registrosDespuesInserccion.ToString("0000") + " [ELIMINANDO] - [" + nombreProducto + "]", null, lblMensaje, null, true, null);
									objListaAcciones.objetoModificado = "Producto con código: " + nombreProducto;
									objListaAcciones.movimiento = "Eliminar";
									error_exc = "Ocurrio un error al ejecutar la actualización del producto";
								}
								// Cadena con la que se revisará que no se intente modificar un producto propio de la Sucursal
								validacionesProducto = "select esPropio from productos where codigoInterno='{0}' and esPropio=1;";
								// Same extraction as for deletions, applied to both kinds of
								// statement so the esPropio check below covers updates and
								// deletions alike.
								CONTINTERNO = query.Substring(query.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", "");
								Modulos.Globales.oQuery.Limpiar();
								// Products marked esPropio=1 are never changed or removed by
								// another branch's action. The action is still written to
								// accionesSucursal.
								if (Modulos.Globales.oQuery.EjecutarSelect(string.Format(validacionesProducto, CONTINTERNO)) == 0 && Modulos.Globales.oQuery.Registros > 0) {
									objListaAcciones.estatus = "Error";
									objListaAcciones.mensaje = "No se puede Modificar el producto con Código Interno: " + CONTINTERNO + " por ser propido de la Sucursal";
									listaAcciones.Add(objListaAcciones);
									sqlAccionQuery = sqlAcciones + "('" + sSucursal + "','" + accionUpdate["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");";
									Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
									Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(sqlAccionQuery);
									continue;
								}
								Modulos.Globales.oQuery.Limpiar();
								// A non-zero result from the local statement is raised as an
								// exception and reported through error_exc.
								if (Modulos.Globales.oQuery.EjecutarSelect(query) != 0) throw new Exception(error_exc);
								error_exc = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la actualizacion del producto " + nombreProducto;
								sqlAccionQuery = sqlAcciones + "('" + sSucursal + "','" + accionUpdate["idAccion"].ToString() + "'," + "now()" + ",'" + Environment.MachineName + "'" + ");";
								Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
								// Unlike insertions, only the accionesSucursal row is sent here,
								// without the product statement.
								Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(sqlAccionQuery);
								objListaAcciones.mensaje = "El cambio de realizó correctamente";
								objListaAcciones.estatus = "Exito";
								listaAcciones.Add(objListaAcciones);
								// Counts updates and deletions applied successfully.
								contadorListaAcciones++;
							} catch {
								objListaAcciones.estatus = "Error";
								objListaAcciones.mensaje = error_exc;
								listaAcciones.Add(objListaAcciones);
							}
						}
					}
					// The progress image is hidden before the results are handed on.
					delegados.modificarControles(Modulos.Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
					frmCambiosRealizados modal = new frmCambiosRealizados();
					// The form receives the per-action results of both loops, in processing order.
					modal.inicializar(listaAcciones);
				}
			} else {
				// Reached when ObtenerAcciones(0) returns anything other than 0.
				MessageBox.Show("No se encontraron cambios en el catalogo de Productos en las demás Sucursales.");
				Cursor.Current = Cursors.Default;
				return;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Cambia la marca del proveedor del movimiento (@@@@@nemónico@@@@@@) por el idProveedor que tiene en esta Sucursal
		/// </summary>
		/// <param name="query">Sentencia del movimiento</param>
		/// <param name="objListaAcciones">Resultado del movimiento: queda en error, sin registrarse como ejecutado, si el proveedor aún no está en esta Sucursal</param>
		/// <returns>Si se encontró el proveedor</returns>
		private bool cambiarProveedor(ref string query, Clases.Acciones objListaAcciones) {
			// The marker runs from the first "@@@@@" to the end of the first "@@@@@@". In
			// "@@@@@ABC@@@@@@" the six-@ run starts at 8, so the length is 8 + 6 = 14 and the
			// whole marker is taken. If the query has no marker, Substring throws, and the
			// callers' catch blocks turn that into an error entry.
			string marca = query.Substring(query.IndexOf("@@@@@"), query.IndexOf("@@@@@@") - query.IndexOf("@@@@@") + 6);
			Modulos.Globales.oQuery.Limpiar();
			// The nemonico is the marker with every @ removed ("ABC"), and the first matching
			// row's idProveedor is used.
			if (Modulos.Globales.oQuery.EjecutarSelect("select idProveedor from proveedores where nemonico='" + marca.Replace("@", "") + "'") == 0 && Modulos.Globales.oQuery.Registros > 0) {
				// Replace swaps every occurrence of the marker, not just the first one.
				query = query.Replace(marca, Modulos.Globales.oQuery.Resultado.Rows[0]["idProveedor"].ToString());
				return true;
			}
			// The entry is added here, so callers only need to skip the row when false is
			// returned.
			objListaAcciones.estatus = "Error";
			objListaAcciones.mensaje = "No se encontró el proveedor para el producto.";
			listaAcciones.Add(objListaAcciones);
			return false;
		}

		#endregion

		#region Proveedores

		/// <summary>
		/// Evento al presionar el botón para buscar actualizaciones al catalogo de Proveedores
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void button2_Click(object sender, EventArgs e) {
			// Runs on the UI thread, unlike the product search. Nothing is executed until both
			// insert and update text are fully built.
			Cursor.Current = Cursors.WaitCursor;
			Clases.Acciones oAcciones = new Clases.Acciones();
			string query = "";
			string sqlAcciones = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
			string SqlProveedor = "";
			int idProveedorNuevo = 0;
			bool isError = false;
			int contadorProovedores = 0;
			string sSucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
			string sAccionesActualProveedores = "";
			//Se realiza la primera busqueda de sucursales
			if (oAcciones.ObtenerAcciones(1) == 0) {
				if (MessageBox.Show("Se encontraron cambios en el catalogo de Proveedores en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes) {
					// tipoAccion=3 are provider insertions, merged into a single multi-row insert.
					DataRow[] dtAccionesNuevaProveedor = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=3");
					if (dtAccionesNuevaProveedor.Count() > 0) {
						SqlProveedor = "insert into proveedores(idProveedor,descripcion,telefono,direccion,estatus,telefono2,nemonico,Observaciones,contacto,fax,idSucursal,estatusProveedor,condicion,email,rfc,contactoCompra,contactoPago,metodoEnvio,agente1,agente2)values";
						foreach (DataRow accionProveedor in dtAccionesNuevaProveedor) {
							contadorProovedores++;
							try {
								// A folio is reserved per row; if one cannot be obtained, isError
								// stops the whole batch from running.
								idProveedorNuevo = int.Parse(oAcciones.ObtenerFolio("Foliador para Proveedores"));
								query = accionProveedor["accion"].ToString().Replace("´", "'").Replace("sucursalProveedorNuevo", sSucursal);
								// Each tuple ends with "," except the last, which gets ";". Two
								// rows produce "values(...),(...);".
								query = query.Replace("idProveedorNuevo", idProveedorNuevo.ToString()) + (contadorProovedores == dtAccionesNuevaProveedor.Count() ? ";" : ",");
								// The accionesSucursal insert is built row by row alongside, using
								// the same comma or semicolon rule.
								sqlAcciones = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionProveedor["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (contadorProovedores == dtAccionesNuevaProveedor.Count() ? ";" : ",");
								SqlProveedor += query;
							} catch {
								MessageBox.Show("No se pudo obtener el folio del Proveedor", this.Text);
								isError = true;
								break;
							}
						}
					}
					// tipoAccion=4 are provider updates, concatenated as separate statements
					// divided by spaces.
					DataRow[] dtAccionesUpdateProveedor = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=4");
					contadorProovedores = 0;
					if (dtAccionesUpdateProveedor.Count() > 0) {
						if (dtAccionesNuevaProveedor.Count() > 0) {
							// After insertions, the log ends in ";". That last character is
							// swapped for "," so update log rows continue the same multi-row
							// insert, and "...'PC');" becomes "...'PC'),".
							sqlAcciones = sqlAcciones.Substring(0, sqlAcciones.Length - 1) + ",";
						}
						foreach (DataRow accionUpdateProveedor in dtAccionesUpdateProveedor) {
							contadorProovedores++;
							try {
								sAccionesActualProveedores = sAccionesActualProveedores + accionUpdateProveedor["accion"].ToString().Replace("´", "'") + " ";
								sqlAcciones = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionUpdateProveedor["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (contadorProovedores == dtAccionesUpdateProveedor.Count() ? ";" : ",");
								
							} catch {
								MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
								isError = true;
								break;
							}
						}
					}
					// Inserts and updates run as one local batch. Only if it returns 0 is the same
					// insert text, plus every log row, sent through oQueryInternet.
					if (!isError) {
						try {
							Modulos.Globales.oQuery.Limpiar();
							if (Modulos.Globales.oQuery.EjecutarSelect(SqlProveedor + " " + sAccionesActualProveedores) != 0) throw new Exception();
							// oQueryInternet is cleared only here, after both Select calls on its
							// Resultado have taken the action rows.
							Modulos.Globales.oQueryInternet.Limpiar();
							Modulos.Globales.oQueryInternet.EjecutarSelect(SqlProveedor + " " + sqlAcciones);
						} catch {
							MessageBox.Show("Ocurrió un error mientras se ejecutaban las acciones de los Proveedores.", this.Text);
						}
					}
				}
			} else {
				MessageBox.Show("No se encotraron cambios en el catalogo de Proveedores en las demás Sucursales.");
				Cursor.Current = Cursors.Default;
				return;
			}
			// Shown after any attempt, including when the user answered No or an error message
			// appeared.
			MessageBox.Show("Intento de actualización terminado.", this.Text);
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Colonias

		/// <summary>
		/// Evento al presionar el botón para buscar actualizaciones al catalogo de Colonias
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void button4_Click(object sender, EventArgs e) {
			// Runs on the UI thread and applies each colonia action as its own statement instead
			// of one batch.
			Cursor.Current = Cursors.WaitCursor;
			Clases.Acciones oAcciones = new Clases.Acciones();
			string query = "";
			string sqlAcciones = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
			string sqlAccionQuery = "";
			string SqlColonia = "";
			int idColoniaNueva = 0;
			int registrosEncontrados = 0;
			string sSucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
			string accionesActualizaColonia = "";
			//Se realiza la primera busqueda de sucursales
			if (oAcciones.ObtenerAcciones(2) == 0) { //Se preguntan cuantas acciones en colonias hay para actualizar
				if (MessageBox.Show("Se encontraron cambios en el catalogo de Colonias en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes) { //Se pregunta si quiere actualizar los registros
					listaAcciones.Clear();
					// tipoAccion=5 are colonia insertions, each executed and logged separately.
					DataRow[] dtAccionesColonia = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=5"); //Se obtienen las acciones de insercion de colonias
					if (dtAccionesColonia.Count() > 0) {
						SqlColonia = "insert into colonias(idColonia,descripcion,idMunicipio,estatus,flete,parametro,cp,fleteDomingo,idSucursal,estatusColonia,nemonico)values";
						foreach (DataRow accionNewColonia in dtAccionesColonia) {
							registrosEncontrados++;
							try {
								idColoniaNueva = int.Parse(oAcciones.ObtenerFolio("Foliador para Colonias"));
								query = accionNewColonia["accion"].ToString().Replace("´", "'").Replace("sucursalColoniaNueva", sSucursal);
								// Every insertion gets its own folio and its own terminating ";".
								query = query.Replace("idColoniaNueva", idColoniaNueva.ToString()) + ";";
								//Acciones de la sucursal
								sqlAccionQuery = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionNewColonia["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
								Modulos.Globales.oQuery.Limpiar();
								// A failed local insert skips logging, so that action is not
								// written to accionesSucursal.
								if (Modulos.Globales.oQuery.EjecutarSelect(SqlColonia + query) != 0) continue;
								//Acciones para registrar en esta sucursal que ya ejecuto la acción
								Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
								// The insert and its log row go together through
								// oQueryInternetAccionesSucursales.
								Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(SqlColonia + query + sqlAccionQuery);
							}
							catch {
								MessageBox.Show("No se pudo obtener el folio de la Colonia", this.Text);
								// Any exception stops the remaining insertions, but the update
								// loop below still runs.
								break;
							}
						}
					}
					// tipoAccion=6 are colonia updates, applied one at a time in the same way.
					DataRow[] dtAccionesUpdateColonias = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=6");
					registrosEncontrados = 0;
					if (dtAccionesUpdateColonias.Count() > 0) {
						foreach (DataRow accionUpdateColonias in dtAccionesUpdateColonias) {
							registrosEncontrados++;
							try {
								accionesActualizaColonia = accionUpdateColonias["accion"].ToString().Replace("´", "'") + " ";
								sqlAccionQuery = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionUpdateColonias["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
								Modulos.Globales.oQuery.Limpiar();
								// As with insertions, only actions that succeed locally are
								// written to accionesSucursal.
								if (Modulos.Globales.oQuery.EjecutarSelect(accionesActualizaColonia) != 0) continue;
								Modulos.Globales.oQueryInternetAccionesSucursales.Limpiar();
								Modulos.Globales.oQueryInternetAccionesSucursales.EjecutarSelect(accionesActualizaColonia + sqlAccionQuery);
							}
							catch {
								MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
								break;
							}
						}
					}
				}
			} else {
				MessageBox.Show("No se encotraron cambios en el catálogo de Colonias en las demás Sucursales.");
				Cursor.Current = Cursors.Default;
				return;
			}
			// Shown whenever changes were found, even if some actions failed or the user declined.
			MessageBox.Show("Intento de actualización terminado correctamente.", this.Text);
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Clientes

		/// <summary>
		/// Evento al presionar el botón para buscar actualizaciones al catalogo de Clientes
		/// </summary>
		/// <param name="sender">Objeto que manda a llamar el evento</param>
		/// <param name="e">Evento que es llamado</param>
		private void button5_Click(object sender, EventArgs e) {
			// Follows the same batch flow as the provider handler: build every insert and update
			// first, then run them together.
			Cursor.Current = Cursors.WaitCursor;
			Clases.Acciones oAcciones = new Clases.Acciones();
			string query = "";
			string sqlAcciones = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
			string SqlCliente = "";
			int idClienteNuevo = 0;
			bool isError = false;
			int contadorClientes = 0;
			string sSucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
			string sAccionesActualClientes = "";
			//Se realiza la primera busqueda de sucursales
			if (oAcciones.ObtenerAcciones(3) == 0) {
				if (MessageBox.Show("Se encontraron cambios en el catalogo de Clientes en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes) {
					// tipoAccion=7 are client insertions, merged into one multi-row insert with a
					// folio per row.
					DataRow[] dtAccionesNuevaCliente = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=7");
					if (dtAccionesNuevaCliente.Count() > 0) {
						SqlCliente = "insert into clientes(idCliente,descripcion,telefono,celular,direccion,fechaRegistro,tipoCliente,rfcCliente,estatus,referencias,recibe,fecha2,idMunicipio,idColonia,idCp,alerta,entrecalles,estatusCliente,idSucursal)values";
						foreach (DataRow accionCliente in dtAccionesNuevaCliente) {
							contadorClientes++;
							try {
								idClienteNuevo = int.Parse(oAcciones.ObtenerFolio("Foliador para Clientes"));
								query = accionCliente["accion"].ToString().Replace("´", "'").Replace("sucursalClienteNuevo", sSucursal);
								// The last tuple ends with ";" and the others with ",", so one
								// statement holds every new client.
								query = query.Replace("idClienteNuevo", idClienteNuevo.ToString()) + (contadorClientes == dtAccionesNuevaCliente.Count() ? ";" : ",");
								sqlAcciones = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionCliente["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (contadorClientes == dtAccionesNuevaCliente.Count() ? ";" : ",");
								SqlCliente += query;
							} catch {
								MessageBox.Show("No se pudo obtener el folio del Cliente", this.Text);
								isError = true;
								break;
							}
						}
					}
					// tipoAccion=8 are client updates, appended as separate statements.
					DataRow[] dtAccionesUpdateCliente = Modulos.Globales.oQueryInternet.Resultado.Select("tipoAccion=8");
					contadorClientes = 0;
					if (dtAccionesUpdateCliente.Count() > 0) {
						if (dtAccionesNuevaCliente.Count() > 0) {
							// The ";" left by the last insertion log row becomes "," so the update
							// log rows extend the same insert.
							sqlAcciones = sqlAcciones.Substring(0, sqlAcciones.Length - 1) + ",";
						}
						foreach (DataRow accionUpdateCliente in dtAccionesUpdateCliente) {
							contadorClientes++;
							try {
								sAccionesActualClientes = sAccionesActualClientes + accionUpdateCliente["accion"].ToString().Replace("´", "'") + " ";
								sqlAcciones = sqlAcciones + string.Format("('{0}','{1}',{2},'{3}'", sSucursal, accionUpdateCliente["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (contadorClientes == dtAccionesUpdateCliente.Count() ? ";" : ",");

							} catch {
								MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
								isError = true;
								break;
							}
						}
					}
					if (!isError) {
						try {
							Modulos.Globales.oQuery.Limpiar();
							// The local batch must return 0 before the inserts and log rows are
							// sent through oQueryInternet.
							if (Modulos.Globales.oQuery.EjecutarSelect(SqlCliente + " " + sAccionesActualClientes) != 0) throw new Exception();
							Modulos.Globales.oQueryInternet.Limpiar();
							Modulos.Globales.oQueryInternet.EjecutarSelect(SqlCliente + " " + sqlAcciones);
						} catch {
							MessageBox.Show("Ocurrió un error mientras se ejecutaban las acciones de los Clientes.", this.Text);
						}
					}
				}
			} else {
				MessageBox.Show("No se encotraron cambios en el catálogo de Clientes en las demás Sucursales.");
				Cursor.Current = Cursors.Default;
				return;
			}
			// Shown after every attempt once changes were found, whatever the outcome.
			MessageBox.Show("Intento de actualización terminado.", this.Text);
			Cursor.Current = Cursors.Default;
		}

		#endregion
	}
}
