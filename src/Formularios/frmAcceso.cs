/*
 * Login form: it loads the message catalog, checks the credentials through Seguridad and, on
 * success, puts the user name in the main window's title through Opener.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    //Inicio de sesión: al entrar, la ventana principal muestra al usuario en su encabezado
    public partial class frmAcceso : Form
    {
        /// <summary>
        /// Must be set before Aceptar is pressed, since a successful login calls it.
        /// </summary>
        public interfacePuntoVenta Opener;

        public frmAcceso()
        {
            InitializeComponent();
            // The user name is filled in from App.config.
            txtUsuario.Text = ConfigurationManager.AppSettings["usuario"];
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // If the messages cannot be loaded, no login is attempted.
            if (!Globales.cargarMensajes())
            {
                return;
            }
            switch (new Seguridad { Usuario = txtUsuario.Text.Trim(), Password = txtPassword.Text }.IniciarSesion())
            {
                case 0:
                    Opener.cambiarTextoEncabezado("SelbeFen - " + Globales.nombreUsuario.ToUpper());
                    Close();
                    break;
                // Code 2 means a wrong password and clears only the password; every other non-zero
                // code is treated as user not found.
                case 2:
                    MessageBox.Show("La contraseña especificada es incorrecta.", Text);
                    txtPassword.Clear();
                    txtPassword.Focus();
                    break;
                default:
                    MessageBox.Show("El Usuario especificado no se encontró.", Text);
                    txtUsuario.Focus();
                    break;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
