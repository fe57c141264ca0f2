/*
 * Holds one supplier invoice and sends each invoice operation to the stored procedure
 * accionesFacturas as a 14-slot positional string array. Slot 0 comes from the operacion field,
 * not from the method, so the caller must set operacion before any call; slot 13 is the sucursal
 * app setting. Three methods use the shared Globales.oQuery and ConsultarCreditos uses the
 * caller's Query; the two list methods leave their rows there for the caller. Each returns 0 on
 * success and 1 otherwise, turning exceptions into 1.
 */
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Factura
    {
        /// <summary>
        /// These numeric values are sent as slot 10 and parsed back from the estatus column, so
        /// renumbering them changes what stored rows mean.
        /// </summary>
        public enum EstatusFactura
        {
            ESTATUS_FACTURA_TODAS = 0,
            ESTATUS_FACTURA_PAGADA = 1,
            ESTATUS_FACTURA_PENDIENTE = 2,
            ESTATUS_FACTURA_CANCELADA = 3,
        }

        /// <summary>
        /// This action code alone decides what accionesFacturas does with the same set of fields.
        /// </summary>
        public int operacion;
        public int idFactura;
        public int idProveedor;
        public string factura;
        public double importe;
        public string condicionesPago;
        public string fechaFactura;
        public string fechaRevision;
        public string fechaVencimiento;
        public string Observaciones;
        public EstatusFactura estatus;
        public int origen;
        /// <summary>
        /// Filled only by BuscarFactura, from the Descripcion column; it is never sent.
        /// </summary>
        public string Proveedor;
        public string fechaPago;

        //Guardar Factura
        public int GuardarFactura()
        {
            // Dates go as stored text, and importe is formatted with the current culture.
            string[] Parametros = { this.operacion.ToString(), this.idFactura.ToString(), this.idProveedor.ToString(), this.factura, 
                this.importe.ToString(), this.condicionesPago, this.fechaFactura, this.fechaRevision, this.fechaVencimiento, 
                this.Observaciones, ((int)this.estatus).ToString(), this.origen.ToString(),
                this.fechaPago, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesFacturas", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        // The first cell is a result code. 0 means saved, with the new invoice id
                        // in the second cell; 1 means the invoice already exists and a message box
                        // is shown; any other value fails silently.
                        switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                        {
                            case "0":
                                this.idFactura = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                                Procedimiento = 0;
                                return Procedimiento;
                            case "1":
                                MessageBox.Show("La Factura especificada ya existe.", "Pagos y liquidaciones");
                                Procedimiento = 1;
                                return Procedimiento;
                            default:
                                Procedimiento = 1;
                                return Procedimiento;
                        }
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }

        //Buscar Factura
        public int BuscarFactura()
        {
            string[] Parametros = { this.operacion.ToString(), this.idFactura.ToString(), this.idProveedor.ToString(), this.factura, 
                this.importe.ToString(), this.condicionesPago, this.fechaFactura, this.fechaRevision, this.fechaVencimiento, 
                this.Observaciones, ((int)this.estatus).ToString(), this.origen.ToString(),
                 this.fechaPago, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesFacturas", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        // Only the first row is read, even when several come back.
                        this.idFactura = int.Parse(Globales.oQuery.Resultado.Rows[0]["idFactura"].ToString());
                        this.idProveedor = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProveedor"].ToString());
                        this.factura = Globales.oQuery.Resultado.Rows[0]["factura"].ToString();
                        this.importe = double.Parse(Globales.oQuery.Resultado.Rows[0]["importe"].ToString());
                        this.condicionesPago = Globales.oQuery.Resultado.Rows[0]["condicionesPago"].ToString();
                        this.fechaFactura = Globales.oQuery.Resultado.Rows[0]["fechaFactura"].ToString();
                        this.fechaRevision = Globales.oQuery.Resultado.Rows[0]["fechaRevision"].ToString();
                        this.fechaVencimiento = Globales.oQuery.Resultado.Rows[0]["fechaVencimiento"].ToString();
                        this.Observaciones = Globales.oQuery.Resultado.Rows[0]["Observaciones"].ToString();
                        this.estatus = (EstatusFactura)int.Parse(Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                        this.origen = int.Parse(Globales.oQuery.Resultado.Rows[0]["origen"].ToString());
                        this.Proveedor = Globales.oQuery.Resultado.Rows[0]["Descripcion"].ToString();
                        this.fechaPago = Globales.oQuery.Resultado.Rows[0]["fechaPago"].ToString();
                        Procedimiento = 0;
                        return Procedimiento;
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }

        //Consultar Facturas
        public int ConsultarFacturas()
        {
            // The rows are left in Globales.oQuery for the caller; this method only reports
            // whether any exist.
            string[] Parametros = { this.operacion.ToString(), this.idFactura.ToString(), this.idProveedor.ToString(), this.factura, 
                this.importe.ToString(), this.condicionesPago, this.fechaFactura, this.fechaRevision, this.fechaVencimiento, 
                this.Observaciones, ((int)this.estatus).ToString(), this.origen.ToString(),
                this.fechaPago, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesFacturas", Parametros) == 0)
                {
                    if (Globales.oQuery.Registros > 0)
                    {
                        Procedimiento = 0;
                        return Procedimiento;
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }

        //Consultar Créditos
        public int ConsultarCreditos(Query oQuery)
        {
            // Works like ConsultarFacturas but on the Query the caller supplies.
            string[] Parametros = { this.operacion.ToString(), this.idFactura.ToString(), this.idProveedor.ToString(), this.factura, 
                this.importe.ToString(), this.condicionesPago, this.fechaFactura, this.fechaRevision, this.fechaVencimiento, 
                this.Observaciones, ((int)this.estatus).ToString(), this.origen.ToString(),
                this.fechaPago, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() };
            int Procedimiento = 1;
            oQuery.Limpiar();
            try
            {
                if (oQuery.EjecutarAccion("accionesFacturas", Parametros) == 0)
                {
                    if (oQuery.Registros > 0)
                    {
                        Procedimiento = 0;
                        return Procedimiento;
                    }
                }
            }
            catch
            {
                Procedimiento = 1;
            }
            return 1;
        }
        
    }
}
