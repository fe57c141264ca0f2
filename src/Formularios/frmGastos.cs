using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmGastos : Form
    {
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Gastos oGastos = new Gastos();
        private List<string> idGasto = new List<string>();
        private DataTable tabla = new DataTable();

        public frmGastos()
        {
            InitializeComponent();
            tabla.Columns.Add("idGasto");
            tabla.Columns.Add("descripcion");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarGastos();
        }

        private void buscarGastos()
        {
            oGastos.descripcion = "";
            idGasto.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstGastos, null, false, null);
            tabla.Rows.Clear();
            if (oGastos.buscarGastos() == 0)
            {
                foreach (DataRow row in oGastos.tablaGastos.Rows)
                {
                    idGasto.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstGastos, null, false, null);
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
            idGasto.Clear();
            lstGastos.Items.Clear();
            foreach (DataRow row in tabla.Select("descripcion like '%" + escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idGasto.Add(row["idGasto"].ToString());
                lstGastos.Items.Add(row["descripcion"].ToString());
            }
        }

        private void frmGastos_Load(object sender, EventArgs e)
        {
            cargaInicial();
            cargandoInicial = false;
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstGastos_DoubleClick(object sender, EventArgs e)
        {
            if (lstGastos.SelectedIndex < 0)
            {
                return;
            }
            oGastos.idGasto = int.Parse(idGasto[lstGastos.SelectedIndex]);
            if (oGastos.obtenerGasto() == 0)
            {
                txtInterno.Text = oGastos.idGasto.ToString();
                txtDescripcion.Text = oGastos.descripcion;
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            lstGastos.Enabled = true;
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
            lstGastos.Enabled = false;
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
            lstGastos.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Una descripción para el Gasto.\n", Text);
                return false;
            }
            return true;
        }

        private void guardarGastos()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            oGastos.idGasto = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oGastos.descripcion = txtDescripcion.Text.Trim().ToUpper();
            if (oGastos.GuardarGastos() == 0)
            {
                Cancelar();
                Limpiar();
                buscarGastos();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Gasto", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar el Gasto " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oGastos.idGasto = int.Parse(txtInterno.Text.Trim());
            if (oGastos.EliminarGastos() == 0)
            {
                Cancelar();
                Limpiar();
                buscarGastos();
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
                MessageBox.Show("Favor de seleccionar un Gasto", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarGastos();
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

        private void frmGastos_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmGastos_KeyDown(object sender, KeyEventArgs e)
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
