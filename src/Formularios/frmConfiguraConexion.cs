/*
 * Edits the three connection settings in the executable's appSettings through a modal dialog and
 * reports to the caller whether they were saved.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Datos de conexión: base local (conexion1), servidor de internet (conexion2) y ContPAQi (conexion3)
    public partial class frmConfiguraConexion : Form
    {
        public frmConfiguraConexion()
        {
            InitializeComponent();
        }

        //Regresa Globales.Exito cuando se guardó la configuración
        public int inicializar()
        {
            txtConexion1.Text = ConfigurationManager.AppSettings["conexion1"];
            txtConexion2.Text = ConfigurationManager.AppSettings["conexion2"];
            txtConexion3.Text = ConfigurationManager.AppSettings["conexion3"];
            // Blocks until the dialog closes; only btnGuardar sets OK, so cancelling or closing
            // the window returns Globales.Error.
            return ShowDialog() == DialogResult.OK ? Globales.Exito : Globales.Error;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The keys are looked up, not added, so each must already exist in appSettings.
            configuration.AppSettings.Settings["conexion1"].Value = txtConexion1.Text.Trim();
            configuration.AppSettings.Settings["conexion2"].Value = txtConexion2.Text.Trim();
            configuration.AppSettings.Settings["conexion3"].Value = txtConexion3.Text.Trim();
            configuration.Save(ConfigurationSaveMode.Modified, true);
            // Refreshing the section makes later ConfigurationManager.AppSettings reads return the
            // saved values instead of the cached ones.
            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            // Setting DialogResult closes the modal dialog and makes inicializar return
            // Globales.Exito.
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
