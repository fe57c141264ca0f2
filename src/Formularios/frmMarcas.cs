/*
 * Brand catalog screen built on frmCatalogo; each hook sets the shared oMarcas object's id or
 * description and calls one Marcas operation, where 0 means success.
 */
using System;
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmMarcas : frmCatalogo
    {
        private Marcas oMarcas = new Marcas();

        public frmMarcas()
        {
            InitializeComponent();
            elElemento = "la Marca";
            unElemento = "una Marca";
        }

        /// <summary>
        /// Starts the base form's cargaInicial on a thread-pool thread via BeginInvoke; alTerminar
        /// runs when it ends, and the IAsyncResult is kept in delegados.asyncrona.
        /// </summary>
        protected override void cargarLista(AsyncCallback alTerminar)
        {
            delegados.llamadaMarcas = new Delegados.LlamadaMarcas(cargaInicial);
            delegados.asyncrona = delegados.llamadaMarcas.BeginInvoke(alTerminar, null);
        }

        protected override DataTable buscarElementos()
        {
            oMarcas.descripcion = "";
            // A failed search returns null instead of a table.
            return oMarcas.buscarMarcas() == 0 ? oMarcas.tablaMarcas : null;
        }

        protected override int obtenerElemento(int id, ref string descripcion)
        {
            oMarcas.idMarca = id;
            if (oMarcas.obtenerMarca() != 0)
            {
                // Returns 1 on failure and leaves descripcion untouched.
                return 1;
            }
            descripcion = oMarcas.descripcion;
            return 0;
        }

        protected override int guardarElemento(int id, string descripcion)
        {
            oMarcas.idMarca = id;
            oMarcas.descripcion = descripcion;
            return oMarcas.GuardarMarca();
        }

        protected override int eliminarElemento(int id)
        {
            oMarcas.idMarca = id;
            return oMarcas.EliminarMarca();
        }
    }
}
