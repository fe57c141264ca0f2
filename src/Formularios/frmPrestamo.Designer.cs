namespace SelbeFen.Formularios
{
    partial class frmPrestamo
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
            this.btnEmpleado = new System.Windows.Forms.Button();
            this.txtCodigoEmpleado = new System.Windows.Forms.TextBox();
            this.gridPrestamos = new System.Windows.Forms.DataGridView();
            this.grupoPrestamo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboConcepto = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.gridAbonos = new System.Windows.Forms.DataGridView();
            this.grupoAbono = new System.Windows.Forms.GroupBox();
            this.lblPendiente = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAbono = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFechaAbono = new System.Windows.Forms.DateTimePicker();
            this.btnAbonar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrestamos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbonos)).BeginInit();
            this.grupoPrestamo.SuspendLayout();
            this.grupoAbono.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEmpleado
            // 
            this.btnEmpleado.Location = new System.Drawing.Point(12, 8);
            this.btnEmpleado.Name = "btnEmpleado";
            this.btnEmpleado.Size = new System.Drawing.Size(85, 23);
            this.btnEmpleado.TabIndex = 0;
            this.btnEmpleado.Text = "Empleado...";
            this.btnEmpleado.Click += new System.EventHandler(this.btnEmpleado_Click);
            // 
            // txtCodigoEmpleado
            // 
            this.txtCodigoEmpleado.Location = new System.Drawing.Point(103, 10);
            this.txtCodigoEmpleado.Name = "txtCodigoEmpleado";
            this.txtCodigoEmpleado.Size = new System.Drawing.Size(90, 20);
            this.txtCodigoEmpleado.TabIndex = 1;
            this.txtCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoEmpleado_KeyDown);
            // 
            // gridPrestamos
            // 
            this.gridPrestamos.AllowUserToAddRows = false;
            this.gridPrestamos.AllowUserToDeleteRows = false;
            this.gridPrestamos.ReadOnly = true;
            this.gridPrestamos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPrestamos.Location = new System.Drawing.Point(12, 38);
            this.gridPrestamos.Name = "gridPrestamos";
            this.gridPrestamos.Size = new System.Drawing.Size(640, 170);
            this.gridPrestamos.TabIndex = 2;
            this.gridPrestamos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPrestamos_CellDoubleClick);
            // 
            // grupoPrestamo
            // 
            this.grupoPrestamo.Controls.Add(this.label1);
            this.grupoPrestamo.Controls.Add(this.cboConcepto);
            this.grupoPrestamo.Controls.Add(this.label2);
            this.grupoPrestamo.Controls.Add(this.cboTipo);
            this.grupoPrestamo.Controls.Add(this.label3);
            this.grupoPrestamo.Controls.Add(this.txtMonto);
            this.grupoPrestamo.Controls.Add(this.label4);
            this.grupoPrestamo.Controls.Add(this.txtFecha);
            this.grupoPrestamo.Controls.Add(this.btnNuevo);
            this.grupoPrestamo.Controls.Add(this.btnGuardar);
            this.grupoPrestamo.Controls.Add(this.btnEliminar);
            this.grupoPrestamo.Location = new System.Drawing.Point(12, 214);
            this.grupoPrestamo.Name = "grupoPrestamo";
            this.grupoPrestamo.Size = new System.Drawing.Size(640, 80);
            this.grupoPrestamo.TabIndex = 3;
            this.grupoPrestamo.TabStop = false;
            this.grupoPrestamo.Text = "Préstamo o incidencia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Concepto:";
            // 
            // cboConcepto
            // 
            this.cboConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcepto.Location = new System.Drawing.Point(75, 21);
            this.cboConcepto.Name = "cboConcepto";
            this.cboConcepto.Size = new System.Drawing.Size(170, 21);
            this.cboConcepto.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 24);
            this.label2.Name = "label2";
            this.label2.Text = "Tipo:";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Items.AddRange(new object[] {
            "PRÉSTAMO",
            "INCIDENCIA"});
            this.cboTipo.Location = new System.Drawing.Point(290, 21);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(100, 21);
            this.cboTipo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 24);
            this.label3.Name = "label3";
            this.label3.Text = "Monto:";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(445, 21);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(80, 20);
            this.txtMonto.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Name = "label4";
            this.label4.Text = "Fecha:";
            // 
            // txtFecha
            // 
            this.txtFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFecha.Location = new System.Drawing.Point(75, 49);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new System.Drawing.Size(95, 20);
            this.txtFecha.TabIndex = 7;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(395, 47);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(75, 23);
            this.btnNuevo.TabIndex = 8;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(475, 47);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 9;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(555, 47);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(75, 23);
            this.btnEliminar.TabIndex = 10;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // gridAbonos
            // 
            this.gridAbonos.AllowUserToAddRows = false;
            this.gridAbonos.AllowUserToDeleteRows = false;
            this.gridAbonos.ReadOnly = true;
            this.gridAbonos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAbonos.Location = new System.Drawing.Point(12, 300);
            this.gridAbonos.Name = "gridAbonos";
            this.gridAbonos.Size = new System.Drawing.Size(400, 120);
            this.gridAbonos.TabIndex = 11;
            // 
            // grupoAbono
            // 
            this.grupoAbono.Controls.Add(this.lblPendiente);
            this.grupoAbono.Controls.Add(this.label5);
            this.grupoAbono.Controls.Add(this.txtAbono);
            this.grupoAbono.Controls.Add(this.label6);
            this.grupoAbono.Controls.Add(this.txtFechaAbono);
            this.grupoAbono.Controls.Add(this.btnAbonar);
            this.grupoAbono.Location = new System.Drawing.Point(420, 300);
            this.grupoAbono.Name = "grupoAbono";
            this.grupoAbono.Size = new System.Drawing.Size(232, 120);
            this.grupoAbono.TabIndex = 12;
            this.grupoAbono.TabStop = false;
            this.grupoAbono.Text = "Abono";
            // 
            // lblPendiente
            // 
            this.lblPendiente.AutoSize = true;
            this.lblPendiente.Location = new System.Drawing.Point(10, 22);
            this.lblPendiente.Name = "lblPendiente";
            this.lblPendiente.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 50);
            this.label5.Name = "label5";
            this.label5.Text = "Abono:";
            // 
            // txtAbono
            // 
            this.txtAbono.Location = new System.Drawing.Point(60, 47);
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.Size = new System.Drawing.Size(80, 20);
            this.txtAbono.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 78);
            this.label6.Name = "label6";
            this.label6.Text = "Fecha:";
            // 
            // txtFechaAbono
            // 
            this.txtFechaAbono.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaAbono.Location = new System.Drawing.Point(60, 75);
            this.txtFechaAbono.Name = "txtFechaAbono";
            this.txtFechaAbono.Size = new System.Drawing.Size(95, 20);
            this.txtFechaAbono.TabIndex = 14;
            // 
            // btnAbonar
            // 
            this.btnAbonar.Location = new System.Drawing.Point(160, 73);
            this.btnAbonar.Name = "btnAbonar";
            this.btnAbonar.Size = new System.Drawing.Size(65, 23);
            this.btnAbonar.TabIndex = 15;
            this.btnAbonar.Text = "Abonar";
            this.btnAbonar.Click += new System.EventHandler(this.btnAbonar_Click);
            // 
            // frmPrestamo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 432);
            this.Controls.Add(this.btnEmpleado);
            this.Controls.Add(this.txtCodigoEmpleado);
            this.Controls.Add(this.gridPrestamos);
            this.Controls.Add(this.grupoPrestamo);
            this.Controls.Add(this.gridAbonos);
            this.Controls.Add(this.grupoAbono);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPrestamo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Préstamos e Incidencias";
            this.Load += new System.EventHandler(this.frmPrestamo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrestamo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridPrestamos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbonos)).EndInit();
            this.grupoAbono.ResumeLayout(false);
            this.grupoAbono.PerformLayout();
            this.grupoPrestamo.ResumeLayout(false);
            this.grupoPrestamo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnEmpleado;
        private System.Windows.Forms.TextBox txtCodigoEmpleado;
        private System.Windows.Forms.DataGridView gridPrestamos;
        private System.Windows.Forms.GroupBox grupoPrestamo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboConcepto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.DataGridView gridAbonos;
        private System.Windows.Forms.GroupBox grupoAbono;
        private System.Windows.Forms.Label lblPendiente;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAbono;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker txtFechaAbono;
        private System.Windows.Forms.Button btnAbonar;
    }
}
