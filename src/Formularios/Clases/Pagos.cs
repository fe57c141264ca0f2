/*
 * Declares Pagos, an internal class with no members.
 */
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    class Pagos
    {

    }
}
