// Remisión de la sucursal Huinala (antes reporteRemisionHuinala.rpt): el mismo formato, dibujado por el sustituto de Crystal.
namespace SelbeFen
{
	public class reporteRemisionHuinala : reporteRemision
	{
	}
}
