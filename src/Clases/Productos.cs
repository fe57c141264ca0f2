/*
 * Keeps one product's data in public fields and moves it to and from the database through the
 * "accionesProductos" action. Each lookup, save or delete packs every field into the same 35-slot
 * string array, with an action code in slot 0 and the branch from the "sucursal" app setting in
 * slot 14, then copies columns of the first result row back into fields or into tablaProductos.
 * Three lookups use their own disposable Query; every other method uses the shared
 * Globales.oQuery. GuardarProductoInternet reads codigoCompuesto from that shared result, so it
 * must run right after a successful save or delete. Methods return 0 on success and 1 otherwise.
 */
using System;

namespace SelbeFen.Clases
{
    public class Productos
    {
        /// <summary>
        /// Set only by obtenerProductos, which stores a copy of the result so the rows outlive the
        /// Query that produced it; it keeps its previous value when that lookup fails or returns no
        /// rows.
        /// </summary>
        public System.Data.DataTable tablaProductos;
        public int idProducto;
        public string codigoInterno;
        public string codigoBarra;
        public string descripcion;
        public double precioVenta;
        public double iva;
        public int idLinea;
        public int idMarca;
        /// <summary>
        /// Sent as text in slot 11; lookups reformat what they read to yyyy-MM-dd before storing it
        /// here.
        /// </summary>
        public string fechaAlta;
        public int idProveedor;
        public double precioCompra;

        public string descripcion2;
        public double reorden;
        /// <summary>
        /// Filled by BuscarProductoVenta and BuscarCantidadVenta but never sent in the parameter
        /// array.
        /// </summary>
        public double existencia;
        public double cantidad;
        public string ubicacion;
        /// <summary>
        /// BuscarProducto sets -1 when the column comes back blank, and that value is sent as-is in
        /// slot 17 on later calls.
        /// </summary>
        public int productoReferencia;
        public int esPropio;
        public int esEstacionario;
        /// <summary>
        /// Read back by the lookups but never sent; GuardarProductoInternet takes the value from
        /// the shared query result instead of from this field.
        /// </summary>
        public string codigoCompuesto;
        public double cantidadVenta;
        public double diasEntregaProveedor;
        public double diasSeguridad;
        public double cicloRevision;
        public int disponibleEnSucursal;
        public string campoAux;
        public double minimo;
        public double maximo;
        public string clasificacion;
        public double promedioVentaDiario;
        /// <summary>
        /// Set by BuscarProductoReporte; GuardarProductoInternet writes it into the
        /// productoReferencia column of the statements it builds, while slot 31 of every parameter
        /// array is left empty.
        /// </summary>
        public string productoReferenciadoCodigoInterno;
        public string descripcionProductoReferenciado;
        public int idProductoReferenciado;
        /// <summary>
        /// Sent as its integer value in slot 26; BuscarProducto casts the stored integer back
        /// without checking that it names a defined member.
        /// </summary>
        public SelbeFen.Modulos.Globales.UnidadDeCompra unidadCompra;
        public double restriccionCompra;
        public SelbeFen.Modulos.Globales.DisponibilidadProducto disponibilidad;

        public string codigoFiscal;
        public string claveUnidad;
        public string nombreUnidad;
        /// <summary>
        /// Only used by GuardarProductoInternet, which wraps it between runs of @ characters in
        /// place of the provider id.
        /// </summary>
        public string nemonicoProveedor;
        public double porcentajePrecio;

        /// <summary>
        /// Uses action code 4, the same code as BuscarCantidadVenta, but refreshes almost every
        /// field. Unlike BuscarProducto it reads existencia and leaves ubicacion, cantidad,
        /// productoReferencia, unidadCompra and restriccionCompra unchanged.
        /// </summary>
        public int BuscarProductoVenta()
        {
            // The slot layout must match the order the action expects, so every method in this
            // class fills it the same way except slot 0; slot 31 is always an empty string.
            string[] Parametros = new string[35];
            Parametros[0] = "4";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            // This line runs before the try block, so if the "sucursal" setting is missing the
            // exception leaves the method instead of producing 1.
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = "";
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();
            // Stays 1 when the action returns a nonzero code or no rows; only a full read of the
            // first row sets it to 0.
            int ban = 1;
            // A private Query is created and disposed here, so this lookup leaves the shared
            // Globales.oQuery result untouched.
            using (Query oBuscarProducto = new Query())
            {
                try
                {
                    // The && stops before Registros is read when the action itself fails, and the
                    // row count check keeps Rows[0] from being read on an empty result.
                    if (oBuscarProducto.EjecutarAccion("accionesProductos", Parametros) == 0 && oBuscarProducto.Registros > 0)
                    {
                        idProducto = int.Parse(oBuscarProducto.Resultado.Rows[0]["idProducto"].ToString());
                        codigoInterno = oBuscarProducto.Resultado.Rows[0]["codigoInterno"].ToString();
                        codigoBarra = oBuscarProducto.Resultado.Rows[0]["codigoBarra"].ToString();
                        descripcion = oBuscarProducto.Resultado.Rows[0]["descripcion"].ToString();
                        precioVenta = double.Parse(oBuscarProducto.Resultado.Rows[0]["precioVenta"].ToString());                        
                        iva = int.Parse(oBuscarProducto.Resultado.Rows[0]["iva"].ToString());
                        idLinea = int.Parse(oBuscarProducto.Resultado.Rows[0]["idLinea"].ToString());
                        idMarca = int.Parse(oBuscarProducto.Resultado.Rows[0]["idMarca"].ToString());
                        // The stored text is parsed as a date and rewritten as yyyy-MM-dd, the
                        // same form GuardarProductoInternet uses for new rows.
                        fechaAlta = Convert.ToDateTime(oBuscarProducto.Resultado.Rows[0]["fechaAlta"].ToString()).ToString("yyyy-MM-dd");
                        idProveedor = int.Parse(oBuscarProducto.Resultado.Rows[0]["idProveedor"].ToString());
                        precioCompra = double.Parse(oBuscarProducto.Resultado.Rows[0]["precioCompra"].ToString());

                        descripcion2 = oBuscarProducto.Resultado.Rows[0]["descripcion2"].ToString();
                        reorden = int.Parse(oBuscarProducto.Resultado.Rows[0]["reorden"].ToString());
                        existencia = double.Parse(oBuscarProducto.Resultado.Rows[0]["existencia"].ToString());
                        esPropio = int.Parse(oBuscarProducto.Resultado.Rows[0]["esPropio"].ToString());
                        esEstacionario = int.Parse(oBuscarProducto.Resultado.Rows[0]["esEstacionario"].ToString());
                        codigoCompuesto = oBuscarProducto.Resultado.Rows[0]["codigoCompuesto"].ToString();
                        cantidadVenta = double.Parse(oBuscarProducto.Resultado.Rows[0]["cantidadVenta"].ToString());
                        diasEntregaProveedor = double.Parse(oBuscarProducto.Resultado.Rows[0]["diasEntregaProveedor"].ToString());
                        diasSeguridad = double.Parse(oBuscarProducto.Resultado.Rows[0]["diasSeguridad"].ToString());
                        cicloRevision = double.Parse(oBuscarProducto.Resultado.Rows[0]["cicloRevision"].ToString());
                        minimo = double.Parse(oBuscarProducto.Resultado.Rows[0]["minimo"].ToString());
                        maximo = double.Parse(oBuscarProducto.Resultado.Rows[0]["maximo"].ToString());
                        clasificacion = oBuscarProducto.Resultado.Rows[0]["clasificacion"].ToString();
                        promedioVentaDiario = double.Parse(oBuscarProducto.Resultado.Rows[0]["promedioVentaDiario"].ToString());
                        // Any integer from the column is cast into the enum without a range check.
                        disponibilidad = (SelbeFen.Modulos.Globales.DisponibilidadProducto)int.Parse(oBuscarProducto.Resultado.Rows[0]["disponibilidad"].ToString());
                        codigoFiscal = oBuscarProducto.Resultado.Rows[0]["codigoFiscal"].ToString();
                        claveUnidad = oBuscarProducto.Resultado.Rows[0]["claveUnidad"].ToString();

                        porcentajePrecio = double.Parse(oBuscarProducto.Resultado.Rows[0]["porcentajePrecio"].ToString());
                        
                        ban = 0;
                    }
                }
                catch
                {
                    ban = 1;
                }
            }
            return ban;
        }
        /// <summary>
        /// Uses action code 6 and refreshes every field that BuscarProductoVenta reads except
        /// existencia, plus the location, quantity, reference and purchase settings. It works on
        /// its own Query, like BuscarProductoVenta.
        /// </summary>
        public int BuscarProducto()
        {
            string[] Parametros = new string[35];
            Parametros[0] = "6";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = "";
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();

            int ban = 1;
            using (Query oBuscarProducto = new Query())
            {
                try
                {
                    if (oBuscarProducto.EjecutarAccion("accionesProductos", Parametros) == 0 && oBuscarProducto.Registros > 0)
                    {
                        idProducto = int.Parse(oBuscarProducto.Resultado.Rows[0]["idProducto"].ToString());
                        codigoInterno = oBuscarProducto.Resultado.Rows[0]["codigoInterno"].ToString();
                        codigoBarra = oBuscarProducto.Resultado.Rows[0]["codigoBarra"].ToString();
                        descripcion = oBuscarProducto.Resultado.Rows[0]["descripcion"].ToString();
                        precioVenta = double.Parse(oBuscarProducto.Resultado.Rows[0]["precioVenta"].ToString());
                        iva = int.Parse(oBuscarProducto.Resultado.Rows[0]["iva"].ToString());
                        idLinea = int.Parse(oBuscarProducto.Resultado.Rows[0]["idLinea"].ToString());
                        idMarca = int.Parse(oBuscarProducto.Resultado.Rows[0]["idMarca"].ToString());
                        fechaAlta = Convert.ToDateTime(oBuscarProducto.Resultado.Rows[0]["fechaAlta"].ToString()).ToString("yyyy-MM-dd");
                        idProveedor = int.Parse(oBuscarProducto.Resultado.Rows[0]["idProveedor"].ToString());
                        precioCompra = double.Parse(oBuscarProducto.Resultado.Rows[0]["precioCompra"].ToString());
                        descripcion2 = oBuscarProducto.Resultado.Rows[0]["descripcion2"].ToString();
                        reorden = int.Parse(oBuscarProducto.Resultado.Rows[0]["reorden"].ToString());
                        ubicacion = oBuscarProducto.Resultado.Rows[0]["ubicacion"].ToString();
                        cantidad = double.Parse(oBuscarProducto.Resultado.Rows[0]["cantidad"].ToString());
                        // A blank or whitespace-only column (for example a database null, which
                        // ToString turns into "") becomes -1 instead of making int.Parse throw.
                        productoReferencia = oBuscarProducto.Resultado.Rows[0]["productoReferencia"].ToString().Trim().Length > 0 ? int.Parse(oBuscarProducto.Resultado.Rows[0]["productoReferencia"].ToString()) : -1;
                        esPropio = int.Parse(oBuscarProducto.Resultado.Rows[0]["esPropio"].ToString());
                        esEstacionario = int.Parse(oBuscarProducto.Resultado.Rows[0]["esEstacionario"].ToString());
                        codigoCompuesto = oBuscarProducto.Resultado.Rows[0]["codigoCompuesto"].ToString();
                        cantidadVenta = double.Parse(oBuscarProducto.Resultado.Rows[0]["cantidadVenta"].ToString());
                        diasEntregaProveedor = double.Parse(oBuscarProducto.Resultado.Rows[0]["diasEntregaProveedor"].ToString());
                        diasSeguridad = double.Parse(oBuscarProducto.Resultado.Rows[0]["diasSeguridad"].ToString());
                        cicloRevision = double.Parse(oBuscarProducto.Resultado.Rows[0]["cicloRevision"].ToString());
                        minimo = double.Parse(oBuscarProducto.Resultado.Rows[0]["minimo"].ToString());
                        maximo = double.Parse(oBuscarProducto.Resultado.Rows[0]["maximo"].ToString());
                        clasificacion = oBuscarProducto.Resultado.Rows[0]["clasificacion"].ToString();
                        promedioVentaDiario = double.Parse(oBuscarProducto.Resultado.Rows[0]["promedioVentaDiario"].ToString());
                        unidadCompra = (SelbeFen.Modulos.Globales.UnidadDeCompra)int.Parse(oBuscarProducto.Resultado.Rows[0]["unidadCompra"].ToString());
                        restriccionCompra = double.Parse(oBuscarProducto.Resultado.Rows[0]["restriccionCompra"].ToString());
                        disponibilidad = (SelbeFen.Modulos.Globales.DisponibilidadProducto)int.Parse(oBuscarProducto.Resultado.Rows[0]["disponibilidad"].ToString());
                        codigoFiscal = oBuscarProducto.Resultado.Rows[0]["codigoFiscal"].ToString();
                        claveUnidad = oBuscarProducto.Resultado.Rows[0]["claveUnidad"].ToString();

                        porcentajePrecio = double.Parse(oBuscarProducto.Resultado.Rows[0]["porcentajePrecio"].ToString());

                        ban = 0;
                    }
                }
                catch
                {
                    ban = 1;
                }
            }
            return ban;
        }
        /// <summary>
        /// Saves the product and, when the action reports success, records the change through
        /// GuardarProductoInternet. Any failure shows a message box and returns 1.
        /// </summary>
        public int GuardarProducto()
        {
            string[] Parametros = new string[35];
            // Globales.Accion 2 selects code "1", which GuardarProductoInternet treats as an
            // insert; any other Accion value, zero included, selects code "2", the update path.
            if (SelbeFen.Modulos.Globales.Accion == 2)
                Parametros[0] = "1";
            else
                Parametros[0] = "2";

            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = ""; //productoReferenciadoCodigoInterno
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();

            // The shared query is cleared before use because its Resultado is read below and again
            // inside GuardarProductoInternet.
            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesProductos", Parametros) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0)
                {
                    // The first column of the first row is the outcome reported by the action: "0"
                    // succeeds, "1" means a duplicate internal or barcode code, and anything else
                    // is a generic error.
                    switch (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString())
                    {
                        case "0":
                            // The second result column is passed as the new id only for code "1";
                            // on an update an empty string is passed. Migration is flagged when
                            // parameter 2 is active and the product is not its own (esPropio ==
                            // 0). An exception inside this call lands in the catch below, so the
                            // user sees the error message and gets 1 even though the product
                            // action already succeeded.
                            GuardarProductoInternet(Parametros, Parametros[0] == "1" ? SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][1].ToString() : "", SelbeFen.Modulos.Globales.estatusParametro(2) && esPropio == 0);
                            return 0;
                        case "1":
                            System.Windows.Forms.MessageBox.Show("El codigo interno o codigo de barra ya existe, Favor de Especificar otro", "Productos");
                            return 1;
                        case "2":
                            System.Windows.Forms.MessageBox.Show("Ocurrio un error al guardar los datos", "Productos");
                            return 1;
                        default:
                            System.Windows.Forms.MessageBox.Show("Ocurrio un error al guardar los datos", "Productos");
                            return 1;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Ocurrio un error al guardar los datos", "Productos");
                    return 1;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ocurrio un error al guardar los datos", "Productos");
                return 1;
            }
        }
        /// <summary>
        /// Turns the action just run into SQL text and queues it in movimientosSucursal instead of
        /// running it on products directly. The idProducto parameter shadows the field, so
        /// Escapar(idProducto) below uses the string passed in. Code "1" builds an insert, code "2"
        /// an update keyed on codigoInterno, and code "7" a marking update; any other code queues a
        /// row with tipoAccion 0 and empty statement text.
        /// </summary>
        public void GuardarProductoInternet(string[] Parametros, string idProducto,bool migrar)
        {
            string accion = "";
            string accionInsertar = "";

            // Becomes 1 for an insert and 2 for either update; it is also used in the query that
            // clears earlier pending rows.
            int tipoAccion = 0;
            // Filled only for an insert, with the complete statement carrying the real id and
            // branch; it is stored in the accionInsertar column of the queued row.
            string clase = "";
            if (Parametros[0] == "1")
            {
                // Reads codigoCompuesto from the shared query result, so this depends on
                // Globales.oQuery still holding the row returned by the save.
                clase = string.Format("insert into productos(idProducto,codigoInterno,codigoBarra,descripcion,precioVenta,iva,idLinea,idMarca,idProveedor,precioCompra,fechaAlta,descripcion2,reorden,ubicacion,existencia,estatus,idSucursal,estatusProducto,productoReferencia,cantidadVenta,codigoCompuesto,codigoFiscal,claveUnidad)" + 
                    "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}','{22}');",
                    Escapar(idProducto), Escapar(codigoInterno), Escapar(codigoBarra), Escapar(descripcion), precioVenta, iva, idLinea, idMarca, idProveedor, precioCompra, DateTime.Now.ToString("yyyy-MM-dd"), Escapar(descripcion2), reorden, Escapar(ubicacion), cantidad, "1", Escapar(Parametros[14]), "1", productoReferencia, cantidadVenta, Escapar(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["codigoCompuesto"].ToString()), Escapar(codigoFiscal), Escapar(claveUnidad));

                // Unlike clase, this values tuple puts the literal texts idProductoNuevo and
                // sucursalProductoNuevo in slots {0} and {16}, so the id and branch arguments
                // passed there are not used. It also writes 0 for existencia, the provider nemonic
                // between @ runs instead of the provider id, and the referenced internal code with
                // a labelled @ prefix instead of the numeric reference.
                accionInsertar = string.Format("('idProductoNuevo','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','sucursalProductoNuevo','{17}','{18}','{19}','{20}','{21}','{22}')",
                    Escapar(idProducto), Escapar(codigoInterno), Escapar(codigoBarra), Escapar(descripcion), precioVenta, iva, idLinea, idMarca, "@@@@@" + Escapar(nemonicoProveedor) + "@@@@@@", precioCompra, DateTime.Now.ToString("yyyy-MM-dd"), Escapar(descripcion2), reorden, Escapar(ubicacion), 0, "1", Escapar(Parametros[14]), "1", "@@@productoReferenciadoCodigoInterno=" + Escapar(productoReferenciadoCodigoInterno) + "@@@@"
                    , cantidadVenta, Escapar(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["codigoCompuesto"].ToString()), Escapar(codigoFiscal), Escapar(claveUnidad));
                
                tipoAccion = 1;
            }
            // The update takes most values from the already formatted Parameter slots rather than
            // the fields. Slot 2 (codigoInterno) goes only into the WHERE clause, the provider
            // column gets the @-wrapped nemonic, and productoReferencia gets
            // productoReferenciadoCodigoInterno.
            if (Parametros[0] == "2")
            {
                accion = string.Format("update productos set codigoBarra='{0}',descripcion='{1}',precioVenta='{2}',iva='{3}',idLinea='{4}',idMarca='{5}',idProveedor='{6}',precioCompra='{7}',descripcion2='{8}',cantidadVenta='{10}'" + 
                    ",estatusProducto='2',fechaAlta=now(),codigoCompuesto='{11}',codigoFiscal='{13}',claveUnidad='{14}',productoReferencia='{12}' where codigoInterno='{9}';", 
                    Escapar(Parametros[3]), Escapar(Parametros[4]), Escapar(Parametros[6]), Escapar(Parametros[7]), Escapar(Parametros[8]), Escapar(Parametros[9]), "@@@@@" + Escapar(nemonicoProveedor) + "@@@@@@", Escapar(Parametros[5]), Escapar(Parametros[12]), Escapar(Parametros[2]), Escapar(Parametros[20]), Escapar(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["codigoCompuesto"].ToString()), Escapar(productoReferenciadoCodigoInterno), Escapar(codigoFiscal), Escapar(claveUnidad));
                // accion is overwritten below with the movimientosSucursal statement, so the
                // update survives only through accionInsertar.
                accionInsertar = accion;
                tipoAccion = 2;
            }
            // Marks the product instead of deleting it. For example, internal code A100 becomes
            // A100-EL, and descripcion2 gets " -EL:" followed by the short date, " M:" with the
            // machine name and " S:" with the branch. It then sets estatus 0, clasificacion O and
            // refreshes fechaAlta.
            if (Parametros[0] == "7")
            {
                accion = string.Format("update productos set codigoInterno='{0}',descripcion2='{1}',estatus='0',clasificacion='O',fechaAlta=now() where codigoInterno='{2}';", Escapar(Parametros[2] + "-EL"), Escapar(Parametros[12] + " -EL:" + System.DateTime.Now.ToShortDateString() + " M:" + Environment.MachineName + " S:" + Parametros[14]), Escapar(Parametros[2]));
                accionInsertar = accion;
                tipoAccion = 2;
            }

            // The first statement sets estatus 0 on earlier rows for the same identificador (the
            // internal code) and tipoAccion whose estatus is 1 or 4, so only the new row stays
            // pending. The inserted row gets a 16-digit idAccion from the current time down to
            // hundredths of a second, estatus 1, tipo 0, the migrate flag as 1 or 0, and the
            // machine name. Every ' in both stored statements becomes ´ before escaping, so the
            // stored text has ´ where the built statement delimited its values.
            accion = string.Format("update movimientosSucursal set estatus=0 where identificador='{10}' and tipoAccion='{1}' and estatus in (1,4); " +
                "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)" +
                "values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');"
                , System.DateTime.Now.ToString("yyyyMMddHHmmssff"), tipoAccion, Escapar(accionInsertar.Replace("'","´")), Escapar(clase.Replace("'","´")), Escapar(Parametros[14]), DateTime.Now.ToString("yyyy-MM-dd"), "1", "0", migrar ? 1 : 0, Escapar(Environment.MachineName), Escapar(codigoInterno));
            // The shared query is cleared and reused here, so the save result it held is gone
            // after this call returns.
            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            SelbeFen.Modulos.Globales.oQuery.EjecutarSelect(accion);
        }
        /// <summary>
        /// Maps null to an empty string; otherwise MySqlHelper.EscapeString escapes quotes,
        /// backslashes and similar characters for use inside a quoted MySQL literal.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }
        /// <summary>
        /// Sends action code 5 and keeps the whole result set in tablaProductos instead of copying
        /// one row into the fields.
        /// </summary>
        public int obtenerProductos()
        {
            string[] Parametros = new string[35];
            Parametros[0] = "5";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = ""; //productoReferenciadoCodigoInterno
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();

            int ban = 1;
            using (Query oBuscarProducto = new Query())
            {
                try
                {
                    if (oBuscarProducto.EjecutarAccion("accionesProductos", Parametros) == 0 && oBuscarProducto.Registros > 0)
                    {
                        // Copy makes a separate DataTable, which stays usable after the using
                        // block disposes the Query that owns Resultado.
                        tablaProductos = oBuscarProducto.Resultado.Copy();
                        ban = 0;
                    }
                }
                catch
                {
                    ban = 1;
                }
            }
            return ban;
        }
        /// <summary>
        /// Runs action code 7 on the shared query; on success GuardarProductoInternet queues the
        /// marking update built for code "7". A refusal from the action shows a message, while
        /// failures and empty results return 1 silently.
        /// </summary>
        public int EliminarProductos()
        {
            string[] Parametros = new string[35];
            Parametros[0] = "7";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = ""; //productoReferenciadoCodigoInterno
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesProductos", Parametros) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0)
                {
                    // Any first-column value other than "0" counts as a refusal, including values
                    // that GuardarProducto would treat as a duplicate.
                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        System.Windows.Forms.MessageBox.Show("No se pudo guardar los cambios", "Productos");
                        return 1;
                    }
                    else
                    {
                        // codigoInterno is passed as the id argument, but the code-7 branch of
                        // GuardarProductoInternet never reads that argument.
                        GuardarProductoInternet(Parametros, codigoInterno, SelbeFen.Modulos.Globales.estatusParametro(2) && esPropio == 0);
                        return 0;
                    }
                }
            }
            catch
            {
                return 1;
            }
            // Reached when the action returns a nonzero code or no rows.
            return 1;
        }
        /// <summary>
        /// Sends the same code 4 as BuscarProductoVenta but through the shared query and refreshes
        /// only existencia, minimo and maximo, leaving every other field as it was.
        /// </summary>
        public int BuscarCantidadVenta()
        {
            string[] Parametros = new string[35];
            Parametros[0] = "4";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = "";
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();
            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesProductos", Parametros) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0)
                {
                    // If existencia parses but minimo or maximo throws, existencia keeps its new
                    // value and the method still returns 1.
                    existencia = double.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["existencia"].ToString());
                    minimo = double.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["minimo"].ToString());
                    maximo = double.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["maximo"].ToString());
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
        /// Action code 8 returns the product together with the product it references; only the id,
        /// description and the three reference fields are copied back.
        /// </summary>
        public int BuscarProductoReporte()
        {
            string[] Parametros = new string[35];
            Parametros[0] = "8";
            Parametros[1] = idProducto.ToString();
            Parametros[2] = codigoInterno;
            Parametros[3] = codigoBarra;
            Parametros[4] = descripcion;
            Parametros[5] = precioCompra.ToString();
            Parametros[6] = precioVenta.ToString();
            Parametros[7] = iva.ToString();
            Parametros[8] = idLinea.ToString();
            Parametros[9] = idMarca.ToString();
            Parametros[10] = idProveedor.ToString();
            Parametros[11] = fechaAlta;
            Parametros[12] = descripcion2;
            Parametros[13] = reorden.ToString();
            Parametros[14] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[15] = cantidad.ToString();
            Parametros[16] = ubicacion;
            Parametros[17] = productoReferencia.ToString();
            Parametros[18] = esPropio.ToString();
            Parametros[19] = esEstacionario.ToString();
            Parametros[20] = cantidadVenta.ToString();
            Parametros[21] = diasEntregaProveedor.ToString();
            Parametros[22] = diasSeguridad.ToString();
            Parametros[23] = cicloRevision.ToString();
            Parametros[24] = disponibleEnSucursal.ToString();
            Parametros[25] = campoAux;
            Parametros[26] = ((int)unidadCompra).ToString();
            Parametros[27] = restriccionCompra.ToString();
            Parametros[28] = ((int)disponibilidad).ToString();
            Parametros[29] = minimo.ToString();
            Parametros[30] = maximo.ToString();
            Parametros[31] = ""; //productoReferenciadoCodigoInterno
            Parametros[32] = codigoFiscal;
            Parametros[33] = claveUnidad;
            Parametros[34] = porcentajePrecio.ToString();

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try
            {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesProductos", Parametros) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0)
                {
                    idProducto = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
                    descripcion = SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["descripcion"].ToString();
                    // int.Parse throws on a blank column, so a product with no reference makes
                    // this method return 1 after idProducto and descripcion have already been
                    // updated.
                    idProductoReferenciado = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["idProductoReferenciado"].ToString());
                    productoReferenciadoCodigoInterno = SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["productoReferenciadoCodigoInterno"].ToString();
                    descripcionProductoReferenciado = SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0]["descripcionProductoReferenciado"].ToString();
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
        /// Runs "obtieneCatalogos" with the single parameter "2" and only reports success or
        /// failure; the rows stay in Globales.oQuery.Resultado and are not read here. There is no
        /// try block, so exceptions from the query leave the method.
        /// </summary>
        public int cargarUnidadMedidaPeso()
        {
            string[] Parametros = new string[1];
            Parametros[0] = "2";
            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            // A successful call that returns no rows still counts as a failure and returns 1.
            if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("obtieneCatalogos", Parametros) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

    }
}
