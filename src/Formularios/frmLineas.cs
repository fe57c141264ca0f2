using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmLineas : Form
    {
        private bool cargandoInicial = true;
        private Delegados delegados = new Delegados();
        private Lineas oLineas = new Lineas();
        private List<string> idLinea = new List<string>();
        private DataTable tabla = new DataTable();

        public frmLineas()
        {
            InitializeComponent();
            tabla.Columns.Add("idLinea");
            tabla.Columns.Add("descripcion");
            Globales.centrarControl(imgCargar);
            Globales.cambiarColor(new List<Control> { this, button1 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void cargaInicial()
        {
            buscarLineas();
        }

        private void buscarLineas()
        {
            oLineas.descripcion = "";
            idLinea.Clear();
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_CONTROL, "", null, lstLineas, null, false, null);
            tabla.Rows.Clear();
            if (oLineas.buscarLineas() == 0)
            {
                foreach (DataRow row in oLineas.tablaLineas.Rows)
                {
                    idLinea.Add(row[0].ToString());
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ELEMENTO, row[1].ToString(), null, lstLineas, null, false, null);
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
            idLinea.Clear();
            lstLineas.Items.Clear();
            foreach (DataRow row in tabla.Select("descripcion like '%" + escaparFiltro(txtBuscar.Text) + "%'"))
            {
                idLinea.Add(row["idLinea"].ToString());
                lstLineas.Items.Add(row["descripcion"].ToString());
            }
        }

        private void frmLineas_Load(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            delegados.llamadaLineas = new Delegados.LlamadaLineas(cargaInicial);
            delegados.asyncrona = delegados.llamadaLineas.BeginInvoke(delegate (IAsyncResult res)
            {
                cargandoInicial = false;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);
            groupBox1.Enabled = false;
            Cancelar();
            new Seguridad().ActivarControles(this);
        }

        private void lstLineas_DoubleClick(object sender, EventArgs e)
        {
            if (lstLineas.SelectedIndex < 0)
            {
                return;
            }
            oLineas.idLinea = int.Parse(idLinea[lstLineas.SelectedIndex]);
            if (oLineas.obtenerLinea() == 0)
            {
                txtInterno.Text = oLineas.idLinea.ToString();
                txtDescripcion.Text = oLineas.descripcion;
            }
        }

        private void Limpiar()
        {
            txtInterno.Text = "";
            txtDescripcion.Text = "";
            lstLineas.Enabled = true;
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
            lstLineas.Enabled = false;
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
            lstLineas.Enabled = true;
            txtBuscar.Enabled = true;
        }

        private bool validaEntradas()
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Una descripción para la Línea.\n", Text);
                return false;
            }
            return true;
        }

        private void guardarLineas()
        {
            if (!validaEntradas())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            oLineas.idLinea = txtInterno.Text.Trim().Length == 0 ? 0 : int.Parse(txtInterno.Text.Trim());
            oLineas.descripcion = txtDescripcion.Text.Trim().ToUpper();
            if (oLineas.GuardarLineas() == 0)
            {
                Cancelar();
                Limpiar();
                buscarLineas();
                filtrarTabla();
                txtBuscar.Focus();
            }
            Cursor.Current = Cursors.Default;
        }

        private void eliminar()
        {
            if (txtInterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar una Línea", Text);
                return;
            }
            if (MessageBox.Show("¿Confirma que desea eliminar la Línea " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            oLineas.idLinea = int.Parse(txtInterno.Text.Trim());
            if (oLineas.EliminarLineas() == 0)
            {
                Cancelar();
                Limpiar();
                buscarLineas();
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
                MessageBox.Show("Favor de seleccionar una Línea", Text);
                return;
            }
            Globales.Accion = 3;
            Nuevo();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            guardarLineas();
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

        private void frmLineas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (groupBox1.Enabled && MessageBox.Show("Se esta editando o registrando información. ¿Desea continuar cerrando la ventana? ", Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void frmLineas_KeyDown(object sender, KeyEventArgs e)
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
