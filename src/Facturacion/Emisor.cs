/*
 * Loads the issuing branch's fiscal data (name, tax id, series, place of issue, address and
 * regime) from the stored procedure accionesEmisor through the shared Globales.oQuery. The nested
 * address and regime objects are created with the Emisor and filled in place, so callers can read
 * them without null checks. The folder for stored documents comes from App.config, not from the
 * database.
 */
using System;
using System.Configuration;
using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Facturacion
{
    //Datos fiscales de la sucursal que emite los comprobantes
    public class Emisor
    {
        public string nombre;
        public string rfc;
        public string serie;
        public string lugarExpedicion;
        public string urlAlmacenaComprobantes;
        /// <summary>
        /// Created once here; obtenerEmisor overwrites its fields rather than replacing the object.
        /// </summary>
        public DomicilioFiscal domicilioFiscal = new DomicilioFiscal();
        public RegimenFiscal regimenFiscal = new RegimenFiscal();

        //Los datos fiscales de la sucursal (procedimiento accionesEmisor); la carpeta de los comprobantes viene de App.config
        public int obtenerEmisor(int idSucursal)
        {
            // Option 0 with the branch id.
            string[] Parametros = new string[2];
            Parametros[0] = "0";
            Parametros[1] = idSucursal.ToString();
            Globales.oQuery.Limpiar();
            // On failure or an empty result nothing is assigned, so the previous values remain.
            if (Globales.oQuery.EjecutarAccion("accionesEmisor", Parametros) != 0 || Globales.oQuery.Registros <= 0)
            {
                return 1;
            }
            DataRow renglon = Globales.oQuery.Resultado.Rows[0];
            nombre = renglon["nombre"].ToString();
            rfc = renglon["rfc"].ToString();
            serie = renglon["serie"].ToString();
            lugarExpedicion = renglon["lugarExpedicion"].ToString();
            domicilioFiscal.calle = renglon["calle"].ToString();
            domicilioFiscal.noExterior = renglon["noExterior"].ToString();
            domicilioFiscal.colonia = renglon["colonia"].ToString();
            domicilioFiscal.municipio = renglon["municipio"].ToString();
            domicilioFiscal.estado = renglon["estado"].ToString();
            domicilioFiscal.pais = renglon["pais"].ToString();
            domicilioFiscal.codigoPostal = renglon["codigoPostal"].ToString();
            regimenFiscal.regimenFiscal = renglon["regimenFiscal"].ToString();
            // AppSettings returns null for a missing key, which leaves this field null.
            urlAlmacenaComprobantes = ConfigurationManager.AppSettings["urlAlmacenaComprobantes"];
            return 0;
        }

        public class DomicilioFiscal
        {
            public string calle;
            public string noExterior;
            public string colonia;
            public string municipio;
            public string estado;
            public string pais;
            public string codigoPostal;
        }

        public class RegimenFiscal
        {
            public string regimenFiscal;
        }
    }
}
