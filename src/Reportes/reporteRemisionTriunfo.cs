// Remisión de la sucursal El Triunfo (antes reporteRemisionTriunfo.rpt): el mismo formato, dibujado por el sustituto de Crystal.
namespace SelbeFen
{
	public class reporteRemisionTriunfo : reporteRemision
	{
	}
}
