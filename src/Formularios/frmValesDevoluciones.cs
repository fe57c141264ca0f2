using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
	//Devolución de un ticket o de una nota, pagada en efectivo o con un vale (Clases.Devolucion, accionesDevoluciones)
	public partial class frmValesDevoluciones : Form
	{
		/// <summary>
		/// One instance serves search, folio and save; a field a step does not set keeps its value
		/// from the previous call.
		/// </summary>
		private Devolucion oDevolucion = new Devolucion();

		private int idUsuarioAutoriza;

		public frmValesDevoluciones()
		{
			InitializeComponent();
			txtVigencia.Value = DateTime.Now.AddDays(30);
		}

		private Devolucion.DocumentoDevolver documento => rdbNota.Checked ? Devolucion.DocumentoDevolver.DOCUMENTO_NOTA : Devolucion.DocumentoDevolver.DOCUMENTO_TICKET;

		private void txtDocumento_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				buscarDocumento();
			}
		}

		private void txtDocumento_KeyPress(object sender, KeyPressEventArgs e)
		{
			Globales.Numeros(e);
		}

		private void btnBuscar_Click(object sender, EventArgs e)
		{
			buscarDocumento();
		}

		private void buscarDocumento()
		{
			// Cleared first so a failed search leaves an empty grid and a 0.00 total.
			productos.Rows.Clear();
			calcularTotal();
			int folio;
			if (!int.TryParse(txtDocumento.Text.Trim(), out folio))
			{
				MessageBox.Show("Favor de especificar el número del documento.", Text);
				return;
			}
			oDevolucion.opcion = Devolucion.DocumentoOpcion.BUSCAR_ELEMENTO;
			oDevolucion.idDocumento = folio;
			oDevolucion.documentoDevolver = documento;
			if (oDevolucion.ejecutarAccion() != 0)
			{
				MessageBox.Show("No se encontró el documento.", Text);
				return;
			}
			if (oDevolucion.tablaDevolucion.Rows[0]["estatus"].ToString() == "2")
			{
				MessageBox.Show("El documento está cancelado.", Text);
				return;
			}
			foreach (DataRow r in oDevolucion.tablaDevolucion.Rows)
			{
				// Price is formatted "N" in the current culture and parsed back the same way in
				// calcularTotal; the quantity to return starts at "0".
				productos.Rows.Add(r["idProducto"].ToString(), r["codigoInterno"].ToString(), r["descripcion"].ToString(), r["cantidad"].ToString(), double.Parse(r["precio"].ToString()).ToString("N"), "0");
			}
		}

		private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			double cantidad;
			// Column 5 must parse, be at least 0 and at most the quantity in column 3; with 3
			// sold, typing 4 keeps the cell in edit.
			if (e.ColumnIndex == 5 && (!double.TryParse(e.FormattedValue.ToString(), out cantidad) || cantidad < 0 || cantidad > double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString())))
			{
				e.Cancel = true;
			}
		}

		private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			calcularTotal();
		}

		private double calcularTotal()
		{
			double total = 0.0;
			foreach (DataGridViewRow r in productos.Rows)
			{
				total += double.Parse(r.Cells[4].Value.ToString()) * double.Parse(r.Cells[5].Value.ToString());
			}
			txtTotal.Text = total.ToString("N");
			return total;
		}

		private void rdbVale_CheckedChanged(object sender, EventArgs e)
		{
			txtVigencia.Enabled = rdbVale.Checked;
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			double total = calcularTotal();
			if (total <= 0.0)
			{
				MessageBox.Show("Favor de indicar las cantidades a devolver.", Text);
				return;
			}
			if (txtMotivo.Text.Trim().Length == 0)
			{
				MessageBox.Show("Favor de especificar el motivo de la devolución.", Text);
				txtMotivo.Focus();
				return;
			}
			string motivoAutorizacion = "";
			if (new frmAuntenticar().Inicializar(ref idUsuarioAutoriza, ref motivoAutorizacion, 2) != 0)
			{
				return;
			}
			// The folio is fetched before the rows are built because every row embeds
			// idDevolucion.
			oDevolucion.opcion = Devolucion.DocumentoOpcion.OBTENER_FOLIO;
			oDevolucion.idUsuario = idUsuarioAutoriza;
			oDevolucion.documentoDevolver = documento;
			if (oDevolucion.ejecutarAccion() != 0)
			{
				MessageBox.Show("No se pudo obtener el folio de la devolución.", Text);
				return;
			}
			oDevolucion.idDevolucion = int.Parse(oDevolucion.tablaDevolucion.Rows[0][0].ToString());
			List<string> renglones = new List<string>();
			foreach (DataGridViewRow r in productos.Rows)
			{
				double cantidad = double.Parse(r.Cells[5].Value.ToString());
				// Rows left at 0 are skipped; a total above zero ensures the VALUES list is not
				// empty.
				if (cantidad > 0.0)
				{
					double precio = double.Parse(r.Cells[4].Value.ToString());
					// Numbers use the invariant culture so the SQL always gets a decimal point;
					// monto is precio times cantidad, e.g. 15.5 x 2 = 31, and origen is the
					// documento value plus one.
					renglones.Add("(" + r.Cells[0].Value + "," + cantidad.ToString(CultureInfo.InvariantCulture) + "," + (precio * cantidad).ToString(CultureInfo.InvariantCulture) + "," + oDevolucion.idDevolucion + "," + ((int)documento + 1) + ",now()," + ConfigurationManager.AppSettings["sucursal"] + "," + precio.ToString(CultureInfo.InvariantCulture) + ")");
				}
			}
			oDevolucion.opcion = Devolucion.DocumentoOpcion.GUARDAR_DEVOLUCION;
			oDevolucion.cadenaInsert = "insert into productosDevolucion(idProducto,cantidad,monto,idDevolucion,origen,fecha,idSucursal,precioProducto)values" + string.Join(",", renglones) + ";";
			oDevolucion.fecha = DateTime.Now.ToString("yyyy-MM-dd");
			oDevolucion.fechaMovimiento = oDevolucion.fecha;
			oDevolucion.motivoCancelacion = motivoAutorizacion;
			oDevolucion.motivoDevolucion = txtMotivo.Text.Trim();
			oDevolucion.disposicion = rdbVale.Checked ? Devolucion.DisposicionDevolucion.DISPOSICION_VALE : Devolucion.DisposicionDevolucion.DISPOSICION_EFECTIVO;
			oDevolucion.vigencia = txtVigencia.Value.ToString("yyyy-MM-dd");
			oDevolucion.monto = total;
			// Success needs a zero result and "0" in the first cell; the vale number is read from
			// that same row.
			if (oDevolucion.ejecutarAccion() == 0 && oDevolucion.tablaDevolucion.Rows[0][0].ToString() == "0")
			{
				MessageBox.Show(rdbVale.Checked ? ("Devolución " + oDevolucion.idDevolucion + " guardada. Vale número " + oDevolucion.tablaDevolucion.Rows[0]["idVale"] + " por $" + total.ToString("N") + ", vigente al " + txtVigencia.Value.ToShortDateString() + ".") : ("Devolución " + oDevolucion.idDevolucion + " guardada. Entregar $" + total.ToString("N") + " en efectivo."), Text);
				// Clearing brings the total to 0, so pressing save again is refused.
				productos.Rows.Clear();
				txtDocumento.Text = "";
				txtMotivo.Text = "";
				calcularTotal();
			}
			else
			{
				MessageBox.Show("No se pudo guardar la devolución.", Text);
			}
		}

		private void btnCerrar_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
