using System;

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
        public DomicilioFiscal domicilioFiscal = new DomicilioFiscal();
        public RegimenFiscal regimenFiscal = new RegimenFiscal();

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
