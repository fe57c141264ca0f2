namespace SelbeFen.Formularios
{
    partial class frmGrafica
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrafica));
            this.grfAjustes = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnAccion = new System.Windows.Forms.Button();
            this.grfReporteVentas = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.grfAjustes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grfReporteVentas)).BeginInit();
            this.SuspendLayout();
            // 
            // grfAjustes
            // 
            this.grfAjustes.BorderlineWidth = 0;
            chartArea1.Name = "ChartArea1";
            this.grfAjustes.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.grfAjustes.Legends.Add(legend1);
            this.grfAjustes.Location = new System.Drawing.Point(12, 12);
            this.grfAjustes.Name = "grfAjustes";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Ajustes";
            this.grfAjustes.Series.Add(series1);
            this.grfAjustes.Size = new System.Drawing.Size(883, 444);
            this.grfAjustes.TabIndex = 0;
            this.grfAjustes.Text = "chart1";
            title1.Name = "Titulo";
            title2.Name = "Title1";
            title2.Text = "Accion Correctiva";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            title3.Name = "accionCorrectiva";
            this.grfAjustes.Titles.Add(title1);
            this.grfAjustes.Titles.Add(title2);
            this.grfAjustes.Titles.Add(title3);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(818, 466);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Salir";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(737, 466);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Imprimir";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnAccion
            // 
            this.btnAccion.Enabled = false;
            this.btnAccion.Location = new System.Drawing.Point(505, 466);
            this.btnAccion.Name = "btnAccion";
            this.btnAccion.Size = new System.Drawing.Size(226, 23);
            this.btnAccion.TabIndex = 4;
            this.btnAccion.Text = "Accion Correctiva";
            this.btnAccion.UseVisualStyleBackColor = true;
            this.btnAccion.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // grfReporteVentas
            // 
            this.grfReporteVentas.BorderlineWidth = 0;
            chartArea2.Name = "ChartArea1";
            this.grfReporteVentas.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.grfReporteVentas.Legends.Add(legend2);
            this.grfReporteVentas.Location = new System.Drawing.Point(12, 12);
            this.grfReporteVentas.Name = "grfReporteVentas";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Ventas";
            this.grfReporteVentas.Series.Add(series2);
            this.grfReporteVentas.Size = new System.Drawing.Size(883, 444);
            this.grfReporteVentas.TabIndex = 5;
            this.grfReporteVentas.Text = "chart1";
            title4.Name = "Titulo";
            title5.Name = "Title1";
            title5.Text = "Reporte de ventas para";
            title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            title6.Name = "accionCorrectiva";
            this.grfReporteVentas.Titles.Add(title4);
            this.grfReporteVentas.Titles.Add(title5);
            this.grfReporteVentas.Titles.Add(title6);
            this.grfReporteVentas.FormatNumber += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.FormatNumberEventArgs>(this.grfReporteVentas_FormatNumber);
            // 
            // frmGrafica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(905, 497);
            this.Controls.Add(this.grfReporteVentas);
            this.Controls.Add(this.btnAccion);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.grfAjustes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGrafica";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grafica de Ajustes del Almacen";
            this.Load += new System.EventHandler(this.frmGrafica_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGrafica_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grfAjustes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grfReporteVentas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart grfAjustes;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnAccion;
        private System.Windows.Forms.DataVisualization.Charting.Chart grfReporteVentas;
    }
}
