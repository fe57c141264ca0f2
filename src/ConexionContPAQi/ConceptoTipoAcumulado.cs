/*
 * Holds one MGW10013 record as public integer fields, with the table name kept static.
 */
namespace SelbeFen.ConexionContPAQi{
    public class ConceptoTipoAcumulado{
        public static string tabla = "MGW10013";
        public int CIDCONCE01;
        public int CIDCONCE02 ;
        public int CIDTIPOA01;
        public int CIMPORTE01;
        public int CSUMARESTA;
    }
}
