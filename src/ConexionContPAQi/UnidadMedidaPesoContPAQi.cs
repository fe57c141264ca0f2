/*
 * Holds one unit-of-measure or unit-of-weight row for the table in tabla and writes it through a
 * QueryContPAQi supplied by the caller. Callers call obtenerSiguienteFolio first, which stores the
 * next free CIDUNIDAD in the field. They then call insertarUnidadMedidaPeso, which inserts that id
 * together with the escaped text fields.
 */
using System;
using System.Linq;
using SelbeFen.Clases;
using System.Windows.Forms;

namespace SelbeFen.ConexionContPAQi
{
    public class UnidadMedidaPesoContPAQi
    {
        public static string tabla = "MGW10026";
        public Int32 CIDUNIDAD;
        public String CNOMBREU01;
        public String CABREVIA01;
        public String CDESPLIE01;
        public String CCLAVEINT;
        public String CCLAVESAT;

        public int obtenerSiguienteFolio(QueryContPAQi oQuery)
        {
            oQuery.Limpiar();
            // NVL turns an empty table's null max into 0, so the first id is 1; for example, a max
            // of 41 gives 42. The id is computed before the insert, so two writers could both get
            // the same value.
            if (oQuery.EjecutarSelectOle(String.Format("select NVL(max(CIDUNIDAD), 0) + 1 as CIDUNIDAD from {0}", UnidadMedidaPesoContPAQi.tabla)) == 0)
            {
                if (oQuery.Registros > 0)
                {
                    CIDUNIDAD = Int32.Parse(oQuery.Resultado.Rows[0]["CIDUNIDAD"].ToString());
                }
                else
                {
                    // Fallback for a successful query that returns no rows.
                    CIDUNIDAD = 1;
                }
                // Returns the id and also stores it; on -1, a query failure, CIDUNIDAD keeps its
                // previous value.
                return CIDUNIDAD;
            }
            else return -1;
        }

        public int insertarUnidadMedidaPeso(QueryContPAQi oQuery)
        {
            String sentencia = String.Format("insert into {0} (CIDUNIDAD,CNOMBREU01,CABREVIA01,CDESPLIE01,CCLAVEINT,CCLAVESAT) values ({1},'{2}','{3}','{4}','{5}','{6}')",
                UnidadMedidaPesoContPAQi.tabla, CIDUNIDAD, ConsultasVarias.escaparTexto(CNOMBREU01), ConsultasVarias.escaparTexto(CABREVIA01), ConsultasVarias.escaparTexto(CDESPLIE01),
                ConsultasVarias.escaparTexto(CCLAVEINT), ConsultasVarias.escaparTexto(CCLAVESAT));
            oQuery.Limpiar();
            // The insert also goes through EjecutarSelectOle, and only a nonzero return counts as
            // failure. On failure a message box is shown before returning 1.
            if (oQuery.EjecutarSelectOle(sentencia) != 0)
            {
                MessageBox.Show("No se pudo realizar el registro de la Unidad de Media o Peso", "Registro de Unidad de Medida o Peso");
                return 1;
            }
            return 0;
        }
    }
}
