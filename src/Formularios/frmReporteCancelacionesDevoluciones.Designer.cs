namespace SelbeFen.Formularios
{
    partial class frmReporteCancelacionesDevoluciones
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
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.rdioTicket = new System.Windows.Forms.RadioButton();
            this.rdioNotas = new System.Windows.Forms.RadioButton();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.documentos = new System.Windows.Forms.DataGridView();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.documentos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Location = new System.Drawing.Point(12, 15);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Text = "Del:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(42, 12);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(100, 20);
            this.txtFechaInicio.TabIndex = 0;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Location = new System.Drawing.Point(152, 15);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Text = "al:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(174, 12);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(100, 20);
            this.txtFechaFin.TabIndex = 1;
            // 
            // rdioTicket
            // 
            this.rdioTicket.AutoSize = true;
            this.rdioTicket.Checked = true;
            this.rdioTicket.Location = new System.Drawing.Point(290, 13);
            this.rdioTicket.Name = "rdioTicket";
            this.rdioTicket.TabIndex = 2;
            this.rdioTicket.Text = "Tickets";
            // 
            // rdioNotas
            // 
            this.rdioNotas.AutoSize = true;
            this.rdioNotas.Location = new System.Drawing.Point(360, 13);
            this.rdioNotas.Name = "rdioNotas";
            this.rdioNotas.TabIndex = 3;
            this.rdioNotas.Text = "Notas";
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(430, 10);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 4;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // documentos
            // 
            this.documentos.AllowUserToAddRows = false;
            this.documentos.AllowUserToDeleteRows = false;
            this.documentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.documentos.Location = new System.Drawing.Point(12, 42);
            this.documentos.Name = "documentos";
            this.documentos.ReadOnly = true;
            this.documentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.documentos.Size = new System.Drawing.Size(700, 320);
            this.documentos.TabIndex = 5;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(637, 370);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 23);
            this.btnSalir.TabIndex = 6;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmReporteCancelacionesDevoluciones
            // 
            this.ClientSize = new System.Drawing.Size(724, 404);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.rdioTicket);
            this.Controls.Add(this.rdioNotas);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.documentos);
            this.Controls.Add(this.btnSalir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReporteCancelacionesDevoluciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelaciones y Devoluciones";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReporteCancelacionesDevoluciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.documentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.RadioButton rdioTicket;
        private System.Windows.Forms.RadioButton rdioNotas;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DataGridView documentos;
        private System.Windows.Forms.Button btnSalir;
    }
}
