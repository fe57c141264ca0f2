using System;
using System.Windows.Forms;

namespace SelbeFen
{
    static class Program
    {
        //El programa es la ventana del punto de venta; ella abre el acceso al cargarse
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Formularios.frmPuntoDeVenta());
        }
    }
}
