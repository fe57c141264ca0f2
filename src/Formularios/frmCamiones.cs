/*
 * A truck catalogue window: it loads trucks, drivers and branches into memory, lists the trucks
 * with a text filter, and lets the user create, edit or delete one through a shared Camion object
 * whose accion field selects what ejecutarAccionCamion does. Each toolbar button sets accion and
 * toggles which controls are enabled; Grabar then copies the form into oCamion and runs the
 * action. Driver and branch combos are paired with id lists by position. When opened through
 * inicializar with permiteRegreso set, pressing Enter on a list row closes the window and hands
 * that truck back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Listas;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmCamiones : Form
    {
        /// <summary>
        /// When true, Enter on a selected list row fills listaCamionRegresar and closes the form;
        /// when false, Enter does nothing.
        /// </summary>
        public bool permiteRegreso;
        private readonly Query oQuery = new Query();    
        /// <summary>
        /// Shared by loading, saving and deleting; its accion field carries the current mode
        /// between the toolbar handlers and ejecutarAccionCamion.
        /// </summary>
        Camion oCamion = new Camion();        
        Empleado oEmpleado = new Empleado();
        Sucursal oSucursal = new Sucursal();
        /// <summary>
        /// Holds the chofer codes in the same order as the names in cboChofer, so a combo index
        /// maps straight to a code and IndexOf maps back.
        /// </summary>
        List<string> idChofer = new List<string>();
        /// <summary>
        /// Branch ids in the same order as the cboSucursalCamion items; cleared together with the
        /// combo on each load.
        /// </summary>
        List<string> idSucursal = new List<string>();
        /// <summary>
        /// Full in-memory copy of the catalogue; filtering rebuilds the list view from here without
        /// querying again.
        /// </summary>
        List<ListaCamion> listaCamiones = new List<ListaCamion>();
        /// <summary>
        /// Returned by inicializar; it keeps whatever values it was constructed with unless a row
        /// is picked with Enter.
        /// </summary>
        ListaCamion listaCamionRegresar = new ListaCamion();

        public frmCamiones()
        {
            InitializeComponent();
        }

        private void frmCamiones_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape and F2 reach this handler whichever control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }

            if (e.KeyData == Keys.F2)
            {
                txtBuscar.Focus();
            }
        }

        /// <summary>
        /// Shows the form modally, so the return happens only after the window closes.
        /// </summary>
        public ListaCamion inicializar(IWin32Window owner)
        {
            this.ShowDialog(owner);
            return listaCamionRegresar;
        }
        private void frmCamiones_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(802, 354);
            // Drivers and branches must be loaded before any truck is shown, because
            // cargarDatosCamion looks up their codes in idChofer and idSucursal.
            cargarChoferes();
            CargarSucursales();
            cargarCamiones();

            // The permission codes are matched as plain strings in the user's permission
            // collection; a missing code leaves the button disabled.
            barraNuevoCamion.Enabled = Globales.permisosUsuario.Contains("2041");
            barraEditarCamion.Enabled = Globales.permisosUsuario.Contains("2042");

            cboCombustible.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the list from listaCamiones, keeping trucks whose name contains the trimmed,
        /// upper-cased search text; the match is case sensitive, so it relies on names being stored
        /// in upper case. Typing "vol" filters on "VOL". An empty box keeps every truck.
        /// </summary>
        private void filtrarTabla()
        {
            Cursor.Current = Cursors.WaitCursor;
            lstCamiones.Items.Clear();
            // The third subitem fills the zero-width Km Actual column, hidden from view but read
            // back on Enter.
            lstCamiones.Items.AddRange(listaCamiones.Where(i => i.nombre.Contains(txtBuscar.Text.Trim().ToUpper())).Select(c => new ListViewItem(new[] { c.codigoInterno, c.nombre, c.kilometrajeFinal })).ToArray());
            Cursor.Current = Cursors.Default;
        }
        private void cargarCamiones()
        {                        
            oCamion.accion = Camion.Accion.OBTENER_CAMIONES;
            int iResultado = oCamion.ejecutarAccionCamion();
            listaCamiones.Clear();

            // A result of 0 means success; any other value leaves listaCamiones empty and the list
            // view untouched.
            if (iResultado == 0)
            {
                foreach (DataRow dr in oCamion.tablaCamion.Rows)
                {                        
                    // The kilometrage is parsed and reformatted with "N", so 12345.5 becomes
                    // "12,345.50" under a culture with comma grouping.
                    listaCamiones.Add(new ListaCamion { codigoInterno = dr["codigoInterno"].ToString(), nombre = dr["nombre"].ToString(), kilometrajeFinal = Double.Parse(dr["kilometrajeFinal"].ToString()).ToString("N") });
                }
                oCamion.tablaCamion = null;
                lstCamiones.Items.Clear();
                lstCamiones.Items.AddRange(listaCamiones.Select(c => new ListViewItem(new[] { c.codigoInterno, c.nombre, c.kilometrajeFinal })).ToArray());
            }
            else
            {
                MessageBox.Show("Error al cargar el catálogo de Camiones", Text);
            }
            // Runs on both paths, so oCamion is reset after every catalogue load.
            oCamion.inicializarCamion();
        }
        private void CargarSucursales()
        {            
            if (oSucursal.CargarSucursales() == 0)
            {
                idSucursal.Clear();
                cboSucursalCamion.Items.Clear();
                foreach (DataRow dr in oSucursal.tablaSucursales.Rows)
                {
                    idSucursal.Add(dr["idSucursal"].ToString());
                    cboSucursalCamion.Items.Add(dr["descripcion"].ToString());
                }
                oSucursal.tablaSucursales = null;
                // No branch is preselected; validation then demands one before saving.
                cboSucursalCamion.SelectedIndex = -1;
            }            
        }
        private void cargarChoferes()
        {
            oEmpleado.puesto = Empleado.PuestoEmpleado.PUESTO_CHOFER;
            // The rows come back in oQuery.Resultado rather than on oEmpleado.
            if (oEmpleado.CargarEmpleadosChoferes(oQuery) == 0)
            {
                foreach (DataRow dr in oQuery.Resultado.Rows)
                {
                    // Neither list is cleared first, so this relies on being run only once, from
                    // the Load handler.
                    idChofer.Add(dr["codigoInterno"].ToString());
                    cboChofer.Items.Add(dr["nombre"].ToString());
                }                                
            }
            else
            {
                MessageBox.Show("Error al cargar el catálogo de Choferes", Text);
            }
        }

        private void barraNuevoCamion_Click(object sender, EventArgs e)
        {
            // New mode: the list and search are locked and the code box is made writable so a
            // fresh code can be typed.
            oCamion.accion = Camion.Accion.REGISTRAR_NUEVO_CAMION;
            barraNuevoCamion.Enabled = true;
            barraEditarCamion.Enabled = false;
            barraGrabarCamion.Enabled = true;
            barraEliminarCamion.Enabled = false;
            barraRegresarCamion.Enabled = true;

            lstCamiones.Enabled = false;
            txtBuscar.Enabled = false;            
            // limpiarFormulario, called below, sets this check box again from oCamion.activo.
            chkActivo.Checked = true;
            grupoCamiones.Enabled = true;
            txtCodigoCamion.ReadOnly = false;
            limpiarFormulario();
            txtCodigoCamion.Focus();
        }

        private void barraEditarCamion_Click(object sender, EventArgs e)
        {
            // An empty code box means no truck has been loaded with a double-click or Insert, so
            // there is nothing to edit.
            if (txtCodigoCamion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar Camión", Text);
            }
            else
            {
                oCamion.accion = Camion.Accion.ACTUALIZAR_CAMION;
                barraNuevoCamion.Enabled = false;
                barraGrabarCamion.Enabled = true;
                // Delete is only reachable from edit mode, and only with its permission code.
                barraEliminarCamion.Enabled = Globales.permisosUsuario.Contains("2043");
                barraRegresarCamion.Enabled = true;
                grupoCamiones.Enabled = true;
                // The code is the key sent to the update, so it stays read-only while editing.
                txtCodigoCamion.ReadOnly = true;
                txtCodigoCamion.Focus();

                lstCamiones.Enabled = false;
                txtBuscar.Enabled = false;
            }
        }

        private void barraRegresarCamion_Click(object sender, EventArgs e)
        {
            desactivarTodosLosControles();
            oCamion.accion = Camion.Accion.NINGUNA;
        }

        /// <summary>
        /// Returns the form to browse mode: list and search enabled, details group disabled, only
        /// New and Edit available according to permissions.
        /// </summary>
        private void desactivarTodosLosControles()
        {
            barraNuevoCamion.Enabled = Globales.permisosUsuario.Contains("2041");
            barraEditarCamion.Enabled = Globales.permisosUsuario.Contains("2042");
            barraGrabarCamion.Enabled = false;
            barraEliminarCamion.Enabled = false;
            barraRegresarCamion.Enabled = false;
            // After an update the saved values stay visible; in every other mode the fields are
            // cleared.
            if (oCamion.accion != Camion.Accion.ACTUALIZAR_CAMION)
            {
                limpiarFormulario();
            }
            oCamion.accion = Camion.Accion.NINGUNA;

            lstCamiones.Enabled = true;                        
            txtBuscar.Enabled = true;            
            grupoCamiones.Enabled = false;
            txtBuscar.Focus();            
        }

        private void barraGrabarCamion_Click(object sender, EventArgs e)
        {                                    
            ejecutarAccionCamion();           
        }
        /// <summary>
        /// Sends the code in every mode; for delete nothing else is read from the form and
        /// validation is skipped.
        /// </summary>
        private void ejecutarAccionCamion()
        {
        
            oCamion.codigoInterno = txtCodigoCamion.Text.Trim().ToUpper();            
            if ((oCamion.accion != Camion.Accion.ELIMINAR_CAMION))
            {

                if (!validaEntradas()) { return; }

                oCamion.nombre = txtNombreCamion.Text.Trim().ToUpper();
                oCamion.descripcion = txtDescripcion.Text.Trim().ToUpper();
                oCamion.placas = txtPlacas.Text.Trim().ToUpper();
                oCamion.numeroSerie = txtNumeroSerie.Text.Trim().ToUpper();
                oCamion.capacidad = txtCapacidad.Text.Trim().ToUpper();
                // The casts rely on the combo item order matching the enum's numeric values, for
                // example index 1 in the tipo combo, "Volteo", becomes the enum value 1.
                oCamion.tipo = (Camion.TipoCamion)(cboTipoCamion.SelectedIndex);
                oCamion.modelo = cboModeloCamion.Text;
                oCamion.adaptacion = txtAdaptacion.Text.Trim().ToUpper();
                // Validation has already ensured a chofer and a branch are selected, so the index
                // is not -1 here.
                oCamion.chofer = idChofer[cboChofer.SelectedIndex];
                oCamion.estatusActual = (Camion.EstatusCamion)(cboEstatusActual.SelectedIndex);
                oCamion.sucursalCamion = idSucursal[cboSucursalCamion.SelectedIndex];                                
                
                // The status date is always today when saving, regardless of the date shown in the
                // form.
                oCamion.fechaEstatus = DateTime.Now.ToString("yyyy-MM-dd");

                oCamion.activo = chkActivo.Checked ? 1 : 0;
                oCamion.combustible = (Camion.Combustible)(cboCombustible.SelectedIndex);
            }
            
            int iResultado = oCamion.ejecutarAccionCamion();            
            // 1 shows an error and stays in edit mode; 0 reloads the catalogue then returns to
            // browse mode; 3 stays in edit mode silently; any other value returns to browse mode
            // without reloading.
            if (iResultado == 1)
            {
                MessageBox.Show("No se pudo ejecutar la Accion. Favor de Validar", Text);
                return;
            }
            if (iResultado == 0)
            {
                cargarCamiones();
            }
            if (iResultado == 3) { return; }                        
            desactivarTodosLosControles();
        }
        /// <summary>
        /// Collects every missing field into one message rather than stopping at the first;
        /// adaptación, estatus and combustible are not checked.
        /// </summary>
        private bool validaEntradas()
        {
            string sMensaje = "";

            if (txtCodigoCamion.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Un código Interno.\n";
            }            
            if (txtNombreCamion.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Un nombre.\n";
            }
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Una descripción.\n";
            }
            if (txtPlacas.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Una Placas.\n";
            }
            if (txtNumeroSerie.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Un número de Serie.\n";
            }
            if (txtCapacidad.Text.Trim().Length == 0)
            {
                sMensaje = sMensaje + "-->Una capacidad.\n";
            }
            if (cboTipoCamion.SelectedIndex == -1)
            {
                sMensaje = sMensaje + "-->Un Tipo.\n";
            }
            if (cboModeloCamion.SelectedIndex == -1)
            {
                sMensaje = sMensaje + "-->Un Modelo.\n";
            }
            if (cboChofer.SelectedIndex == -1)
            {
                sMensaje = sMensaje + "-->Un Chofer.\n";
            }
            if (cboSucursalCamion.SelectedIndex == -1)
            {
                sMensaje = sMensaje + "-->Una Sucursal.\n";
            }

            if (sMensaje.Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar la siguiente información para el camión: \n" + sMensaje, Text);
                return false;
            }
            return true;
        }

        private void barraEliminarCamion_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea eliminar el Camión " + txtNombreCamion.Text.Trim() + "?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                oCamion.accion = Camion.Accion.ELIMINAR_CAMION;
                ejecutarAccionCamion();
            }
        }

        /// <summary>
        /// Fetches one truck by the code in the selected row's first column and fills the details
        /// group; on a non-zero result the form keeps its previous contents.
        /// </summary>
        private void cargarDatosCamion()
        {
            if (lstCamiones.SelectedItems.Count == 0) { return; }            

            Cursor.Current = Cursors.WaitCursor;

            oCamion.accion = Camion.Accion.OBTENER_INFORMACION_CAMION;
            oCamion.codigoInterno = lstCamiones.SelectedItems[0].Text;
            // Cleared before the call so the value used below comes from this query.
            oCamion.fechaEstatus = "";
            if (oCamion.ejecutarAccionCamion() == 0)
            {
                txtCodigoCamion.Text = oCamion.codigoInterno;
                txtNombreCamion.Text = oCamion.nombre;
                txtDescripcion.Text = oCamion.descripcion;
                txtPlacas.Text = oCamion.placas ;
                txtNumeroSerie.Text = oCamion.numeroSerie;
                txtCapacidad.Text = oCamion.capacidad;
                cboTipoCamion.SelectedIndex = (int)oCamion.tipo;
                // FindStringExact returns -1 for a model outside the 1980–2020 list, leaving the
                // combo with no selection.
                cboModeloCamion.SelectedIndex = cboModeloCamion.FindStringExact(oCamion.modelo);
                txtAdaptacion.Text = oCamion.adaptacion;           
                // IndexOf gives -1 when the code is not in the loaded list, which clears the combo
                // selection instead of throwing.
                cboChofer.SelectedIndex = idChofer.IndexOf(oCamion.chofer);
                cboEstatusActual.SelectedIndex = (int)oCamion.estatusActual;
                cboSucursalCamion.SelectedIndex = idSucursal.IndexOf(oCamion.sucursalCamion);    
                // Keeps the first ten characters, so a value such as "2017-03-05 10:20:00" shows
                // as "2017-03-05"; a shorter value would throw here.
                txtFechaEstatus.Text = oCamion.fechaEstatus.Substring(0, 10);                
                chkActivo.Checked = oCamion.activo == 1 ? true : false;
                cboCombustible.SelectedIndex = (int)oCamion.combustible;
            }            
            Cursor.Current = Cursors.Default;

        }
        private void lstCamiones_DoubleClick(object sender, EventArgs e)
        {
            cargarDatosCamion();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrarTabla();            
        }
        /// <summary>
        /// Estatus and combustible go back to their first items rather than to no selection, and
        /// the status date shows today.
        /// </summary>
        private void limpiarFormulario()
        {         
            txtCodigoCamion.Text = "";
            txtNombreCamion.Text = "";
            txtDescripcion.Text = "";
            txtPlacas.Text = "";
            txtNumeroSerie.Text = "";
            txtCapacidad.Text = "";
            cboTipoCamion.SelectedIndex = -1;
            cboModeloCamion.SelectedIndex = -1;
            txtAdaptacion.Text = "";           
            cboChofer.SelectedIndex = -1;
            cboEstatusActual.SelectedIndex = 0;
            cboSucursalCamion.SelectedIndex = -1;  
            txtFechaEstatus.Text = DateTime.Now.ToString("yyyy-MM-dd");
            chkActivo.Checked = oCamion.activo == 1 ? true : false;
            cboCombustible.SelectedIndex = 0;
        }

        private void txtBuscar_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Down from the search box moves focus into the list and selects the first row,
            // pairing with Up on row 0 below to return to the search box.
            if (e.KeyData == Keys.Down)
            {                
                if (lstCamiones.Items.Count > 0)
                {
                    lstCamiones.Select();
                    lstCamiones.Items[0].Selected = true;
                }
            }
        }

        private void lstCamiones_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Insert)
            {                        
                if (lstCamiones.Items.Count > 0 && lstCamiones.SelectedItems.Count > 0)
                {
                    cargarDatosCamion();
                }
            }           
            if (e.KeyData == Keys.Up)
            {                
                if (lstCamiones.Items.Count > 0 && lstCamiones.SelectedItems.Count > 0)
                {
                    if (lstCamiones.SelectedItems[0].Index == 0)
                    {
                        txtBuscar.Focus();
                    }
                }                
            }

            if (e.KeyData == Keys.Enter)
            {
                if (lstCamiones.Items.Count > 0 && lstCamiones.SelectedItems.Count > 0)
                {
                    // Without permiteRegreso, Enter does nothing here; the details are loaded with
                    // Insert or a double-click.
                    if (permiteRegreso)
                    {
                        listaCamionRegresar.codigoInterno = lstCamiones.SelectedItems[0].Text;
                        listaCamionRegresar.nombre = lstCamiones.SelectedItems[0].SubItems[1].Text;
                        listaCamionRegresar.kilometrajeFinal = lstCamiones.SelectedItems[0].SubItems[2].Text;                        
                        Close();
                    }
                }
            }
        }      

        private void frmCamiones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Enabled reports false while the parent group is disabled, so the prompt only appears
            // in new or edit mode.
            if (txtCodigoCamion.Enabled)
            {
                if (MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtNombreCamion_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every text box shares the same key filter in Globales, which can reject a keystroke
        /// through the event args.
        /// </summary>
        private void txtCodigoCamion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtNombreCamion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtPlacas_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtNumeroSerie_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtCapacidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtAdaptacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
