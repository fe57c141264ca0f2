/*
 * Maps a row of the MGW10034 currency table to public fields and runs a catalog query through a
 * passed-in QueryContPAQi. If the query fails, the user sees a message box.
 */
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.ConexionContPAQi
{
    public class MonedaContPAQi
    {
        public static string tabla = "MGW10034";
        public int CIDMONEDA;
        public string CNOMBREM01;
        public string CSIMBOLO01;
        public int CPOSICIO01;
        public string CPLURAL;
        public string CSINGULAR;
        public string CDESCRIP01;
        public int CIDBANDERA;
        public int CDECIMAL01;
        public string CTIMESTAMP;

        public int obtenerCatalogoMonedas(QueryContPAQi oQuery)
        {            
            oQuery.Limpiar();

            // Returns 0 only when the select succeeds and yields at least one row. An empty table
            // counts as a failure and also shows the message; the method sets none of this
            // object's fields.
            if (oQuery.EjecutarSelectOle(string.Format("select CIDMONEDA, CNOMBREM01, CPLURAL from {0} order by CIDMONEDA", tabla)) == 0 && oQuery.Registros > 0)
            {
                return 0;
            }
            else
            {
                MessageBox.Show("No se pudo ejecutar la consulta a la tabla de las Monedas de ContPAQi.", "Monedas ContPAQi");
                return -1;
            }
        }
    }
}
