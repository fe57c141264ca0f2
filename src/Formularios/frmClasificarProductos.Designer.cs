namespace SelbeFen.Formularios
{
    partial class frmClasificarProductos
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
            this.lblDel = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.lblAl = new System.Windows.Forms.Label();
            this.dtpFin = new System.Windows.Forms.DateTimePicker();
            this.btnClasificar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.productos = new System.Windows.Forms.DataGridView();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.Location = new System.Drawing.Point(12, 15);
            this.lblDel.Name = "lblDel";
            this.lblDel.Text = "Ventas del:";
            // 
            // dtpInicio
            // 
            this.dtpInicio.Location = new System.Drawing.Point(80, 12);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(100, 20);
            this.dtpInicio.TabIndex = 0;
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(190, 15);
            this.lblAl.Name = "lblAl";
            this.lblAl.Text = "al:";
            // 
            // dtpFin
            // 
            this.dtpFin.Location = new System.Drawing.Point(220, 12);
            this.dtpFin.Name = "dtpFin";
            this.dtpFin.Size = new System.Drawing.Size(100, 20);
            this.dtpFin.TabIndex = 1;
            this.dtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // btnClasificar
            // 
            this.btnClasificar.Location = new System.Drawing.Point(330, 10);
            this.btnClasificar.Name = "btnClasificar";
            this.btnClasificar.Size = new System.Drawing.Size(100, 23);
            this.btnClasificar.TabIndex = 2;
            this.btnClasificar.Text = "Clasificar";
            this.btnClasificar.Click += new System.EventHandler(this.btnClasificar_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Location = new System.Drawing.Point(440, 10);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(100, 23);
            this.btnExportar.TabIndex = 3;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // productos
            // 
            this.productos.Location = new System.Drawing.Point(12, 42);
            this.productos.Name = "productos";
            this.productos.Size = new System.Drawing.Size(678, 380);
            this.productos.TabIndex = 4;
            this.productos.AllowUserToAddRows = false;
            this.productos.AllowUserToDeleteRows = false;
            this.productos.ReadOnly = true;
            this.productos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.productos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(615, 435);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 25);
            this.btnSalir.TabIndex = 5;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmClasificarProductos
            // 
            this.ClientSize = new System.Drawing.Size(704, 470);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.productos);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.btnClasificar);
            this.Controls.Add(this.dtpFin);
            this.Controls.Add(this.lblAl);
            this.Controls.Add(this.dtpInicio);
            this.Controls.Add(this.lblDel);
            this.KeyPreview = true;
            this.Name = "frmClasificarProductos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clasificar Productos A y B";
            this.Load += new System.EventHandler(this.frmClasificarProductos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClasificarProductos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.DateTimePicker dtpFin;
        private System.Windows.Forms.Button btnClasificar;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridView productos;
        private System.Windows.Forms.Button btnSalir;
    }
}
