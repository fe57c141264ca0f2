namespace SelbeFen.Formularios
{
    partial class frmNotificaciones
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
            this.lstNotificaciones = new System.Windows.Forms.ListView();
            this.tipoHeader = new System.Windows.Forms.ColumnHeader();
            this.descripcionHeader = new System.Windows.Forms.ColumnHeader();
            this.usuarioHeader = new System.Windows.Forms.ColumnHeader();
            this.fechaHoraHeader = new System.Windows.Forms.ColumnHeader();
            this.sucursalHeader = new System.Windows.Forms.ColumnHeader();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstNotificaciones
            // 
            this.lstNotificaciones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tipoHeader,
            this.descripcionHeader,
            this.usuarioHeader,
            this.fechaHoraHeader,
            this.sucursalHeader});
            this.lstNotificaciones.FullRowSelect = true;
            this.lstNotificaciones.GridLines = true;
            this.lstNotificaciones.Location = new System.Drawing.Point(12, 12);
            this.lstNotificaciones.Name = "lstNotificaciones";
            this.lstNotificaciones.Size = new System.Drawing.Size(660, 300);
            this.lstNotificaciones.TabIndex = 0;
            this.lstNotificaciones.UseCompatibleStateImageBehavior = false;
            this.lstNotificaciones.View = System.Windows.Forms.View.Details;
            // 
            // tipoHeader
            // 
            this.tipoHeader.Text = "Tipo";
            this.tipoHeader.Width = 90;
            // 
            // descripcionHeader
            // 
            this.descripcionHeader.Text = "Descripción";
            this.descripcionHeader.Width = 260;
            // 
            // usuarioHeader
            // 
            this.usuarioHeader.Text = "Usuario";
            this.usuarioHeader.Width = 90;
            // 
            // fechaHoraHeader
            // 
            this.fechaHoraHeader.Text = "Fecha y hora";
            this.fechaHoraHeader.Width = 120;
            // 
            // sucursalHeader
            // 
            this.sucursalHeader.Text = "Sucursal";
            this.sucursalHeader.Width = 90;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(597, 322);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 28);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmNotificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lstNotificaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNotificaciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notificaciones";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lstNotificaciones;
        private System.Windows.Forms.ColumnHeader tipoHeader;
        private System.Windows.Forms.ColumnHeader descripcionHeader;
        private System.Windows.Forms.ColumnHeader usuarioHeader;
        private System.Windows.Forms.ColumnHeader fechaHoraHeader;
        private System.Windows.Forms.ColumnHeader sucursalHeader;
        private System.Windows.Forms.Button btnCerrar;
    }
}
