/*
 * Reads and saves background colours of screen elements through the stored procedure
 * accionesColorFondo. The colours are cached in Globales.colorElementos, keyed by the element
 * number as text, with each value stored as "R,G,B". obtenerColores refills the cache;
 * cambiarFondo asks the user for a colour, saves it through cambiarColorElemento and paints the
 * given controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Colores
    {
        public string opcion;
        public Globales.ColorElemento elemento;
        public string color;

        public int obtenerColores(Query oQuery)
        {
            string[] Parametros = new string[3];

            Parametros[0] = opcion;
            Parametros[1] = ((int)elemento) + "";
            Parametros[2] = color;
            // The cache is emptied before the query, so a failed or empty call leaves it empty.
            Globales.colorElementos.Clear();
            oQuery.Limpiar();

            if (oQuery.EjecutarAccion("accionesColorFondo", Parametros) == 0 && oQuery.Registros > 0)
            {
                foreach (System.Data.DataRow row in oQuery.Resultado.Rows)
                {
                    Globales.colorElementos.Add(row["elemento"].ToString(), row["color"].ToString());
                }
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Also empties the whole cache. After a change, entries are gone until obtenerColores runs
        /// again, except key "6", which cambiarFondo writes for PANEL_TICKETS.
        /// </summary>
        public int cambiarColorElemento(Query oQuery)
        {
            string[] Parametros = new string[3];

            Parametros[0] = opcion;
            Parametros[1] = ((int)elemento) + "";
            Parametros[2] = color;
            Globales.colorElementos.Clear();
            oQuery.Limpiar();

            if (oQuery.EjecutarAccion("accionesColorFondo", Parametros) == 0 && oQuery.Registros > 0)
            {                
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// objetos[0] seeds the dialog, so an empty list throws; the catch block swallows that and
        /// any other error. The save result from cambiarColorElemento is ignored, so the controls
        /// are repainted even if the save fails.
        /// </summary>
        public void cambiarFondo(Globales.ColorElemento elemento,List<Control> objetos,Query oQuery)
        {
            try
            {
                ColorDialog color = new ColorDialog();
                color.AllowFullOpen = true;
                color.FullOpen = true;
                // Only R, G and B are copied, so the dialog starts from an opaque colour.
                color.Color = Color.FromArgb(objetos[0].BackColor.R, objetos[0].BackColor.G, objetos[0].BackColor.B);

                if (color.ShowDialog() == DialogResult.OK)
                {                    
                    opcion = "1";
                    this.elemento = elemento;
                    // For example, a chosen colour of (30, 144, 255) is saved as "30,144,255".
                    this.color = string.Format("{0},{1},{2}", color.Color.R, color.Color.G, color.Color.B);
                    cambiarColorElemento(oQuery);
                    if (elemento.Equals(Globales.ColorElemento.PANEL_TICKETS))
                    {
                        Globales.colorElementos[6 + ""] = this.color;
                    }
                    foreach (Control objeto in objetos)
                    {
                        objeto.BackColor = Color.FromArgb((int)color.Color.R, (int)color.Color.G, (int)color.Color.B);
                    }                    
                }
                color.Dispose();
            }
            catch (Exception ex)
            { 
                
            }
        }
    }
}
