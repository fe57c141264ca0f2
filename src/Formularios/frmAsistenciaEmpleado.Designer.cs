namespace SelbeFen.Formularios
{
    partial class frmAsistenciaEmpleado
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
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.gridHorario = new System.Windows.Forms.DataGridView();
            this.lblTotales = new System.Windows.Forms.Label();
            this.grupoRegistro = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEntrada = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSalidaComida = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEntradaComida = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSalida = new System.Windows.Forms.TextBox();
            this.chkRetardo = new System.Windows.Forms.CheckBox();
            this.chkFalta = new System.Windows.Forms.CheckBox();
            this.chkVacaciones = new System.Windows.Forms.CheckBox();
            this.chkPermiso = new System.Windows.Forms.CheckBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridHorario)).BeginInit();
            this.grupoRegistro.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Del:";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(45, 12);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(100, 20);
            this.txtFechaInicio.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Al:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaFin.Location = new System.Drawing.Point(180, 12);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(100, 20);
            this.txtFechaFin.TabIndex = 1;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(290, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 23);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // gridHorario
            // 
            this.gridHorario.AllowUserToAddRows = false;
            this.gridHorario.AllowUserToDeleteRows = false;
            this.gridHorario.Location = new System.Drawing.Point(12, 40);
            this.gridHorario.Name = "gridHorario";
            this.gridHorario.ReadOnly = true;
            this.gridHorario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHorario.Size = new System.Drawing.Size(660, 250);
            this.gridHorario.TabIndex = 3;
            this.gridHorario.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHorario_CellDoubleClick);
            // 
            // lblTotales
            // 
            this.lblTotales.AutoSize = true;
            this.lblTotales.Location = new System.Drawing.Point(12, 296);
            this.lblTotales.Name = "lblTotales";
            this.lblTotales.Text = "Retardos: 0   Faltas: 0";
            // 
            // grupoRegistro
            // 
            this.grupoRegistro.Controls.Add(this.label3);
            this.grupoRegistro.Controls.Add(this.txtFecha);
            this.grupoRegistro.Controls.Add(this.label4);
            this.grupoRegistro.Controls.Add(this.txtEntrada);
            this.grupoRegistro.Controls.Add(this.label5);
            this.grupoRegistro.Controls.Add(this.txtSalidaComida);
            this.grupoRegistro.Controls.Add(this.label6);
            this.grupoRegistro.Controls.Add(this.txtEntradaComida);
            this.grupoRegistro.Controls.Add(this.label7);
            this.grupoRegistro.Controls.Add(this.txtSalida);
            this.grupoRegistro.Controls.Add(this.chkRetardo);
            this.grupoRegistro.Controls.Add(this.chkFalta);
            this.grupoRegistro.Controls.Add(this.chkVacaciones);
            this.grupoRegistro.Controls.Add(this.chkPermiso);
            this.grupoRegistro.Controls.Add(this.btnNuevo);
            this.grupoRegistro.Controls.Add(this.btnGuardar);
            this.grupoRegistro.Location = new System.Drawing.Point(12, 318);
            this.grupoRegistro.Name = "grupoRegistro";
            this.grupoRegistro.Size = new System.Drawing.Size(660, 100);
            this.grupoRegistro.TabIndex = 4;
            this.grupoRegistro.TabStop = false;
            this.grupoRegistro.Text = "Registro de asistencia (hh:mm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.Text = "Fecha:";
            // 
            // txtFecha
            // 
            this.txtFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFecha.Location = new System.Drawing.Point(60, 20);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new System.Drawing.Size(100, 20);
            this.txtFecha.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 24);
            this.label4.Name = "label4";
            this.label4.Text = "Entrada:";
            // 
            // txtEntrada
            // 
            this.txtEntrada.Location = new System.Drawing.Point(225, 20);
            this.txtEntrada.MaxLength = 5;
            this.txtEntrada.Name = "txtEntrada";
            this.txtEntrada.Size = new System.Drawing.Size(50, 20);
            this.txtEntrada.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(285, 24);
            this.label5.Name = "label5";
            this.label5.Text = "Sal. comida:";
            // 
            // txtSalidaComida
            // 
            this.txtSalidaComida.Location = new System.Drawing.Point(355, 20);
            this.txtSalidaComida.MaxLength = 5;
            this.txtSalidaComida.Name = "txtSalidaComida";
            this.txtSalidaComida.Size = new System.Drawing.Size(50, 20);
            this.txtSalidaComida.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(415, 24);
            this.label6.Name = "label6";
            this.label6.Text = "Ent. comida:";
            // 
            // txtEntradaComida
            // 
            this.txtEntradaComida.Location = new System.Drawing.Point(485, 20);
            this.txtEntradaComida.MaxLength = 5;
            this.txtEntradaComida.Name = "txtEntradaComida";
            this.txtEntradaComida.Size = new System.Drawing.Size(50, 20);
            this.txtEntradaComida.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(545, 24);
            this.label7.Name = "label7";
            this.label7.Text = "Salida:";
            // 
            // txtSalida
            // 
            this.txtSalida.Location = new System.Drawing.Point(595, 20);
            this.txtSalida.MaxLength = 5;
            this.txtSalida.Name = "txtSalida";
            this.txtSalida.Size = new System.Drawing.Size(50, 20);
            this.txtSalida.TabIndex = 4;
            // 
            // chkRetardo
            // 
            this.chkRetardo.AutoSize = true;
            this.chkRetardo.Location = new System.Drawing.Point(13, 60);
            this.chkRetardo.Name = "chkRetardo";
            this.chkRetardo.TabIndex = 5;
            this.chkRetardo.Text = "Retardo";
            // 
            // chkFalta
            // 
            this.chkFalta.AutoSize = true;
            this.chkFalta.Location = new System.Drawing.Point(93, 60);
            this.chkFalta.Name = "chkFalta";
            this.chkFalta.TabIndex = 6;
            this.chkFalta.Text = "Falta";
            // 
            // chkVacaciones
            // 
            this.chkVacaciones.AutoSize = true;
            this.chkVacaciones.Location = new System.Drawing.Point(163, 60);
            this.chkVacaciones.Name = "chkVacaciones";
            this.chkVacaciones.TabIndex = 7;
            this.chkVacaciones.Text = "Vacaciones";
            // 
            // chkPermiso
            // 
            this.chkPermiso.AutoSize = true;
            this.chkPermiso.Location = new System.Drawing.Point(263, 60);
            this.chkPermiso.Name = "chkPermiso";
            this.chkPermiso.TabIndex = 8;
            this.chkPermiso.Text = "Permiso";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(489, 56);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(75, 23);
            this.btnNuevo.TabIndex = 9;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(570, 56);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 10;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // frmAsistenciaEmpleado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFechaFin);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.gridHorario);
            this.Controls.Add(this.lblTotales);
            this.Controls.Add(this.grupoRegistro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAsistenciaEmpleado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Asistencia del Empleado";
            this.Load += new System.EventHandler(this.frmAsistenciaEmpleado_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAsistenciaEmpleado_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridHorario)).EndInit();
            this.grupoRegistro.ResumeLayout(false);
            this.grupoRegistro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.DataGridView gridHorario;
        private System.Windows.Forms.Label lblTotales;
        private System.Windows.Forms.GroupBox grupoRegistro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEntrada;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSalidaComida;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtEntradaComida;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSalida;
        private System.Windows.Forms.CheckBox chkRetardo;
        private System.Windows.Forms.CheckBox chkFalta;
        private System.Windows.Forms.CheckBox chkVacaciones;
        private System.Windows.Forms.CheckBox chkPermiso;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
    }
}
