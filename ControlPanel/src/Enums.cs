using System;

namespace ControlPanel
{
    /// <summary>
    /// Compilers for which the software is supposed be running
    /// </summary>
    public enum CompilerType : short
    {
        /// <summary>
        /// Values 0, 1 and 2 follow declaration order. MonCom starts with UNKNOWN rather than the
        /// zero default KEIL.
        /// </summary>
        KEIL = 0,
        TASKING,
        UNKNOWN
    }

    /// <summary>
    /// PROCESSOR Data width for case of  KEIL compiler
    /// </summary>
    public enum DataWidth : short
    {
        /// <summary>
        /// MonCom compares this through (short) casts, and only Bits_8 selects word swapping for
        /// "UI".
        /// </summary>
        Bits_8 = 0,
        Bits_16,
        UNKNOWN
    }

    /// <summary>
    /// Control algorithm type constants
    /// </summary>
    public enum CtrlAlgoType : short
    {
        BLOCK_COMMUTIATION = 0,
        FOC,
        UNKNOWN
    }

    /// <summary>
    /// Control algorithm Controller type constants
    /// </summary>
    [Flags]
    public enum CtrlrType : short
    {
        /// <summary>
        /// Single-bit values combine with |, so FOCS | SC is 0x24. UNKNOWN is the empty set, and
        /// ALL is its own bit, not the union of the others.
        /// </summary>
        UNKNOWN = 0x00,
        FOCPOS = 0x01,
        FOCFW = 0x02,
        FOCS = 0x04,
        SCC = 0x08,
        CC = 0x10,
        SC = 0x20,
        VC = 0x40,
        BEMF = 0x80,
        HALL = 0x100,
        ALL = 0x200
    }

    /// <summary>
    /// Control algorithm Controller Trap handled constants
    /// </summary>
    public enum CTrapHandled : byte
    {
        UNKNOWN = 0,
        YES = 1,
        NO = 2
    }

    /// <summary>
    /// Motor direction enum
    /// </summary>
    public enum Direction : byte
    {
        UNKNOWN = 0,
        BACKWARD,
        FORWARD
    }

    public delegate void DirChangeHandler(DirEventArgs dirEvent);
    public delegate void DownloadProgress(int valuePB);
}	// end of namespace ControlPanel
