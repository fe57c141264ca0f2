/*
 * Saves and loads a record through the accionesDireccionFiscal procedure on the shared
 * Globales.oQuery, which each method clears before its call. Both methods send the same nineteen
 * positional parameters built from the fields, with opcion selecting the action on the procedure
 * side. The branch slot always takes the sucursal app setting in upper case, not idSucursal.
 * Loading copies the first returned row back into the fields, so one instance can be filled,
 * edited and then saved again.
 */
using SelbeFen.Modulos;
using System;
using System.Configuration;

namespace SelbeFen.Clases
{
    public class DireccionFiscal
    {
        public int opcion;
        public int idDireccionFiscal;
        public int idCliente;
        public string rfc;
        public string calle;
        public string noExterior;
        public string noInterior;
        public string referencia;
        public string pais;
        public int estado;
        public int municipio;
        public int colonia;
        public string codigoPostal;
        public string nuevaColonia;
        public string telefono;
        public string fax;
        public string correoElectronico;
        public string fechaAlta;
        public int idSucursal;
        public int idUsuario;

        /// <summary>
        /// Returns 0 only when the procedure answers with a first row whose afectados column is 0.
        /// A nonzero count, a failed call or an empty result all give 1, and a non-numeric
        /// afectados makes int.Parse throw.
        /// </summary>
        public int guardarDireccionFiscal()
        {
            string[] parametros = { opcion.ToString(), idDireccionFiscal.ToString(), idCliente.ToString(), rfc, calle, noExterior, noInterior, 
                                      referencia, pais, estado.ToString(), municipio.ToString(), colonia.ToString(), codigoPostal, nuevaColonia, 
                                      telefono, fax, correoElectronico, ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), idUsuario.ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesDireccionFiscal", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (int.Parse(Globales.oQuery.Resultado.Rows[0]["afectados"].ToString()) == 0)
                    return 0;
                else
                    return 1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Fills the fields from the first row. The ids and estado, municipio and colonia go
        /// through int.Parse, so an empty or non-numeric column throws FormatException. Fields not
        /// in the row, such as opcion, fechaAlta, idSucursal and idUsuario, keep their prior
        /// values. Returns 1 with every field untouched when the call fails or returns nothing.
        /// </summary>
        public int obtenerDireccionFiscalCliente()
        {
            string[] parametros = { this.opcion.ToString(), this.idDireccionFiscal.ToString(), this.idCliente.ToString(), this.rfc, 
                                      this.calle, this.noExterior, this.noInterior, this.referencia, this.pais, this.estado.ToString(), 
                                      this.municipio.ToString(), this.colonia.ToString(), this.codigoPostal, this.nuevaColonia, this.telefono, 
                                      this.fax, this.correoElectronico, ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idUsuario.ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesDireccionFiscal", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                this.idDireccionFiscal = int.Parse(Globales.oQuery.Resultado.Rows[0]["idDireccionFiscal"].ToString());
                this.idCliente = int.Parse(Globales.oQuery.Resultado.Rows[0]["idCliente"].ToString());
                this.rfc = Globales.oQuery.Resultado.Rows[0]["rfc"].ToString();
                this.calle = Globales.oQuery.Resultado.Rows[0]["calle"].ToString();
                this.noExterior = Globales.oQuery.Resultado.Rows[0]["noExterior"].ToString();
                this.noInterior = Globales.oQuery.Resultado.Rows[0]["noInterior"].ToString();
                this.referencia = Globales.oQuery.Resultado.Rows[0]["referencia"].ToString();
                this.pais = Globales.oQuery.Resultado.Rows[0]["pais"].ToString();
                this.estado = int.Parse(Globales.oQuery.Resultado.Rows[0]["estado"].ToString());
                this.municipio = int.Parse(Globales.oQuery.Resultado.Rows[0]["municipio"].ToString());
                this.colonia = int.Parse(Globales.oQuery.Resultado.Rows[0]["colonia"].ToString());
                this.codigoPostal = Globales.oQuery.Resultado.Rows[0]["codigoPostal"].ToString();
                this.nuevaColonia = Globales.oQuery.Resultado.Rows[0]["nuevaColonia"].ToString();
                this.telefono = Globales.oQuery.Resultado.Rows[0]["telefono"].ToString();
                this.fax = Globales.oQuery.Resultado.Rows[0]["fax"].ToString();
                this.correoElectronico = Globales.oQuery.Resultado.Rows[0]["correoElectronico"].ToString();

                return 0;
            }
            else
                return 1;
        }
    }
}
