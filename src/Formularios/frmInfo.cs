/*
 * Shows a form holding only its designer-built controls.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
        }
    }
}
