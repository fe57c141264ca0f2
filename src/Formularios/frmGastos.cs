/*
 * Expense-concept catalog screen built on frmCatalogo: each override points the shared oGastos
 * object at an id or description and calls one Gastos operation, turning its 0-for-success code
 * into what the base form expects.
 */
using System;
using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmGastos : frmCatalogo
    {
        private Gastos oGastos = new Gastos();

        public frmGastos()
        {
            InitializeComponent();
            elElemento = "el Gasto";
            unElemento = "un Gasto";
        }

        protected override DataTable buscarElementos()
        {
            oGastos.descripcion = "";
            // A nonzero result gives null instead of a table.
            return oGastos.buscarGastos() == 0 ? oGastos.tablaGastos : null;
        }

        protected override int obtenerElemento(int id, ref string descripcion)
        {
            oGastos.idGasto = id;
            if (oGastos.obtenerGasto() != 0)
            {
                // Returns 1 on failure and leaves descripcion untouched.
                return 1;
            }
            descripcion = oGastos.descripcion;
            return 0;
        }

        protected override int guardarElemento(int id, string descripcion)
        {
            oGastos.idGasto = id;
            oGastos.descripcion = descripcion;
            return oGastos.GuardarGastos();
        }

        protected override int eliminarElemento(int id)
        {
            oGastos.idGasto = id;
            return oGastos.EliminarGastos();
        }
    }
}
