/*
 * Handles weekly pay for one employee and the catalog of pay concepts. An employee code, typed or
 * received through interfaceEmpleados, drives the breakdown grid. Calcular computes the chosen
 * week with the form's own Query object, then reloads the breakdown and payroll grids. The catalog
 * editor keeps the selected concept in oCatalogo, where idCatalogoSueldo "0" means a new concept:
 * save then inserts rather than updates, and delete does nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmSueldosSalarios : Form, interfaceEmpleados
    {
        /// <summary>
        /// Private query used only for the pay calculation; every other result read in this form
        /// comes from the shared Globales.oQuery.
        /// </summary>
        private readonly Query oQuery = new Query();
        /// <summary>
        /// Holds the concept being edited between double-click, save and delete.
        /// </summary>
        private CatalogoSueldo oCatalogo = new CatalogoSueldo();

        public frmSueldosSalarios()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void estableceCodigoEmpleado(string codigoEmpleado)
        {
            // Puts the received code in the box and loads its breakdown at once, as pressing Enter
            // there would.
            txtCodigoEmpleado.Text = codigoEmpleado;
            cargarDesglose();
        }

        private void frmSueldosSalarios_Load(object sender, EventArgs e)
        {
            // Index 0 is chosen before the grids load; cargarCatalogo sets it again.
            cboMovimiento.SelectedIndex = 0;
            cargarNomina();
            cargarCatalogo();
        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            // The employee list gets this form as Opener and is disposed by the using block once
            // its modal dialog closes.
            using (frmEmpleados empleados = new frmEmpleados())
            {
                empleados.permiteRegreso = true;
                empleados.Opener = this;
                empleados.ShowDialog(this);
            }
        }

        private void txtCodigoEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cargarDesglose();
        }

        private void cargarDesglose()
        {
            DesgloseSueldoEmpleado oDesglose = new DesgloseSueldoEmpleado();
            oDesglose.codigoInterno = txtCodigoEmpleado.Text.Trim();
            // A failed query shows an empty table instead of the previous rows.
            gridDesglose.DataSource = oDesglose.ObtenerMunicipios() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
        }

        private void cargarNomina()
        {
            SueldoEmpleado oSueldo = new SueldoEmpleado();
            gridNomina.DataSource = oSueldo.ObtenerMunicipios() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            if (txtCodigoEmpleado.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de seleccionar un Empleado", Text);
                return;
            }
            Prestamos oPrestamo = new Prestamos();
            oPrestamo.codigoInterno = txtCodigoEmpleado.Text.Trim();
            oPrestamo.fecha = txtSemana.Value.ToString("yyyy-MM-dd");
            if (oPrestamo.CalcularSueldo(oQuery) != 0)
            {
                MessageBox.Show("No se pudo calcular el sueldo del empleado", Text);
                return;
            }
            // Row 0 must exist and carry a numeric total. For example, 1500 is shown as currency
            // in the current culture, such as $1,500.00 under a dollar culture.
            DataTable tabla = oQuery.Resultado.Copy();
            gridSemana.DataSource = tabla;
            lblTotal.Text = "Total a pagar: " + double.Parse(tabla.Rows[0]["total"].ToString()).ToString("C");
            cargarDesglose();
            cargarNomina();
        }

        private void cargarCatalogo()
        {
            oCatalogo.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            gridCatalogo.DataSource = oCatalogo.ObtenerCatalogoSueldo() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
            // After each reload the editor resets to a new, active concept.
            oCatalogo.idCatalogoSueldo = "0";
            txtDescripcion.Text = "";
            cboMovimiento.SelectedIndex = 0;
            chkActivo.Checked = true;
        }

        private void gridCatalogo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives index -1 and is ignored.
            if (e.RowIndex < 0) return;
            oCatalogo.idCatalogoSueldo = gridCatalogo.Rows[e.RowIndex].Cells["idCatalogoSueldo"].Value.ToString();
            if (oCatalogo.ObtenerCatalogoSueldoPorCodigo() != 0) return;
            txtDescripcion.Text = oCatalogo.descripcion;
            // movimiento is stored as the combo index, so the combo's item order must match the
            // stored values.
            cboMovimiento.SelectedIndex = oCatalogo.movimiento;
            chkActivo.Checked = oCatalogo.estatus == 1;
        }

        private void btnNuevoConcepto_Click(object sender, EventArgs e)
        {
            oCatalogo.idCatalogoSueldo = "0";
            txtDescripcion.Text = "";
            cboMovimiento.SelectedIndex = 0;
            chkActivo.Checked = true;
            txtDescripcion.Focus();
        }

        private void btnGuardarConcepto_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar la descripción del concepto", Text);
                return;
            }
            // Descriptions are saved trimmed and upper-cased.
            oCatalogo.descripcion = txtDescripcion.Text.Trim().ToUpper();
            oCatalogo.movimiento = cboMovimiento.SelectedIndex;
            oCatalogo.estatus = chkActivo.Checked ? 1 : 0;
            // "0" inserts; any other id updates that concept.
            int resultado = oCatalogo.idCatalogoSueldo == "0" ? oCatalogo.InsertarCatalogoSueldo() : oCatalogo.ActualizarCatalogoSueldo();
            if (resultado != 0)
            {
                MessageBox.Show("No se pudo guardar el concepto", Text);
                return;
            }
            cargarCatalogo();
        }

        private void btnEliminarConcepto_Click(object sender, EventArgs e)
        {
            // There is nothing to delete while the editor holds a new concept.
            if (oCatalogo.idCatalogoSueldo == "0") return;
            if (MessageBox.Show("¿Confirma que desea eliminar el concepto " + txtDescripcion.Text + "?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            if (oCatalogo.EliminarCatalogoSueldo() != 0)
            {
                MessageBox.Show("No se pudo eliminar el concepto", Text);
                return;
            }
            cargarCatalogo();
        }

        private void frmSueldosSalarios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }
    }
}
