using System.Windows.Forms;

using System.IO;   // To use StreamReader in handling the file while loading

namespace UARTControlPanel
{
}
