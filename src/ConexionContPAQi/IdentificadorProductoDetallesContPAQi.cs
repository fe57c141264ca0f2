/*
 * Holds one row of the MGW10004 table as public fields, with the table name kept in a static field
 * shared by all instances.
 */
namespace SelbeFen.ConexionContPAQi
{
    public class IdentificadorProductoDetallesContPAQi
    {
        public static string tabla = "MGW10004";
        public int CIDPRODU01;
        public int CTIPOPRO01;
        public int CIDPRODU02;
        public int CIDVALOR01;
        public int CIDVALOR02;
        public int CIDVALOR03;
        public string CTIMESTAMP;        
    }
}
