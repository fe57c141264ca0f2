using System;

namespace SelbeFen.Modulos
{
    //Ventanas que reciben un producto o un cliente buscado en otra ventana
    public interface interfaces
    {
        void establecerCodigoBuscado(string codigoBarra);
        void establecerNumeroBuscado(string numeroTelefonico);
    }

    //Ventana principal: pausa la recepción de pedidos mientras otra ventana trabaja
    public interface interfaceTimers
    {
        void cambiaEstatusTimer(bool activado);
    }

    public interface interfacePuntoVenta
    {
        void cambiarTextoEncabezado(string texto);
    }

    //Ventanas que reciben el empleado elegido en el catálogo de empleados
    public interface interfaceEmpleados
    {
        void estableceCodigoEmpleado(string codigoEmpleado);
    }
}
