/*
 * Holds an order's identifiers, amounts, client data and delivery data in public fields, and runs
 * each order operation through the "accionesPedidos" action. Every method copies the same nineteen
 * fields into a string array in the same order. Each method changes slot 0, the action code, and
 * two methods also change slot 3. Results come back as fields (InformacionCliente), as tablaPedido
 * (the search methods), as a folio number (ObtenerFolio) or as a 0/1 status. Some methods open a
 * private Query. The rest reuse the shared Modulos.Globales.oQuery after Limpiar, so each of them
 * overwrites its Resultado.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace SelbeFen.Clases
{
    /// <summary>
    /// One instance carries one order at a time. Callers fill the fields, call an operation, then
    /// read the fields, tablaPedido or the return value. No method here clears the fields, so
    /// values from an earlier call are sent again on the next one.
    /// </summary>
    public class Pedido
    {
        /// <summary>
        /// The fields from codigoBarra to entreCalles go out on every call, even to operations that
        /// may ignore them; string fields never assigned are sent as null.
        /// </summary>
        public string codigoBarra;
        public int idPedido;
        /// <summary>
        /// Only GuardarDatosEnvio and RegresarInventarioFrenteCancelado send this in slot 3; the
        /// other methods put the uppercased "sucursal" setting there instead. Its default is 0.
        /// </summary>
        public int idSucursal;
        public double monto;
        public double descuento;
        public int idUsuario;
        public double cantidad;
        public int idCliente;
        public string telefono;
        public string direccionEntrega;
        public string referencias;
        public double precio;
        /// <summary>
        /// Sent in slot 13; InformacionCliente overwrites it from the Estatus column.
        /// </summary>
        public int estatus;
        public string recibe;
        public string cadenaInsert;
        public string nombreUsuario;
        public string entreCalles;  

        //Variable para guardar los datos del cliente
        public string cliente;
        /// <summary>
        /// InformacionCliente fills celular, rfcCliente, flete, parametro, alerta and fleteDomingo,
        /// and no method in this class sends them.
        /// </summary>
        public string celular;
        public string rfcCliente;
        public double flete;
        public double parametro;
        public string alerta;
        /// <summary>
        /// Sent in slot 17, but InformacionCliente does not refresh it.
        /// </summary>
        public string entrega;
        public double fleteDomingo;
        public int esFrente;
        public string horaImpresion;
        public int tieneFleteDomingo;

        /// <summary>
        /// Replaced only by a successful BuscarPedido or BuscarCredito; a failed or empty search
        /// keeps the previous table, which may still be null.
        /// </summary>
        public DataTable tablaPedido;

        /// <summary>
        /// The values are fixed at 0 to 3, and obtenerEstatusPedido gives labels only to 1 through
        /// 3.
        /// </summary>
        public enum EstatusPedido
        {
            ESTATUS_PEDIDO_TODOS = 0,
            ESTATUS_PEDIDO_PENDIENTE = 1,
            ESTATUS_PEDIDO_CANCELADO = 2,
            ESTATUS_PEDIDO_PAGADO = 3,
        }

        public List<Listas.Conceptos33> lstConceptos = new List<Listas.Conceptos33>();

        public static string obtenerEstatusPedido(EstatusPedido estatusPedido)
        {
            switch (estatusPedido)
            {
                case EstatusPedido.ESTATUS_PEDIDO_PENDIENTE:
                    return "Pendiente";
                case EstatusPedido.ESTATUS_PEDIDO_CANCELADO:
                    return "Cancelado";
                case EstatusPedido.ESTATUS_PEDIDO_PAGADO:
                    return "Pagado";
                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// Uses code "0", copies the first returned row into the client and delivery fields, and
        /// returns 0. The loop returns during its first pass, so later rows are never read.
        /// </summary>
        public int InformacionCliente()
        {
            // Every method below fills the nineteen slots in the same order, so adding or moving a
            // field means editing all twelve copies alike.
            string[] Parametros = new string[19];
            Parametros[0] = "0";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            // The branch setting is uppercased here, which Marcas, Movimientos and Municipio do
            // not do.
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            // Numbers use the current culture, so under a comma-decimal culture a monto of 1250.5
            // is sent as "1250,5".
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;
  
            // Limpiar is called on the shared query before each use, and its Resultado is read
            // right after the action.
            Modulos.Globales.oQuery.Limpiar();

            try
            {
                // Requires both a 0 return code and at least one row; otherwise the method falls
                // through to return 1.
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    foreach (DataRow FilaLocal in Modulos.Globales.oQuery.Resultado.Rows)
                    {
                        // The column names are fixed, so a missing column makes DataRow throw; the
                        // catch turns that into a return of 1.
                        idCliente = int.Parse(FilaLocal["idCliente"].ToString()); 
                        cliente = FilaLocal["descripcion"].ToString();
                        rfcCliente = FilaLocal["rfcCliente"].ToString();
                        celular = FilaLocal["celular"].ToString();
                        direccionEntrega = FilaLocal["direccion"].ToString();
                        referencias = FilaLocal["referencias"].ToString();
                        recibe = FilaLocal["recibe"].ToString();
                        // double.Parse uses the current culture and throws on an empty or
                        // non-numeric cell. The catch then returns 1, but fields assigned earlier
                        // from the same row keep their new values.
                        flete = double.Parse(FilaLocal["flete"].ToString());
                        parametro = double.Parse(FilaLocal["parametro"].ToString());
                        estatus = int.Parse(FilaLocal["Estatus"].ToString());
                        alerta = FilaLocal["alerta"].ToString();
                        fleteDomingo = double.Parse(FilaLocal["fleteDomingo"].ToString());
                        entreCalles = FilaLocal["entrecalles"].ToString();
                        return 0;
                    }
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "10" and, unlike the other methods, returns the folio itself, not a status. A
        /// first cell of "125" sets idPedido to 125 and returns 125. A zero cell, an empty result
        /// or any exception all return 0, so callers must treat 0 as "no folio", not as success.
        /// </summary>
        public int ObtenerFolio()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "10";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    // A non-numeric first cell makes int.Parse throw, and the catch turns that
                    // into 0.
                    if (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        // idPedido changes only for a non-zero folio; on every return of 0 it
                        // keeps its previous value.
                        idPedido = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                        return idPedido;
                    }
                    
                }
            }
            catch
            {
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Uses code "11" on a private Query and returns 0 only when the first cell parses to 0. A
        /// non-numeric cell throws FormatException, which is caught and returns 1.
        /// </summary>
        public int GuardarPedido()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "11";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            // The private Query keeps this call from overwriting the shared global result and is
            // disposed when the block ends.
            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    // Success needs return code 0 and a first cell that parses to 0; an empty
                    // result keeps Response at 1.
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        if (int.Parse(FuncionesLocal.Resultado.Rows[0][0].ToString()) == 0)
                        {
                            Response = 0;
                        }
                        else
                        {
                            Response = 1;
                        }
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// Follows the same success rule as GuardarPedido: the first cell must parse to 0.
        /// </summary>
        public int GuardarCredito()
        {
            string[] Parametros = new string[19];
            // TipoNota 2 selects code "15", 3 selects "17" and any other value selects "19".
            // BuscarCredito pairs each with the next code up: "16", "18" and "20".
            Parametros[0] = Modulos.Globales.TipoNota == 2 ? "15" : Modulos.Globales.TipoNota == 3 ? "17" : "19";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        if (int.Parse(FuncionesLocal.Resultado.Rows[0][0].ToString()) == 0)
                        {
                            Response = 0;
                        }
                        else
                        {
                            Response = 1;
                        }
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "2" and stores the rows in tablaPedido; no rows returns 1 and keeps the old
        /// table.
        /// </summary>
        public int BuscarPedido()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "2";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        tablaPedido = FuncionesLocal.Resultado;
                        Response = 0;
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "12" on the shared query and returns 0 only when the first cell is exactly
        /// "0". A cell of "00" or " 0" counts as failure here, although the int.Parse check in
        /// GuardarPedido would accept it.
        /// </summary>
        public int CancelarPedido()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "12";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }

                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                    {
                        return 0;
                    }

                    return 1;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "4" with the same exact "0" rule as CancelarPedido; the estatus field travels
        /// in slot 13.
        /// </summary>
        public int CambiarEstatus()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "4";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }

                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                    {
                        return 0;
                    }

                    return 1;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "13" with the same exact "0" first-cell rule.
        /// </summary>
        public int ModificarRegistro()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "13";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }

                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                    {
                        return 0;
                    }

                    return 1;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Uses code "14" with the same rule; precio is sent in slot 12 and monto in slot 4.
        /// </summary>
        public int ModificarRegistroPrecio()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "14";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            Modulos.Globales.oQuery.Limpiar();

            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("accionesPedidos", Parametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    if (Modulos.Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }

                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                    {
                        return 0;
                    }

                    return 1;
                }
            }
            catch
            {
                return 1;
            }

            return 1;
        }

        /// <summary>
        /// Takes its code from TipoNota the same way GuardarCredito does and, on success, replaces
        /// tablaPedido with the returned rows.
        /// </summary>
        public int BuscarCredito()
        {
            string[] Parametros = new string[19];
            Parametros[0] = Modulos.Globales.TipoNota == 2 ? "16" : Modulos.Globales.TipoNota == 3 ? "18" : "20";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        tablaPedido = FuncionesLocal.Resultado;
                        Response = 0;
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// Uses code "30" and sends the idSucursal field in slot 3, so that field must be set first
        /// or 0 is sent. Any returned row counts as success, and its contents are not read.
        /// </summary>
        public int GuardarDatosEnvio()
        {
            string[] Parametros = new string[19];
            Parametros[0] = "30";
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = idSucursal.ToString();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    { 
                        if (FuncionesLocal.Registros > 0)
                        {
                            Response = 0;
                        }
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }

        /// <summary>
        /// The operacion argument becomes the action code as its decimal string, with no check on
        /// its value. As in GuardarDatosEnvio, idSucursal fills slot 3 and any returned row counts
        /// as success.
        /// </summary>
        public int RegresarInventarioFrenteCancelado(int operacion)
        {
            string[] Parametros = new string[19];
            Parametros[0] = operacion.ToString(); 
            Parametros[1] = codigoBarra;
            Parametros[2] = idPedido.ToString();
            Parametros[3] = idSucursal.ToString();
            Parametros[4] = monto.ToString();
            Parametros[5] = descuento.ToString();
            Parametros[6] = idUsuario.ToString();
            Parametros[7] = cantidad.ToString();
            Parametros[8] = idCliente.ToString();
            Parametros[9] = telefono;
            Parametros[10] = direccionEntrega;
            Parametros[11] = referencias;
            Parametros[12] = precio.ToString();
            Parametros[13] = estatus.ToString();
            Parametros[14] = recibe;
            Parametros[15] = cadenaInsert;
            Parametros[16] = nombreUsuario;
            Parametros[17] = entrega;
            Parametros[18] = entreCalles;

            int Response = 1;

            using (Query FuncionesLocal = new Query())
            {
                try
                {
                    if ((FuncionesLocal.EjecutarAccion("accionesPedidos", Parametros) == 0) && (FuncionesLocal.Registros > 0))
                    {
                        if (FuncionesLocal.Registros > 0)
                        {
                            Response = 0;
                        }
                    }
                }
                catch
                {
                    Response = 1;
                }
            }

            return Response;
        }
    }
}
