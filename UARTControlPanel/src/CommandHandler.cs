using System.Linq;
// For Windows API thread control
// For lock functionality on threads
// To get Hex value from string
using System.Collections;
// To get ArrayList functionality
using System.ComponentModel;
// To get access to BackgroundWorker class



namespace UARTControlPanel
{
    /// <summary>
    /// Each value is the byte sent as the command code, so values must stay unique and fit in one
    /// byte.
    /// </summary>
    enum COMMANDS : byte
    {
        /// <summary>
        /// 0xFF marks no command and sits outside the numbered range 1 to 12.
        /// </summary>
        NONE = 0xFF,

        STOP = 1,
        START = 2,

        INIT = 10,

        // Variable Names defining the SET1 and SET2 for NORM INIT/DEINIT
        NORM1 = 11,
        NORM2 = 12,

        GRAPH = 7,
        REGSTATUS = 6,
        GET = 4,
        SET = 3,
        RESETTRAP = 8,
        // The command codes of the CAN library's ExecuteCommand, which CANCommAPI sends.
        COM_REQUEST = 10,
        START_REQUEST = 5,
        STOP_REQUEST = 6,
        ERRO_RST_REQUEST = 8,
        GET_GRAPHSCALE_REQUEST = 9
    }

    /// <summary>
    /// Sizes are matched to COMMANDS by member name, not by numeric value, so GRAPH here means the
    /// GRAPH command.
    /// </summary>
    enum MESSAGESIZE : short
    {
        STOP = 4,
        START = 4,
        INIT = 7,

        // Variable Names defining the SET1 and SET2 for NORM INIT/DEINIT
        NORM1 = 8,
        NORM2 = 8,

        GRAPH = 7,
        REGSTATUS = 6,
        GET = 4,
        SET = 4,
        RESETTRAP = 4,
    }
}
