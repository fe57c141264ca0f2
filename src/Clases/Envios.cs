/*
 * Keeps one shipment's data in public fields and exchanges it with the "accionesEnvios" action.
 * Each method packs some fields into a 27-slot string array whose slot 0 is an action code, then
 * runs it through one of three kinds of query object: a new local Query, a new QueryInternet, or a
 * shared global (Globales.oQuery or Globales.oQueryInternetInformacionEnvios, cleared with Limpiar
 * first). Most methods read the first cell of the first result row as a status and turn it into 0,
 * -1 or 1. Callers must set the fields a method sends before calling it. Results are left in
 * tablaEnvios, in Globales.resultadoClonadoEnvios or in the shared query objects, depending on the
 * method.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Windows;


namespace SelbeFen.Clases
{
    public class Envio
    {
        /// <summary>
        /// Numbered status values 1 to 6. The methods below never use this enum; they send statuses
        /// as the plain int in estatus, in slot 22.
        /// </summary>
        public enum EstatusEnvio
        {
            ENVIADO = 1,
            IMPRESO = 2,
            CARGADO = 3,
            RUTA = 4,
            ENTREGADO = 5,
            CANCELADO = 6
        };
        /// <summary>
        /// Slot 0 action code for CambiarEstatusInternet and AumentarContadorImpresion only. Every
        /// other method hard-codes its own code.
        /// </summary>
        public int opcion = 0;
        public int idPedido = 0;
        public int idUsuarioOrigen = 0;
        public int idSucursalOrigen = 0;
        public int idUsuarioDestino = 0;
        public int idSucursalDestino = 0;
        public string descripcion = "";
        public string envia = "";
        public string recibe = "";
        public string cliente = "";
        public string entrega = "";
        /// <summary>
        /// Sent with ToString(), so the decimal separator follows the current culture; the same
        /// holds for montoAbono and montoRestante.
        /// </summary>
        public double total;
        public int pagado = 0;
        /// <summary>
        /// Sent in slot 13 only by ObtenerInformacionEnvioProductos. The other methods put
        /// Globales.TipoNota in that slot.
        /// </summary>
        public int tipo = 0;
        /// <summary>
        /// Dates stay as text and pass to the server unchanged. The 1900-01-01 default is what gets
        /// sent when a caller sets nothing.
        /// </summary>
        public string fechaInicial = "1900-01-01";
        public string fechaFinal = "1900-01-01";
        public int vecesImpreso = 0;
        public string chofer = "";
        public string checador = "";
        public string horaSalida = "";
        public string observacionSalida = "";
        public string horaEntrega = "";
        public string ObservacionEntrega = "";
        public int estatus = 0;
        public int estatusEnvio = 0;
        /// <summary>
        /// Unlike the other date fields, this default includes a time part.
        /// </summary>
        public string fechaPago = "1900-01-01 00:00:00";
        public double montoAbono = 0.0 ; 
        public double montoRestante = 0.0;
        public int idSucursalPago = 0 ;
        /// <summary>
        /// Filled only by ObtenerEnvios and ObtenerInformacionEnvio. It is null until one of them
        /// succeeds, and a later failed call leaves the previous table in place.
        /// </summary>
        public DataTable tablaEnvios;

        public Envio() { 
        }


        /// <summary>
        /// Sends code 0 with all 27 slots through a new local Query. A first cell of 0 returns 0
        /// and 1 returns -1. Any other value shows a message naming the pedido and returns 1. A
        /// failed or empty query returns 1 with no message. int.Parse throws if the first cell is
        /// not an integer.
        /// </summary>
        public int GuardarEnvio()
        {
            string[] datos = new string[27];
            datos[0] = "0";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[6] = descripcion;
            datos[7] = envia;
            datos[8] = recibe;
            datos[9] = cliente;
            datos[10] = entrega;
            datos[11] = total.ToString();
            datos[12] = pagado.ToString();
            // Slot 13 takes the global note type, not the tipo field.
            datos[13] = SelbeFen.Modulos.Globales.TipoNota.ToString();
            datos[14] = fechaInicial;
            datos[15] = fechaFinal;
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            // Slots 20 and 21 carry the same two values as slots 18 and 19.
            datos[20] = horaSalida;
            datos[21] = observacionSalida;
            // Fixed at "0" here; the status-change methods put estatus in this slot instead.
            datos[22] = "0";            
            datos[23] = fechaPago;
            datos[24] = montoAbono.ToString();
            datos[25] = montoRestante.ToString();
            datos[26] = idSucursalPago.ToString();
            int respuesta = 1; 
             using (Query Query = new Query()){
                 if (Query.EjecutarAccion("accionesEnvios", datos) == 0 && Query.Registros > 0){
                     switch (int.Parse(Query.Resultado.Rows[0][0].ToString())){
                             case 0: //exito
                                // Copy() gives the global its own table, so it keeps these rows
                                // after this Query is disposed at the end of the using block.
                                Modulos.Globales.resultadoClonadoEnvios = Query.Resultado.Copy();
                                return 0;
                             case 1: //Estatus diferente a enviado, impreso o cargado
                                return -1; 
                         default:
                                MessageBox.Show("No se pudo guardar el pedido "+ datos[1], "Envío de Pedidos");
                                return 1;
                     }
                 }
             }
             return respuesta; 
        }

        /// <summary>
        /// Sends code 1 through a new QueryInternet and ignores the object's user and branch
        /// fields. Globales.Usuario goes in as both origin and destination user, and the "sucursal"
        /// app setting as both branches; a missing setting makes ToString throw. Slots 23 to 26
        /// stay null. On a non-empty result the Resultado table itself, not a copy, goes into
        /// tablaEnvios and 0 is returned; otherwise 1.
        /// </summary>
        public int ObtenerEnvios()
        {
            string[] datos = new string[27];
            datos[0] = "1";
            datos[1] = idPedido.ToString();
            datos[2] = Modulos.Globales.Usuario.ToString();
            datos[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            datos[4] = Modulos.Globales.Usuario.ToString();
            datos[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            datos[6] = descripcion;
            datos[7] = envia;
            datos[8] = recibe;
            datos[9] = cliente;
            datos[10] = entrega;
            datos[11] = total.ToString();
            datos[12] = pagado.ToString();
            datos[13] = Modulos.Globales.TipoNota.ToString();
            datos[14] = fechaInicial;
            datos[15] = fechaFinal;
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            datos[20] = horaSalida;
            datos[21] = observacionSalida;
            datos[22] = "0";
            int respuesta = 1;
            using (QueryInternet Query = new QueryInternet())
            {
                if (Query.EjecutarAccion("accionesEnvios", datos) == 0 && Query.Registros > 0)
                {
                        tablaEnvios = Query.Resultado;
                        respuesta= 0;
                }
             }
             return respuesta; 
        }


        /// <summary>
        /// Same flow as ObtenerEnvios with code 2, but it sends the object's own user and branch
        /// fields. A non-empty result lands in tablaEnvios and returns 0; otherwise 1.
        /// </summary>
        public int ObtenerInformacionEnvio()
        {
            string[] datos = new string[27];
            datos[0] = "2";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[6] = descripcion;
            datos[7] = envia;
            datos[8] = recibe;
            datos[9] = cliente;
            datos[10] = entrega;
            datos[11] = total.ToString();
            datos[12] = pagado.ToString();
            datos[13] = Modulos.Globales.TipoNota.ToString();
            datos[14] = fechaInicial;
            datos[15] = fechaFinal;
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            datos[20] = horaSalida;
            datos[21] = observacionSalida;
            datos[22] = "0";
            int respuesta = 1;
            using (QueryInternet Query = new QueryInternet())
            {
                if (Query.EjecutarAccion("accionesEnvios", datos) == 0 && Query.Registros > 0)
                {
                    tablaEnvios = Query.Resultado;
                    respuesta = 0;
                }
            }
            return respuesta;
        }


        /// <summary>
        /// Sends code 3 through the shared Globales.oQueryInternetInformacionEnvios and, unlike the
        /// other methods, puts the tipo field in slot 13. The rows stay in that shared object
        /// rather than in tablaEnvios. A caller must read them before another method here clears
        /// and reuses the same object. Returns 0 only when rows came back.
        /// </summary>
        public int ObtenerInformacionEnvioProductos()
        {
            string[] datos = new string[27];
            datos[0] = "3";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[6] = descripcion;
            datos[7] = envia;
            datos[8] = recibe;
            datos[9] = cliente;
            datos[10] = entrega;
            datos[11] = total.ToString();
            datos[12] = pagado.ToString();
            datos[13] = tipo.ToString();
            datos[14] = fechaInicial;
            datos[15] = fechaFinal;
            datos[16] = chofer;
            datos[17] = checador; 
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            datos[20] = horaSalida;
            datos[21] = observacionSalida;
            datos[22] = "0";
            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                return 0; 
            }
            return 1; 
        }


        /// <summary>
        /// Sends code 10 with all 27 slots through a new QueryInternet. A first cell of 0 returns 0
        /// and 1 returns -1. Any other value, a failed query or an empty result falls through to 1
        /// with no message, unlike GuardarEnvio.
        /// </summary>
        public int GuardarEnvioInternet()
        {
            string[] datos = new string[27];
            datos[0] = "10";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[6] = descripcion;
            datos[7] = envia;
            datos[8] = recibe;
            datos[9] = cliente;
            datos[10] = entrega;
            datos[11] = total.ToString();
            datos[12] = pagado.ToString();
            datos[13] = Modulos.Globales.TipoNota.ToString();
            datos[14] = fechaInicial;
            datos[15] = fechaFinal;
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            datos[20] = horaSalida;
            datos[21] = observacionSalida;
            datos[22] = "0";
            datos[23] = fechaPago;
            datos[24] = montoAbono.ToString();
            datos[25] = montoRestante.ToString();
            datos[26] = idSucursalPago.ToString();
            int respuesta = 1; 
            using (QueryInternet Query = new QueryInternet()){
                if (Query.EjecutarAccion("accionesEnvios", datos) == 0 && Query.Registros > 0){
                        switch (int.Parse(Query.Resultado.Rows[0][0].ToString())){
                            case 0: //exito
                                return 0; 
                            case 1: //Estatus diferente a enviado, impreso o cargado
                                return -1; 
                        }
                }
            }
            return respuesta; 
        }



        /// <summary>
        /// Sends code 11 with only slots 16 to 22 filled, so pedido, user and branch slots go as
        /// null. Slot 21 uses ObservacionEntrega. It runs through the shared internet query object
        /// and maps a first cell of 0 to 0, 1 to -1 and anything else, including no rows, to 1.
        /// </summary>
        public int CambiarEstatusLocal()
        {
            string[] datos = new string[27];
            datos[0] = "11"; 
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = horaSalida;
            datos[19] = observacionSalida;
            datos[20] = horaSalida;
            datos[21] = ObservacionEntrega;
            datos[22] = "0";

            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                        case 0: //exito
                            return 0;
                        case 1: //Estatus diferente a enviado, impreso o cargado
                            return -1; 
                        default:
                            return 1;
                }
            }
            return 1; 
        }


        /// <summary>
        /// Takes slot 0 from opcion and slot 22 from estatus. Slots 18 and 20 both get the current
        /// local time in 24-hour form, so a call at 14:05:09 sends "14:05:09" twice, and the
        /// horaSalida and horaEntrega fields are ignored. Slots 6 to 15 are null. A first cell of 0
        /// sets Globales.esImpreso to 1 and returns 0; 1 returns -1; anything else returns 1.
        /// </summary>
        public int CambiarEstatusInternet()
        {
            string[] datos = new string[27];
            datos[0] = opcion.ToString(); 
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString(); 
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = DateTime.Now.ToString("HH:mm:ss");
            datos[19] = observacionSalida;
            datos[20] = DateTime.Now.ToString("HH:mm:ss");
            datos[21] = ObservacionEntrega;
            datos[22] = estatus.ToString();

            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString())){
                        case 0: //exito
                            Modulos.Globales.esImpreso = 1;
                            return 0;
                        case 1: //Estatus diferente a enviado, impreso o cargado
                            return -1; 
                        default:
                            return 1;
                }
            }
            return 1; 
        }

        /// <summary>
        /// Sends code 100 with only the pedido and origin branch, through the shared local
        /// Globales.oQuery. A first cell of 0 returns 0, 1 returns -1, and any other value or no
        /// rows returns 1.
        /// </summary>
        public int RegresarInvetarioPedidoEnvio()
        {
            string[] datos = new string[27];
            datos[0] = "100";
            datos[1] = idPedido.ToString();
            datos[3] = idSucursalOrigen.ToString(); 
            
            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: //exito
                        return 0;
                    case 1: //Existencias del producto en negativo
                        return -1;
                    default:
                        return 1;
                }
            }
            return 1; 
        }


        /// <summary>
        /// Sends code 20 with the pedido, user and branch slots through a new local Query. First
        /// cells 0, 1 and 6 come back as 0, 1 and 6. Any other value, a failed query or an empty
        /// result also returns 1, so a caller cannot tell a server answer of 1 from a failure.
        /// </summary>
        public int ValidaEnvioExistente()
        {
            string[] datos = new string[27];
            datos[0] = "20";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            int respuesta = 1; 
            using (Query Query = new Query())
            {
                if (Query.EjecutarAccion("accionesEnvios", datos) == 0 && Query.Registros > 0)
                {
                    switch (int.Parse(Query.Resultado.Rows[0][0].ToString()))
                    {
                        case 0: //exito
                            return 0;
                        case 1: //Estatus diferente a enviado, impreso o cargado
                            return 1;
                        case 6:
                            return 6;  
                    }
                }
            }
            return respuesta; 
        }


        /// <summary>
        /// Sends code 101 through Globales.oQuery. Slot 2 takes the logged-in Globales.idUsuario,
        /// not idUsuarioOrigen, and slot 4 stays null. The result maps like
        /// RegresarInvetarioPedidoEnvio: 0 to 0, 1 to -1, else 1.
        /// </summary>
        public int DescargarInventarioPedidoRecibido()
        {
            string[] datos = new string[27];
            datos[0] = "101";
            datos[1] = idPedido.ToString();
            datos[2] = Modulos.Globales.idUsuario.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[5] = idSucursalDestino.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: //exito
                        return 0;
                    case 1: //Existencias del producto en negativo
                        return -1;
                    default:
                        return 1;
                }
            }
            return 1; 
        }

        /// <summary>
        /// Builds the same array as CambiarEstatusInternet, with the action code taken from opcion,
        /// current time in slots 18 and 20, and estatus in slot 22. It applies the same mapping,
        /// including setting Globales.esImpreso to 1 when the first cell is 0.
        /// </summary>
        public int AumentarContadorImpresion()
        {
            string[] datos = new string[27];
            datos[0] = opcion.ToString(); 
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString(); 
            datos[16] = chofer;
            datos[17] = checador;
            datos[18] = DateTime.Now.ToString("HH:mm:ss");
            datos[19] = observacionSalida;
            datos[20] = DateTime.Now.ToString("HH:mm:ss");
            datos[21] = ObservacionEntrega;
            datos[22] = estatus.ToString(); 
            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: //exito
                        Modulos.Globales.esImpreso = 1;
                        return 0;
                    case 1: //Estatus diferente a enviado, impreso o cargado
                        return -1;
                    default:
                        return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Se encarga de validar que no tengan frenteos los envios
        /// Si tiene un envio a otra sucursal ya se checa que este en los estatus de enviado, impreso o cargado
        /// y se le manda un bool true o false en false sigue
        /// en true le avisa que existe un envio entonce no le puede cancelar el pedido.
        /// </summary>
        /// <param name="idPedido"></param>
        /// <returns></returns>
        public bool validarFrenteoExistente(int idPedido)
        {

            // When global parameter 16 is off, no query runs and false is returned.
            if (Modulos.Globales.estatusParametro(16))
            {
                // Overwrites this instance's idPedido and idSucursalOrigen, so later calls on the
                // same object send these values.
                this.idPedido = idPedido;
                // Trim and int.Parse throw if the "sucursal" setting is missing or not numeric.
                this.idSucursalOrigen = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString().Trim());
                // Only a 0 (a count above zero) blocks the caller. A -1 (count zero) and a 1
                // (failed or empty query) both end in false, so the caller continues.
                if (ValidaEnvioExistenteCancelacion() == 0)
                {
                  MessageBox.Show(String.Format("{0} [{1}] contiene un Frente a otra Sucursal.\nSe sugiere cancelar el Frenteo para poder continuar.", Modulos.Globales.tipoNota(Modulos.Globales.TipoNota), idPedido), "Cancelación de Pedidos");
                  return true;
                }            
            }
            return false;
        }


        /// <summary>
        /// Sends code 15 with only the pedido and origin branch and reads the "cuantos" column by
        /// name. A count above 0 returns 0; a count of 0 or less returns -1; a failed or empty
        /// query returns 1. For example, cuantos = 2 returns 0, which makes validarFrenteoExistente
        /// show its message.
        /// </summary>
        public int ValidaEnvioExistenteCancelacion()
        {
            string[] datos = new string[27];
            datos[0] = "15";
            datos[1] = idPedido.ToString();
            datos[3] = idSucursalOrigen.ToString();

            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                if (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0]["cuantos"].ToString()) > 0) return 0; 
                return -1;
            }
           return 1; 
        }


        /// <summary>
        /// Sends code 16 with pedido, user and branch slots and ObservacionEntrega in slot 21. Only
        /// a first cell of 0 returns 0; every other outcome returns 1, and there is no -1 case.
        /// </summary>
        public int CancelarPedidoEnviadoInternet()
        {
            string[] datos = new string[27];
            datos[0] = "16";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[21] = ObservacionEntrega;
            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: //exito
                        return 0;
                    case 1:
                        return 1;
                    default:
                        return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Same array and result mapping as CancelarPedidoEnviadoInternet, with code 18.
        /// </summary>
        public int BloquearPedidoEnviadoInternet()
        {
            string[] datos = new string[27];
            datos[0] = "18";
            datos[1] = idPedido.ToString();
            datos[2] = idUsuarioOrigen.ToString();
            datos[3] = idSucursalOrigen.ToString();
            datos[4] = idUsuarioDestino.ToString();
            datos[5] = idSucursalDestino.ToString();
            datos[21] = ObservacionEntrega;
            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", datos) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (int.Parse(Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: //exito
                        return 0;
                    case 1:
                        return 1;
                    default:
                        return 1;
                }
            }
            return 1;
        }



    }
}
