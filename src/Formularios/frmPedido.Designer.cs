namespace SelbeFen.Formularios
{
	partial class frmPedido
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmPedido
			// 
			this.Name = "frmPedido";
			this.Text = "Pedido";
			this.Activated += new System.EventHandler(this.frmPedido_Activated);
			this.ResumeLayout(false);
		}
	}
}
