namespace SelbeFen.Formularios
{
    partial class frmCalendario
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmCalendario
            // 
            this.Name = "frmCalendario";
            this.Text = "Calendario de Compras";
            this.ResumeLayout(false);
        }
    }
}
