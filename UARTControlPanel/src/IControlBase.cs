/*
 * Declares an empty internal class with no members or behavior.
 */
using System.Windows.Forms;

namespace UARTControlPanel
{
    class IControlBase
    {
    }
}
