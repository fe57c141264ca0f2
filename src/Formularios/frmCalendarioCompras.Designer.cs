namespace SelbeFen.Formularios
{
    partial class frmCalendarioCompras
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendarioCompras));
            this.btnAceptar = new System.Windows.Forms.Button();
            this.calendario = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnSiguiente = new System.Windows.Forms.Button();
            this.cboParametro = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.subMenuConteo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.obtenerFormatoDeConteoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.calendario)).BeginInit();
            this.subMenuConteo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(854, 7);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(212, 26);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // calendario
            // 
            this.calendario.AllowUserToAddRows = false;
            this.calendario.AllowUserToDeleteRows = false;
            this.calendario.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.calendario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.calendario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.calendario.Location = new System.Drawing.Point(11, 42);
            this.calendario.Margin = new System.Windows.Forms.Padding(2);
            this.calendario.MultiSelect = false;
            this.calendario.Name = "calendario";
            this.calendario.ReadOnly = true;
            this.calendario.RowHeadersWidth = 130;
            this.calendario.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.calendario.RowTemplate.Height = 50;
            this.calendario.RowTemplate.ReadOnly = true;
            this.calendario.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.calendario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.calendario.Size = new System.Drawing.Size(1058, 476);
            this.calendario.TabIndex = 2;
            this.calendario.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.calendario_CellDoubleClick);
            this.calendario.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.calendario_CellMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Lunes";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Martes";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Miercoles";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 130;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Jueves";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 130;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Viernes";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Sabado";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 130;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Domingo";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 130;
            // 
            // btnAnterior
            // 
            this.btnAnterior.Location = new System.Drawing.Point(229, 7);
            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(308, 26);
            this.btnAnterior.TabIndex = 4;
            this.btnAnterior.Text = "Semana Anterior";
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Location = new System.Drawing.Point(541, 7);
            this.btnSiguiente.Margin = new System.Windows.Forms.Padding(2);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(308, 26);
            this.btnSiguiente.TabIndex = 3;
            this.btnSiguiente.Text = "Semana Siguiente";
            this.btnSiguiente.UseVisualStyleBackColor = true;
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // cboParametro
            // 
            this.cboParametro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParametro.FormattingEnabled = true;
            this.cboParametro.Items.AddRange(new object[] {
            "7",
            "10",
            "15",
            "20",
            "30",
            "60",
            "90"});
            this.cboParametro.Location = new System.Drawing.Point(108, 10);
            this.cboParametro.Name = "cboParametro";
            this.cboParametro.Size = new System.Drawing.Size(116, 21);
            this.cboParametro.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 13);
            this.label7.TabIndex = 66;
            this.label7.Text = "Parametro en días:";
            // 
            // subMenuConteo
            // 
            this.subMenuConteo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obtenerFormatoDeConteoToolStripMenuItem});
            this.subMenuConteo.Name = "subMenuConteo";
            this.subMenuConteo.Size = new System.Drawing.Size(211, 26);
            // 
            // obtenerFormatoDeConteoToolStripMenuItem
            // 
            this.obtenerFormatoDeConteoToolStripMenuItem.Name = "obtenerFormatoDeConteoToolStripMenuItem";
            this.obtenerFormatoDeConteoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.obtenerFormatoDeConteoToolStripMenuItem.Text = "Obtener Formato de Conteo";
            this.obtenerFormatoDeConteoToolStripMenuItem.Click += new System.EventHandler(this.obtenerFormatoDeConteoToolStripMenuItem_Click);
            // 
            // frmCalendarioCompras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(1078, 527);
            this.Controls.Add(this.cboParametro);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnAnterior);
            this.Controls.Add(this.btnSiguiente);
            this.Controls.Add(this.calendario);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCalendarioCompras";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendario de Compras";
            this.Load += new System.EventHandler(this.frmCalendarioConteo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalendarioConteo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.calendario)).EndInit();
            this.subMenuConteo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.DataGridView calendario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.Button btnSiguiente;
        private System.Windows.Forms.ComboBox cboParametro;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ContextMenuStrip subMenuConteo;
        private System.Windows.Forms.ToolStripMenuItem obtenerFormatoDeConteoToolStripMenuItem;
    }
}
