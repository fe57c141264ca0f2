/*
 * Payment dialog for a ticket (tipo 1) or a note. pagar loads the payments already registered for
 * that document through Venta operation 27. If the status mentions "Pagado", it disables the
 * inputs; otherwise it loads the payment types. It then shows the dialog modally. btnAceptar
 * validates the entry and records the payment with operation 26. Only a successful save sets
 * DialogResult.OK, which pagar turns into 0; any other way of closing returns 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Cobro de un ticket (tipo 1) o de una nota (tipo 2): forma de pago e importe recibido; con el documento ya pagado solo muestra sus pagos
	public partial class frmPagar : Form
	{
		private Venta oVenta = new Venta();

		/// <summary>
		/// Parallel to cboFormaPago.Items: entry i is the idTipoPago of combo item i.
		/// </summary>
		private List<string> idFormaPago = new List<string>();

		private double total;

		public frmPagar()
		{
			InitializeComponent();
		}

		//Regresa 0 cuando el documento quedó pagado
		public int pagar(int tipo, double total, int ticket, string fecha, string estatus)
		{
			this.total = total;
			Text = (tipo == 1 ? "Pagar ticket " : "Pagar nota ") + ticket;
			txtTotal.Text = total.ToString("N");
			oVenta.origen = tipo;
			oVenta.idTicket = ticket;
			// Both ends of the range are the document's own day in yyyy-MM-dd.
			oVenta.fechaInicio = DateTime.Parse(fecha).ToString("yyyy-MM-dd");
			oVenta.fechaFin = oVenta.fechaInicio;
			oVenta.idUsuario = Globales.Usuario;
			oVenta.Operacion = 27;
			if (oVenta.ObtenerVenta() == 0)
			{
				pagos.DataSource = oVenta.tablaVenta;
			}
			// Case-sensitive substring test, so any status containing "Pagado" locks the dialog to
			// read-only.
			if (estatus.IndexOf("Pagado") >= 0)
			{
				cboFormaPago.Enabled = false;
				txtRecibido.Enabled = false;
				btnAceptar.Enabled = false;
			}
			else
			{
				llenarCatalogoFormas();
			}
			return ShowDialog() == DialogResult.OK ? 0 : 1;
		}

		private void llenarCatalogoFormas()
		{
			Globales.oQuery.Limpiar();
			if (Globales.oQuery.EjecutarSelect("select * from tipospago order by idTipoPago;") == 0)
			{
				foreach (DataRow item in Globales.oQuery.Resultado.Rows)
				{
					idFormaPago.Add(item["idTipoPago"].ToString());
					cboFormaPago.Items.Add(item["descripcion"].ToString());
				}
			}
			if (cboFormaPago.Items.Count > 0)
			{
				cboFormaPago.SelectedIndex = 0;
			}
			// The field is prefilled with the total, so accepting without typing gives a change of
			// 0.00.
			txtRecibido.Text = total.ToString("N");
		}

		private void txtRecibido_TextChanged(object sender, EventArgs e)
		{
			double recibido;
			// Change shows only when the text parses and covers the total. For a total of 150,
			// receiving 200 shows 50.00 and receiving 100 shows nothing.
			txtCambio.Text = double.TryParse(txtRecibido.Text, out recibido) && recibido >= total ? (recibido - total).ToString("N") : "";
		}

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			double recibido;
			if (cboFormaPago.SelectedIndex < 0)
			{
				MessageBox.Show("Favor de seleccionar la forma de pago.", Text);
				return;
			}
			if (!double.TryParse(txtRecibido.Text, out recibido) || recibido < total)
			{
				MessageBox.Show("El importe recibido no cubre el total.", Text);
				txtRecibido.Focus();
				return;
			}
			oVenta.Operacion = 26;
			oVenta.idTipoPago = int.Parse(idFormaPago[cboFormaPago.SelectedIndex]);
			// The recorded amount is the document total, not the amount received.
			oVenta.monto = total;
			if (oVenta.GuardarVenta() == 0)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("No se pudo registrar el pago.", Text);
			}
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
