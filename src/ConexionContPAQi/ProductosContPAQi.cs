namespace SelbeFen.ConexionContPAQi
{
    public class ProductosContPAQi
    {
        public static string tabla = "MGW10005";
    }

    public class DatosProductosContPAQi
    {
        public int CIDPRODU01;
        public string CCODIGOP01;
        public int CIDUNIDA01;
    }
}
