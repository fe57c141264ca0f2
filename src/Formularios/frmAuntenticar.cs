using System;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    //Autorización de un supervisor: tipo 0 pide además un comentario, tipo 1 solo el usuario, tipo 2 el motivo de la cancelación o devolución
    public partial class frmAuntenticar : Form
    {
        private int idUsuarioAutoriza;

        public frmAuntenticar()
        {
            InitializeComponent();
        }

        //Regresa 0 cuando el usuario queda autorizado
        public int Inicializar(ref int idUsuario, ref string texto, int tipo)
        {
            lblMotivo.Visible = tipo != 1;
            txtMotivo.Visible = tipo != 1;
            if (ShowDialog() != DialogResult.OK)
            {
                return 1;
            }
            idUsuario = idUsuarioAutoriza;
            if (tipo != 1)
            {
                texto = txtMotivo.Text.Trim();
            }
            return 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (new Seguridad().Autorizaciones(ref idUsuarioAutoriza, txtUsuario.Text.Trim(), txtPassword.Text) == 0)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                txtPassword.Clear();
                txtPassword.Focus();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
