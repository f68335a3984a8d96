/*
 * Declares the enumerations the control panel shares: negative error codes with zero for success,
 * hardware board types, validation levels, combinable parameter attribute flags and target
 * connection states.
 */
namespace ControlPanel
{
    using System;
    public enum ErrCode
    {
        ERR_CLOSE_CONNECTION = -1005,
        ERR_DISABLED_INPUT = -1009,
        ERR_INDEX = -1000,
        ERR_INIT_CONNECTION = -1007,
        ERR_NO_CHANGE = -1008,
        ERR_NOERROR = 0,
        /// <summary>
        /// SUCCESS is another name for ERR_NOERROR, so both equal 0, and every failure code is
        /// negative.
        /// </summary>
        SUCCESS = ERR_NOERROR,
        ERR_NULL_PARAMETER = -1003,
        ERR_OPEN_CONNECTION = -1006,
        ERR_PARSE_INPUT = -1001,
        ERR_VALIDATE_GROUP_EXP = -1004,
        ERR_VALIDATE_RANGE_INPUT = -1002
    }

    public enum HWBoardType : short
    {
        BTS = 0,
        TLE = 1,
        UNKNOWN = 2
    }

    public enum LEVELS : int
    {
        Init,
        Other = 2,
        Range = 1
    }

    /// <summary>
    /// Each named value is a distinct power of two, so flags can be combined, e.g. DYNAMIC |
    /// READONLY = 3; FALSE and NONE both mean no flag.
    /// </summary>
    [Flags]
    public enum ParamType
    {
        CONFIG = 16,
        CONST = 0x40,
        DIRECT = 4,
        DYNAMIC = 1,
        FALSE = 0,
        NONE = FALSE,
        GRAPH = 0x80,
        INDIRECT = 8,
        READONLY = 2,
        STATIC = 0x20,
        STATIC_R = 256
    }
    public enum TargetState : ushort
    {
        CONNECT = 2,
        DISCONNECT = 4,
        START = 1,
        STOP = 0,
        UNKNOWN = 8
    }
}
