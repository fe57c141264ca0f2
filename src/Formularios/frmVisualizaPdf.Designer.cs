namespace SelbeFen.Formularios
{
    partial class frmVisualizaPdf
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualizaPdf));
            this.pdfComprobante = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.pdfComprobante)).BeginInit();
            this.SuspendLayout();
            // 
            // pdfComprobante
            // 
            this.pdfComprobante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfComprobante.Enabled = true;
            this.pdfComprobante.Location = new System.Drawing.Point(0, 0);
            this.pdfComprobante.Name = "pdfComprobante";
            this.pdfComprobante.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pdfComprobante.OcxState")));
            this.pdfComprobante.Size = new System.Drawing.Size(976, 694);
            this.pdfComprobante.TabIndex = 0;
            // 
            // frmVisualizaPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 694);
            this.Controls.Add(this.pdfComprobante);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVisualizaPdf";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizador de Comprobantes";
            this.Load += new System.EventHandler(this.frmVisualizaPdf_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVisualizaPdf_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pdfComprobante)).EndInit();
            this.ResumeLayout(false);
        }

        private AxAcroPDFLib.AxAcroPDF pdfComprobante;
    }
}
