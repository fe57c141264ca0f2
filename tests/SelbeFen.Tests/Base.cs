using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelbeFen.Tests
{
    public static class Base
    {
        //Inicia la sesión del administrador sembrado en db/01-datos.sql, como lo hace la ventana de acceso
        public static void Sesion(string usuario = "admin", string password = "admin")
        {
            if (Globales.Logueado && Globales.nombreUsuario == usuario) return;
            Assert.Equal(0, new Seguridad { Usuario = usuario, Password = password }.IniciarSesion());
        }

        public static object Escalar(string sql, bool central = false)
        {
            QueryInternet consulta = central ? new QueryInternet() : new Query();
            Assert.Equal(0, consulta.EjecutarSelect(sql));
            return consulta.Resultado.Rows.Count == 0 ? null : consulta.Resultado.Rows[0][0];
        }
    }

    //Atiende las ventanas modales que abre el código probado: responde las que se registran y cierra los mensajes, guardando su texto
    public class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        public DialogResult Respuesta = DialogResult.Yes;
        private readonly Dictionary<Type, Action<Form>> respuestas = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> atendidas = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        //Como Continuar en el diálogo de excepción de Windows Forms: la excepción de un evento se muestra y las ventanas siguen.
        //Mono, sin usuario, cerraría todas con Application.Exit; libgdiplus a veces falla al pintar una etiqueta mientras otro hilo pinta su mensaje
        static Dialogos()
        {
            Application.ThreadException += (s, e) => Console.WriteLine(e.Exception);
        }

        public Dialogos()
        {
            timer.Tick += revisar;
            timer.Start();
        }

        public Dialogos Responder<T>(Action<T> accion) where T : Form
        {
            respuestas[typeof(T)] = f => accion((T)f);
            return this;
        }

        private void revisar(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || atendidas.Contains(f)) continue;
                Action<Form> accion;
                if (respuestas.TryGetValue(f.GetType(), out accion))
                {
                    atendidas.Add(f);
                    //Fuera del Tick, para que el timer siga atendiendo los mensajes que abra la acción
                    f.BeginInvoke((Action)(() => accion(f)));
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    atendidas.Add(f);
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Mensajes.Add(texto == null ? f.Text : (string)texto.GetValue(f));
                    //El mensaje que abre un hilo en segundo plano se cierra en su hilo, como las ventanas que se responden
                    DialogResult respuesta = Respuesta;
                    if (f.InvokeRequired) f.BeginInvoke((Action)(() => f.DialogResult = respuesta)); else f.DialogResult = respuesta;
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
