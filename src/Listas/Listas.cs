using System;
using System.Collections.Generic;
using System.Data;

namespace SelbeFen.Listas
{
    public class ListaCamion
    {
        public string codigoInterno;
        public string nombre;
        public string kilometrajeFinal;
    }

    //Totales por camión del reporte de gastos, con las celdas de cada concepto en la hoja
    public class ListaCamiones
    {
        public string codigoInterno;
        public double kilometroInicial;
        public double kilometroFinal;
        public double totalCombustible;
        public double totalMantenimiento;
        public Dictionary<string, List<string>> listaPosicionesGastos = new Dictionary<string, List<string>>();
    }

    public class ListaEmpleado
    {
        public string codigoInterno;
        public string nombre;
        public int idSucursal;
    }

    public class ListaCategoria
    {
        public int idCategoria;
        public string descripcion;
        public double sueldoMinimo;
        public double sueldoMaximo;
    }

    public class ListaProductos
    {
        public string idProducto;
        public string codigoInterno;
        public string descripcion;
        public string precioVenta;
    }

    public class ListaColonia
    {
        public string idColonia;
        public string descripcion;
        public string municipio;
        public string flete;
        public string parametro;
        public string cp;
    }

    //Concepto de un documento (renglón de una nota o de un ticket) para generar su formato CFDI 3.3
    public class Conceptos33
    {
        public string idProducto;
        public string codigoInterno;
        public string codigoBarra;
        public string descripcion;
        public double cantidad;
        public double precio;
        public double importe;
        public string iva;

        public Conceptos33()
        {
        }

        //esNota: renglón de una nota (columnas producto, precio); si no, renglón de un ticket (descripcion, precioProducto, monto)
        public Conceptos33(bool esNota, DataRow renglon)
        {
            idProducto = renglon["idProducto"].ToString();
            codigoInterno = renglon["codigoInterno"].ToString();
            codigoBarra = renglon["codigoBarra"].ToString();
            iva = renglon["iva"].ToString();
            cantidad = double.Parse(renglon["cantidad"].ToString());
            descripcion = renglon[esNota ? "producto" : "descripcion"].ToString();
            precio = double.Parse(renglon[esNota ? "precio" : "precioProducto"].ToString());
            importe = esNota ? precio * cantidad : double.Parse(renglon["monto"].ToString());
        }
    }
}
