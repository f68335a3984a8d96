//For Calling WIN32 API Functions
//For having threads to do readings and writings
using System.Diagnostics;      // To use System.Diagnostics.Debug.WriteLine
using System.Windows;

namespace UARTControlPanel
{
}
