namespace SelbeFen.Formularios
{
    partial class frmParametrosGenerales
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.clbParametros = new System.Windows.Forms.CheckedListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Marque los parámetros que se encuentran activos en la Sucursal:";
            // 
            // clbParametros
            // 
            this.clbParametros.CheckOnClick = true;
            this.clbParametros.FormattingEnabled = true;
            this.clbParametros.Location = new System.Drawing.Point(8, 28);
            this.clbParametros.Name = "clbParametros";
            this.clbParametros.Size = new System.Drawing.Size(460, 304);
            this.clbParametros.TabIndex = 1;
            this.clbParametros.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbParametros_ItemCheck);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::SelbeFen.Properties.Resources.salir2;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.Location = new System.Drawing.Point(315, 340);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(153, 43);
            this.button1.TabIndex = 2;
            this.button1.Text = "Salir";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmParametrosGenerales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(476, 390);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.clbParametros);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmParametrosGenerales";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parámetros Generales";
            this.Load += new System.EventHandler(this.frmParametrosGenerales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmParametrosGenerales_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clbParametros;
        private System.Windows.Forms.Button button1;
    }
}
