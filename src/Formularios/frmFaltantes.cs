/*
 * Screen for filing a missing-product report and for reviewing, attending or cancelling existing
 * ones, all through one shared Faltantes instance. The caller's codigoInterno picks the mode at
 * load. With a code, the form only files a new report; without one, it lists reports by status.
 * Changing the status combo reloads the list, filling both the ListView and oQuery. The attend and
 * cancel buttons update every checked row and then reload, and the Excel button exports whatever
 * oQuery last held.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
namespace SelbeFen.Formularios
{
    public partial class frmFaltantes : Form
    {
        /// <summary>
        /// Reused by every handler, so its estatus is overwritten on each reload and each status
        /// change.
        /// </summary>
        Faltantes oFaltantes = new Faltantes();
        /// <summary>
        /// Holds the last loaded result set, which the Excel export reads.
        /// </summary>
        Query oQuery = new Query();
        /// <summary>
        /// Set by the opener before the form is shown and read once in frmFaltantes_Load.
        /// </summary>
        public string codigoInterno = "";
        public frmFaltantes()
        {
            InitializeComponent();
        }      
        private void btnSalir_Click(object sender, EventArgs e)
        {            
            Close();            
        }
        private void btnSalir_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void btnGuardar_Click(object sender, EventArgs e)
        {


            // A report needs a reporter name. The code box is disabled and was filled from
            // codigoInterno at load.
            if (txtUsuarioCreacion.Text.Trim().Length == 0) {
                MessageBox.Show("Favor de especificar quién reporta el faltante",Text);
                return;
            }
                oFaltantes.codigoInterno = txtCodigoInterno.Text;
                oFaltantes.usuarioCreacion = txtUsuarioCreacion.Text;
                oFaltantes.estatus = 0;
                if (oFaltantes.InsertarFaltantes() == 0)
                {
                    txtCodigoInterno.Text = "";
                    txtUsuarioCreacion.Text = "";
                }                
            // The form closes whether or not the insert succeeded.
            Close();            
        }

        private void frmFaltantes_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any focused control because the form has KeyPreview on.
            if (e.KeyData == Keys.Escape)
            {               
                Close();
            }
        }

        private void frmFaltantes_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which loads the Creado list before
            // the mode checks below run.
            cboEstatus.SelectedIndex = 0;
            txtCodigoInterno.Text = codigoInterno;
            if (codigoInterno.Trim().Length > 0)
            {
                cboEstatus.Enabled = false;                
            }
            else { 
              btnCreado.Enabled = false;
              txtUsuarioCreacion.Enabled = false;
            }
        }

        void obtenerFaltantes() {
            int indice = 0;
           
            oFaltantes.estatus =cboEstatus.SelectedIndex;
            lstProductos.Items.Clear();
            if(oFaltantes.obtenerFaltantes(oQuery)==0){
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    indice++;
                    // The item key is the record id, which actualizarEstatusFaltantes reads back.
                    // The visible text is a 1-based row counter, so the third row shows 3.
                    lstProductos.Items.Add(row["idFaltantes"].ToString(), indice.ToString(), 0);
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["codigoInterno"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["descripcion"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["usuarioCreacion"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["fechaCreacion"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["usuarioAtencion"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["fechaAtencion"].ToString());
                    lstProductos.Items[lstProductos.Items.Count - 1].SubItems.Add(row["estatus"].ToString());


                }
            
            }

        }

        private void cboEstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            obtenerFaltantes();
            if (cboEstatus.SelectedIndex == 1)
            {
                btnCancelar.Enabled = false;
                btnAtendido.Enabled = false;
                return;
            }
            if (cboEstatus.SelectedIndex == 2)
            {
                btnCancelar.Enabled = false;
                btnAtendido.Enabled = false;
                return;
            }
            if (cboEstatus.SelectedIndex == 0)
            {
                btnCancelar.Enabled = true;
                btnAtendido.Enabled = true;
                return;
            }    
        }

        private void btnAtendido_Click(object sender, EventArgs e)
        {
            actualizarEstatusFaltantes(1);
        }
        /// <summary>
        /// Each checked row is updated in its own call and transaction, and return values are
        /// ignored, so one failure does not stop the rest. The list is then reloaded with the
        /// combo's current filter.
        /// </summary>
        void actualizarEstatusFaltantes(int estatus) {
            oFaltantes.estatus = estatus;
            foreach (ListViewItem item in lstProductos.CheckedItems)
            {
                oFaltantes.idFaltantes = int.Parse(item.Name);
                oFaltantes.ActualizarFaltantes();
            }
            obtenerFaltantes();
        
        }
        /// <summary>
        /// Wired to the Cancelado button; 2 is the cancelled status code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            actualizarEstatusFaltantes(2);

        }

        private void txtIdFaltante_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtCodigoInterno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtUsuarioCreacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Exports oQuery.Resultado, which holds every row from the last reload, not only the
            // checked ones.
            Modulos.Globales.exportarExcel(oQuery.Resultado, "reporteFaltantes", "Faltantes");
            Cursor.Current = Cursors.Default;
        }

    }
}
