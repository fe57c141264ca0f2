using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmMarcas : Form
    {
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Marcas oMarcas = new Marcas();
        private List<string> idMarca = new List<string>();
        private DataTable tabla = new DataTable();

        public frmMarcas()
        {
            InitializeComponent();
            tabla.Columns.Add("idMarca");
            tabla.Columns.Add("descripcion");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarMarcas();
        }

        private void buscarMarcas()
        {
            oMarcas.descripcion = "";
            idMarca.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstMarcas, null, false, null);
            tabla.Rows.Clear();
            if (oMarcas.buscarMarcas() == 0)
            {
                foreach (DataRow row in oMarcas.tablaMarcas.Rows)
                {
                    idMarca.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstMarcas, null, false, null);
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
            idMarca.Clear();
            lstMarcas.Items.Clear();
            foreach (DataRow row in tabla.Select("descripcion like '%" + escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idMarca.Add(row["idMarca"].ToString());
                lstMarcas.Items.Add(row["descripcion"].ToString());
            }
        }

        private void frmMarcas_Load(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            delegados.llamadaMarcas = new Delegados.LlamadaMarcas(cargaInicial);
            delegados.asyncrona = delegados.llamadaMarcas.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstMarcas_DoubleClick(object sender, EventArgs e)
        {
            if (lstMarcas.SelectedIndex < 0)
            {
                return;
            }
            oMarcas.idMarca = int.Parse(idMarca[lstMarcas.SelectedIndex]);
            if (oMarcas.obtenerMarca() == 0)
            {
                txtInterno.Text = oMarcas.idMarca.ToString();
                txtDescripcion.Text = oMarcas.descripcion;
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            lstMarcas.Enabled = true;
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
            lstMarcas.Enabled = false;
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
            lstMarcas.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Una descripción para la Marca.\n", Text);
                return false;
            }
            return true;
        }

        private void guardarMarcas()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            oMarcas.idMarca = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oMarcas.descripcion = txtDescripcion.Text.Trim().ToUpper();
            if (oMarcas.GuardarMarca() == 0)
            {
                Cancelar();
                Limpiar();
                buscarMarcas();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Marca", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar la Marca " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oMarcas.idMarca = int.Parse(txtInterno.Text.Trim());
            if (oMarcas.EliminarMarca() == 0)
            {
                Cancelar();
                Limpiar();
                buscarMarcas();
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
                MessageBox.Show("Favor de seleccionar una Marca", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarMarcas();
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

        private void frmMarcas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmMarcas_KeyDown(object sender, KeyEventArgs e)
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
