/*
 * Declares an empty internal class with no members.
 */
namespace SelbeFen.Clases
{
    class Facturas
    {
    }
}
