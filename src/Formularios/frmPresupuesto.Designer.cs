namespace SelbeFen.Formularios
{
	partial class frmPresupuesto
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmPresupuesto
			// 
			this.Name = "frmPresupuesto";
			this.Text = "Presupuesto";
			this.ResumeLayout(false);
		}
	}
}
