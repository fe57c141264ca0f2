using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmProveedores : Form
    {
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Proveedor oProveedor = new Proveedor();
        private List<string> idProveedor = new List<string>();
        private DataTable tabla = new DataTable();

        public frmProveedores()
        {
            InitializeComponent();
            tabla.Columns.Add("idProveedor");
            tabla.Columns.Add("descripcion");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarProveedores();
        }

        private void buscarProveedores()
        {
            oProveedor.descripcion = "";
            idProveedor.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstProveedores, null, false, null);
            tabla.Rows.Clear();
            if (oProveedor.buscarProveedores() == 0)
            {
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    idProveedor.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstProveedores, null, false, null);
                    tabla.Rows.Add(new object[] { row[0].ToString(), row[1].ToString() });
                }
            }
        }

        private static string escaparFiltro(string texto)
        {
            string resultado = "";
            foreach (char c in texto)
            {
                if (c == '\'')
                    resultado += "''";
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                    resultado += "[" + c + "]";
                else
                    resultado += c;
            }
            return resultado;
        }

        private void filtrarTabla()
        {
            if (cargandoInicial)
            {
                return;
            }
            idProveedor.Clear();
            lstProveedores.Items.Clear();
            foreach (DataRow row in tabla.Select("descripcion like '%" + escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idProveedor.Add(row["idProveedor"].ToString());
                lstProveedores.Items.Add(row["descripcion"].ToString());
            }
        }

        private void frmProveedores_Load(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            delegados.llamadaProveedores = new Delegados.LlamadaProveedores(cargaInicial);
            delegados.asyncrona = delegados.llamadaProveedores.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstProveedores_DoubleClick(object sender, EventArgs e)
        {
            if (lstProveedores.SelectedIndex < 0)
            {
                return;
            }
            oProveedor.idProveedor = int.Parse(idProveedor[lstProveedores.SelectedIndex]);
            if (oProveedor.obtenerProveedor() == 0)
            {
                txtInterno.Text = oProveedor.idProveedor.ToString();
                txtDescripcion.Text = oProveedor.descripcion;
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            lstProveedores.Enabled = true;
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
            lstProveedores.Enabled = false;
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
            lstProveedores.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Una descripción para el Proveedor.\n", Text);
                return false;
            }
            return true;
        }

        private void guardarProveedores()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            oProveedor.idProveedor = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oProveedor.descripcion = txtDescripcion.Text.Trim().ToUpper();
            if (oProveedor.GuardarProveedores() == 0)
            {
                Cancelar();
                Limpiar();
                buscarProveedores();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Proveedor", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar el Proveedor " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oProveedor.idProveedor = int.Parse(txtInterno.Text.Trim());
            if (oProveedor.EliminarProveedores() == 0)
            {
                Cancelar();
                Limpiar();
                buscarProveedores();
                filtrarTabla();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Globales.Accion = 2;
            Limpiar();
            Nuevo();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Proveedor", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarProveedores();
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

        private void frmProveedores_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmProveedores_KeyDown(object sender, KeyEventArgs e)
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
