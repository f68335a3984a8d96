/*
 * Declares the COM callback interface for flash-module notifications, with operation-name and
 * progress callbacks. It also declares matching delegates that are kept out of COM.
 */
namespace MEMTOOLSERVERLib {
    using System;
    
    /// <summary>
    /// TypeLibType 4096 is the FDispatchable flag. The GUID identifies this interface to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)4096))]
    [System.Runtime.InteropServices.GuidAttribute("A8BB23A5-A96E-11D3-9E0F-00105AAF26D3")]
    public interface _DUDEFlashModEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNextOperation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Operation);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnProgressChanged([System.Runtime.InteropServices.In] int Progress);
    }
    
    /// <summary>
    /// Each delegate has the same parameter and marshalling as its callback.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEFlashModEvents_OnNextOperationEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Operation);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEFlashModEvents_OnProgressChangedEventHandler([System.Runtime.InteropServices.In] int Progress);
}
