using System;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    //Captura la acción correctiva que frmGrafica guarda para el periodo de la gráfica de ajustes
    public partial class frmAccionCorrectiva : Form
    {
        public frmAccionCorrectiva()
        {
            InitializeComponent();
        }

        //Regresa el texto capturado, o vacío si se canceló
        public string inicializa(IWin32Window owner)
        {
            return ShowDialog(owner) == DialogResult.OK ? txtAccion.Text : "";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
