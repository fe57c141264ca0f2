/*
 * Lists the lines of a sale with their ContPAQi product ids, loads the concept and currency
 * catalogs into two combo boxes, and on Exportar writes one header row plus one row per line into
 * ContPAQi. inicializar stores the lines, serie, folio and date, shows the form modally and then
 * disposes it. btnExportar_Click reads that stored state. Combo indices double as indices into
 * idConceptos and idMonedas, and grid rows match conceptos by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.ConexionContPAQi;
using SelbeFen.Listas;

namespace SelbeFen.Formularios
{
    //Exporta un ticket o una remisión como documento de ContPAQi (MGW10008 el documento, MGW10010 sus movimientos)
    public partial class frmInformacionContPAQi : Form
    {
        /// <summary>
        /// Every catalog and insert query here runs through this one object, and each query
        /// replaces Resultado, so rows must be read before the next query.
        /// </summary>
        private QueryContPAQi oQuery = new QueryContPAQi();
        private List<Conceptos33> conceptos;
        private int idDocumento;
        private string serie;
        private DateTime fecha;
        /// <summary>
        /// Parallel to cboConcepto.Items, so entry i holds the CIDCONCE01 for item i; the two must
        /// be filled together and in the same order.
        /// </summary>
        private List<string> idConceptos = new List<string>();
        private List<string> idMonedas = new List<string>();

        public frmInformacionContPAQi()
        {
            InitializeComponent();
        }

        public int inicializar(int idCliente, List<Conceptos33> lstConceptos, int idDocumento, string serie, string tipoDocumento, bool esRemision, DateTime fecha)
        {
            this.conceptos = lstConceptos;
            this.idDocumento = idDocumento;
            this.serie = serie;
            this.fecha = fecha;
            Text = (esRemision ? "Remisión " : "Ticket ") + tipoDocumento + "-" + idDocumento.ToString("000000") + " a ContPAQi";
            txtFolio.Text = idDocumento.ToString();
            txtSerie.Text = serie;
            txtFecha.Text = fecha.ToString("yyyy-MM-dd");

            ConceptosDocumentosContPAQi oConceptos = new ConceptosDocumentosContPAQi();
            // A nonzero return leaves the combo empty, and Exportar then refuses to export because
            // no concept can be selected.
            if (oConceptos.obtenerCatalogoConceptosDocumentos(oQuery) == 0)
            {
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    idConceptos.Add(row["CIDCONCE01"].ToString());
                    cboConcepto.Items.Add(row["CNOMBREC01"].ToString());
                }
            }
            MonedaContPAQi oMonedas = new MonedaContPAQi();
            if (oMonedas.obtenerCatalogoMonedas(oQuery) == 0)
            {
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    idMonedas.Add(row["CIDMONEDA"].ToString());
                    cboMoneda.Items.Add(row["CNOMBREM01"].ToString());
                }
            }
            foreach (Conceptos33 concepto in conceptos)
            {
                // The sixth cell holds the product id that Exportar writes as CIDPRODU01; precio
                // and importe are formatted "N" only for display.
                gridConceptos.Rows.Add(concepto.codigoInterno, concepto.cantidad, concepto.descripcion, concepto.precio.ToString("N"), concepto.importe.ToString("N"),
                    ConsultasVarias.obtenerIdProductoContPAQi(oQuery, concepto.codigoInterno));
            }
            // Blocks until the form closes, and 0 is returned whichever button closed it.
            ShowDialog();
            Dispose();
            return 0;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (cboConcepto.SelectedIndex < 0 || cboMoneda.SelectedIndex < 0)
            {
                MessageBox.Show("Seleccione el concepto y la moneda del documento.", Text);
                return;
            }
            double total = 0;
            foreach (Conceptos33 concepto in conceptos)
            {
                total += concepto.importe;
            }
            oQuery.Limpiar();
            // The new id is the current maximum plus one, or 1 when the table is empty; for
            // example, a maximum of 41 gives 42.
            if (oQuery.EjecutarSelectOle("select NVL(max(CIDDOCUM01), 0) + 1 as CIDDOCUM01 from MGW10008") != 0 || oQuery.Registros <= 0)
            {
                return;
            }
            int idDocumentoContPAQi = int.Parse(oQuery.Resultado.Rows[0]["CIDDOCUM01"].ToString());
            // InvariantCulture keeps the decimal point in total as '.', so 1234.5 is never written
            // as 1234,5. CREFEREN01 receives the window title.
            oQuery.EjecutarSelectOle(String.Format(CultureInfo.InvariantCulture, "insert into MGW10008 (CIDDOCUM01,CIDCONCE01,CSERIEDO01,CFOLIO,CFECHA,CIDMONEDA,CREFEREN01,CTOTAL) values ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7})",
                idDocumentoContPAQi, idConceptos[cboConcepto.SelectedIndex], serie, idDocumento, fecha.ToString("yyyy-MM-dd"), idMonedas[cboMoneda.SelectedIndex], Text, total));
            // Rows are numbered 1, 2, 3 in grid order. row.Index picks the matching concepto
            // because the rows were added in list order and the grid forbids adding or deleting
            // rows.
            int numero = 1;
            foreach (DataGridViewRow row in gridConceptos.Rows)
            {
                oQuery.EjecutarSelectOle(String.Format(CultureInfo.InvariantCulture, "insert into MGW10010 (CIDDOCUM01,CNUMEROM01,CIDPRODU01,CUNIDADES,CPRECIO,CTOTAL) values ({0},{1},{2},{3},{4},{5})",
                    idDocumentoContPAQi, numero++, row.Cells[5].Value, conceptos[row.Index].cantidad, conceptos[row.Index].precio, conceptos[row.Index].importe));
            }
            // Reports the source folio, not idDocumentoContPAQi.
            MessageBox.Show("El documento se exportó a ContPAQi con el folio " + idDocumento + ".", Text);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
