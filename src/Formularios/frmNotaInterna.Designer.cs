namespace SelbeFen.Formularios
{
	partial class frmNotaInterna
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmNotaInterna
			// 
			this.Name = "frmNotaInterna";
			this.Text = "Nota Interna";
			this.ResumeLayout(false);
		}
	}
}
