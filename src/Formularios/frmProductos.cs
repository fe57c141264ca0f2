/*
 * Products maintenance window. It loads the product catalog and the line, brand, supplier and
 * unit-of-measure catalogs into combo boxes backed by parallel id lists, and shows up to 200
 * products in a list filtered by prefix as the user types. From there the user can create, edit or
 * delete a product, or send a chosen code back to the window that opened it. Globales.Accion holds
 * the current mode (2 new, 3 edit, 5 delete, -1 idle), which decides which fields are enabled and
 * how validation messages read. Saving copies every field into the shared oProductos object and
 * calls GuardarProducto; on success the form reloads the catalog and resets itself. Product images
 * are attached from a folder under Globales.servidorImagenes, and ContPAQi products can be
 * exported to Excel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Listas;
using System.IO;
using System.Configuration;
using MySql.Data.MySqlClient;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmProductos : Form
    {


        /* variables globales */
        bool cargandoInicial = false;
        Delegados delegados = new Delegados();
        /// <summary>
        /// Internal code of the product to hand back to Opener. List selection and
        /// cargarInformacionProducto set it, filtrarTabla clears it, and regreso does nothing while
        /// it is blank.
        /// </summary>
        String regresarProducto = "";
        /// <summary>
        /// Parallel lists: entry i of each list belongs to Items[i] of its combo. idProveedor and
        /// nemonicoProveedor follow cboProveedor, the two reference lists follow cboReferencia, and
        /// claveUnidad follows cboUnidadMedida including its placeholder at index 0. Adding an item
        /// to a combo without adding to its list breaks every index lookup at save time.
        /// </summary>
        List<string> idProveedor = new List<string>(),//variales para los combobox
            nemonicoProveedor = new List<string>(),
            idLinea = new List<string>(),
            idMarca = new List<string>(),
            idProductoReferencia = new List<string>(),
            codigoInternoProductoReferencia = new List<string>(),
            claveUnidad = new List<string>();

        /// <summary>
        /// Id of the product last loaded into the editor. After a save, filtrarTabla uses it to
        /// reselect that row when Accion is 3, then resets it to null.
        /// </summary>
        String idProductoSeleccionado = null;

        /// <summary>
        /// Full in-memory copy of the catalog, filled by obtenerProductos. The list view only ever
        /// shows a slice of at most 200 entries taken from it, so filtering never goes back to the
        /// database.
        /// </summary>
        List<ListaProductos> listaProductos = new List<ListaProductos>();

        /// <summary>
        /// One instance shared by load, save, delete and reference lookups. Each call overwrites
        /// its fields, so their values reflect only the most recent operation.
        /// </summary>
        Productos oProductos = new Productos();

        Proveedor oProveedor = new Proveedor();
        Lineas oLinea = new Lineas();
        Marcas oMarca = new Marcas();
        Query oQuery = new Query();
        QueryContPAQi oQueryContPAQi = new QueryContPAQi();

        #region INTERFACES Y EVENTOS

        public frmProductos()
        {
            InitializeComponent();

            // Applies the PANEL_TICKETS color from Globales to the form itself.
            Globales.cambiarColor( new List<Control>() { this, },
                                Globales.ColorElemento.PANEL_TICKETS );
        }

        /// <summary>
        /// Window that receives the chosen product code through establecerCodigoBuscado. It must be
        /// assigned before the user presses Enter on a list row, because regreso calls it directly.
        /// </summary>
        public interfaces Opener { get; set; }

        private void button1_Click(object sender, EventArgs e)
        {
            disposeForm();
        }

        /// <summary>
        /// These keys reach the form even while a child control has focus, because the form sets
        /// KeyPreview to true. Escape closes the window and F2 jumps to the search box.
        /// </summary>
        private void frmProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                disposeForm();
            }

            if (e.KeyData == Keys.F2)
            {
                txtBuscar.Focus();
            }
        }
        /// <summary>
        /// Common exit path for Escape and for regreso after a product code has been handed back.
        /// </summary>
        private void disposeForm()
        {
            this.Dispose();
            this.Close();
        }
        #endregion INTERFACES Y EVENTOS

        #region FUNCIONES Y METODOS

        /*evento load*/
        private void frmProductos_Load(object sender, EventArgs e)
        {
            // Forces the outer window size, since the form border is fixed and cannot be
            // maximized.
            this.Size = new Size(854, 651);
            // Idle state: save and cancel stay off until a new or edit mode begins.
            btnAltaProductos.Enabled = true; //botones principales
            btnModificarProductos.Enabled = true;
            btnGuardarCambios.Enabled = false;
            btnBorrarProductos.Enabled = true;
            btnRegresar.Enabled = false;
            desHabilitar(true);

            // Catalogs must be loaded before anything else runs, because later handlers translate
            // combo indexes through the lists filled here.
            cargaInicial(); //llenar informacion inicial

            // Runs after the button states above, so whatever ActivarControles sets on the
            // controls is not overwritten by them.
            Seguridad seguridad = new Seguridad();
            seguridad.ActivarControles(this);

            // The purchase price and its label are visible only when permisosUsuario contains
            // "222".
            label8.Visible = Globales.permisosUsuario.Contains("222"); //permiso para ver el precio de compra
            txtPrecioCompra.Visible = Globales.permisosUsuario.Contains("222"); //permiso para ver el precio de compra

        }

        private void cargaInicial()
        {
            // Loads products first, because obtenerProductos also fills cboReferencia. It then
            // loads lines, brands, suppliers and units, and stamps today's date in yyyy-MM-dd
            // form.
            cargandoInicial = true;
            obtenerProductos();
            obtenerLineas();
            obtenerMarcas();
            obtenerProveedores();
            cargarUnidadMedida();
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd"); //cargar fecha actual
        }

        private void cargarUnidadMedida()
        {
            // Both the list and the combo are cleared before reloading, so repeated calls do not
            // duplicate entries.
            claveUnidad.Clear();
            cboUnidadMedida.Items.Clear();


            // A result of 0 means the unit rows are in Globales.oQuery.Resultado. They are read
            // from that shared query, not from oProductos.
            if (oProductos.cargarUnidadMedidaPeso() == 0)
            {
                // Placeholder pair at index 0. validarcampos treats SelectedIndex <= 0 as "no unit
                // chosen", and cargarInformacionProducto falls back to 0 when a product's unit key
                // is not in claveUnidad.
                claveUnidad.Add("---");
                cboUnidadMedida.Items.Add("Seleccione...");


                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    claveUnidad.Add(dr["claveUnidad"].ToString());
                    cboUnidadMedida.Items.Add(dr["nombre"].ToString());
                }
                cboUnidadMedida.SelectedIndex = 0;

            }

        }


        //obtener datos (lineas)
        private void obtenerLineas()
        {
            // Column 0 of each row is the line id and column 1 its display name. The list and
            // combo are cleared only on success, so if the query fails they keep whatever they
            // held before.
            if (oLinea.buscarLineas() == 0)
            {
                idLinea.Clear();
                cboLinea.Items.Clear();

                foreach (DataRow dr in oLinea.tablaLineas.Rows)
                {

                    cboLinea.Items.Add(dr[1].ToString());
                    idLinea.Add(dr[0].ToString());
                }
                // Starts with nothing selected, so a new product must choose a line to pass
                // validarcampos.
                cboLinea.SelectedIndex = -1;
                // Drops the table reference once its rows have been copied into the combo and
                // idLinea.
                oLinea.tablaLineas = null;
            }
            else
            {
                MessageBox.Show("No se encontró el catalogo de las lineas", this.Text);
            }
        }

        //obtener datos (proveedores)
        private void obtenerProveedores()
        {
            if (oProveedor.buscarProveedores() == 0)
            {
                idProveedor.Clear();
                nemonicoProveedor.Clear();
                cboProveedor.Items.Clear();

                // Supplier rows are read from Globales.oQuery.Resultado rather than from
                // oProveedor. Column 2 goes into nemonicoProveedor, which ejecutaCambios copies
                // into the product at save time.
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {

                    cboProveedor.Items.Add(dr[1].ToString());
                    idProveedor.Add(dr[0].ToString());
                    nemonicoProveedor.Add(dr[2].ToString());
                }
                cboProveedor.SelectedIndex = -1;
            }
            else
            {
                MessageBox.Show("No se encontró el catalogo de los proveedores", this.Text);
            }
        }

        //obtener datos (marcas)
        private void obtenerMarcas()
        {
            if (oMarca.buscarMarcas() == 0)
            {

                idMarca.Clear();
                cboMarca.Items.Clear();

                // Same layout as lines: column 0 is the brand id and column 1 the name shown in
                // the SubFamilia combo.
                foreach (DataRow dr in oMarca.tablaMarcas.Rows)
                {

                    cboMarca.Items.Add(dr[1].ToString());
                    idMarca.Add(dr[0].ToString());
                }
                cboMarca.SelectedIndex = -1;
            }
            else
            {
                MessageBox.Show("No se encontró el catalogo de las Marcas", this.Text);
            }
        }



        //obtener datos (Productos)
        private void obtenerProductos()
        {
            oProductos.descripcion = "";
            // Everything derived from the catalog is cleared together, so the reference combo,
            // both reference lists and listaProductos are rebuilt from the same rows and stay
            // aligned by index.
            productosList.Items.Clear();
            listaProductos.Clear();
            idProductoReferencia.Clear();
            cboReferencia.Items.Clear();
            codigoInternoProductoReferencia.Clear();

            if (oProductos.obtenerProductos() == 0)
            {

                foreach (DataRow dr in oProductos.tablaProductos.Rows)
                {

                    idProductoReferencia.Add(dr["idProducto"].ToString());
                    codigoInternoProductoReferencia.Add(dr["codigoInterno"].ToString());
                    cboReferencia.Items.Add(dr["descripcion"].ToString());

                    listaProductos.Add(new ListaProductos()
                    {
                        idProducto = dr["idProducto"].ToString(),
                        codigoInterno = dr["codigoInterno"].ToString(),
                        descripcion = dr["descripcion"].ToString(),
                        precioVenta = double.Parse(dr["precioVenta"].ToString()).ToString("N")
                    });
                }
                oProductos.tablaProductos = null;
                productosList.Items.Clear();
                // Sub-item order is id, internal code, description, price, matching the column
                // order. The id and code columns have width 0, so they are hidden but still
                // readable as SelectedItems[0].Text and SubItems[1].
                productosList.Items.AddRange((from c in listaProductos
                                              select
                                                  new ListViewItem(new string[] { c.idProducto, c.codigoInterno, 
                                                                                  c.descripcion, c.precioVenta })).Take(200).ToArray());
            }
        }

        // filtrar datos en la tabla "Productos"
        private void filtrarTabla()
        {
            // Matches only descriptions that start with the trimmed, upper-cased search text.
            // Typing " tor" matches "TORNILLO 1/4" but not "ARANDELA TORNEADA". An empty box shows
            // the first 200 products, and results beyond 200 are cut off.
            Cursor.Current = Cursors.WaitCursor;
            productosList.Items.Clear();
            productosList.Items.AddRange((from c in listaProductos
                                          where c.descripcion.StartsWith(txtBuscar.Text.Trim().ToUpper()) //la busquedael solo es comeindica,no busca en el medio ni el fil6que
                                          select
                                              new ListViewItem(new string[] { c.idProducto, c.codigoInterno, 
                                                                                  c.descripcion, c.precioVenta })).Take(200).ToArray());

            // Used after saving an edit: finds the row whose first (hidden id) column matches the
            // edited product, selects it and scrolls it into view.
            if (idProductoSeleccionado != null && Globales.Accion == 3) // Seleccionar el producto que se esta modificando.
            {
                if (productosList.Items.Count > 0)
                {
                    productosList.Select();
                    ListViewItem itemSeleccionado = productosList.FindItemWithText(idProductoSeleccionado, false, 0);
                    if (itemSeleccionado != null)
                    {
                        itemSeleccionado.Selected = true;
                    }
                    if (productosList.SelectedItems.Count > 0)
                    {
                        productosList.SelectedItems[0].EnsureVisible();
                    }
                }
            }
            // Both values are cleared after every filter, so Enter in the list returns nothing
            // until a row is selected again.
            idProductoSeleccionado = null;
            regresarProducto = "";
            Cursor.Current = Cursors.WaitCursor;
        }

        /************************* ESTABLECER INFORMACIÓN ********************************/
        private void Habilitar()
        {
            // The list is locked while editing so the selection cannot change under the fields
            // being edited.
            productosList.Enabled = false;
            txtCodigo.Enabled = true;
            txtDescripcion.Enabled = true;
            txtDescripcion2.Enabled = true;
            txtBarra.Enabled = true;
            // Purchase price is editable only when permisosUsuario contains "224". Nuevo switches
            // it back on afterwards for new products.
            txtPrecioCompra.Enabled = Globales.permisosUsuario.Contains("224");
            txtPrecioVenta.Enabled = true;
            cboProveedor.Enabled = true;
            cboLinea.Enabled = true;
            cboReferencia.Enabled = true;
            txtFecha.Enabled = true;
            cboMarca.Enabled = true;
            txtUbicacion.Enabled = true;
            esEstacionario.Enabled = true;
            txtCantidadVenta.Enabled = true;
            txtDiasProveedor.Enabled = true;
            txtCicloRevision.Enabled = true;
            chkDisponible.Enabled = true;
            cboUnidadCompra.Enabled = true;
            cboDisponibilidad.Enabled = true;
            txtRestriccionCompra.Enabled = true;

            // True when the chosen reference product has the same internal code as the product
            // itself, that is, the product is its own reference.
            bool esReferenciaParaProducto = false;
            if (cboReferencia.SelectedIndex >= 0)
            {
                esReferenciaParaProducto = txtCodigo.Text.Trim().Equals(this.codigoInternoProductoReferencia[cboReferencia.SelectedIndex]);
            }

            // Minimum and maximum open only in edit mode for a self-referencing product, and only
            // while their current value parses to 0. For code A100 with reference A100, "0.00"
            // unlocks the box while "5.00" or non-numeric text keeps it locked.
            if (Globales.Accion == 3 & esReferenciaParaProducto)
            {
                double tempo;
                txtMinimo.Enabled = (Double.TryParse(txtMinimo.Text.Trim(), out tempo) && (tempo == 0)); //si el valor actual es 0 se habilita para alta/correccion, de lo contrario no se habilita (cambios sugeridos por el sistem)
                txtMaximo.Enabled = (Double.TryParse(txtMaximo.Text.Trim(), out tempo) && (tempo == 0)); //si el valor actual es 0 se habilita para alta/correccion, de lo contrario no se habilita (cambios sugeridos por el sistem)
            }
            else
            {
                txtMinimo.Enabled = false;
                txtMaximo.Enabled = false;
            }

            txtCodigoFiscal.Enabled = true;
            cboUnidadMedida.Enabled = true;
            txtPorcentaje.Enabled = true;
        }

        /// <summary>
        /// Locks every editing control, unchecks the three checkboxes and undoes the ReadOnly set
        /// by edit mode. Field text is left as it is; callers clear it through Nuevo or limpiar.
        /// </summary>
        private void desHabilitar(bool focoEnBuscar)
        {
            productosList.Enabled = true;
            txtCodigo.Enabled = false;
            txtCodigo.ReadOnly = false;
            txtDescripcion.Enabled = false;
            txtDescripcion2.Enabled = false;
            txtBarra.Enabled = false;
            txtPrecioCompra.Enabled = false;
            txtPrecioVenta.Enabled = false;
            cboProveedor.Enabled = false;
            cboLinea.Enabled = false;
            cboReferencia.Enabled = false;
            txtFecha.Enabled = false;
            cboMarca.Enabled = false;
            txtMinimo.Enabled = false;
            txtMaximo.Enabled = false;
            txtCantidad.Enabled = false;
            txtMaximo.Enabled = false;
            txtMinimo.Enabled = false;
            txtUbicacion.Enabled = false;
            esPropio.Enabled = false;
            esPropio.Checked = false;
            esEstacionario.Enabled = false;
            esEstacionario.Checked = false;
            txtCantidadVenta.Enabled = false;
            txtDiasProveedor.Enabled = false;
            txtCicloRevision.Enabled = false;
            chkDisponible.Enabled = false;
            chkDisponible.Checked = false;
            cboUnidadCompra.Enabled = false;
            cboDisponibilidad.Enabled = false;
            txtRestriccionCompra.Enabled = false;
            txtCodigoFiscal.Enabled = false;
            cboUnidadMedida.Enabled = false;
            txtPorcentaje.Enabled = false;

            if (focoEnBuscar)
            {
                txtBuscar.Focus();
            }
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            regreso();
        }

        /// <summary>
        /// Runs on Enter in the list. It hands the selected code to Opener and closes, or does
        /// nothing if no code has been captured.
        /// </summary>
        private void regreso()
        {
            if (regresarProducto.Trim().Length == 0)
            {
                return;
            }
            Opener.establecerCodigoBuscado(regresarProducto);
            disposeForm();
        }
        private void llenarCombos(String idLinea, String idMarca, String idProveedor)
        {
            foreach (String linea in this.idLinea)
            {
                if (linea == idLinea)
                {
                    this.cboLinea.SelectedIndex = this.idLinea.IndexOf(idLinea);
                    break;
                }

            }

            foreach (String marca in this.idMarca)
            {

                if (marca == idMarca)
                {
                    this.cboMarca.SelectedIndex = this.idMarca.IndexOf(idMarca);
                    break;
                }
            }

            foreach (String prove in this.idProveedor)
            {
                if (prove == idProveedor)
                {
                    this.cboProveedor.SelectedIndex = this.idProveedor.IndexOf(idProveedor);
                    break;
                }
            }

        }


        /// <summary>
        /// Used after a delete. It resets only the general fields plus minimum and quantity,
        /// leaving the other branch fields untouched.
        /// </summary>
        private void limpiar()
        {
            txtBuscar.Focus();
            txtPrecioCompra.Text = "0.00";

            txtPrecioVenta.Text = "0.00";
            cboLinea.SelectedIndex = -1;
            cboMarca.SelectedIndex = -1;
            cboReferencia.SelectedIndex = -1;
            cboProveedor.SelectedIndex = -1;

            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txtMinimo.Text = "0.00";
            txtCodigo.Text = "";
            txtCodigo.Tag = "0";
            txtDescripcion.Text = "";
            txtDescripcion2.Text = "";
            txtBarra.Text = "";
            txtUbicacion.Text = "";
            txtCantidad.Text = "0.00";
        }

        private void Nuevo()
        {

            // Habilitar runs first and the values are reset afterwards, because Habilitar reads
            // cboReferencia and txtCodigo to decide whether minimum and maximum may be edited.
            Habilitar();

            // Overrides the purchase-price permission check made in Habilitar, so a new product
            // can always take a purchase price.
            txtPrecioCompra.Enabled = true;
            txtPrecioCompra.Text = "0.00";

            txtPrecioVenta.Text = "0.00";
            cboLinea.SelectedIndex = -1;
            cboMarca.SelectedIndex = -1;
            cboProveedor.SelectedIndex = -1;
            cboReferencia.SelectedIndex = -1;
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txtMinimo.Text = "0.00";
            txtCodigo.Text = "";
            txtCodigo.Tag = "0";
            txtDescripcion.Text = "";
            txtDescripcion2.Text = "";
            txtBarra.Text = "";
            txtUbicacion.Text = "";
            txtCantidad.Text = "0.00";
            txtCantidadVenta.Text = "0.00";

            txtCantidad.Enabled = true;
            txtMaximo.Enabled = true;
            txtMinimo.Enabled = true;

            txtDiasProveedor.Enabled = true;
            txtCicloRevision.Enabled = true;

            txtDiasProveedor.Text = "0.00";
            txtCicloRevision.Text = "0.00";
            txtDiasSeguridad.Text = "0.00";
            txtCodigoCompuesto.Text = "000-000-0000";
            txtRestriccionCompra.Text = "0.00";
            // These assignments require items in each combo. cboUnidadMedida has at least its
            // placeholder only when cargarUnidadMedida succeeded.
            cboDisponibilidad.SelectedIndex = 0;
            cboUnidadCompra.SelectedIndex = 0;
            txtCodigoFiscal.Text = "";
            cboUnidadMedida.SelectedIndex = 0;
            txtPorcentaje.Text = "0.00";
            // Both group boxes end disabled, which disables every field inside them regardless of
            // each field's own Enabled value. Callers that start editing, such as the new-product
            // button, must enable the groups again afterwards.
            grupoInformacionSucursal.Enabled = false;
            grupoInformacionGeneral.Enabled = false;

        }

        #endregion FUNCIONES Y METODOS

        #region MENU SUPERIOR

        /*menu editar, boton editar*/
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar producto", this.Text);
                return;
            }
            Globales.Accion = 3;
            btnAltaProductos.Enabled = false;
            btnModificarProductos.Enabled = false;
            btnGuardarCambios.Enabled = true;
            btnRegresar.Enabled = true;
            Habilitar();
        }

        /*menu de nuevo, boton nuevo*/
        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            productosList.Enabled = false;
            Globales.Accion = 2;
            btnAltaProductos.Enabled = false;
            btnModificarProductos.Enabled = false;
            btnGuardarCambios.Enabled = true;
            btnRegresar.Enabled = true;
            Nuevo();
        }

        // guardar cambios menu
        private void grabarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!validarcampos())
            {
                return;
            }
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtBarra.Text.Trim();
            oProductos.descripcion = txtDescripcion.Text.Trim();
            oProductos.precioVenta = double.Parse(txtPrecioVenta.Text);
            oProductos.iva = 0;
            oProductos.idLinea = int.Parse((idLinea[cboLinea.SelectedIndex]));
            oProductos.idMarca = int.Parse(idMarca[cboMarca.SelectedIndex]);
            oProductos.fechaAlta = DateTime.Now.ToString("yyyy-MM-dd");
            oProductos.idProveedor = int.Parse((idProveedor[cboProveedor.SelectedIndex]));
            oProductos.precioCompra = double.Parse(txtPrecioCompra.Text);
            oProductos.descripcion2 = txtDescripcion2.Text.Trim();
            oProductos.reorden = double.Parse(txtMinimo.Text);

            btnAltaProductos.Enabled = Globales.permisosUsuario.Contains("221");
            btnModificarProductos.Enabled = Globales.permisosUsuario.Contains("222");
            btnGuardarCambios.Enabled = false;

            btnRegresar.Enabled = false;
            if (oProductos.GuardarProducto() == 0)
            {
                Nuevo();
                desHabilitar(true);
                obtenerProductos();


            }

        }
        //valida campos llenos y campos vacios
        private Boolean validarcampos()
        {
            // Collects every missing or zero field into one message rather than stopping at the
            // first problem. It returns false after showing the message and true when nothing was
            // collected.
            String mensaje = "";
            if (txtCodigo.Text.Trim().Length == 0) mensaje += "-->Un Codigo Interno para el producto\n";

            if (txtDescripcion.Text.Trim().Length == 0) mensaje += "-->Un nombre para el producto\n";

            if (txtBarra.Text.Trim().Length == 0) mensaje += "-->Un Codigo de barras para el producto\n";

            if (txtPrecioVenta.Text.Trim().Length == 0) mensaje += "-->Un precio de venta para el producto\n";

            if (txtPrecioCompra.Text.Trim().Length == 0) mensaje += "-->Un precio de compra para el producto\n";

            if (cboProveedor.SelectedIndex < 0) mensaje += "-->Un proveedor para el producto\n";

            if (cboLinea.SelectedIndex < 0) mensaje += "-->Una Familia para el producto\n";

            if (cboMarca.SelectedIndex < 0) mensaje += "-->Una SubFamilia para el producto\n";

            // A reference product is required only in edit mode (Accion 3).
            if (cboReferencia.SelectedIndex == -1 && Globales.Accion == 3) mensaje += "-->Producto referenciado (Al modificar obligatorio).\n";

            if (double.Parse(txtCantidadVenta.Text.Trim()) == 0) mensaje += "-->Una cantidad de Venta\n";

            if (double.Parse(txtDiasProveedor.Text.Trim()) == 0) mensaje += "-->Los días de entega del proveedor\n";

            // A minimum or maximum counts as missing when it is empty or parses to zero.
            bool minimo = (txtMinimo.Text.Trim().Length == 0 || double.Parse(txtMinimo.Text.Trim()) == 0);

            bool maximo = (txtMaximo.Text.Trim().Length == 0 || double.Parse(txtMaximo.Text.Trim()) == 0);

            // The rules are the same in both modes; only the wording changes. A zero minimum
            // always fails, and the message mentions the reference product when one is selected.
            // For example, in edit mode with a reference chosen and minimum "0.00", the message
            // reads "...que se esta tomando como referencia".
            if (Globales.Accion == 2)
            {
                if ((cboReferencia.SelectedIndex >= 0 & minimo))
                {
                    mensaje += "-->Un inventario Mínimo para el Producto que se esta tomando como referencia.\n";
                }
                else if (minimo)
                {
                    mensaje += "-->Un inventario Mínimo para el Producto.\n";
                }

                if ((cboReferencia.SelectedIndex >= 0 & maximo))
                {
                    mensaje += "-->Un inventario Máximo para el Producto que se esta tomando como referencia.\n";
                }
                else if (maximo)
                {
                    mensaje += "-->Un inventario Máximo para el Producto.\n";
                }
            }
            else
            {
                if ((cboReferencia.SelectedIndex >= 0 & minimo))
                {
                    mensaje += "-->Un inventario Mínimo para el Producto que se esta tomando como referencia.\n";
                }
                else if (minimo)
                {
                    mensaje += "-->Un inventario Mínimo para el producto que se esta Modificando.\n";
                }

                if ((cboReferencia.SelectedIndex >= 0 & maximo))
                {
                    mensaje += "-->Un inventario Máximo para el Producto que se esta tomando como referencia.\n";
                }
                else if (maximo)
                {
                    mensaje += "-->Un inventario Máximo para el producto que se esta Modificando.\n";
                }
            }

            if (double.Parse(txtCicloRevision.Text.Trim()) == 0) mensaje += "-->El ciclo de Revisión\n";

            if (txtRestriccionCompra.Text.Trim().Length == 0 || double.Parse(txtRestriccionCompra.Text.Trim()) == 0) mensaje += "-->Una Restriccion de Compra para el producto\n";

            // The location is measured after trimming: "A-1" fails, while "A-12" passes.
            if (txtUbicacion.Text.Trim().Length < 4) mensaje += "-->Una Ubicación para el producto de al menos 4 carácteres\n";

            // When the sucursal app setting is "2", the fiscal code and unit of measure are not
            // required. Otherwise both must be given, and the unit must not be the placeholder at
            // index 0.
            if (!ConfigurationManager.AppSettings["sucursal"].ToString().Equals("2"))
            {
                if (txtCodigoFiscal.Text.Trim().Length == 0) mensaje += "-->Un Código Fiscal para el producto\n";

                if (cboUnidadMedida.SelectedIndex <= 0) mensaje += "-->Una unidad de Medida para el Producto\n";
            }

            if (mensaje.Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar:\n" + mensaje, this.Text);
                return false;
            }

            return true;
        }

        /*menu borrar*/
        private void borrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = 5;
            eliminar();
        }
        /*menu cancelar*/
        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = -1;
            btnAltaProductos.Enabled = Globales.permisosUsuario.Contains("221");
            btnModificarProductos.Enabled = Globales.permisosUsuario.Contains("222");
            btnGuardarCambios.Enabled = false;
            btnRegresar.Enabled = false;
            productosList.Enabled = true;
            Nuevo();
            desHabilitar(true);
        }
        #endregion MENU SUPERIOR

        #region LISTA PRODUCTOS
        //filrar busqueda just donde el texto on letra llets
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrarTabla();

        }

        #endregion LISTA PRODUCTOS

        #region BOTONES (SUPERIOR)
        //new
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Accion is set to 2 before calling Nuevo, so the mode-dependent reference handlers
            // already see new-product mode while fields are being reset.
            productosList.Enabled = false;
            Globales.Accion = 2;
            btnAltaProductos.Enabled = false;
            btnModificarProductos.Enabled = false;
            btnGuardarCambios.Enabled = true;
            btnRegresar.Enabled = true;
            Nuevo();
            // Overrides the 0.00 set by Nuevo, because validarcampos rejects a sale quantity of
            // zero.
            txtCantidadVenta.Text = "1.00";

            // Habilitar never enables esPropio, so new-product mode enables it here.
            esPropio.Enabled = true;
            esEstacionario.Enabled = true;
            chkDisponible.Enabled = true;

            // The search box is locked so the list cannot be refiltered mid-edit. The groups are
            // re-enabled here because Nuevo left them disabled.
            txtBuscar.Enabled = false;
            grupoInformacionGeneral.Enabled = true;
            grupoInformacionSucursal.Enabled = true;
            txtCodigo.Focus();
        }

        //editar
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Edit needs a product already loaded into the fields, shown by a non-empty code box.
            if (txtCodigo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar producto", this.Text);
                return;
            }
            Globales.Accion = 3;

            btnAltaProductos.Enabled = false;
            btnModificarProductos.Enabled = false;
            btnGuardarCambios.Enabled = true;
            btnRegresar.Enabled = true;
            Habilitar();
            // The internal code becomes read-only in edit mode so the product's key cannot be
            // changed.
            txtCodigo.ReadOnly = true;
            txtBuscar.Enabled = false;

            // Users whose permisosUsuario contains "221" get both groups. Others get only the
            // branch group, so the general fields stay inaccessible even though Habilitar enabled
            // them one by one.
            if (Globales.permisosUsuario.Contains("221")) // No se podra modificar este campo sin los permisos correspondientes.
            {
                grupoInformacionGeneral.Enabled = true;
                grupoInformacionSucursal.Enabled = true;
                txtCodigo.Focus();
            }
            else
            {
                grupoInformacionSucursal.Enabled = true;
                txtRestriccionCompra.Focus();
            }

        }

        //guardar
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ejecutaCambios();
            Cursor.Current = Cursors.Default;
        }

        private void ejecutaCambios()
        {
            if (!validarcampos())
            {
                return;
            }
            // The code box's Tag holds the product id: "0" after Nuevo or limpiar, or the loaded
            // id after cargarInformacionProducto.
            oProductos.idProducto = int.Parse(txtCodigo.Tag.ToString());
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtBarra.Text.Trim();
            oProductos.descripcion = txtDescripcion.Text.Trim();
            oProductos.precioVenta = double.Parse(txtPrecioVenta.Text);
            oProductos.iva = 0;
            // The combo indexes are translated to ids through the parallel lists. validarcampos
            // has already ensured that line, brand and supplier each have a selection of 0 or
            // more.
            oProductos.idLinea = int.Parse((idLinea[cboLinea.SelectedIndex]));
            oProductos.idMarca = int.Parse(idMarca[cboMarca.SelectedIndex]);
            oProductos.fechaAlta = DateTime.Now.ToString("yyyy-MM-dd");
            oProductos.idProveedor = int.Parse((idProveedor[cboProveedor.SelectedIndex]));
            oProductos.precioCompra = double.Parse(txtPrecioCompra.Text);
            oProductos.descripcion2 = txtDescripcion2.Text.Trim();
            oProductos.reorden = double.Parse(txtMinimo.Text);
            oProductos.cantidad = double.Parse(txtCantidad.Text);
            oProductos.ubicacion = txtUbicacion.Text.Trim();
            oProductos.productoReferencia = cboReferencia.SelectedIndex >= 0 ? int.Parse((idProductoReferencia[cboReferencia.SelectedIndex])) : 0;
            oProductos.esPropio = esPropio.Checked ? 1 : 0;
            oProductos.esEstacionario = esEstacionario.Checked ? 1 : 0;
            oProductos.cantidadVenta = double.Parse(txtCantidadVenta.Text);
            oProductos.nemonicoProveedor = nemonicoProveedor[cboProveedor.SelectedIndex];
            oProductos.diasEntregaProveedor = double.Parse(txtDiasProveedor.Text);
            // Safety days come from the read-only box that txtDiasProveedor_Leave computes; they
            // are not typed by the user.
            oProductos.diasSeguridad = double.Parse(txtDiasSeguridad.Text);
            oProductos.cicloRevision = double.Parse(txtCicloRevision.Text);
            oProductos.disponibleEnSucursal = chkDisponible.Checked ? 1 : 0;
            oProductos.campoAux = "";
            oProductos.clasificacion = txtClasificacion.Text;
            // Combo indexes are cast straight to the enum, so the enum's numeric values must
            // follow the designer item order: index 0 PIEZAS through 11 TONELADAS here, and the
            // three availability entries below.
            oProductos.unidadCompra = (Globales.UnidadDeCompra)cboUnidadCompra.SelectedIndex;
            oProductos.restriccionCompra = double.Parse(txtRestriccionCompra.Text.Trim());
            oProductos.disponibilidad = (Globales.DisponibilidadProducto)cboDisponibilidad.SelectedIndex;

            oProductos.maximo = double.Parse(txtMaximo.Text.Trim());
            oProductos.minimo = double.Parse(txtMinimo.Text.Trim());
            oProductos.codigoFiscal = txtCodigoFiscal.Text.Trim();
            // When the sucursal setting is "2", validation allows the placeholder, so "---" can be
            // sent as the unit key.
            oProductos.claveUnidad = claveUnidad[cboUnidadMedida.SelectedIndex];
            oProductos.porcentajePrecio = double.Parse(txtPorcentaje.Text);

            btnAltaProductos.Enabled = Globales.permisosUsuario.Contains("221");
            btnModificarProductos.Enabled = Globales.permisosUsuario.Contains("222");
            btnGuardarCambios.Enabled = false;
            btnRegresar.Enabled = false;

            // "0" stands for no referenced product.
            if (cboReferencia.SelectedIndex != -1)
            {
                oProductos.productoReferenciadoCodigoInterno = this.codigoInternoProductoReferencia[cboReferencia.SelectedIndex];
            }
            else
            {
                oProductos.productoReferenciadoCodigoInterno = "0";
            }

            // Order matters after a successful save. filtrarTabla runs while Accion is still 3, so
            // it reselects the edited product, and only afterwards is Accion reset to -1.
            if (oProductos.GuardarProducto() == 0)
            {
                Nuevo();
                desHabilitar(true);
                obtenerProductos();
                filtrarTabla();

                txtBuscar.Enabled = true;

                if (Globales.Accion == 2) // En caso de ser un documento nuevo dejamos el focus en el primer campo.
                {
                    txtBuscar.Select();
                }

                Globales.Accion = -1;
            }
        }

        //eliminar 
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Sets delete mode before running the shared delete routine.
            Globales.Accion = 5;
            eliminar();
        }

        private void eliminar()
        {
            // Deleting needs both a loaded product and a highlighted row.
            if (txtCodigo.Text.Trim().Length == 0)
            {
                return;
            }

            if (productosList.SelectedItems.Count == 0)
            {
                return;
            }

            // The confirmation shows the description from the row's third sub-item.
            if (MessageBox.Show("¿Confirma que desea eliminar el producto " + productosList.SelectedItems[0].SubItems[2].Text + "?",
                this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }



            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtBarra.Text.Trim();

            // The id is taken from the highlighted row's hidden first column, not from the code
            // box's Tag, so the row currently selected is the one deleted.
            oProductos.idProducto = int.Parse(productosList.SelectedItems[0].Text);

            if (oProductos.EliminarProductos() == 0)
            {
                btnAltaProductos.Enabled = Globales.permisosUsuario.Contains("221");
                btnModificarProductos.Enabled = Globales.permisosUsuario.Contains("222");
                btnGuardarCambios.Enabled = false;
                // Delete permission ("223") is restored along with new and edit after a successful
                // delete.
                btnBorrarProductos.Enabled = Globales.permisosUsuario.Contains("223");
                btnRegresar.Enabled = false;
                desHabilitar(true);
                obtenerProductos();
                limpiar();
                txtBuscar.Enabled = true;
                txtBuscar.Focus();
                productosList.Enabled = true;
                filtrarTabla();
            }
            else
            {
                MessageBox.Show("No se pudo eliminar el Producto.", this.Text);
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Cancel sets Accion to -1 before calling Nuevo, so the reference handler's new/edit
            // branch does not re-enable quantity, minimum and maximum during the reset.
            Globales.Accion = -1;
            btnAltaProductos.Enabled = Globales.permisosUsuario.Contains("221");
            btnModificarProductos.Enabled = Globales.permisosUsuario.Contains("222");
            btnGuardarCambios.Enabled = false;
            btnRegresar.Enabled = false;
            productosList.Enabled = true;
            Nuevo();
            desHabilitar(true);
            txtBuscar.Enabled = true;
            txtBuscar.Select();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {


        }

        private void ventasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disposeForm();
        }

        //validacion en textboxes
        private void txtDescripcion_Leave(object sender, EventArgs e)
        {
            // Descriptions are stored upper-cased, which is what filtrarTabla's upper-cased prefix
            // search relies on.
            txtDescripcion.Text = txtDescripcion.Text.ToUpper();
        }

        private void txtDescripcion2_Leave(object sender, EventArgs e)
        {
            txtDescripcion2.Text = txtDescripcion2.Text.ToUpper();
        }

        private void txtBarra_Leave(object sender, EventArgs e)
        {
            txtBarra.Text = txtBarra.Text.ToUpper();
        }

        private void txtPrecioCompra_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering for numeric boxes is delegated to Globales.soloNumeros, and each Leave
            // handler calls Globales.resetValor on its own box.
            Globales.soloNumeros(e, txtPrecioCompra);
        }

        private void txtPrecioVenta_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtPrecioVenta);
        }

        private void txtPrecioCompra_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtPrecioCompra);
        }

        private void txtPrecioVenta_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtPrecioVenta);
        }

        #endregion

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disposeForm();
        }

        private void txtReorden_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to txtMinimo's KeyPress event.
            Globales.soloNumeros(e, txtMinimo);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to txtCantidad's KeyPress event.
            Globales.soloNumeros(e, txtCantidad);
        }

        private void txtCantidad_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtCantidad);
        }

        private void textBox1_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Wired to txtCantidadVenta's KeyPress event.
            Globales.soloNumeros(e, txtCantidadVenta);
        }

        private void txtCantidadVenta_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtCantidadVenta);
        }

        private void txtVentaDiaria_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtVentaDiaria);
        }


        private void txtDiasProveedor_Leave(object sender, EventArgs e)
        {
            Double tempo = 0;

            // resetValor runs first so the parse below sees the normalized text.
            Globales.resetValor(txtDiasProveedor); //ajustar de ser necesario

            // Safety days equal delivery days times Globales.porcentajeDiasSeguridad. With a
            // factor of 0.5, 10 delivery days give "5.00". Zero or non-numeric input gives "0.00".
            if (Double.TryParse(txtDiasProveedor.Text.Trim(), out tempo) && tempo > 0)
            {
                txtDiasSeguridad.Text = ((tempo) * Globales.porcentajeDiasSeguridad).ToString("N");
            }
            else
            {
                txtDiasSeguridad.Text = "0.00";
            }


        }

        private void txtDiasSeguridad_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtDiasSeguridad);
        }

        private void txtCicloRevision_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtCicloRevision);
        }

        private void txtDiasProveedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtDiasProveedor);
        }

        private void txtDiasSeguridad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtDiasSeguridad);
        }

        private void txtCicloRevision_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtCicloRevision);
        }

        private void cboMarca_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboReferencia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In new or edit mode, clearing the reference resets quantity, minimum and maximum to
            // 0.00 and unlocks them so they can be typed.
            if (cboReferencia.SelectedIndex < 0)
            {
                if (Globales.Accion == 3 || Globales.Accion == 2)
                {
                    txtCantidad.Text = "0.00";
                    txtMinimo.Text = "0.00";
                    txtMaximo.Text = "0.00";

                    txtCantidad.Enabled = true;
                    txtMinimo.Enabled = true;
                    txtMaximo.Enabled = true;
                    return;
                }
            }

            
            // With a reference selected, or outside new and edit modes, the quantity is locked.
            txtCantidad.Enabled = false;

            if ( cboReferencia.SelectedIndex < 0 )
            {
                return;
            }

            // Looks up the reference product by its internal code. When a product is being loaded,
            // this replaces the quantity, minimum and maximum just loaded with the referenced
            // product's values.
            String codigoBarraInterno = this.codigoInternoProductoReferencia[cboReferencia.SelectedIndex];
            buscarProducto(codigoBarraInterno);
        }
        private void buscarProducto(string codigoBarra)
        {
            //obtener el inventario minimo y maixmo si se selecciono un producto de referencia
            try
            {


                // The same code goes into both the barcode and internal-code fields before the
                // lookup.
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;
                if (oProductos.BuscarCantidadVenta() == 0)
                {
                    txtCantidad.Text = oProductos.existencia.ToString("N");
                    txtMinimo.Text = oProductos.minimo.ToString("N");
                    txtMaximo.Text = oProductos.maximo.ToString("N");

                    // Minimum and maximum unlock only when the stored value is 0, the reference is
                    // the product itself, and the form is in new or edit mode.
                    txtMinimo.Enabled = (oProductos.minimo == 0 && codigoBarra.Equals(txtCodigo.Text.Trim()) && (Globales.Accion == 2 || Globales.Accion == 3));
                    txtMaximo.Enabled = (oProductos.maximo == 0 && codigoBarra.Equals(txtCodigo.Text.Trim()) && (Globales.Accion == 2 || Globales.Accion == 3));
                }
            }
            catch
            {
                // Any failure during the lookup locks both fields.
                txtMinimo.Enabled = false;
                txtMaximo.Enabled = false;
            }
        }

        private void filtroLista_TextChanged(object sender, EventArgs e)
        {
            filtrarTabla();
        }

        private void cargarInformacionProducto()
        {
            if (productosList.SelectedItems.Count == 0)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Tag is reset and the reference cleared before the lookup, so a failed lookup leaves
            // Tag at "0", which verImagenProducto rejects.
            txtCodigo.Tag = "0";
            cboReferencia.SelectedIndex = -1;
            oProductos.idProducto = int.Parse(productosList.SelectedItems[0].Text.Trim());
            idProductoSeleccionado = oProductos.idProducto + "";

            if (oProductos.BuscarProducto() == 0)
            {
                regresarProducto = oProductos.codigoInterno;
                txtCodigo.Tag = oProductos.idProducto + "";
                txtCodigo.Text = regresarProducto;
                txtDescripcion.Text = oProductos.descripcion;
                txtDescripcion2.Text = oProductos.descripcion2;
                txtBarra.Text = oProductos.codigoBarra;
                txtPrecioCompra.Text = oProductos.precioCompra.ToString("N");
                txtPrecioVenta.Text = oProductos.precioVenta.ToString("N");
                txtFecha.Text = oProductos.fechaAlta;
                txtCantidad.Text = oProductos.cantidad + "";
                txtUbicacion.Text = oProductos.ubicacion.Trim();

                // IndexOf returns -1 when an id is missing from the loaded catalog, which leaves
                // that combo with no selection.
                cboLinea.SelectedIndex = idLinea.IndexOf(oProductos.idLinea + "");
                cboMarca.SelectedIndex = idMarca.IndexOf(oProductos.idMarca + "");
                cboProveedor.SelectedIndex = idProveedor.IndexOf(oProductos.idProveedor + "");

                esPropio.Checked = (oProductos.esPropio == 0 ? false : true);
                esEstacionario.Checked = (oProductos.esEstacionario == 0 ? false : true);
                txtCodigoCompuesto.Text = oProductos.codigoCompuesto;
                txtCantidadVenta.Text = oProductos.cantidadVenta.ToString("N");
                txtClasificacion.Text = oProductos.clasificacion;
                txtVentaDiaria.Text = oProductos.promedioVentaDiario.ToString("N");
                txtDiasProveedor.Text = oProductos.diasEntregaProveedor.ToString("N");
                txtDiasSeguridad.Text = oProductos.diasSeguridad.ToString("N");
                txtMinimo.Text = oProductos.minimo.ToString("N");
                txtMaximo.Text = oProductos.maximo.ToString("N");
                txtCicloRevision.Text = oProductos.cicloRevision.ToString("N");
                chkDisponible.Checked = (oProductos.disponibleEnSucursal == 1 ? true : false);
                // The reference is set after the code box is filled, because the reference handler
                // compares the reference code with txtCodigo to decide whether minimum and maximum
                // may be edited.
                cboReferencia.SelectedIndex = idProductoReferencia.IndexOf(oProductos.productoReferencia + "");
                cboUnidadCompra.SelectedIndex = (int)oProductos.unidadCompra;
                txtRestriccionCompra.Text = oProductos.restriccionCompra.ToString("N");
                cboDisponibilidad.SelectedIndex = (int)oProductos.disponibilidad;

                txtCodigoFiscal.Text = oProductos.codigoFiscal;
                // Falls back to the placeholder when the stored unit key is not in claveUnidad.
                cboUnidadMedida.SelectedIndex = claveUnidad.Contains(oProductos.claveUnidad) ? claveUnidad.IndexOf(oProductos.claveUnidad) : 0;
                txtPorcentaje.Text = oProductos.porcentajePrecio.ToString("N");

            }
            Cursor.Current = Cursors.Default;
        }

        private void productosList_DoubleClick(object sender, EventArgs e)
        {
            cargarInformacionProducto();
        }

        private void productosList_SelectedIndexChanged(object sender, EventArgs e)
        {
            regresarProducto = "";
            if (productosList.SelectedItems.Count > 0)
            {
                // Sub-item 1 is the hidden internal-code column. Capturing it here lets Enter
                // return a product without loading it first.
                regresarProducto = productosList.SelectedItems[0].SubItems[1].Text.Trim();
            }
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus from the search box into the results list.
            if (e.KeyData == Keys.Down && productosList.Items.Count > 0)
            {
                productosList.Select();
            }
        }

        private void productosList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter returns the selected product and Insert loads it for viewing or editing. The
            // Up arrow on the first row goes back to the search box.
            if (e.KeyData == Keys.Enter && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0)
            {
                regreso();
            }

            if (e.KeyData == Keys.Up && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0 &&
                productosList.SelectedItems[0].Index == 0)
            {
                txtBuscar.Focus();
            }

            if (e.KeyData == Keys.Insert && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0)
            {
                cargarInformacionProducto();
            }
        }

        private void txtRestriccionCompra_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtRestriccionCompra);
        }

        private void txtRestriccionCompra_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtRestriccionCompra);
        }

        /*verifica que al crear un producto el combo maximo y mínimo no tenga valores*/
        private void cboReferencia_Leave(object sender, EventArgs e)
        {
            // Covers leaving the combo with no reference in new mode when the selected index never
            // changed, so SelectedIndexChanged did not fire.
            if (Globales.Accion == 2 && cboReferencia.SelectedIndex == -1)
            {
                txtCantidad.Text = "0.00";
                txtMinimo.Text = "0.00";
                txtMaximo.Text = "0.00";

                txtCantidad.Enabled = true;
                txtMinimo.Enabled = true;
                txtMaximo.Enabled = true;
            }
        }

        private void frmProductos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled code box means edit or new mode is active, because only Habilitar enables
            // it.
            if (txtCodigo.Enabled)
            {
                if (MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ",
                    this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            // Accion lives in Globales, outside this form, so it is put back to -1 when the window
            // closes.
            Globales.Accion = -1;
        }

        private void txtMinimo_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtMinimo);
        }

        private void txtMaximo_Leave(object sender, EventArgs e)
        {
            Globales.resetValor(txtMaximo);
        }

        private void txtUbicacion_Leave(object sender, EventArgs e)
        {
            txtUbicacion.Text = txtUbicacion.Text.Trim().ToUpper();
        }

        private void txtDescripcion2_TextChanged(object sender, EventArgs e)
        {
            // Keeps the second description to at most three lines. A fourth line is undone by
            // sending a Backspace.
            if (txtDescripcion2.Lines.Length > 3)
            {
                SendKeys.Send("{BACKSPACE}");
            }
        }

        private void txtDescripcion_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes in the text fields are screened by Globales.validaCaracteresEspeciales.
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtDescripcion2_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBarra_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtUbicacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            verImagenProducto();
        }

        private void verImagenProducto()
        {
            Boolean mostrarImagen = true;
            // The image path is the images folder plus the product code, with asterisks removed;
            // code "A*100" maps to servidorImagenes + "A100.jpg".
            String nombreImagen = Globales.servidorImagenes + txtCodigo.Text.Trim();
            String extencionImagen = ".jpg";

            nombreImagen = nombreImagen.Replace("*", "");

            // Needs a product loaded from the list, whose id is kept in the code box's Tag.
            if (int.Parse(txtCodigo.Tag.ToString()) == 0)//VALIDAR QUE EL PRODUCTO ESTE CARGADO
            {
                MessageBox.Show("Para visualizar la imagen debe de cargar un Producto.", this.Text);
                return;
            }

            if (!File.Exists(nombreImagen + ".jpg"))//VALIDAR SI LA IMAGEN EXISTE
            {
                if (MessageBox.Show("El producto no contiene una imagen asignada. ¿Desea asignara en este momento?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Jpg|*.jpg";
                dialog.FileName = null;

                if (dialog.ShowDialog() != DialogResult.Cancel) //COPIAR EL ARCHIVO AL DIRECTORIO PARA LAS IMAGENES DE PRODUCTOS
                {
                    try
                    {
                        String sourceFile = dialog.FileName;
                        String extension = System.IO.Path.GetExtension(sourceFile);
                        // The picked file's own extension is appended and extencionImagen cleared,
                        // so the final path passed on carries exactly one extension.
                        nombreImagen += extension;
                        // Copy fails if the target already exists or the folder is unreachable;
                        // either case is caught, and the message replaces the image window.
                        System.IO.File.Copy(sourceFile, nombreImagen);
                        extencionImagen = "";
                    }
                    catch
                    {
                        MessageBox.Show("La imagen no se pudo cargar. Favor de validar", this.Text);
                        mostrarImagen = false;
                    }

                }
                else
                {
                    return;
                }
            }

            if (!mostrarImagen)
            {
                return;
            }


            frmImagenProducto imgProducto = new frmImagenProducto();
            // Passes the image path, code, both descriptions and this form to the image window.
            imgProducto.inicializar(nombreImagen + extencionImagen, txtCodigo.Text.Trim(), txtDescripcion.Text.Trim(), txtDescripcion2.Text.Trim(), this);
        }

        private void productosContPaqExporta_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            oQueryContPAQi.Limpiar();
            // Reads rows where CSTATUSP01 is 1, ordered by name, from the ContPAQi products table,
            // then hands the result to Globales.exportarExcel.
            oQueryContPAQi.EjecutarSelectOle(String.Format("SELECT CIDPRODU01,CCODIGOP01,CNOMBREP01,CCLAVESAT FROM {0} where CSTATUSP01=1 ORDER BY CNOMBREP01", SelbeFen.ConexionContPAQi.ProductosContPAQi.tabla));
            Globales.exportarExcel(oQueryContPAQi.Resultado, "PRODUCTOS_CONTPAQ", "PRODUCTOS_CONTPAQ");
            Cursor.Current = Cursors.Default;
        }

        private void toolImagenProducto_Click(object sender, EventArgs e)
        {
            verImagenProducto();
        }
    }
}
