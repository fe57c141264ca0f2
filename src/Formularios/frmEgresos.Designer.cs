namespace SelbeFen.Formularios
{
    partial class frmEgresos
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
            this.grupoEgreso = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboGasto = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFechaEgreso = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.gridEgresos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridEgresos)).BeginInit();
            this.grupoEgreso.SuspendLayout();
            this.SuspendLayout();
            // 
            // grupoEgreso
            // 
            this.grupoEgreso.Controls.Add(this.label1);
            this.grupoEgreso.Controls.Add(this.cboGasto);
            this.grupoEgreso.Controls.Add(this.label2);
            this.grupoEgreso.Controls.Add(this.txtFechaEgreso);
            this.grupoEgreso.Controls.Add(this.label3);
            this.grupoEgreso.Controls.Add(this.txtMonto);
            this.grupoEgreso.Controls.Add(this.label4);
            this.grupoEgreso.Controls.Add(this.txtDescripcion);
            this.grupoEgreso.Controls.Add(this.label5);
            this.grupoEgreso.Controls.Add(this.txtReferencia);
            this.grupoEgreso.Controls.Add(this.btnGuardar);
            this.grupoEgreso.Location = new System.Drawing.Point(12, 8);
            this.grupoEgreso.Name = "grupoEgreso";
            this.grupoEgreso.Size = new System.Drawing.Size(640, 105);
            this.grupoEgreso.TabIndex = 0;
            this.grupoEgreso.TabStop = false;
            this.grupoEgreso.Text = "Nuevo egreso";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Concepto:";
            // 
            // cboGasto
            // 
            this.cboGasto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasto.Location = new System.Drawing.Point(90, 21);
            this.cboGasto.Name = "cboGasto";
            this.cboGasto.Size = new System.Drawing.Size(200, 21);
            this.cboGasto.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 24);
            this.label2.Name = "label2";
            this.label2.Text = "Fecha:";
            // 
            // txtFechaEgreso
            // 
            this.txtFechaEgreso.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaEgreso.Location = new System.Drawing.Point(345, 21);
            this.txtFechaEgreso.Name = "txtFechaEgreso";
            this.txtFechaEgreso.Size = new System.Drawing.Size(95, 20);
            this.txtFechaEgreso.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(450, 24);
            this.label3.Name = "label3";
            this.label3.Text = "Monto:";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(495, 21);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(90, 20);
            this.txtMonto.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Name = "label4";
            this.label4.Text = "Descripción:";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(90, 49);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(350, 20);
            this.txtDescripcion.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(450, 52);
            this.label5.Name = "label5";
            this.label5.Text = "Referencia:";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(515, 49);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(115, 20);
            this.txtReferencia.TabIndex = 5;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(555, 75);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 125);
            this.label6.Name = "label6";
            this.label6.Text = "Del:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(40, 122);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(95, 20);
            this.txtFechaInicio.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(142, 125);
            this.label7.Name = "label7";
            this.label7.Text = "Al:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(165, 122);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(95, 20);
            this.txtFechaFin.TabIndex = 8;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(268, 120);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 9;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // gridEgresos
            // 
            this.gridEgresos.AllowUserToAddRows = false;
            this.gridEgresos.AllowUserToDeleteRows = false;
            this.gridEgresos.ReadOnly = true;
            this.gridEgresos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEgresos.Location = new System.Drawing.Point(12, 150);
            this.gridEgresos.Name = "gridEgresos";
            this.gridEgresos.Size = new System.Drawing.Size(640, 230);
            this.gridEgresos.TabIndex = 10;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 386);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total: 0";
            // 
            // frmEgresos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 408);
            this.Controls.Add(this.grupoEgreso);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.gridEgresos);
            this.Controls.Add(this.lblTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEgresos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Egresos";
            this.Load += new System.EventHandler(this.frmEgresos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEgresos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridEgresos)).EndInit();
            this.grupoEgreso.ResumeLayout(false);
            this.grupoEgreso.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grupoEgreso;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGasto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker txtFechaEgreso;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DataGridView gridEgresos;
        private System.Windows.Forms.Label lblTotal;
    }
}
