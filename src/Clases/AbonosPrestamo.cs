/*
 * Sends loan payment (abono) records to the stored action "accionesAbonoPrestamo" through the
 * shared global query object. Each method builds the same five-element string array, differing
 * only in the first element, an operation code from "0" to "4". It then calls Limpiar on the
 * shared query, executes, and returns 0 when the call returns 0 and yields at least one row, or 1
 * otherwise. Only ObtenerAbonoPrestamoPorCodigo copies the first result row back into the fields.
 * Because every method uses the same global object, its Resultado reflects whichever call ran
 * last.
 */
using System;

namespace SelbeFen.Clases
{
    class AbonosPrestamo
    {
        /// <summary>
        /// montoPendiente and fechaRegistro are only filled by ObtenerAbonoPrestamoPorCodigo and
        /// are never sent to the action; idAbonoPrestamo is never sent either.
        /// </summary>
        public int idAbonoPrestamo;
        public String codigoPrestamo;
        public String abono;
        public String fechaAbono;
        public int idUsuario;
        public String montoPendiente;
        public String fechaRegistro;

        #region Abonos Prestamo
        /// <summary>
        /// Operation code "0". Despite the name, it reads nothing back into the object and only
        /// reports success through the 0/1 return.
        /// </summary>
        public Int32 ObtenerAbonoPrestamo()
        {

            // Positional layout shared by every method: [0] operation code, then codigoPrestamo,
            // abono, fechaAbono and idUsuario as text, in that order.
            string[] datos = new string[5];
            datos[0] = "0";
            datos[1] = this.codigoPrestamo;
            datos[2] = this.abono;
            datos[3] = this.fechaAbono;
            datos[4] = this.idUsuario.ToString();

            Modulos.Globales.oQuery.Limpiar();
            // Both conditions are required, so an action that succeeds but returns no rows still
            // yields 1.
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesAbonoPrestamo", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                //funciona
                return 0;
            }
            else return 1;
        }
        /// <summary>
        /// Operation code "1". This is the only method that loads the result back into the fields.
        /// </summary>
        public int ObtenerAbonoPrestamoPorCodigo()
        {
            string[] datos = new string[5];
            datos[0] = "1";
            datos[1] = this.codigoPrestamo;
            datos[2] = this.abono;
            datos[3] = this.fechaAbono;
            datos[4] = this.idUsuario.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesAbonoPrestamo", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                // Int32.Parse throws if the idAbonoPrestamo or idUsuario column is empty or not
                // numeric, so that failure surfaces as an exception rather than a return of 1.
                // When several rows match, only the first is used.
                this.idAbonoPrestamo = Int32.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idAbonoPrestamo"].ToString());
                this.codigoPrestamo = Modulos.Globales.oQuery.Resultado.Rows[0]["codigoPrestamo"].ToString();
                this.abono = Modulos.Globales.oQuery.Resultado.Rows[0]["abono"].ToString();
                this.fechaAbono = Modulos.Globales.oQuery.Resultado.Rows[0]["fechaAbono"].ToString();
                this.idUsuario = Int32.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idUsuario"].ToString());
                this.montoPendiente = Modulos.Globales.oQuery.Resultado.Rows[0]["montoPendiente"].ToString();
                this.fechaRegistro = Modulos.Globales.oQuery.Resultado.Rows[0]["fechaRegistro"].ToString();

                return 0;
            }
            else return 1;
        }
        /// <summary>
        /// Operation code "2", with the same fields as the other calls.
        /// </summary>
        public int ActualizarAbonoPrestamo()
        {

            string[] datos = new string[5];
            datos[0] = "2";
            datos[1] = this.codigoPrestamo;
            datos[2] = this.abono;
            datos[3] = this.fechaAbono;
            datos[4] = this.idUsuario.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesAbonoPrestamo", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                //funciona
                return 0;
            }
            else return 1;
        }
        /// <summary>
        /// Operation code "3". Only codigoPrestamo and the other sent fields are available to the
        /// action, not idAbonoPrestamo.
        /// </summary>
        public int EliminarAbonoPrestamo()
        {

            string[] datos = new string[5];
            datos[0] = "3";
            datos[1] = this.codigoPrestamo;
            datos[2] = this.abono;
            datos[3] = this.fechaAbono;
            datos[4] = this.idUsuario.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesAbonoPrestamo", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                //funciona
                return 0;
            }
            else return 1;
        }
        /// <summary>
        /// Operation code "4". The new row's id is not read back.
        /// </summary>
        public int InsertarAbonoPrestamo()
        {
            string[] datos = new string[5];
            datos[0] = "4";
            datos[1] = this.codigoPrestamo;
            datos[2] = this.abono;
            datos[3] = this.fechaAbono;
            datos[4] = this.idUsuario.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesAbonoPrestamo", datos) == 0 && Modulos.Globales.oQuery.Registros > 0)
            {
                //funciona
                return 0;
            }
            else return 1;
        }
        #endregion
    }
}
