/*
 * Lets the user pick an installed printer for each document kind (tickets, remissions, credits,
 * budgets and orders) and, for every kind but tickets, a copy count. Load fills the printer list
 * from PrinterSettings.InstalledPrinters and preselects the stored ticket printer. Each radio
 * button puts the stored printer for its kind into the combo and shows or hides the copies
 * selector. Establecer passes the chosen name to Globales.establecerImpresora under that kind's
 * key, then writes the copy count to the executable's appSettings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Printing;  
using System.Windows.Forms;
using SelbeFen.Modulos;
namespace SelbeFen.Formularios  
{
	public partial class frmImpresoras : Form
	{
        /// <summary>
        /// Holds the same three values as cboCopias, so a stored copy count can be turned into a
        /// combo index; it is filled on Load.
        /// </summary>
        private List<string> listaImpresiones = new List<string>();
		public frmImpresoras()
		{
			InitializeComponent();
			Globales.cambiarColor(new List<Control>() { this, button1, button2 }, Globales.ColorElemento.PANEL_TICKETS);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// A DropDownList only lets listed names be chosen, so -1 here means no printer was
			// picked at all.
			if (cboImpresoras.SelectedIndex == -1)
			{
				MessageBox.Show("Favor de seleccionar una impresora", "Configuración de Impresoras");
				return;
			}

			try
			{
				if (radioButton1.Checked)
				{
					Globales.establecerImpresora("impresoraTicket", cboImpresoras.Text);
					MessageBox.Show("Se aplicó la impresora [" + cboImpresoras.Text + "] como predeterminada para los tickets.", "Configuración de Impresoras");
				}
				
				if(radioButton2.Checked)
				{
					Globales.establecerImpresora("impresoraRemision", cboImpresoras.Text);
					MessageBox.Show("Se aplicó la impresora [" + cboImpresoras.Text + "] como predeterminada para las remisiones.", "Configuración de Impresoras");
				}

				if (radioButton3.Checked)
				{
					Globales.establecerImpresora("impresoraCredito", cboImpresoras.Text);
					MessageBox.Show("Se aplicó la impresora [" + cboImpresoras.Text + "] como predeterminada para los Creditos.", "Configuración de Impresoras");
				}

                if (radioButton4.Checked)
                {
                    Globales.establecerImpresora("impresoraPresupuesto", cboImpresoras.Text);
                    MessageBox.Show("Se aplicó la impresora [" + cboImpresoras.Text + "] como predeterminada para los Presupuestos y las Órdenes de Compra.", "Configuración de Impresoras");
                }

                // This runs after the printer is applied. If saving the count throws, the printer
                // change has already been made, yet the general error message is still shown.
                guardarNumeroImpresiones();
			}
			catch
			{
				MessageBox.Show("Ocurrió un error mientras se establecia la impresora.", "Configuración de Impresoras");
			}
		}

        private void guardarNumeroImpresiones()
        {
            // Only these kinds show the copies selector, so choosing tickets leaves the stored
            // count untouched.
            if (radioButton2.Checked || radioButton3.Checked || radioButton4.Checked)
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings["numeroImpresiones"].Value = cboCopias.Text.Trim();
                // If the numeroImpresiones key is missing, the indexer above gives null and the
                // Value access throws; button1_Click's catch reports it. RefreshSection makes
                // later ConfigurationManager.AppSettings reads return the saved value instead of
                // the cached one.
                configuration.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            }
        }

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmImpresoras_Load(object sender, EventArgs e)
		{
            
            listaImpresiones.Add("1");
            listaImpresiones.Add("2");
            listaImpresiones.Add("3");

            // This must follow the list fill above, because it looks the stored value up in
            // listaImpresiones.
            cargarNumeroImpresiones();

			try
			{
              
				foreach (string text in PrinterSettings.InstalledPrinters)
				{
					cboImpresoras.Items.Add(text);
				}
                
				if (cboImpresoras.Items.Count == 0)
				{
					MessageBox.Show("No se encontró ninguna impresora instalada en el equipo.", "Configuración de Impresoras");
					// Returning here skips the preselection below, so the printer combo stays
					// empty.
					return;
				}

				// radioButton1 is checked in the designer, so the ticket printer is the one shown
				// when the form opens.
				if (Globales.listaImpresoras.ContainsKey("impresoraTicket"))
				{
					cboImpresoras.Text = Globales.listaImpresoras["impresoraTicket"];
				}
			}
			catch
			{
				MessageBox.Show("Ocurrió un error mientras se buscaban las impresoras instaladas en el equipo.", "Configuración de Impresoras");
			}
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                visualizarOcultarNumeroCopias(false);
				// An unknown key or any other failure is swallowed, and the combo keeps whatever
				// it showed before.
				cboImpresoras.Text = Globales.listaImpresoras["impresoraTicket"];
			}
			catch
			{
			}
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
			    visualizarOcultarNumeroCopias(true);
				cboImpresoras.Text = Globales.listaImpresoras["impresoraRemision"];
			}
			catch
			{
			}
		}

		private void frmImpresoras_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so Escape reaches the form even when a child
			// control has focus.
			if (e.KeyData == Keys.Escape)
			{
				Close();
			}
		}

		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                visualizarOcultarNumeroCopias(true);
				cboImpresoras.Text = Globales.listaImpresoras["impresoraCredito"];
			}
			catch
			{
			}
		}
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                visualizarOcultarNumeroCopias(true);
                cboImpresoras.Text = Globales.listaImpresoras["impresoraPresupuesto"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// The copy count is shown for remissions, credits and budgets only, matching the condition
        /// in guardarNumeroImpresiones.
        /// </summary>
        private void visualizarOcultarNumeroCopias(bool visible)
        {
            lblCopias.Visible = visible;
            cboCopias.Visible = visible;
        }

        private void cargarNumeroImpresiones()
        {
            string numeroCopiasActuales = ConfigurationManager.AppSettings["numeroImpresiones"].ToString();
            // IndexOf maps the stored text to a position. For example, "2" gives index 1, while a
            // value not in the list gives -1, which leaves no copy count selected.
            cboCopias.SelectedIndex = listaImpresiones.IndexOf(numeroCopiasActuales);
        }
 }
}
