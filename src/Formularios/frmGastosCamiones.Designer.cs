namespace SelbeFen.Formularios
{
    partial class frmGastosCamiones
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtReporteInicio = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReporteFin = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.gridGastos = new System.Windows.Forms.DataGridView();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.grupoGasto = new System.Windows.Forms.GroupBox();
            this.btnCamion = new System.Windows.Forms.Button();
            this.txtCodigoCamion = new System.Windows.Forms.TextBox();
            this.lblNombreCamion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKmInicial = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKmFinal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFechaGasto = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLitros = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCostoLitro = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridGastos)).BeginInit();
            this.grupoGasto.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Del:";
            // 
            // txtReporteInicio
            // 
            this.txtReporteInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtReporteInicio.Location = new System.Drawing.Point(40, 10);
            this.txtReporteInicio.Name = "txtReporteInicio";
            this.txtReporteInicio.Size = new System.Drawing.Size(95, 20);
            this.txtReporteInicio.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(142, 13);
            this.label2.Name = "label2";
            this.label2.Text = "Al:";
            // 
            // txtReporteFin
            // 
            this.txtReporteFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtReporteFin.Location = new System.Drawing.Point(165, 10);
            this.txtReporteFin.Name = "txtReporteFin";
            this.txtReporteFin.Size = new System.Drawing.Size(95, 20);
            this.txtReporteFin.TabIndex = 1;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(268, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 23);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Location = new System.Drawing.Point(349, 8);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(100, 23);
            this.btnExportar.TabIndex = 3;
            this.btnExportar.Text = "Exportar a Excel";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // gridGastos
            // 
            this.gridGastos.AllowUserToAddRows = false;
            this.gridGastos.AllowUserToDeleteRows = false;
            this.gridGastos.ReadOnly = true;
            this.gridGastos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGastos.Location = new System.Drawing.Point(12, 40);
            this.gridGastos.Name = "gridGastos";
            this.gridGastos.Size = new System.Drawing.Size(740, 220);
            this.gridGastos.TabIndex = 4;
            this.gridGastos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridGastos_CellDoubleClick);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(596, 266);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(75, 23);
            this.btnNuevo.TabIndex = 5;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(677, 266);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(75, 23);
            this.btnEliminar.TabIndex = 6;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // grupoGasto
            // 
            this.grupoGasto.Controls.Add(this.btnCamion);
            this.grupoGasto.Controls.Add(this.txtCodigoCamion);
            this.grupoGasto.Controls.Add(this.lblNombreCamion);
            this.grupoGasto.Controls.Add(this.label3);
            this.grupoGasto.Controls.Add(this.txtFechaInicio);
            this.grupoGasto.Controls.Add(this.label4);
            this.grupoGasto.Controls.Add(this.txtFechaFin);
            this.grupoGasto.Controls.Add(this.label5);
            this.grupoGasto.Controls.Add(this.txtKmInicial);
            this.grupoGasto.Controls.Add(this.label6);
            this.grupoGasto.Controls.Add(this.txtKmFinal);
            this.grupoGasto.Controls.Add(this.label7);
            this.grupoGasto.Controls.Add(this.txtFechaGasto);
            this.grupoGasto.Controls.Add(this.label8);
            this.grupoGasto.Controls.Add(this.txtLitros);
            this.grupoGasto.Controls.Add(this.label9);
            this.grupoGasto.Controls.Add(this.txtCostoLitro);
            this.grupoGasto.Controls.Add(this.btnGuardar);
            this.grupoGasto.Location = new System.Drawing.Point(12, 292);
            this.grupoGasto.Name = "grupoGasto";
            this.grupoGasto.Size = new System.Drawing.Size(740, 110);
            this.grupoGasto.TabIndex = 7;
            this.grupoGasto.TabStop = false;
            this.grupoGasto.Text = "Gasto del camión";
            // 
            // btnCamion
            // 
            this.btnCamion.Location = new System.Drawing.Point(10, 19);
            this.btnCamion.Name = "btnCamion";
            this.btnCamion.Size = new System.Drawing.Size(75, 23);
            this.btnCamion.TabIndex = 8;
            this.btnCamion.Text = "Camión...";
            this.btnCamion.Click += new System.EventHandler(this.btnCamion_Click);
            // 
            // txtCodigoCamion
            // 
            this.txtCodigoCamion.Location = new System.Drawing.Point(92, 21);
            this.txtCodigoCamion.Name = "txtCodigoCamion";
            this.txtCodigoCamion.Size = new System.Drawing.Size(80, 20);
            this.txtCodigoCamion.TabIndex = 9;
            this.txtCodigoCamion.ReadOnly = true;
            // 
            // lblNombreCamion
            // 
            this.lblNombreCamion.AutoSize = true;
            this.lblNombreCamion.Location = new System.Drawing.Point(180, 24);
            this.lblNombreCamion.Name = "lblNombreCamion";
            this.lblNombreCamion.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 24);
            this.label3.Name = "label3";
            this.label3.Text = "Periodo del:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(450, 21);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(95, 20);
            this.txtFechaInicio.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(552, 24);
            this.label4.Name = "label4";
            this.label4.Text = "al:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(575, 21);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(95, 20);
            this.txtFechaFin.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 54);
            this.label5.Name = "label5";
            this.label5.Text = "Km inicial:";
            // 
            // txtKmInicial
            // 
            this.txtKmInicial.Location = new System.Drawing.Point(92, 51);
            this.txtKmInicial.Name = "txtKmInicial";
            this.txtKmInicial.Size = new System.Drawing.Size(80, 20);
            this.txtKmInicial.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 54);
            this.label6.Name = "label6";
            this.label6.Text = "Km final:";
            // 
            // txtKmFinal
            // 
            this.txtKmFinal.Location = new System.Drawing.Point(235, 51);
            this.txtKmFinal.Name = "txtKmFinal";
            this.txtKmFinal.Size = new System.Drawing.Size(80, 20);
            this.txtKmFinal.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 54);
            this.label7.Name = "label7";
            this.label7.Text = "Fecha de carga:";
            // 
            // txtFechaGasto
            // 
            this.txtFechaGasto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaGasto.Location = new System.Drawing.Point(415, 51);
            this.txtFechaGasto.Name = "txtFechaGasto";
            this.txtFechaGasto.Size = new System.Drawing.Size(95, 20);
            this.txtFechaGasto.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 84);
            this.label8.Name = "label8";
            this.label8.Text = "Litros:";
            // 
            // txtLitros
            // 
            this.txtLitros.Location = new System.Drawing.Point(92, 81);
            this.txtLitros.Name = "txtLitros";
            this.txtLitros.Size = new System.Drawing.Size(80, 20);
            this.txtLitros.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 84);
            this.label9.Name = "label9";
            this.label9.Text = "$ Litro:";
            // 
            // txtCostoLitro
            // 
            this.txtCostoLitro.Location = new System.Drawing.Point(235, 81);
            this.txtCostoLitro.Name = "txtCostoLitro";
            this.txtCostoLitro.Size = new System.Drawing.Size(80, 20);
            this.txtCostoLitro.TabIndex = 16;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(655, 79);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 17;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmGastosCamiones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 414);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtReporteInicio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReporteFin);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.gridGastos);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.grupoGasto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGastosCamiones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gastos de Camiones";
            this.Load += new System.EventHandler(this.frmGastosCamiones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGastosCamiones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridGastos)).EndInit();
            this.grupoGasto.ResumeLayout(false);
            this.grupoGasto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker txtReporteInicio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker txtReporteFin;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridView gridGastos;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.GroupBox grupoGasto;
        private System.Windows.Forms.Button btnCamion;
        private System.Windows.Forms.TextBox txtCodigoCamion;
        private System.Windows.Forms.Label lblNombreCamion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtKmInicial;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtKmFinal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker txtFechaGasto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtLitros;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCostoLitro;
        private System.Windows.Forms.Button btnGuardar;
    }
}
