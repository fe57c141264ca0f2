namespace SelbeFen.Formularios
{
    partial class frmMantenimientoCamiones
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
            this.txtCodigoFiltro = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTipoFiltro = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboFallaFiltro = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.gridMantenimientos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.grupoMantenimiento = new System.Windows.Forms.GroupBox();
            this.btnCamion = new System.Windows.Forms.Button();
            this.txtCodigoCamion = new System.Windows.Forms.TextBox();
            this.lblNombreCamion = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboFalla = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOrden = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtKilometros = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHoras = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCosto = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMantenimientos)).BeginInit();
            this.grupoMantenimiento.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Camión:";
            // 
            // txtCodigoFiltro
            // 
            this.txtCodigoFiltro.Location = new System.Drawing.Point(60, 10);
            this.txtCodigoFiltro.Name = "txtCodigoFiltro";
            this.txtCodigoFiltro.Size = new System.Drawing.Size(70, 20);
            this.txtCodigoFiltro.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 13);
            this.label2.Name = "label2";
            this.label2.Text = "Tipo:";
            // 
            // cboTipoFiltro
            // 
            this.cboTipoFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoFiltro.Items.AddRange(new object[] {
            "TODOS",
            "PREVENTIVO",
            "CORRECTIVO"});
            this.cboTipoFiltro.Location = new System.Drawing.Point(172, 10);
            this.cboTipoFiltro.Name = "cboTipoFiltro";
            this.cboTipoFiltro.Size = new System.Drawing.Size(100, 21);
            this.cboTipoFiltro.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(280, 13);
            this.label3.Name = "label3";
            this.label3.Text = "Falla:";
            // 
            // cboFallaFiltro
            // 
            this.cboFallaFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFallaFiltro.Items.AddRange(new object[] {
            "TODAS",
            "MOTOR",
            "TRANSMISION",
            "SUSPENSION",
            "DIRECCION",
            "FRENOS",
            "ELECTRICO",
            "CARROCERIA",
            "COMBUSTION",
            "OTROS"});
            this.cboFallaFiltro.Location = new System.Drawing.Point(316, 10);
            this.cboFallaFiltro.Name = "cboFallaFiltro";
            this.cboFallaFiltro.Size = new System.Drawing.Size(100, 21);
            this.cboFallaFiltro.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(424, 13);
            this.label4.Name = "label4";
            this.label4.Text = "Del:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(452, 10);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(95, 20);
            this.txtFechaInicio.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(553, 13);
            this.label5.Name = "label5";
            this.label5.Text = "Al:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(575, 10);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(95, 20);
            this.txtFechaFin.TabIndex = 4;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(677, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 23);
            this.btnBuscar.TabIndex = 5;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // gridMantenimientos
            // 
            this.gridMantenimientos.AllowUserToAddRows = false;
            this.gridMantenimientos.AllowUserToDeleteRows = false;
            this.gridMantenimientos.ReadOnly = true;
            this.gridMantenimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMantenimientos.Location = new System.Drawing.Point(12, 40);
            this.gridMantenimientos.Name = "gridMantenimientos";
            this.gridMantenimientos.Size = new System.Drawing.Size(740, 220);
            this.gridMantenimientos.TabIndex = 6;
            this.gridMantenimientos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMantenimientos_CellDoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 266);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total: 0";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(677, 262);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(75, 23);
            this.btnNuevo.TabIndex = 7;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // grupoMantenimiento
            // 
            this.grupoMantenimiento.Controls.Add(this.btnCamion);
            this.grupoMantenimiento.Controls.Add(this.txtCodigoCamion);
            this.grupoMantenimiento.Controls.Add(this.lblNombreCamion);
            this.grupoMantenimiento.Controls.Add(this.label6);
            this.grupoMantenimiento.Controls.Add(this.cboTipo);
            this.grupoMantenimiento.Controls.Add(this.label7);
            this.grupoMantenimiento.Controls.Add(this.cboFalla);
            this.grupoMantenimiento.Controls.Add(this.label8);
            this.grupoMantenimiento.Controls.Add(this.txtFecha);
            this.grupoMantenimiento.Controls.Add(this.label9);
            this.grupoMantenimiento.Controls.Add(this.txtOrden);
            this.grupoMantenimiento.Controls.Add(this.label10);
            this.grupoMantenimiento.Controls.Add(this.txtKilometros);
            this.grupoMantenimiento.Controls.Add(this.label11);
            this.grupoMantenimiento.Controls.Add(this.txtHoras);
            this.grupoMantenimiento.Controls.Add(this.label12);
            this.grupoMantenimiento.Controls.Add(this.txtCosto);
            this.grupoMantenimiento.Controls.Add(this.label13);
            this.grupoMantenimiento.Controls.Add(this.txtObservaciones);
            this.grupoMantenimiento.Controls.Add(this.btnGuardar);
            this.grupoMantenimiento.Location = new System.Drawing.Point(12, 290);
            this.grupoMantenimiento.Name = "grupoMantenimiento";
            this.grupoMantenimiento.Size = new System.Drawing.Size(740, 130);
            this.grupoMantenimiento.TabIndex = 8;
            this.grupoMantenimiento.TabStop = false;
            this.grupoMantenimiento.Text = "Mantenimiento";
            // 
            // btnCamion
            // 
            this.btnCamion.Location = new System.Drawing.Point(10, 19);
            this.btnCamion.Name = "btnCamion";
            this.btnCamion.Size = new System.Drawing.Size(75, 23);
            this.btnCamion.TabIndex = 9;
            this.btnCamion.Text = "Camión...";
            this.btnCamion.Click += new System.EventHandler(this.btnCamion_Click);
            // 
            // txtCodigoCamion
            // 
            this.txtCodigoCamion.Location = new System.Drawing.Point(92, 21);
            this.txtCodigoCamion.Name = "txtCodigoCamion";
            this.txtCodigoCamion.Size = new System.Drawing.Size(80, 20);
            this.txtCodigoCamion.TabIndex = 10;
            this.txtCodigoCamion.ReadOnly = true;
            // 
            // lblNombreCamion
            // 
            this.lblNombreCamion.AutoSize = true;
            this.lblNombreCamion.Location = new System.Drawing.Point(180, 24);
            this.lblNombreCamion.Name = "lblNombreCamion";
            this.lblNombreCamion.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 54);
            this.label6.Name = "label6";
            this.label6.Text = "Tipo:";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Items.AddRange(new object[] {
            "(SELECCIONE)",
            "PREVENTIVO",
            "CORRECTIVO"});
            this.cboTipo.Location = new System.Drawing.Point(92, 51);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(110, 21);
            this.cboTipo.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 54);
            this.label7.Name = "label7";
            this.label7.Text = "Falla:";
            // 
            // cboFalla
            // 
            this.cboFalla.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFalla.Items.AddRange(new object[] {
            "(SELECCIONE)",
            "MOTOR",
            "TRANSMISION",
            "SUSPENSION",
            "DIRECCION",
            "FRENOS",
            "ELECTRICO",
            "CARROCERIA",
            "COMBUSTION",
            "OTROS"});
            this.cboFalla.Location = new System.Drawing.Point(250, 51);
            this.cboFalla.Name = "cboFalla";
            this.cboFalla.Size = new System.Drawing.Size(110, 21);
            this.cboFalla.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(370, 54);
            this.label8.Name = "label8";
            this.label8.Text = "Fecha:";
            // 
            // txtFecha
            // 
            this.txtFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFecha.Location = new System.Drawing.Point(412, 51);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new System.Drawing.Size(95, 20);
            this.txtFecha.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(515, 54);
            this.label9.Name = "label9";
            this.label9.Text = "Orden:";
            // 
            // txtOrden
            // 
            this.txtOrden.Location = new System.Drawing.Point(560, 51);
            this.txtOrden.Name = "txtOrden";
            this.txtOrden.Size = new System.Drawing.Size(170, 20);
            this.txtOrden.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 84);
            this.label10.Name = "label10";
            this.label10.Text = "Kilómetros:";
            // 
            // txtKilometros
            // 
            this.txtKilometros.Location = new System.Drawing.Point(92, 81);
            this.txtKilometros.Name = "txtKilometros";
            this.txtKilometros.Size = new System.Drawing.Size(80, 20);
            this.txtKilometros.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(180, 84);
            this.label11.Name = "label11";
            this.label11.Text = "Horas:";
            // 
            // txtHoras
            // 
            this.txtHoras.Location = new System.Drawing.Point(220, 81);
            this.txtHoras.Name = "txtHoras";
            this.txtHoras.Size = new System.Drawing.Size(50, 20);
            this.txtHoras.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(278, 84);
            this.label12.Name = "label12";
            this.label12.Text = "Costo:";
            // 
            // txtCosto
            // 
            this.txtCosto.Location = new System.Drawing.Point(318, 81);
            this.txtCosto.Name = "txtCosto";
            this.txtCosto.Size = new System.Drawing.Size(80, 20);
            this.txtCosto.TabIndex = 17;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(405, 84);
            this.label13.Name = "label13";
            this.label13.Text = "Observaciones:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(490, 81);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(160, 20);
            this.txtObservaciones.TabIndex = 18;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(655, 79);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 19;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmMantenimientoCamiones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigoFiltro);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboTipoFiltro);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboFallaFiltro);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.gridMantenimientos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.grupoMantenimiento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMantenimientoCamiones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mantenimiento de Camiones";
            this.Load += new System.EventHandler(this.frmMantenimientoCamiones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMantenimientoCamiones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMantenimientos)).EndInit();
            this.grupoMantenimiento.ResumeLayout(false);
            this.grupoMantenimiento.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigoFiltro;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTipoFiltro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboFallaFiltro;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.DataGridView gridMantenimientos;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.GroupBox grupoMantenimiento;
        private System.Windows.Forms.Button btnCamion;
        private System.Windows.Forms.TextBox txtCodigoCamion;
        private System.Windows.Forms.Label lblNombreCamion;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboFalla;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtOrden;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtKilometros;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtHoras;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCosto;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtObservaciones;
        private System.Windows.Forms.Button btnGuardar;
    }
}
