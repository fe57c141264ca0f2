/*
 * Product-line catalog screen built on frmCatalogo, wiring each catalog hook to one Lineas
 * operation on the shared oLineas object, where 0 means success.
 */
using System;
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmLineas : frmCatalogo
    {
        private Lineas oLineas = new Lineas();

        public frmLineas()
        {
            InitializeComponent();
            elElemento = "la Línea";
            unElemento = "una Línea";
        }

        /// <summary>
        /// Runs the base form's cargaInicial on a thread-pool thread through the delegate's
        /// BeginInvoke; alTerminar is called when it finishes, and delegados.asyncrona keeps the
        /// IAsyncResult.
        /// </summary>
        protected override void cargarLista(AsyncCallback alTerminar)
        {
            delegados.llamadaLineas = new Delegados.LlamadaLineas(cargaInicial);
            delegados.asyncrona = delegados.llamadaLineas.BeginInvoke(alTerminar, null);
        }

        protected override DataTable buscarElementos()
        {
            oLineas.descripcion = "";
            // A failed search returns null instead of a table.
            return oLineas.buscarLineas() == 0 ? oLineas.tablaLineas : null;
        }

        protected override int obtenerElemento(int id, ref string descripcion)
        {
            oLineas.idLinea = id;
            if (oLineas.obtenerLinea() != 0)
            {
                // Returns 1 on failure and leaves descripcion untouched.
                return 1;
            }
            descripcion = oLineas.descripcion;
            return 0;
        }

        protected override int guardarElemento(int id, string descripcion)
        {
            oLineas.idLinea = id;
            oLineas.descripcion = descripcion;
            return oLineas.GuardarLineas();
        }

        protected override int eliminarElemento(int id)
        {
            oLineas.idLinea = id;
            return oLineas.EliminarLineas();
        }
    }
}
