/*
 * Generic one-field catalog form that subclasses specialize by overriding buscarElementos,
 * obtenerElemento, guardarElemento, eliminarElemento and, if they need to, cargarLista. Loading
 * fills three stores from buscarElementos in step: idElemento, the list box items, and the tabla
 * copy used for filtering. Because they are filled together, list index i maps to idElemento[i].
 * Nuevo and Cancelar switch between browse mode and edit mode. After a 0 result from the subclass,
 * guardar or eliminar return to browse mode and reload everything. Typing in the search box
 * rebuilds the list from tabla, but only after the load callback has cleared cargandoInicial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Catálogo de un solo campo (descripción): lista, búsqueda, Nuevo / Editar / Grabar / Borrar / Cancelar.
    //Cada catálogo (frmLineas, frmMarcas, frmGastos, frmProveedores) da las llamadas a su clase de datos.
    public partial class frmCatalogo : Form
    {
        /// <summary>
        /// Stays true until cargarLista invokes its callback; while it is true, filtrarTabla does
        /// nothing, so search text typed during the load is not applied.
        /// </summary>
        protected bool cargandoInicial = true;
        protected Delegados delegados = new Delegados();
        //El elemento del catálogo con su artículo, para los mensajes: "la Línea", "una Línea"
        protected string elElemento = "el Elemento";
        protected string unElemento = "un Elemento";
        /// <summary>
        /// Parallel to lstCatalogo.Items: the id at index i belongs to the list item at index i, so
        /// every refill clears and adds to both together.
        /// </summary>
        private List<string> idElemento = new List<string>();
        /// <summary>
        /// Full unfiltered copy of the loaded rows; filtrarTabla selects from it, so filtering
        /// needs no new query.
        /// </summary>
        private DataTable tabla = new DataTable();

        public frmCatalogo()
        {
            InitializeComponent();
            // These column names must match the ones used in filtrarTabla's Select expression and
            // row lookups.
            tabla.Columns.Add("id");
            tabla.Columns.Add("descripcion");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        //Los elementos activos: id en la columna 0, descripción en la 1
        protected virtual DataTable buscarElementos() { return null; }
        /// <summary>
        /// The base versions do nothing and return 1, and callers treat only 0 as success, so a
        /// catalog that does not override them never fills its fields, saves or deletes.
        /// </summary>
        protected virtual int obtenerElemento(int id, ref string descripcion) { return 1; }
        protected virtual int guardarElemento(int id, string descripcion) { return 1; }
        protected virtual int eliminarElemento(int id) { return 1; }

        //Carga la lista en el delegado del catálogo (Delegados.LlamadaX) si lo tiene; si no, aquí mismo
        protected virtual void cargarLista(AsyncCallback alTerminar)
        {
            // Runs synchronously here, so alTerminar fires before frmCatalogo_Load continues. An
            // override must still call alTerminar when it is done, or cargandoInicial stays true
            // and the loading image stays shown.
            cargaInicial();
            alTerminar(null);
        }

        protected void cargaInicial()
        {
            buscar();
        }

        private void buscar()
        {
            // Clears the id list, list box and tabla before refilling them in one loop, which
            // keeps the three in step; a null result leaves all three empty.
            idElemento.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstCatalogo, null, false, null);
            tabla.Rows.Clear();
            DataTable elementos = buscarElementos();
            if (elementos != null)
            {
                foreach (DataRow row in elementos.Rows)
                {
                    idElemento.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstCatalogo, null, false, null);
                    tabla.Rows.Add(new object[] { row[0].ToString(), row[1].ToString() });
                }
            }
        }

        private void filtrarTabla()
        {
            if (cargandoInicial)
            {
                return;
            }
            idElemento.Clear();
            lstCatalogo.Items.Clear();
            // The escaped search text becomes a LIKE pattern on descripcion; for example, typing
            // LAP keeps rows whose description contains LAP anywhere, and an empty box matches
            // every row.
            foreach (DataRow row in tabla.Select("descripcion like '%" + Globales.escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idElemento.Add(row["id"].ToString());
                lstCatalogo.Items.Add(row["descripcion"].ToString());
            }
        }

        private void frmCatalogo_Load(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            // The callback clears cargandoInicial and hides the loading image through delegados.
            cargarLista(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            });
            groupBox1.Enabled = false;
            // Starts in browse mode: the list and search box are enabled, toolStripButton1, 2 and
            // 4 are active, and saving and cancelling are off.
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstCatalogo_DoubleClick(object sender, EventArgs e)
        {
            if (lstCatalogo.SelectedIndex < 0)
            {
                return;
            }
            // Maps the selected list index back to its id through idElemento; the fields are
            // filled only when obtenerElemento returns 0.
            int id = int.Parse(idElemento[lstCatalogo.SelectedIndex]);
            string descripcion = "";
            if (obtenerElemento(id, ref descripcion) == 0)
            {
                txtInterno.Text = id.ToString();
                txtDescripcion.Text = descripcion;
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            lstCatalogo.Enabled = true;
            txtBuscar.Focus();
            txtBuscar.SelectAll();
        }

        private void Nuevo()
        {
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = true;
            groupBox1.Enabled = true;
            // Locks the list and search box so the selection and idElemento cannot change while
            // editing; groupBox1.Enabled is what FormClosing reads as edit mode.
            lstCatalogo.Enabled = false;
            txtBuscar.Enabled = false;
            txtDescripcion.Focus();
        }

        private void Cancelar()
        {
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;
            groupBox1.Enabled = false;
            lstCatalogo.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private void guardar()
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Una descripción para " + elElemento + ".\n", Text);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // An empty txtInterno means a new element and sends id 0; otherwise the loaded id is
            // saved again. The description is trimmed and upper-cased, so " tornillo " is stored
            // as TORNILLO.
            int id = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            if (guardarElemento(id, txtDescripcion.Text.Trim().ToUpper()) == 0)
            {
                Cancelar();
                Limpiar();
                // Reloads from the subclass and then reapplies the current search text, which
                // Limpiar leaves in place.
                buscar();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar " + unElemento, Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar " + elElemento + " " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // Only a 0 result refreshes; on any other result the form stays as it was.
            if (eliminarElemento(int.Parse(txtInterno.Text.Trim())) == 0)
            {
                Cancelar();
                Limpiar();
                buscar();
                filtrarTabla();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            // Limpiar empties txtInterno first, so the later guardar sends id 0 and creates a new
            // element.
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Editing needs an element loaded by double-click. Nuevo is called without Limpiar, so
            // the element's id and text stay in place for guardar.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar " + unElemento, Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardar();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            eliminar();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Globales.Accion = -1;
            Cancelar();
            Limpiar();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrarTabla();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCatalogo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // groupBox1 is enabled only between Nuevo and Cancelar, so the prompt appears only
            // while editing.
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmCatalogo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtTexto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
