/*
 * Maintains users and their permissions. The user list loads through a background call at startup
 * and is kept three ways: the idUsuario list, the list box and an in-memory table used for search,
 * where list box item i maps to idUsuario[i]. Nuevo and Cancelar switch the toolbar between edit
 * and browse mode, and groupBox1's enabled state marks edit mode. Permission checkboxes call
 * AgregarPermisoUsuario or QuitarPermisoUsuario the moment a user changes them, while
 * cargandoPermisos keeps checks made in code from doing so.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// True until the background load reports completion; until then filtering does nothing.
        /// </summary>
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Usuario oUsuario = new Usuario();
        /// <summary>
        /// Parallel to the list box items: idUsuario[i] is the id of item i.
        /// </summary>
        private List<string> idUsuario = new List<string>();
        /// <summary>
        /// Search source with idUsuario and usuario columns, filled on each load and filtered
        /// locally.
        /// </summary>
        private DataTable tabla = new DataTable();
        private Seguridad oSeguridad = new Seguridad();
        /// <summary>
        /// Parallel to the clbPermisos items, giving each item's permission id.
        /// </summary>
        private List<int> idPermiso = new List<int>();
        /// <summary>
        /// While true, ItemCheck events are ignored, so programmatic checks are not sent anywhere.
        /// </summary>
        private bool cargandoPermisos = true;

        public frmUsuarios()
        {
            InitializeComponent();
            tabla.Columns.Add("idUsuario");
            tabla.Columns.Add("usuario");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarUsuarios();
        }

        private void buscarUsuarios()
        {
            idUsuario.Clear();
            // All three stores are cleared first, so a reload never duplicates entries.
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstUsuarios, null, false, null);
            tabla.Rows.Clear();
            // On a nonzero result everything stays empty. Column 0 is the id and column 1 the user
            // name.
            if (oUsuario.ObtenerUsuarios() == 0)
            {
                foreach (DataRow row in oUsuario.tablaUsuarios.Rows)
                {
                    idUsuario.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstUsuarios, null, false, null);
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
            // The list box and ids are rebuilt from the local table, not from the database.
            idUsuario.Clear();
            lstUsuarios.Items.Clear();
            // The search text passes through Globales.escaparFiltro and matches anywhere in the
            // name; for example, typing "ad" keeps "admin" and drops "caja".
            foreach (DataRow row in tabla.Select("usuario like '%" + Globales.escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idUsuario.Add(row["idUsuario"].ToString());
                lstUsuarios.Items.Add(row["usuario"].ToString());
            }
        }

        private void frmUsuarios_Load(object sender, EventArgs e)
        {
            // Permissions load synchronously before the users.
            cargarPermisos();
            imgCargar.Visible = true;
            delegados.llamadaUsuarios = new Delegados.LlamadaUsuarios(cargaInicial);
            // The callback runs when cargaInicial finishes: it clears cargandoInicial and toggles
            // the loading image, made visible just above, through delegados.modificarControles.
            delegados.asyncrona = delegados.llamadaUsuarios.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            // The form opens in browse mode with the editor disabled; ActivarControles runs last,
            // after Cancelar has set the toolbar defaults.
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void cargarPermisos()
        {
            cargandoPermisos = true;
            idPermiso.Clear();
            clbPermisos.Items.Clear();
            if (oSeguridad.ObtenerTodosLosPermisos() == 0)
            {
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    // Each item's text is "id - descripcion", and the id goes into idPermiso at
                    // the same position.
                    idPermiso.Add(int.Parse(row["idPermiso"].ToString()));
                    clbPermisos.Items.Add(row["idPermiso"].ToString() + " - " + row["descripcion"].ToString());
                }
            }
            cargandoPermisos = false;
        }

        private void marcarPermisosUsuario()
        {
            cargandoPermisos = true;
            // Every box is unchecked first, so with no user loaded the list ends fully unchecked.
            for (int i = 0; i < clbPermisos.Items.Count; i++)
            {
                clbPermisos.SetItemChecked(i, false);
            }
            if (txtInterno.Text.Trim().Length > 0)
            {
                oSeguridad.idUsuario = int.Parse(txtInterno.Text.Trim());
                if (oSeguridad.ObtenerPermisosUsuario() == 0)
                {
                    foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                    {
                        // Column 0 of each row is a permission id; ids missing from the loaded
                        // checklist are skipped.
                        int i = idPermiso.IndexOf(int.Parse(row[0].ToString()));
                        if (i >= 0)
                        {
                            clbPermisos.SetItemChecked(i, true);
                        }
                    }
                }
            }
            cargandoPermisos = false;
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so setting NewValue back to CurrentValue
        /// undoes the click; a missing user and a failed call are both handled that way.
        /// </summary>
        private void clbPermisos_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (cargandoPermisos)
            {
                return;
            }
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Usuario", Text);
                e.NewValue = e.CurrentValue;
                return;
            }
            oSeguridad.idUsuario = int.Parse(txtInterno.Text.Trim());
            oSeguridad.idPermiso = idPermiso[e.Index];
            // Becoming Checked adds the permission and any other new state removes it; the call
            // happens right away, not on Save.
            int resultado = e.NewValue == CheckState.Checked ? oSeguridad.AgregarPermisoUsuario() : oSeguridad.QuitarPermisoUsuario();
            if (resultado != 0)
            {
                MessageBox.Show("No se pudo cambiar el permiso del Usuario", Text);
                e.NewValue = e.CurrentValue;
            }
        }

        private void lstUsuarios_DoubleClick(object sender, EventArgs e)
        {
            if (lstUsuarios.SelectedIndex < 0)
            {
                return;
            }
            // The selected index maps to an id through the parallel idUsuario list, which
            // filtrarTabla keeps in step with the list box.
            oUsuario.idUsuario = int.Parse(idUsuario[lstUsuarios.SelectedIndex]);
            if (oUsuario.buscarUsuario() == 0)
            {
                txtInterno.Text = oUsuario.idUsuario.ToString();
                txtUsuario.Text = oUsuario.usuario;
                txtPassword.Text = oUsuario.password;
                txtEmpleado.Text = oUsuario.idEmpleado.ToString();
                txtRol.Text = oUsuario.idRol.ToString();
            }
            // The checks follow whatever id is now in txtInterno.
            marcarPermisosUsuario();
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtUsuario.Text = "";
            txtPassword.Text = "";
            txtEmpleado.Text = "";
            txtRol.Text = "";
            // With txtInterno just emptied, this unchecks every permission.
            marcarPermisosUsuario();
            lstUsuarios.Enabled = true;
            txtBuscar.Focus();
            txtBuscar.SelectAll();
        }

        private void Nuevo()
        {
            // Edit mode leaves only buttons 3 (save) and 5 (cancel) usable, and locks the list and
            // search box so the selection cannot change mid-edit.
            toolStripButton1.Enabled = false;
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = true;
            groupBox1.Enabled = true;
            lstUsuarios.Enabled = false;
            txtBuscar.Enabled = false;
            txtUsuario.Focus();
        }

        private void Cancelar()
        {
            // Browse mode, the exact inverse of Nuevo.
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = false;
            groupBox1.Enabled = false;
            lstUsuarios.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            // Collects every missing field so one message lists them all; returns true only when
            // both name and password are non-blank.
            string str = "";
            if (txtUsuario.Text.Trim().Length == 0)
                str += "-->Un nombre para el Usuario.\n";
            if (txtPassword.Text.Trim().Length == 0)
                str += "-->Una contraseña para el Usuario.\n";
            if (str.Length == 0)
                return true;
            MessageBox.Show("Favor de especificar lo siguiente:\n" + str, Text);
            return false;
        }

        private void guardarUsuarios()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // A blank id is sent as 0, and blank employee and role fields also become 0; these
            // boxes must hold digits only, since int.Parse throws otherwise.
            oUsuario.idUsuario = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oUsuario.usuario = txtUsuario.Text.Trim();
            oUsuario.password = txtPassword.Text.Trim();
            oUsuario.estatus = 1;
            oUsuario.idEmpleado = txtEmpleado.Text.Trim().Length == 0 ? 0 : int.Parse(txtEmpleado.Text.Trim());
            oUsuario.idRol = txtRol.Text.Trim().Length == 0 ? 0 : int.Parse(txtRol.Text.Trim());
            if (oUsuario.GuardarUsuarios() == 0)
            {
                // On success the form returns to browse mode, clears the editor, reloads from the
                // database and reapplies the search text so the list matches the box.
                Cancelar();
                Limpiar();
                buscarUsuarios();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Usuario", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar el Usuario " + txtUsuario.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oUsuario.idUsuario = int.Parse(txtInterno.Text.Trim());
            if (oUsuario.EliminarUsuarios() == 0)
            {
                Cancelar();
                Limpiar();
                buscarUsuarios();
                filtrarTabla();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Globales.Accion is set to 2 here, 3 for edit and -1 on cancel.
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Edit needs a loaded user and, unlike new, keeps the fields as they are.
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Usuario", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarUsuarios();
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

        private void frmUsuarios_FormClosing(object sender, FormClosingEventArgs e)
        {
            // groupBox1 is enabled only in edit mode, so closing then asks for confirmation, and
            // answering No cancels the close.
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmUsuarios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        private void txtTexto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }
    }
}
