/*
 * Builds the dialog's controls: four radio buttons grouped by document kind, a hidden copies
 * selector, a printer drop-down list, and the Establecer and Terminar buttons, each wired to its
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
	public partial class frmImpresoras : Form
	{
		private IContainer components;

		private RadioButton radioButton2;

		private Button button2;

		private Button button1;

		private RadioButton radioButton3;

		private GroupBox groupBox1;

		private RadioButton radioButton1;

		private ComboBox cboImpresoras;

		private Label label1;

        private RadioButton radioButton4;

        private Label lblCopias;
        private ComboBox cboCopias;

		/// <summary>
		/// Releases the designer's component container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmImpresoras));
			radioButton2 = new RadioButton();
			button2 = new Button();
			button1 = new Button();
			radioButton3 = new RadioButton();
			groupBox1 = new GroupBox();
			radioButton4 = new RadioButton();
			radioButton1 = new RadioButton();
			cboImpresoras = new ComboBox();
			label1 = new Label();
			lblCopias = new Label();
			cboCopias = new ComboBox();
			groupBox1.SuspendLayout();
			SuspendLayout();
			radioButton2.AutoSize = true;
			radioButton2.Location = new System.Drawing.Point(101, 20);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(79, 17);
			radioButton2.TabIndex = 3;
			radioButton2.TabStop = true;
			radioButton2.Text = "Remisiones";
			radioButton2.UseVisualStyleBackColor = true;
			radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
			button2.Location = new System.Drawing.Point(443, 99);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(75, 23);
			button2.TabIndex = 10;
			button2.Text = "Terminar";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			button1.Location = new System.Drawing.Point(363, 99);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(75, 23);
			button1.TabIndex = 9;
			button1.Text = "Establecer";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			radioButton3.AutoSize = true;
			radioButton3.Location = new System.Drawing.Point(195, 20);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new System.Drawing.Size(63, 17);
			radioButton3.TabIndex = 4;
			radioButton3.TabStop = true;
			radioButton3.Text = "Creditos";
			radioButton3.UseVisualStyleBackColor = true;
			radioButton3.CheckedChanged += new EventHandler(radioButton3_CheckedChanged);
			groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(this.cboCopias);
            groupBox1.Controls.Add(radioButton4);
			groupBox1.Controls.Add(radioButton3);
			groupBox1.Controls.Add(radioButton2);
			groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(this.lblCopias);
			groupBox1.Location = new System.Drawing.Point(8, 6);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(510, 52);
			groupBox1.TabIndex = 8;
			groupBox1.TabStop = false;
			groupBox1.Text = "Opciones de Impresion";
			radioButton4.AutoSize = true;
			radioButton4.Location = new System.Drawing.Point(268, 20);
			radioButton4.Name = "radioButton4";
			radioButton4.Size = new System.Drawing.Size(134, 17);
			radioButton4.TabIndex = 5;
			radioButton4.TabStop = true;
			radioButton4.Text = "Presupuestos/Ordenes";
			radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			radioButton1.AutoSize = true;
			radioButton1.Checked = true;
			radioButton1.Location = new System.Drawing.Point(20, 20);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(60, 17);
			radioButton1.TabIndex = 2;
			radioButton1.TabStop = true;
			radioButton1.Text = "Tickets";
			radioButton1.UseVisualStyleBackColor = true;
			radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
			cboImpresoras.DropDownStyle = ComboBoxStyle.DropDownList;
			cboImpresoras.FormattingEnabled = true;
			cboImpresoras.Location = new System.Drawing.Point(72, 72);
			cboImpresoras.Name = "cboImpresoras";
			cboImpresoras.Size = new System.Drawing.Size(446, 21);
			cboImpresoras.TabIndex = 7;
			label1.AutoSize = true;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Location = new System.Drawing.Point(5, 75);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(53, 13);
			label1.TabIndex = 6;
			label1.Text = "Impresora";
            lblCopias.AutoSize = true;
            lblCopias.Location = new System.Drawing.Point(409, 22);
            lblCopias.Name = "lblCopias";
            lblCopias.Size = new System.Drawing.Size(39, 13);
            lblCopias.TabIndex = 12;
            lblCopias.Text = "Copias";
            lblCopias.Visible = false;
            cboCopias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCopias.FormattingEnabled = true;
            cboCopias.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            cboCopias.Location = new System.Drawing.Point(454, 19);
            cboCopias.Name = "cboCopias";
            cboCopias.Size = new System.Drawing.Size(49, 21);
            cboCopias.TabIndex = 13;
            cboCopias.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Tan;
			ClientSize = new System.Drawing.Size(525, 132);
			Controls.Add(button2);
			Controls.Add(button1);
			Controls.Add(groupBox1);
			Controls.Add(cboImpresoras);
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmImpresoras";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Configuración de Impresoras";
			Load += new EventHandler(frmImpresoras_Load);
			KeyDown += new KeyEventHandler(frmImpresoras_KeyDown);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
