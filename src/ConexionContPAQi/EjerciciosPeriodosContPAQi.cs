/*
 * Holds one MGW10031 record: two integer identifiers, twelve dates CFECINIP01 to CFECINIP12, a
 * CFECHAFI01 date and an integer CEJERCICIO. The table name is kept static.
 */
using System;

namespace SelbeFen.ConexionContPAQi{
    public class EjerciciosPeriodosContPAQi{
        public static string tabla = "MGW10031";
        public int CIDEJERC01;
        public int CNUMEROE01;
        /// <summary>
        /// Unassigned DateTime fields hold DateTime.MinValue.
        /// </summary>
        public DateTime CFECINIP01;
        public DateTime CFECINIP02;
        public DateTime CFECINIP03;
        public DateTime CFECINIP04;
        public DateTime CFECINIP05;
        public DateTime CFECINIP06;
        public DateTime CFECINIP07;
        public DateTime CFECINIP08;
        public DateTime CFECINIP09;
        public DateTime CFECINIP10;
        public DateTime CFECINIP11;
        public DateTime CFECINIP12;
        public DateTime CFECHAFI01;
        public int CEJERCICIO;
    }
}
