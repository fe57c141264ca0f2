namespace SelbeFen.Formularios
{
    partial class frmSueldosSalarios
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
            this.tabSueldos = new System.Windows.Forms.TabControl();
            this.tabSemana = new System.Windows.Forms.TabPage();
            this.btnEmpleado = new System.Windows.Forms.Button();
            this.txtCodigoEmpleado = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSemana = new System.Windows.Forms.DateTimePicker();
            this.btnCalcular = new System.Windows.Forms.Button();
            this.gridSemana = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridDesglose = new System.Windows.Forms.DataGridView();
            this.tabNomina = new System.Windows.Forms.TabPage();
            this.gridNomina = new System.Windows.Forms.DataGridView();
            this.tabConceptos = new System.Windows.Forms.TabPage();
            this.gridCatalogo = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboMovimiento = new System.Windows.Forms.ComboBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.btnNuevoConcepto = new System.Windows.Forms.Button();
            this.btnGuardarConcepto = new System.Windows.Forms.Button();
            this.btnEliminarConcepto = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDesglose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNomina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCatalogo)).BeginInit();
            this.tabSueldos.SuspendLayout();
            this.tabSemana.SuspendLayout();
            this.tabNomina.SuspendLayout();
            this.tabConceptos.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSueldos
            // 
            this.tabSueldos.Controls.Add(this.tabSemana);
            this.tabSueldos.Controls.Add(this.tabNomina);
            this.tabSueldos.Controls.Add(this.tabConceptos);
            this.tabSueldos.Location = new System.Drawing.Point(8, 8);
            this.tabSueldos.Name = "tabSueldos";
            this.tabSueldos.Size = new System.Drawing.Size(680, 420);
            this.tabSueldos.TabIndex = 0;
            // 
            // tabSemana
            // 
            this.tabSemana.Controls.Add(this.btnEmpleado);
            this.tabSemana.Controls.Add(this.txtCodigoEmpleado);
            this.tabSemana.Controls.Add(this.label1);
            this.tabSemana.Controls.Add(this.txtSemana);
            this.tabSemana.Controls.Add(this.btnCalcular);
            this.tabSemana.Controls.Add(this.gridSemana);
            this.tabSemana.Controls.Add(this.lblTotal);
            this.tabSemana.Controls.Add(this.label2);
            this.tabSemana.Controls.Add(this.gridDesglose);
            this.tabSemana.Name = "tabSemana";
            this.tabSemana.TabIndex = 1;
            this.tabSemana.UseVisualStyleBackColor = true;
            this.tabSemana.Text = "Sueldo semanal";
            // 
            // btnEmpleado
            // 
            this.btnEmpleado.Location = new System.Drawing.Point(8, 8);
            this.btnEmpleado.Name = "btnEmpleado";
            this.btnEmpleado.Size = new System.Drawing.Size(85, 23);
            this.btnEmpleado.TabIndex = 2;
            this.btnEmpleado.Text = "Empleado...";
            this.btnEmpleado.Click += new System.EventHandler(this.btnEmpleado_Click);
            // 
            // txtCodigoEmpleado
            // 
            this.txtCodigoEmpleado.Location = new System.Drawing.Point(99, 10);
            this.txtCodigoEmpleado.Name = "txtCodigoEmpleado";
            this.txtCodigoEmpleado.Size = new System.Drawing.Size(90, 20);
            this.txtCodigoEmpleado.TabIndex = 3;
            this.txtCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoEmpleado_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Semana del día:";
            // 
            // txtSemana
            // 
            this.txtSemana.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtSemana.Location = new System.Drawing.Point(290, 10);
            this.txtSemana.Name = "txtSemana";
            this.txtSemana.Size = new System.Drawing.Size(95, 20);
            this.txtSemana.TabIndex = 4;
            // 
            // btnCalcular
            // 
            this.btnCalcular.Location = new System.Drawing.Point(392, 8);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new System.Drawing.Size(75, 23);
            this.btnCalcular.TabIndex = 5;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // gridSemana
            // 
            this.gridSemana.AllowUserToAddRows = false;
            this.gridSemana.AllowUserToDeleteRows = false;
            this.gridSemana.ReadOnly = true;
            this.gridSemana.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSemana.Location = new System.Drawing.Point(8, 38);
            this.gridSemana.Name = "gridSemana";
            this.gridSemana.Size = new System.Drawing.Size(655, 140);
            this.gridSemana.TabIndex = 6;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(8, 184);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total a pagar:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 204);
            this.label2.Name = "label2";
            this.label2.Text = "Desglose de sueldos del empleado:";
            // 
            // gridDesglose
            // 
            this.gridDesglose.AllowUserToAddRows = false;
            this.gridDesglose.AllowUserToDeleteRows = false;
            this.gridDesglose.ReadOnly = true;
            this.gridDesglose.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDesglose.Location = new System.Drawing.Point(8, 222);
            this.gridDesglose.Name = "gridDesglose";
            this.gridDesglose.Size = new System.Drawing.Size(655, 165);
            this.gridDesglose.TabIndex = 7;
            // 
            // tabNomina
            // 
            this.tabNomina.Controls.Add(this.gridNomina);
            this.tabNomina.Name = "tabNomina";
            this.tabNomina.TabIndex = 8;
            this.tabNomina.UseVisualStyleBackColor = true;
            this.tabNomina.Text = "Nómina";
            // 
            // gridNomina
            // 
            this.gridNomina.AllowUserToAddRows = false;
            this.gridNomina.AllowUserToDeleteRows = false;
            this.gridNomina.ReadOnly = true;
            this.gridNomina.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNomina.Location = new System.Drawing.Point(8, 8);
            this.gridNomina.Name = "gridNomina";
            this.gridNomina.Size = new System.Drawing.Size(655, 379);
            this.gridNomina.TabIndex = 9;
            // 
            // tabConceptos
            // 
            this.tabConceptos.Controls.Add(this.gridCatalogo);
            this.tabConceptos.Controls.Add(this.label3);
            this.tabConceptos.Controls.Add(this.txtDescripcion);
            this.tabConceptos.Controls.Add(this.label4);
            this.tabConceptos.Controls.Add(this.cboMovimiento);
            this.tabConceptos.Controls.Add(this.chkActivo);
            this.tabConceptos.Controls.Add(this.btnNuevoConcepto);
            this.tabConceptos.Controls.Add(this.btnGuardarConcepto);
            this.tabConceptos.Controls.Add(this.btnEliminarConcepto);
            this.tabConceptos.Name = "tabConceptos";
            this.tabConceptos.TabIndex = 10;
            this.tabConceptos.UseVisualStyleBackColor = true;
            this.tabConceptos.Text = "Conceptos";
            // 
            // gridCatalogo
            // 
            this.gridCatalogo.AllowUserToAddRows = false;
            this.gridCatalogo.AllowUserToDeleteRows = false;
            this.gridCatalogo.ReadOnly = true;
            this.gridCatalogo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCatalogo.Location = new System.Drawing.Point(8, 8);
            this.gridCatalogo.Name = "gridCatalogo";
            this.gridCatalogo.Size = new System.Drawing.Size(655, 300);
            this.gridCatalogo.TabIndex = 11;
            this.gridCatalogo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCatalogo_CellDoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 320);
            this.label3.Name = "label3";
            this.label3.Text = "Descripción:";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(80, 317);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(220, 20);
            this.txtDescripcion.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(310, 320);
            this.label4.Name = "label4";
            this.label4.Text = "Movimiento:";
            // 
            // cboMovimiento
            // 
            this.cboMovimiento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMovimiento.Items.AddRange(new object[] {
            "PERCEPCIÓN",
            "DEDUCCIÓN"});
            this.cboMovimiento.Location = new System.Drawing.Point(380, 317);
            this.cboMovimiento.Name = "cboMovimiento";
            this.cboMovimiento.Size = new System.Drawing.Size(110, 21);
            this.cboMovimiento.TabIndex = 13;
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Location = new System.Drawing.Point(500, 319);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.TabIndex = 14;
            this.chkActivo.Text = "Activo";
            // 
            // btnNuevoConcepto
            // 
            this.btnNuevoConcepto.Location = new System.Drawing.Point(426, 350);
            this.btnNuevoConcepto.Name = "btnNuevoConcepto";
            this.btnNuevoConcepto.Size = new System.Drawing.Size(75, 23);
            this.btnNuevoConcepto.TabIndex = 15;
            this.btnNuevoConcepto.Text = "Nuevo";
            this.btnNuevoConcepto.Click += new System.EventHandler(this.btnNuevoConcepto_Click);
            // 
            // btnGuardarConcepto
            // 
            this.btnGuardarConcepto.Location = new System.Drawing.Point(507, 350);
            this.btnGuardarConcepto.Name = "btnGuardarConcepto";
            this.btnGuardarConcepto.Size = new System.Drawing.Size(75, 23);
            this.btnGuardarConcepto.TabIndex = 16;
            this.btnGuardarConcepto.Text = "Guardar";
            this.btnGuardarConcepto.Click += new System.EventHandler(this.btnGuardarConcepto_Click);
            // 
            // btnEliminarConcepto
            // 
            this.btnEliminarConcepto.Location = new System.Drawing.Point(588, 350);
            this.btnEliminarConcepto.Name = "btnEliminarConcepto";
            this.btnEliminarConcepto.Size = new System.Drawing.Size(75, 23);
            this.btnEliminarConcepto.TabIndex = 17;
            this.btnEliminarConcepto.Text = "Eliminar";
            this.btnEliminarConcepto.Click += new System.EventHandler(this.btnEliminarConcepto_Click);
            // 
            // frmSueldosSalarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 436);
            this.Controls.Add(this.tabSueldos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSueldosSalarios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sueldos y Salarios";
            this.Load += new System.EventHandler(this.frmSueldosSalarios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSueldosSalarios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDesglose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNomina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCatalogo)).EndInit();
            this.tabConceptos.ResumeLayout(false);
            this.tabConceptos.PerformLayout();
            this.tabNomina.ResumeLayout(false);
            this.tabNomina.PerformLayout();
            this.tabSemana.ResumeLayout(false);
            this.tabSemana.PerformLayout();
            this.tabSueldos.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabSueldos;
        private System.Windows.Forms.TabPage tabSemana;
        private System.Windows.Forms.Button btnEmpleado;
        private System.Windows.Forms.TextBox txtCodigoEmpleado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker txtSemana;
        private System.Windows.Forms.Button btnCalcular;
        private System.Windows.Forms.DataGridView gridSemana;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView gridDesglose;
        private System.Windows.Forms.TabPage tabNomina;
        private System.Windows.Forms.DataGridView gridNomina;
        private System.Windows.Forms.TabPage tabConceptos;
        private System.Windows.Forms.DataGridView gridCatalogo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboMovimiento;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Button btnNuevoConcepto;
        private System.Windows.Forms.Button btnGuardarConcepto;
        private System.Windows.Forms.Button btnEliminarConcepto;
    }
}
