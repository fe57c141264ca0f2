/*
 * Plain data holder whose fields mirror the columns of the external table named in tabla; it has
 * no behavior of its own.
 */
using System;
using SelbeFen.Clases;
using System.Windows.Forms;

namespace SelbeFen.ConexionContPAQi
{
    public class TipoAcumuladoContPAQi
    {
        public static string tabla = "MGW10012";
        public Int32 CIDTIPOA01;
        public String CNOMBRE;
        public Int32 CTIPOOWN01;
        public Int32 CTIPOOWN02;
        public Int32 CTIPOACT01;
        public Int32 CTIPOMON01;
    }
}
