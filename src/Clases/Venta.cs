/*
 * Wraps the stored procedure accionesVentas for sales: the caller sets Operacion and the related
 * fields, then a method sends them as twelve positional parameters through the shared
 * Globales.oQuery. Save and cancel only check the status column, ObtenerTicket reads a new folio
 * and ObtenerVenta copies the lines of a ticket. Two static helpers look up or mark a ticket or
 * note as atypical and change a label only on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Venta
    {
        public int Operacion;
        public int idTicket;
        public int idSucursal;
        public int idUsuario;
        public int idTipoPago;
        public double monto;
        public double descuento;
        public string nombreUsuario;
        public string cadenaInsert;
        public string fechaInicio;
        public string fechaFin;
        public int origen;

        public DataTable tablaVenta;

        public List<Listas.Conceptos33> lstConceptos = new List<Listas.Conceptos33>();

        private string[] parametros()
        {
            // The procedure reads these by position, so the order must not change; the branch from
            // App.config is upper-cased.
            return new string[] { Operacion.ToString(), idTicket.ToString(),
                System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(),
                idUsuario.ToString(), idTipoPago.ToString(), monto.ToString(), descuento.ToString(), nombreUsuario,
                cadenaInsert, fechaInicio, fechaFin, origen.ToString() };
        }

        //Ejecuta la operación y regresa el estatus de la primera columna ("0" = correcto)
        private int ejecutar()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesVentas", parametros()) == 0 && Globales.oQuery.Registros > 0)
            {
                // Success needs a returned row whose first column is the text "0".
                return Globales.oQuery.Resultado.Rows[0][0].ToString() == "0" ? 0 : 1;
            }
            return 1;
        }

        //Obtiene el folio del ticket nuevo (0 si no se pudo)
        public int ObtenerTicket()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesVentas", parametros()) == 0 && Globales.oQuery.Registros > 0)
            {
                // The first column is the folio; it is stored in idTicket and returned, so 0 is
                // kept to mean failure.
                idTicket = int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString());
                return idTicket;
            }
            return 0;
        }

        /// <summary>
        /// Which action runs depends only on Operacion set by the caller; this and CancelarVenta do
        /// the same thing.
        /// </summary>
        public int GuardarVenta()
        {
            return ejecutar();
        }

        public int CancelarVenta()
        {
            return ejecutar();
        }

        //Productos del ticket: estatus, codigoInterno, cantidad, descripcion, codigoBarra, monto, precioProducto, iva, idProducto, nombreUsuario, fechaTicket
        public int ObtenerVenta()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesVentas", parametros()) == 0 && Globales.oQuery.Registros > 0)
            {
                // Copy detaches the lines from the shared query, so later calls that clear
                // Globales.oQuery leave tablaVenta intact.
                tablaVenta = Globales.oQuery.Resultado.Copy();
                return 0;
            }
            return 1;
        }

        //tipo: 1 ticket, 2 nota. Si el documento está marcado como atípico se indica en la etiqueta de estatus
        public static int buscarVentaAtipica(int tipo, string ticket, string fecha, Label lbl, string texto)
        {
            // Operation 30 with the same date as start and end; int.Parse throws if ticket is not
            // numeric.
            Venta oVenta = new Venta { Operacion = 30, origen = tipo, idTicket = int.Parse(ticket), fechaInicio = fecha, fechaFin = fecha };
            if (oVenta.ejecutar() == 0)
            {
                // The label changes only when the procedure returns status "0".
                lbl.Text = texto + " - ATIPICA";
                return 0;
            }
            return 1;
        }

        public static int marcarVentaAtipica(int tipo, string ticket, string fecha, string motivo, int idUsuario, Label lbl, string texto)
        {
            // Operation 31 carries the reason in cadenaInsert and the user in idUsuario.
            Venta oVenta = new Venta { Operacion = 31, origen = tipo, idTicket = int.Parse(ticket), fechaInicio = fecha, fechaFin = fecha, cadenaInsert = motivo, idUsuario = idUsuario };
            if (oVenta.ejecutar() == 0)
            {
                lbl.Text = texto + " - ATIPICA";
                return 0;
            }
            return 1;
        }
    }
}
