/*
 * Tests for login, supervisor authorization through frmAuntenticar, and running SQL script files
 * through Query. They check return codes, the values left in Globales and the messages collected
 * by Dialogos.
 */
using System;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class CoreTests
    {
        [Fact]
        public void IniciarSesion_llena_Globales_y_distingue_contrasena_incorrecta()
        {
            Globales.Logueado = false;
            // IniciarSesion returns 2 when the user exists but the password is wrong, and 1 when
            // the user is unknown. Logueado is cleared first, so Base.Sesion below performs a real
            // login.
            Assert.Equal(2, new Seguridad { Usuario = "admin", Password = "equivocada" }.IniciarSesion());
            Assert.Equal(1, new Seguridad { Usuario = "nadie", Password = "x" }.IniciarSesion());
            Base.Sesion();
            Assert.True(Globales.Logueado);
            Assert.Equal("admin", Globales.nombreUsuario);
            Assert.Equal(1, Globales.Sucursal);
            // The admin user's permission list must contain "22".
            Assert.Contains("22", Globales.permisosUsuario);
            Assert.NotEmpty(Globales.colorElementos);
        }

        [Fact]
        public void frmAuntenticar_autoriza_al_supervisor_y_regresa_el_motivo()
        {
            Base.Sesion();
            int idUsuario = 0;
            string motivo = "";
            // Llenar fills the fields and clicks Accept inside the modal. Inicializar then returns
            // 0 and writes the user id and reason through its ref arguments.
            using (new Dialogos().Responder<frmAuntenticar>(f => Llenar(f, "admin", "admin", "cliente devolvió")))
            {
                Assert.Equal(0, new frmAuntenticar().Inicializar(ref idUsuario, ref motivo, 2));
            }
            Assert.True(idUsuario > 0);
            Assert.Equal("cliente devolvió", motivo);
        }

        [Fact]
        public void frmAuntenticar_rechaza_contrasena_incorrecta_con_su_mensaje()
        {
            Base.Sesion();
            int idUsuario = 0;
            string motivo = "";
            using (Dialogos dialogos = new Dialogos())
            {
                // After the rejected attempt the callback sets Cancel so the dialog ends.
                // Inicializar then returns 1, and the error message has been collected.
                dialogos.Responder<frmAuntenticar>(f => { Llenar(f, "admin", "otra", ""); f.DialogResult = System.Windows.Forms.DialogResult.Cancel; });
                Assert.Equal(1, new frmAuntenticar().Inicializar(ref idUsuario, ref motivo, 1));
                Assert.Contains("La contraseña especificada es incorrecta.", dialogos.Mensajes);
            }
        }

        [Fact]
        public void Query_ejecuta_un_archivo_sql_y_reporta_el_error()
        {
            string ruta = System.IO.Path.GetTempFileName();
            // The script switches the delimiter to $$ to create a procedure, restores it, and
            // drops the procedure again, so a successful run leaves nothing behind.
            System.IO.File.WriteAllText(ruta, "DELIMITER $$\nDROP PROCEDURE IF EXISTS pruebaArchivo$$\nCREATE PROCEDURE pruebaArchivo() BEGIN SELECT 1; END$$\nDELIMITER ;\nDROP PROCEDURE pruebaArchivo;");
            string error;
            Assert.Equal(0, new Query().EjecutarArchivoSql(ruta, out error));
            Assert.Equal("", error);
            System.IO.File.WriteAllText(ruta, "select * from tablaQueNoExiste;");
            // A missing table makes the call return 1, with the server error naming the table in
            // error.
            Assert.Equal(1, new Query().EjecutarArchivoSql(ruta, out error));
            Assert.Contains("tablaQueNoExiste", error);
        }

        /// <summary>
        /// The Controls indexer searches only the form's direct children, so these fields must sit
        /// directly on the form.
        /// </summary>
        private static void Llenar(frmAuntenticar f, string usuario, string password, string motivo)
        {
            f.Controls["txtUsuario"].Text = usuario;
            f.Controls["txtPassword"].Text = password;
            f.Controls["txtMotivo"].Text = motivo;
            ((System.Windows.Forms.Button)f.Controls["btnAceptar"]).PerformClick();
        }
    }
}
