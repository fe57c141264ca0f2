/*
 * Plain data holder whose fields mirror the columns of the exchange-rate table named in tabla,
 * with no methods.
 */
using System;
using SelbeFen.Clases;
using System.Windows.Forms;

namespace SelbeFen.ConexionContPAQi
{
    public class TipoCambioContPAQi
    {
        public static string tabla = "MGW10035";
        public Int32 CIDTIPOC01;
        public Int32 CIDMONEDA;
        public DateTime CFECHA;
        public Double CIMPORTE;
        public String CTIMESTAMP;
    }
}
