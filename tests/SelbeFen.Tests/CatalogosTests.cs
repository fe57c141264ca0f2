/*
 * Tests each catalog window end to end. Each test opens the form, types into its private controls
 * found by reflection, and clicks its toolbar buttons. It then checks the resulting rows in the
 * local database, and in the central one for catalogs whose general parameter is switched on
 * around the save. Catalog classes are also called directly to reach their error paths, whose
 * message boxes Dialogos closes and records in Mensajes. The constructor reuses or starts the
 * admin session, and Dispose disposes every window still open and stops the dialog timer.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    // Cada catálogo guarda, busca y borra por su ventana contra MariaDB; una ruta de error por clase.
    public class CatalogosTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Mensajes only holds messages shown during
        /// the current test.
        /// </summary>
        readonly Dialogos dialogos = new Dialogos();

        public CatalogosTests()
        {
            Base.Sesion();
        }

        public void Dispose()
        {
            // OpenForms is copied to a list first because disposing a form removes it from that
            // collection; this also clears windows a failed test left open.
            foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) f.Dispose();
            dialogos.Dispose();
        }

        System.Collections.Generic.List<string> Mensajes { get { return dialogos.Mensajes; } }
        /// <summary>
        /// Walks up the base types because GetField does not return private fields declared on a
        /// base class. A missing name throws ArgumentException carrying the name, so a renamed
        /// control fails the test at once.
        /// </summary>
        static object Campo(object o, string nombre)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo campo = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (campo != null) return campo.GetValue(o);
            }
            throw new ArgumentException(nombre);
        }

        static T C<T>(Form f, string nombre) { return (T)Campo(f, nombre); }

        /// <summary>
        /// Setting Text raises TextChanged as typing would, but no key events fire.
        /// </summary>
        static void Escribir(Form f, string nombre, string texto) { C<Control>(f, nombre).Text = texto; }

        /// <summary>
        /// Toolbar buttons are ToolStripButton and the rest Button; any other field type fails the
        /// cast. Button.PerformClick does nothing unless the button can be selected, so hidden
        /// buttons must be shown first. DoEvents afterwards runs messages the click posted, such as
        /// Dialogos actions queued with BeginInvoke.
        /// </summary>
        static void Clic(Form f, string boton)
        {
            object b = Campo(f, boton);
            if (b is ToolStripButton) ((ToolStripButton)b).PerformClick(); else ((Button)b).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 15 seconds while the condition is false. The
        /// condition is read once more for the assertion, so a form that finishes right at the
        /// limit still passes.
        /// </summary>
        static void Esperar(Func<bool> listo)
        {
            DateTime limite = DateTime.Now.AddSeconds(15);
            while (!listo() && DateTime.Now < limite) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(listo(), "la ventana no terminó de cargar");
        }

        /// <summary>
        /// Waits only for forms whose own type declares a private cargandoInicial field, until it
        /// turns false; unlike Campo, this lookup does not search base classes. The second DoEvents
        /// lets anything posted during loading run before the test touches the form.
        /// </summary>
        static T Abrir<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            Application.DoEvents();
            if (typeof(T).GetField("cargandoInicial", BindingFlags.NonPublic | BindingFlags.Instance) != null) Esperar(() => !(bool)Campo(f, "cargandoInicial"));
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// The whole result table; the select must succeed, which EjecutarSelect reports with 0.
        /// </summary>
        static DataTable Consulta(string sql, bool central = false)
        {
            QueryInternet q = central ? new QueryInternet() : new Query();
            Assert.Equal(0, q.EjecutarSelect(sql));
            return q.Resultado;
        }

        /// <summary>
        /// Text of the first cell, or null when no row matches; ids and statuses are compared as
        /// strings this way, such as "0" after a delete.
        /// </summary>
        static string Valor(string sql, bool central = false)
        {
            object v = Base.Escalar(sql, central);
            return v == null ? null : v.ToString();
        }

        /// <summary>
        /// FindStringExact ignores case, and the test fails when no item matches. The protected
        /// OnDoubleClick is invoked by reflection, so the form's DoubleClick handler loads the
        /// selected item as a user's double click would.
        /// </summary>
        static void Elegir(ListBox lista, string texto)
        {
            int i = lista.FindStringExact(texto);
            Assert.True(i >= 0, texto + " no aparece en la lista");
            lista.SelectedIndex = i;
            lista.GetType().GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Sets a general parameter's estatus. The save tests set it to 1 before saving and back to
        /// 0 afterwards, and while it is on the new row must also appear in the central database.
        /// </summary>
        static void Parametro(int parametro, int estatus)
        {
            Assert.Equal(0, new Seguridad { parametro = parametro, estatus = estatus }.CambiarEstatusParametro());
        }

        // Líneas, marcas, gastos y proveedores comparten la ventana de catálogo simple
        void CatalogoSimple<T>(string tabla, string columnaId, string descripcion) where T : Form, new()
        {
            T f = Abrir<T>();
            Clic(f, "toolStripButton1");
            Escribir(f, "txtDescripcion", descripcion);
            Clic(f, "toolStripButton3");
            // Only an active row is taken, so rows with the same description already at estatus 0
            // are ignored; if several are active, Valor returns the first the database gives.
            string id = Valor("select " + columnaId + " from " + tabla + " where estatus=1 and descripcion='" + descripcion + "'");
            Assert.NotNull(id);
            Elegir(C<ListBox>(f, "lstCatalogo"), descripcion);
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            Clic(f, "toolStripButton4");
            // Deletion only sets estatus to 0. The row stays and is found by id, while the
            // description must be gone from the list.
            Assert.Equal("0", Valor("select estatus from " + tabla + " where " + columnaId + "=" + id));
            Assert.Equal(-1, C<ListBox>(f, "lstCatalogo").FindStringExact(descripcion));
            f.Close();
        }

        [Fact]
        public void Lineas_guarda_en_local_y_central_busca_y_borra()
        {
            // With parameter 8 on during the save, the line must also exist in the central
            // database; the other catalogs do the same with their own parameter numbers.
            Parametro(8, 1);
            CatalogoSimple<frmLineas>("lineas", "idLinea", "LINEA PRUEBA");
            Assert.NotNull(Valor("select idLinea from lineas where descripcion='LINEA PRUEBA'", true));
            Parametro(8, 0);
        }

        [Fact]
        public void Marcas_guarda_en_local_y_central_busca_y_borra()
        {
            Parametro(9, 1);
            CatalogoSimple<frmMarcas>("marcas", "idMarca", "MARCA PRUEBA");
            Assert.NotNull(Valor("select idMarca from marcas where descripcion='MARCA PRUEBA'", true));
            Parametro(9, 0);
        }

        [Fact]
        public void Gastos_guarda_en_local_y_central_busca_y_borra()
        {
            //Un concepto guardado sin afectar internet adelanta el folio local al del central
            Globales.Accion = 2;
            Assert.Equal(0, new Gastos { descripcion = "GASTO SOLO LOCAL" }.GuardarGastos());
            Parametro(7, 1);
            CatalogoSimple<frmGastos>("catalogogastos", "idGasto", "GASTO PRUEBA");
            // The id given locally must equal the one stored centrally despite the extra
            // local-only row saved above.
            Assert.Equal(Valor("select idGasto from catalogogastos where descripcion='GASTO PRUEBA'"), Valor("select idGasto from catalogogastos where descripcion='GASTO PRUEBA'", true));
            Parametro(7, 0);
        }

        [Fact]
        public void Proveedores_guarda_en_local_y_central_busca_y_borra()
        {
            Parametro(5, 1);
            CatalogoSimple<frmProveedores>("proveedores", "idProveedor", "PROVEEDOR PRUEBA");
            Assert.NotNull(Valor("select idProveedor from proveedores where descripcion='PROVEEDOR PRUEBA'", true));
            Parametro(5, 0);
        }

        [Fact]
        public void Catalogo_simple_no_repite_una_descripcion()
        {
            // Saving the same object twice reaches each class's duplicate path: the first save
            // returns 0 and the second returns 1.
            Lineas l = new Lineas { descripcion = "LINEA DOBLE" };
            Globales.Accion = 2;
            Assert.Equal(0, l.GuardarLineas());
            Assert.Equal(1, l.GuardarLineas());
            // Assert.Contains on a list compares whole elements, so a captured message must equal
            // this text exactly; prefix checks use the predicate form instead.
            Assert.Contains("No se pudo guardar los cambios", Mensajes);
            Marcas m = new Marcas { descripcion = "MARCA DOBLE" };
            Assert.Equal(0, m.GuardarMarca());
            Assert.Equal(1, m.GuardarMarca());
            Gastos g = new Gastos { descripcion = "GASTO DOBLE" };
            Assert.Equal(0, g.GuardarGastos());
            Assert.Equal(1, g.GuardarGastos());
            Proveedor p = new Proveedor { descripcion = "PROVEEDOR DOBLE" };
            Assert.Equal(0, p.GuardarProveedores());
            Assert.Equal(1, p.GuardarProveedores());
        }

        static void DobleClic(Control c)
        {
            // Looked up on Control so it works for any control type; the handler then acts on
            // whatever row or item is current.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static void Fila(DataGridView g, string columna, string valor)
        {
            // Makes the first row whose cell text equals valor current; a null cell value throws
            // NullReferenceException before the comparison.
            foreach (DataGridViewRow r in g.Rows)
                if (r.Cells[columna].Value.ToString() == valor) { g.CurrentCell = r.Cells[columna]; return; }
            Assert.Fail(valor + " no aparece en la tabla");
        }

        // Una colonia de los datos de arranque: su estado, municipio y colonia
        static DataRow Ubicacion()
        {
            // The active colonia with the lowest id, with its municipio and estado; the test stops
            // here if the seed data has none.
            DataTable t = Consulta("select M.idEstado, M.idMunicipio, C.idColonia from colonias C join municipios M on M.idMunicipio=C.idMunicipio where C.estatus=1 order by C.idColonia limit 1");
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0];
        }

        /// <summary>
        /// Each form keeps id lists parallel to its combo items, so IndexOf turns a database id
        /// into a combo index; an id not loaded gives -1, which clears the selection. Combos are
        /// set in estado, municipio, colonia order, and passing conEstado false leaves cboEstado
        /// untouched.
        /// </summary>
        static void Ubicar(Form f, DataRow u, bool conEstado = true)
        {
            if (conEstado) C<ComboBox>(f, "cboEstado").SelectedIndex = C<System.Collections.Generic.List<int>>(f, "idEstado").IndexOf(Convert.ToInt32(u["idEstado"]));
            C<ComboBox>(f, "cboMunicipio").SelectedIndex = C<System.Collections.Generic.List<int>>(f, "idMunicipio").IndexOf(Convert.ToInt32(u["idMunicipio"]));
            C<ComboBox>(f, "cboColonia").SelectedIndex = C<System.Collections.Generic.List<int>>(f, "idColonia").IndexOf(Convert.ToInt32(u["idColonia"]));
        }

        /// <summary>
        /// Stands in for the window that opened frmClientes and records the phone number passed
        /// back through establecerNumeroBuscado; barcode lookups are ignored.
        /// </summary>
        class Receptor : interfaces
        {
            public string numero;
            public void establecerCodigoBuscado(string codigoBarra) { }
            public void establecerNumeroBuscado(string numeroTelefonico) { numero = numeroTelefonico; }
        }

        [Fact]
        public void Clientes_guarda_con_direccion_fiscal_busca_y_borra()
        {
            frmClientes f = Abrir<frmClientes>();
            Clic(f, "toolStripButton1");
            Escribir(f, "txtNombre", "CLIENTE PRUEBA");
            Escribir(f, "txtTelefono", "8110000001");
            Escribir(f, "txtDireccion", "CALLE UNO 100");
            Escribir(f, "txtEntreCalles", "ENTRE DOS Y TRES");
            Ubicar(f, Ubicacion());
            Escribir(f, "txtRFC", "XAXX010101000");
            Clic(f, "toolStripButton3");
            string id = Valor("select idCliente from clientes where telefono='8110000001' and estatus<>0");
            Assert.NotNull(id);
            Assert.Equal("XAXX010101000", Valor("select rfc from direccionesFiscales where idCliente=" + id));
            DataGridView g = C<DataGridView>(f, "dgvClientes");
            Fila(g, "telefono", "8110000001");
            // Double-clicking the grid loads the current row back into the form, including the
            // entre calles text and the RFC from its fiscal address.
            DobleClic(g);
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            Assert.Equal("ENTRE DOS Y TRES", C<TextBox>(f, "txtEntreCalles").Text);
            Assert.Equal("XAXX010101000", C<TextBox>(f, "txtRFC").Text);
            Clic(f, "toolStripButton4");
            Assert.Equal("0", Valor("select estatus from clientes where idCliente=" + id));
            f.Close();
        }

        [Fact]
        public void Clientes_registra_el_numero_de_la_nota_y_lo_regresa()
        {
            Receptor nota = new Receptor();
            Globales.numeroTelefonico = "8110000002";
            // Built by hand instead of with Abrir because Opener, permiteRegreso and esRegistro
            // must be set before Show. Globales.numeroTelefonico is set beforehand too, and the
            // form copies it into txtTelefono.
            frmClientes f = new frmClientes { Opener = nota, permiteRegreso = true, esRegistro = true };
            f.Show();
            Esperar(() => !(bool)Campo(f, "cargandoInicial"));
            Assert.Equal("8110000002", C<TextBox>(f, "txtTelefono").Text);
            Escribir(f, "txtNombre", "CLIENTE DE LA NOTA");
            Escribir(f, "txtDireccion", "CALLE CUATRO 4");
            Ubicar(f, Ubicacion());
            Clic(f, "toolStripButton3");
            // After saving, the form hands the phone number back to its Opener and hides itself.
            Assert.Equal("8110000002", nota.numero);
            Assert.False(f.Visible);
        }

        [Fact]
        public void Clientes_no_repite_un_telefono()
        {
            Globales.Accion = 2;
            Cliente c = new Cliente { descripcion = "CLIENTE DOBLE", telefono = "8110000003", direccion = "X", idMunicipio = 1, idColonia = 1 };
            Assert.Equal(0, c.GuardarDatos());
            // A second save with the same phone must return 1 and show the duplicate-phone
            // message.
            Assert.Equal(1, c.GuardarDatos());
            Assert.Contains("El número telefonico especificado ya existe", Mensajes);
        }

        [Fact]
        public void Direcciones_agrega_una_y_la_pasa_al_pedido()
        {
            Globales.Accion = 2;
            DataRow u = Ubicacion();
            Cliente c = new Cliente { descripcion = "CLIENTE DIRECCIONES", telefono = "8110000004", direccion = "PRINCIPAL 1",
                idMunicipio = Convert.ToInt32(u["idMunicipio"]), idColonia = Convert.ToInt32(u["idColonia"]) };
            Assert.Equal(0, c.GuardarDatos());
            string id = Valor("select idCliente from clientes where telefono='8110000004'");
            Pedido p = new Pedido();
            frmDirecciones ventana = new frmDirecciones();
            // Clic needs btnRegresar visible for PerformClick to act.
            ventana.btnRegresar.Visible = true;
            // The window is driven from the Dialogos timer: add an address, save it, select its
            // row and return it with btnRegresar. The asserts read p right after inicializa, so
            // they expect this response to have run by then.
            dialogos.Responder<frmDirecciones>(d =>
            {
                Clic(d, "toolStripButton1");
                Escribir(d, "txtDireccion", "ENTREGA DOS 200");
                Escribir(d, "txtRecibe", "JUAN");
                Ubicar(d, u, false);
                Clic(d, "toolStripButton3");
                Fila(C<DataGridView>(d, "dgvDirecciones"), "direccion", "ENTREGA DOS 200");
                Clic(d, "btnRegresar");
            });
            ventana.inicializa(id, null, ref p);
            Assert.Equal("ENTREGA DOS 200", p.direccionEntrega);
            Assert.Equal("JUAN", p.recibe);
            // opcion 4 leaves a cuantos count in Globales.oQueryDirecciones; 2 is the client's own
            // address plus the one added in the window.
            DireccionesCliente dc = new DireccionesCliente { opcion = 4, idCliente = id };
            Assert.Equal(0, dc.OperacionDirecciones());
            Assert.Equal("2", Globales.oQueryDirecciones.Resultado.Rows[0]["cuantos"].ToString());
        }

        [Fact]
        public void Municipios_guarda_en_local_y_central_y_busca()
        {
            Parametro(10, 1);
            frmMunicipios f = Abrir<frmMunicipios>();
            Clic(f, "toolStripButton1");
            Escribir(f, "txtDescripcion", "MUNICIPIO PRUEBA");
            C<ComboBox>(f, "cboEstado").SelectedIndex = 0;
            Clic(f, "toolStripButton3");
            string id = Valor("select idMunicipio from municipios where descripcion='MUNICIPIO PRUEBA'");
            Assert.NotNull(id);
            Assert.Equal(id, Valor("select idMunicipio from municipios where descripcion='MUNICIPIO PRUEBA'", true));
            Parametro(10, 0);
            Escribir(f, "txtBuscar", "MUNICIPIO PRUEBA");
            Elegir(C<ListBox>(f, "lstMunicipios"), "MUNICIPIO PRUEBA");
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            Assert.Equal(0, C<ComboBox>(f, "cboEstado").SelectedIndex);
            f.Close();
            // The closed form's idEstado list, of strings here, still gives the id behind combo
            // item 0. This repeats the saved municipio with the same estado, so the save must
            // fail.
            Municipio doble = new Municipio { descripcion = "MUNICIPIO PRUEBA", idTabla = C<System.Collections.Generic.List<string>>(f, "idEstado")[0] };
            Globales.Accion = 2;
            Assert.Equal(1, doble.GuardarMunicipio());
            Assert.Contains("No se pudo guardar la información", Mensajes);
        }

        [Fact]
        public void Colonias_guarda_busca_y_borra()
        {
            frmColonias f = Abrir<frmColonias>();
            Clic(f, "toolStripButton1");
            Escribir(f, "txtColonia", "COLONIA PRUEBA");
            C<ComboBox>(f, "cboMunicipio").SelectedIndex = 0;
            Escribir(f, "txtFlete", "50");
            Escribir(f, "txtParametro", "100");
            Escribir(f, "txtCP", "64000");
            Escribir(f, "txtFleteDomingo", "60");
            Clic(f, "toolStripButton3");
            string id = Valor("select idColonia from colonias where estatus=1 and descripcion='COLONIA PRUEBA'");
            Assert.NotNull(id);
            //Sin flete de domingo se guarda en 0
            Clic(f, "toolStripButton1");
            Escribir(f, "txtColonia", "COLONIA PRUEBA DOS");
            C<ComboBox>(f, "cboMunicipio").SelectedIndex = 0;
            Escribir(f, "txtFlete", "50");
            Escribir(f, "txtParametro", "100");
            Escribir(f, "txtCP", "64000");
            Clic(f, "toolStripButton3");
            Assert.Equal("0.00", Valor("select fleteDomingo from colonias where estatus=1 and descripcion='COLONIA PRUEBA DOS'"));
            Escribir(f, "txtBuscar", "COLONIA PRUEBA");
            ListView l = C<ListView>(f, "lstColonias");
            // Single fails unless exactly one item has this text in its second column, the
            // description; "COLONIA PRUEBA DOS" is also listed but does not match exactly.
            ListViewItem prueba = l.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "COLONIA PRUEBA");
            prueba.Selected = true;
            DobleClic(l);
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            Assert.NotEqual("", C<TextBox>(f, "txtNemonico").Text);
            //Borrar da de baja la colonia que se muestra aunque en la lista se haya elegido otra
            prueba.Selected = false;
            l.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "COLONIA PRUEBA DOS").Selected = true;
            Clic(f, "toolStripButton4");
            Assert.Equal("0", Valor("select estatus from colonias where idColonia=" + id));
            Assert.Equal("1", Valor("select estatus from colonias where descripcion='COLONIA PRUEBA DOS'"));
            f.Close();
            Colonia doble = new Colonia { idColonia = int.Parse(id) };
            // Deleting the colonia again, now at estatus 0, must return 1 with this message.
            Assert.Equal(1, doble.EliminarColonia());
            Assert.Contains("No se pudo eliminar la colonia", Mensajes);
        }

        [Fact]
        public void Sucursales_guarda_en_local_y_central_busca_y_borra()
        {
            Parametro(12, 1);
            frmSucursales f = Abrir<frmSucursales>();
            Clic(f, "toolStripButton1");
            Clic(f, "toolStripButton3");
            // Saving an empty new record shows a message that starts with this text, so a
            // predicate checks the prefix.
            Assert.Contains(Mensajes, m => m.StartsWith("Favor de especificar lo siguiente"));
            Escribir(f, "txtDescripcion", "SUCURSAL PRUEBA");
            Escribir(f, "txtDireccion", "AV PRUEBA 1");
            Escribir(f, "txtPropietario", "DUEÑO");
            Escribir(f, "txtCodigoPostal", "64000");
            Clic(f, "toolStripButton3");
            string id = Valor("select idSucursal from sucursal where descripcion='SUCURSAL PRUEBA'");
            Assert.NotNull(id);
            Assert.NotNull(Valor("select idSucursal from sucursal where descripcion='SUCURSAL PRUEBA'", true));
            Parametro(12, 0);
            Elegir(C<ListBox>(f, "lstSucursales"), "SUCURSAL PRUEBA");
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            //Borrar da de baja la sucursal que se muestra, aunque en la lista ya no haya una elegida
            C<ListBox>(f, "lstSucursales").SelectedIndex = -1;
            Clic(f, "toolStripButton4");
            Assert.Equal(-1, C<ListBox>(f, "lstSucursales").FindStringExact("SUCURSAL PRUEBA"));
            f.Close();
        }

        [Fact]
        public void Usuarios_guarda_en_local_y_central_con_permisos_busca_y_borra()
        {
            Parametro(13, 1);
            frmUsuarios f = Abrir<frmUsuarios>();
            Clic(f, "toolStripButton1");
            Escribir(f, "txtUsuario", "admin");
            Escribir(f, "txtPassword", "x");
            Clic(f, "toolStripButton3");
            // The seeded admin name is rejected as a duplicate; the same new record is then saved
            // under another name.
            Assert.Contains("El nombre de usuario especificado ya existe", Mensajes);
            Escribir(f, "txtUsuario", "prueba");
            Clic(f, "toolStripButton3");
            string id = Valor("select idUsuario from usuarios where usuario='prueba' and estatus=1");
            Assert.NotNull(id);
            Assert.Equal(id, Valor("select idUsuario from usuarios where usuario='prueba'", true));
            Parametro(13, 0);
            Elegir(C<ListBox>(f, "lstUsuarios"), "prueba");
            Assert.Equal(id, C<TextBox>(f, "txtInterno").Text);
            CheckedListBox permisos = C<CheckedListBox>(f, "clbPermisos");
            // idPermiso holds the permission id behind each checklist item, so item 0's id is what
            // the user must now have.
            int idPermiso = C<System.Collections.Generic.List<int>>(f, "idPermiso")[0];
            // Checking an item writes the permission at once, with no save click, as the query
            // right after shows. Unchecking it leaves ObtenerPermisosUsuario returning non-zero,
            // which the test takes as no permission left.
            permisos.SetItemChecked(0, true);
            Seguridad s = new Seguridad { idUsuario = int.Parse(id) };
            Assert.Equal(0, s.ObtenerPermisosUsuario());
            Assert.Equal(idPermiso.ToString(), Globales.oQuery.Resultado.Rows[0][0].ToString());
            permisos.SetItemChecked(0, false);
            Assert.NotEqual(0, s.ObtenerPermisosUsuario());
            Clic(f, "toolStripButton4");
            Assert.Null(Valor("select idUsuario from usuarios where usuario='prueba' and estatus=1"));
            f.Close();
        }

        [Fact]
        public void Parametros_generales_cambia_el_estatus()
        {
            frmParametrosGenerales f = Abrir<frmParametrosGenerales>();
            CheckedListBox l = C<CheckedListBox>(f, "clbParametros");
            // The checklist fills after the form opens, so the test waits for items before reading
            // them.
            Esperar(() => l.Items.Count > 0);
            int parametro = C<System.Collections.Generic.List<int>>(f, "idParametro")[0];
            bool antes = l.GetItemChecked(0);
            // Flips the first parameter and then restores it, checking after each change that
            // obtenerEstatusParametro already reports the new state.
            l.SetItemChecked(0, !antes);
            Assert.Equal(!antes, Seguridad.obtenerEstatusParametro(parametro));
            l.SetItemChecked(0, antes);
            Assert.Equal(antes, Seguridad.obtenerEstatusParametro(parametro));
            f.Close();
        }

        [Fact]
        public void Datos_de_la_empresa_se_guardan_y_se_leen()
        {
            frmDatosEmpresa f = Abrir<frmDatosEmpresa>();
            Escribir(f, "txtTitulo", "FERRETERIA PRUEBA");
            Escribir(f, "txtRFC", "PRU010101AAA");
            // btnGuardar updates both the configuration text cached in Globales and rfcEmpresa of
            // sucursal 1.
            Clic(f, "btnGuardar");
            Assert.Equal("FERRETERIA PRUEBA", Globales.listaMensajesConfiguracion["tituloEmpresa"]);
            Assert.Equal("PRU010101AAA", Valor("select rfcEmpresa from sucursal where idSucursal=1"));
            f.Close();
        }

        [Fact]
        public void Impresoras_establece_la_del_ticket()
        {
            frmImpresoras f = Abrir<frmImpresoras>();
            ComboBox impresoras = C<ComboBox>(f, "cboImpresoras");
            // A made-up name is added so the test does not depend on the printers installed; the
            // saved row is keyed by tipoImpresora and Environment.MachineName.
            impresoras.Items.Add("IMPRESORA PRUEBA");
            impresoras.SelectedIndex = impresoras.Items.Count - 1;
            Clic(f, "button1");
            Assert.Equal("IMPRESORA PRUEBA", Valor("select nombreImpresora from configuracionImpresoras where tipoImpresora='impresoraTicket' and nombreEquipo='" + Environment.MachineName + "'"));
            f.Close();
        }
    }
}
