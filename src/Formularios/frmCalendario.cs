namespace SelbeFen.Formularios
{
    //Calendario de compras del menú calendarioDeCompras: la misma revisión por zona o producto que frmCalendarioCompras
    public partial class frmCalendario : frmCalendarioCompras
    {
        public frmCalendario()
        {
            InitializeComponent();
        }
    }
}
