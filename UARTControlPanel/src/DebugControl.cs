/*
 * Declares callback delegate types and two byte-backed enums for trap handling and control
 * technique options, with no state or logic of its own.
 */
using System;
using System.Diagnostics;   // To use System.Diagnostics.Debug.WriteLine

namespace UARTControlPanel
{
    public delegate void LoadSaveDelegate(bool flag);
    public delegate void StatusWordDelegate(Object val);
    public delegate void DownloadProgress(int valuePB);
    public delegate void GenericDelegate(bool flag);
    public delegate void CallBackDelegate(ref Object can_data);

    /// <summary>
    /// UNKNOWN is zero, so a default-initialized value reads as UNKNOWN.
    /// </summary>
    public enum CTrapHandled : byte
    {
        UNKNOWN = 0,
        YES = 1,
        NO = 2,
    }

    public enum CtrlTechOpnType : byte
    {
        None,
        VbFConstant    // For VC control technique
    }
}
