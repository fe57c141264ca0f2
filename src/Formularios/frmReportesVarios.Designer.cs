namespace SelbeFen.Formularios
{
    partial class frmReportesVarios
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportesVarios));
            this.grupoReportesVarios = new System.Windows.Forms.GroupBox();
            this.grupoSubreporte = new System.Windows.Forms.GroupBox();
            this.btnSeguimientoPedidos = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.btnFormasPago = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnFormatoPedido = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPeriodoGrafica = new System.Windows.Forms.ComboBox();
            this.rdioNotas = new System.Windows.Forms.RadioButton();
            this.rdioTicket = new System.Windows.Forms.RadioButton();
            this.btnSeguimientoEnvios = new System.Windows.Forms.Button();
            this.grupoReportesVarios.SuspendLayout();
            this.grupoSubreporte.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grupoReportesVarios
            // 
            this.grupoReportesVarios.Controls.Add(this.grupoSubreporte);
            this.grupoReportesVarios.Controls.Add(this.btnFormatoPedido);
            this.grupoReportesVarios.Location = new System.Drawing.Point(6, 12);
            this.grupoReportesVarios.Name = "grupoReportesVarios";
            this.grupoReportesVarios.Size = new System.Drawing.Size(828, 101);
            this.grupoReportesVarios.TabIndex = 0;
            this.grupoReportesVarios.TabStop = false;
            this.grupoReportesVarios.Text = "Reportes varios";
            // 
            // grupoSubreporte
            // 
            this.grupoSubreporte.Controls.Add(this.btnSeguimientoEnvios);
            this.grupoSubreporte.Controls.Add(this.btnSeguimientoPedidos);
            this.grupoSubreporte.Controls.Add(this.button1);
            this.grupoSubreporte.Controls.Add(this.cboFormaPago);
            this.grupoSubreporte.Controls.Add(this.lblFormaPago);
            this.grupoSubreporte.Controls.Add(this.btnFormasPago);
            this.grupoSubreporte.Controls.Add(this.label2);
            this.grupoSubreporte.Controls.Add(this.label3);
            this.grupoSubreporte.Controls.Add(this.txtFechaFin);
            this.grupoSubreporte.Controls.Add(this.txtFechaInicio);
            this.grupoSubreporte.Location = new System.Drawing.Point(145, 14);
            this.grupoSubreporte.Name = "grupoSubreporte";
            this.grupoSubreporte.Size = new System.Drawing.Size(677, 75);
            this.grupoSubreporte.TabIndex = 1;
            this.grupoSubreporte.TabStop = false;
            // 
            // btnSeguimientoPedidos
            // 
            this.btnSeguimientoPedidos.Location = new System.Drawing.Point(509, 12);
            this.btnSeguimientoPedidos.Name = "btnSeguimientoPedidos";
            this.btnSeguimientoPedidos.Size = new System.Drawing.Size(79, 56);
            this.btnSeguimientoPedidos.TabIndex = 12;
            this.btnSeguimientoPedidos.Text = "Seguimiento a Pedidos";
            this.btnSeguimientoPedidos.UseVisualStyleBackColor = true;
            this.btnSeguimientoPedidos.Click += new System.EventHandler(this.btnSeguimientoPedidos_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(438, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(65, 56);
            this.button1.TabIndex = 11;
            this.button1.Text = "Perdida de Ventas por Cliente";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(238, 22);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(121, 21);
            this.cboFormaPago.TabIndex = 1;
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.Location = new System.Drawing.Point(235, 9);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(79, 13);
            this.lblFormaPago.TabIndex = 10;
            this.lblFormaPago.Text = "Forma de Pago";
            // 
            // btnFormasPago
            // 
            this.btnFormasPago.Location = new System.Drawing.Point(366, 13);
            this.btnFormasPago.Name = "btnFormasPago";
            this.btnFormasPago.Size = new System.Drawing.Size(66, 56);
            this.btnFormasPago.TabIndex = 2;
            this.btnFormasPago.Text = "Reporte Formas Pago";
            this.btnFormasPago.UseVisualStyleBackColor = true;
            this.btnFormasPago.Click += new System.EventHandler(this.btnFormasPago_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Fecha Inicio";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Fecha Fin";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(124, 23);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(109, 20);
            this.txtFechaFin.TabIndex = 7;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(9, 23);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(109, 20);
            this.txtFechaInicio.TabIndex = 6;
            // 
            // btnFormatoPedido
            // 
            this.btnFormatoPedido.Location = new System.Drawing.Point(6, 19);
            this.btnFormatoPedido.Name = "btnFormatoPedido";
            this.btnFormatoPedido.Size = new System.Drawing.Size(133, 70);
            this.btnFormatoPedido.TabIndex = 0;
            this.btnFormatoPedido.Text = "Formato de Pedidos";
            this.btnFormatoPedido.UseVisualStyleBackColor = true;
            this.btnFormatoPedido.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(765, 182);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(69, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Salir";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboPeriodoGrafica);
            this.groupBox1.Controls.Add(this.rdioNotas);
            this.groupBox1.Controls.Add(this.rdioTicket);
            this.groupBox1.Location = new System.Drawing.Point(6, 121);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(828, 55);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gráficas";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(391, 21);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(69, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Generar";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Periodo:";
            // 
            // cboPeriodoGrafica
            // 
            this.cboPeriodoGrafica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodoGrafica.FormattingEnabled = true;
            this.cboPeriodoGrafica.Items.AddRange(new object[] {
            "Ultimos 7 días",
            "Ultimas 4 semanas",
            "Ultimos 6 meses"});
            this.cboPeriodoGrafica.Location = new System.Drawing.Point(58, 23);
            this.cboPeriodoGrafica.Name = "cboPeriodoGrafica";
            this.cboPeriodoGrafica.Size = new System.Drawing.Size(205, 21);
            this.cboPeriodoGrafica.TabIndex = 12;
            // 
            // rdioNotas
            // 
            this.rdioNotas.AutoSize = true;
            this.rdioNotas.Location = new System.Drawing.Point(335, 24);
            this.rdioNotas.Name = "rdioNotas";
            this.rdioNotas.Size = new System.Drawing.Size(53, 17);
            this.rdioNotas.TabIndex = 1;
            this.rdioNotas.Text = "Notas";
            this.rdioNotas.UseVisualStyleBackColor = true;
            // 
            // rdioTicket
            // 
            this.rdioTicket.AutoSize = true;
            this.rdioTicket.Checked = true;
            this.rdioTicket.Location = new System.Drawing.Point(269, 24);
            this.rdioTicket.Name = "rdioTicket";
            this.rdioTicket.Size = new System.Drawing.Size(60, 17);
            this.rdioTicket.TabIndex = 0;
            this.rdioTicket.TabStop = true;
            this.rdioTicket.Text = "Tickets";
            this.rdioTicket.UseVisualStyleBackColor = true;
            // 
            // btnSeguimientoEnvios
            // 
            this.btnSeguimientoEnvios.Location = new System.Drawing.Point(594, 13);
            this.btnSeguimientoEnvios.Name = "btnSeguimientoEnvios";
            this.btnSeguimientoEnvios.Size = new System.Drawing.Size(79, 56);
            this.btnSeguimientoEnvios.TabIndex = 13;
            this.btnSeguimientoEnvios.Text = "Seguimiento a Envíos";
            this.btnSeguimientoEnvios.UseVisualStyleBackColor = true;
            this.btnSeguimientoEnvios.Click += new System.EventHandler(this.btnSeguimientoEnvios_Click);
            // 
            // frmReportesVarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(842, 211);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.grupoReportesVarios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReportesVarios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reportes varios";
            this.Load += new System.EventHandler(this.frmReportesVarios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportesVarios_KeyDown);
            this.grupoReportesVarios.ResumeLayout(false);
            this.grupoSubreporte.ResumeLayout(false);
            this.grupoSubreporte.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grupoReportesVarios;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnFormatoPedido;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grupoSubreporte;
        private System.Windows.Forms.Button btnFormasPago;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label lblFormaPago;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdioNotas;
        private System.Windows.Forms.RadioButton rdioTicket;
        private System.Windows.Forms.ComboBox cboPeriodoGrafica;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnSeguimientoPedidos;
        private System.Windows.Forms.Button btnSeguimientoEnvios;
    }
}
