using System;
using SelbeFen.Listas;

namespace SelbeFen.Facturacion
{
    //Concepto (renglón) de un comprobante fiscal CFDI 3.2: valores sin IVA y el IVA de cada renglón
    public class Conceptos
    {
        public double cantidad;
        public string unidad;
        public string numIdentificacion;
        public string descripcion;
        public double valorUnitario;
        public double importe;
        public double montoIva;

        public Conceptos()
        {
        }

        //Del renglón de una nota o de un ticket, cuyo precio incluye el 16 % de IVA como en el ticket (IVA = total - total/1.16) y la tasa
        //"16.00" del comprobante; el iva del producto no cuenta (frmProductos lo guarda en 0)
        public Conceptos(Conceptos33 concepto)
        {
            double tasa = 0.16;
            cantidad = concepto.cantidad;
            unidad = "PIEZA";
            numIdentificacion = concepto.codigoInterno;
            descripcion = concepto.descripcion;
            valorUnitario = Math.Round(concepto.precio / (1 + tasa), 2);
            importe = Math.Round(concepto.importe / (1 + tasa), 2);
            montoIva = Math.Round(concepto.importe - importe, 2);
        }
    }
}
