namespace SelbeFen.Formularios
{
	partial class frmCredito
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmCredito
			// 
			this.Name = "frmCredito";
			this.Text = "Crédito";
			this.Activated += new System.EventHandler(this.frmCredito_Activated);
			this.ResumeLayout(false);
		}
	}
}
