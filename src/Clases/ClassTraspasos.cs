/*
 * Wraps the stored procedure "accionesTraspasos" for one transfer record held in public fields,
 * using a 20-element array that also carries entreCalles and ordenTraspaso as elements 18 and 19.
 * Each method fills the array from the fields, changes only element 0 to pick the action, and
 * turns the procedure's answer into an int code. GuardarPedido and BuscarPedido run on a new Query
 * disposed by using, while the other methods share Globales.oQuery. BuscarPedido keeps its result
 * table in tablaTraspaso, and ObtenerFolio stores a returned id in idTraspaso, which later calls
 * send as element 2.
 */
using SelbeFen.Modulos;
using System.Configuration;
using System.Data;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Callers set the input fields, call one method, and then read the refilled fields or
    /// tablaTraspaso; the int return code is the only sign of success.
    /// </summary>
    class Traspasos
    {
        public string codigoBarra;
        /// <summary>
        /// Sent as element 2 by every method; ObtenerFolio overwrites it with a non-zero value
        /// returned by the procedure.
        /// </summary>
        public int idTraspaso;
        public int idSucursal;
        public double monto;
        public double descuento;
        public int idUsuario;
        public double cantidad;
        /// <summary>
        /// Sent as element 8 and overwritten by InformacionCliente, so later calls send the id the
        /// procedure returned.
        /// </summary>
        public int idCliente;
        public string telefono;
        public string direccionEntrega;
        public string referencias;
        public double precio;
        public int estatus;
        public string recibe;
        public string cadenaInsert;
        public string nombreUsuario;
        /// <summary>
        /// Sent as element 18 and also overwritten by InformacionCliente from the entrecalles
        /// column.
        /// </summary>
        public string entreCalles;

        /// <summary>
        /// These fields are filled only by InformacionCliente and are never sent, except entrega,
        /// which is sent as element 17 and never filled.
        /// </summary>
        public string cliente;
        public string celular;
        public string rfcCliente;
        public double flete;
        public double parametro;
        public string alerta;
        public string entrega;
        public double fleteDomingo;
        /// <summary>
        /// Sent as element 19 in every call and refilled from the ordenTraspaso column by
        /// InformacionCliente.
        /// </summary>
        public int ordenTraspaso;

        /// <summary>
        /// Set only by a successful BuscarPedido; after a failed search it keeps whatever it held
        /// before, which is null until the first success.
        /// </summary>
        public DataTable tablaTraspaso;

        /// <summary>
        /// Runs action 0 and copies the first returned row into the client, delivery and order
        /// fields, returning 0 right after it, so later rows are ignored. An error status, no rows,
        /// a missing column or a failed parse gives 1, and fields assigned before the failing
        /// column keep their new values. For example, a non-numeric ordenTraspaso cell leaves every
        /// other field updated and still returns 1.
        /// </summary>
        public int InformacionCliente()
        {
            string[] parametros = new string[20];
            parametros[0] = "0"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            // This runs outside the try, so a missing "sucursal" key throws to the caller rather
            // than producing 1.
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            // Doubles are written with the current culture's number format, so the procedure
            // receives whatever decimal separator that culture uses.
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            // Globales.oQuery is shared with other methods and classes, so it is reset before this
            // action reuses its Resultado and Registros.
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    foreach (DataRow registro in Globales.oQuery.Resultado.Rows)
                    {
                        this.idCliente = int.Parse(registro["idCliente"].ToString());
                        this.cliente = registro["descripcion"].ToString();
                        this.rfcCliente = registro["rfcCliente"].ToString();
                        this.celular = registro["celular"].ToString();
                        this.direccionEntrega = registro["direccion"].ToString();
                        this.referencias = registro["referencias"].ToString();
                        this.recibe = registro["recibe"].ToString();
                        this.flete = double.Parse(registro["flete"].ToString());
                        this.parametro = double.Parse(registro["parametro"].ToString());
                        this.estatus = int.Parse(registro["Estatus"].ToString());
                        this.alerta = registro["alerta"].ToString();
                        this.fleteDomingo = double.Parse(registro["fleteDomingo"].ToString());
                        this.entreCalles = registro["entrecalles"].ToString();
                        this.ordenTraspaso = int.Parse(registro["ordenTraspaso"].ToString());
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
        /// Runs action 10 and returns the integer in the first cell of the first row, storing it in
        /// idTraspaso when it is non-zero. 0 means failure: an error status, no rows, an exception
        /// or a returned 0 all give 0 and leave idTraspaso unchanged. For example, a cell of "112"
        /// sets idTraspaso to 112 and returns 112.
        /// </summary>
        public int ObtenerFolio()
        {
            string[] parametros = new string[20];
            parametros[0] = "10"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        this.idTraspaso = int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString());
                        return this.idTraspaso;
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
        /// Runs action 11 and returns 0 only when the first cell parses to the integer 0; any other
        /// number, a non-numeric cell, an error status or an empty result gives 1.
        /// </summary>
        public int GuardarPedido()
        {
            string[] parametros = new string[20];
            parametros[0] = "11"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            // A new Query is used here instead of the shared one, so Limpiar is not called and
            // Globales.oQuery keeps its previous result. The using block disposes this query on
            // every return path, including the one inside the catch.
            using (Query update = new Query())
            {
                try
                {
                    if (update.EjecutarAccion("accionesTraspasos", parametros) == 0 && update.Registros > 0)
                    {
                        if (int.Parse(update.Resultado.Rows[0][0].ToString()) == 0)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
                catch
                {
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Runs action 2 on a new Query and returns 0 when at least one row comes back. No cell is
        /// inspected, so success means only that the search found rows.
        /// </summary>
        public int BuscarPedido()
        {

            string[] parametros = new string[20];
            parametros[0] = "2"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            using (Query update = new Query())
            {
                try
                {
                    if (update.EjecutarAccion("accionesTraspasos", parametros) == 0 && update.Registros > 0)
                    {
                        // tablaTraspaso takes the Resultado of the local query before the using
                        // block disposes that query, so callers read the rows from this field and
                        // not from Globales.oQuery.
                        this.tablaTraspaso = update.Resultado;
                        return 0;
                    }
                }
                catch
                {
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Runs action 12 on the shared query and returns 0 only when the first cell's text is
        /// exactly "0". Because it compares strings rather than parsing, "0.0" gives 1 with no
        /// exception.
        /// </summary>
        public int CancelarPedido()
        {

            string[] parametros = new string[20];
            parametros[0] = "12"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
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
        /// Runs action 4 with the current estatus as element 13, so the wanted status must be set
        /// in estatus first. It applies the same exact-"0" test on the first cell as
        /// CancelarPedido.
        /// </summary>
        public int CambiarEstatus()
        {
            string[] parametros = new string[20];
            parametros[0] = "4"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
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
        /// Runs action 13 and sends every field in its usual slot, leaving it to the procedure
        /// which ones it uses. It returns 0 only for a first cell of exactly "0".
        /// </summary>
        public int ModificarRegistro()
        {
            string[] parametros = new string[20];
            parametros[0] = "13"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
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
         /// Runs action 14, sending precio as element 12 with the rest. It returns 0 only for a
         /// first cell of exactly "0", and 1 for an error status, no rows, other text or an
         /// exception.
         /// </summary>
         public int ModificarRegistroPrecio()
        {
            string[] parametros = new string[20];
            parametros[0] = "14"; parametros[1] = this.codigoBarra; parametros[2] = this.idTraspaso.ToString();
            parametros[3] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[4] = this.monto.ToString(); parametros[5] = this.descuento.ToString();
            parametros[6] = this.idUsuario.ToString(); parametros[7] = this.cantidad.ToString();
            parametros[8] = this.idCliente.ToString(); parametros[9] = this.telefono; parametros[10] = this.direccionEntrega;
            parametros[11] = this.referencias; parametros[12] = this.precio.ToString(); parametros[13] = this.estatus.ToString();
            parametros[14] = this.recibe; parametros[15] = this.cadenaInsert; parametros[16] = this.nombreUsuario;
            parametros[17] = this.entrega; parametros[18] = this.entreCalles; parametros[19] = this.ordenTraspaso.ToString();
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesTraspasos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0)
                    {
                        return 1;
                    }
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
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
    }
}
