/*
 * Adds the supplier-specific steps to a catalog window: the base frmCatalogo drives the screen and
 * calls these overrides to load, search, read, save and delete. Each override copies its arguments
 * into the one shared Proveedor object before calling it.
 */
using System;
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmProveedores : frmCatalogo
    {
        private Proveedor oProveedor = new Proveedor();

        public frmProveedores()
        {
            InitializeComponent();
            elElemento = "el Proveedor";
            unElemento = "un Proveedor";
        }

        protected override void cargarLista(AsyncCallback alTerminar)
        {
            // cargaInicial is started asynchronously through the delegate, alTerminar runs when it
            // completes, and the IAsyncResult is kept in delegados.asyncrona.
            delegados.llamadaProveedores = new Delegados.LlamadaProveedores(cargaInicial);
            delegados.asyncrona = delegados.llamadaProveedores.BeginInvoke(alTerminar, null);
        }

        protected override DataTable buscarElementos()
        {
            // The search runs with an empty description; on a 0 result the rows are read from the
            // shared Globales.oQuery, otherwise null is returned.
            oProveedor.descripcion = "";
            return oProveedor.buscarProveedores() == 0 ? Globales.oQuery.Resultado : null;
        }

        protected override int obtenerElemento(int id, ref string descripcion)
        {
            oProveedor.idProveedor = id;
            // Any nonzero result becomes 1 and leaves descripcion untouched.
            if (oProveedor.obtenerProveedor() != 0)
            {
                return 1;
            }
            descripcion = oProveedor.descripcion;
            return 0;
        }

        protected override int guardarElemento(int id, string descripcion)
        {
            oProveedor.idProveedor = id;
            oProveedor.descripcion = descripcion;
            return oProveedor.GuardarProveedores();
        }

        protected override int eliminarElemento(int id)
        {
            oProveedor.idProveedor = id;
            return oProveedor.EliminarProveedores();
        }
    }
}
