/*
 * Shows and saves the company header data (title, subtitle, address, municipality and RFC) for the
 * branch named in the sucursal setting. Load refreshes the configuration messages and fills the
 * fields from them, and a successful save refreshes them again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmDatosEmpresa : Form
    {
        private Sucursal oSucursal = new Sucursal();

        public frmDatosEmpresa()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, button1, btnGuardar }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmDatosEmpresa_Load(object sender, EventArgs e)
        {
            Globales.cargarMensajesConfiguracion();
            // An empty dictionary leaves every field blank; otherwise all five keys are read.
            if (Globales.listaMensajesConfiguracion.Count > 0)
            {
                txtTitulo.Text = Globales.listaMensajesConfiguracion["tituloEmpresa"];
                txtSubTitulo.Text = Globales.listaMensajesConfiguracion["subTituloEmpresa"];
                txtDireccion.Text = Globales.listaMensajesConfiguracion["direccion"];
                txtMunicipio.Text = Globales.listaMensajesConfiguracion["municipio"];
                txtRFC.Text = Globales.listaMensajesConfiguracion["rfc"];
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Only the title is required; the other fields may be saved empty.
            if (txtTitulo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n-->Un título para la Empresa.\n", Text);
                return;
            }
            // The branch id comes from the sucursal app setting and must parse as an integer.
            oSucursal.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            oSucursal.tituloEmpresa = txtTitulo.Text.Trim();
            oSucursal.subTituloEmpresa = txtSubTitulo.Text.Trim();
            oSucursal.direccionEmpresa = txtDireccion.Text.Trim();
            oSucursal.municipioEmpresa = txtMunicipio.Text.Trim();
            // The RFC is stored in upper case, while the other texts keep the typed case.
            oSucursal.rfcEmpresa = txtRFC.Text.Trim().ToUpper();
            if (oSucursal.GuardarDatosEmpresa() == 0)
            {
                // After a successful save, reloads the configuration messages, the same source
                // Load reads from.
                Globales.cargarMensajesConfiguracion();
                MessageBox.Show("Se guardaron los datos de la Empresa", Text);
            }
            else
            {
                MessageBox.Show("No se pudo guardar los cambios", Text);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDatosEmpresa_KeyDown(object sender, KeyEventArgs e)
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
