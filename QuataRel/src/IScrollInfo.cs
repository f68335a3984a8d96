/*
 * Hidden dual interface whose SetScrollInfo sends six optional VARIANTs in one call: Min, Max,
 * Page, SmallChange, LargeChange and Position.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9ABB84E8-51BC-4A87-8ABA-2B203F781810"), ComImport, TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), DefaultMember("_Default")]
    public interface IScrollInfo
    {
        /// <summary>
        /// Any argument left out is passed as Type.Missing, so one call can pass only Position by
        /// naming it, as in SetScrollInfo(Position: 5).
        /// </summary>
        [DispId(7)]
        void SetScrollInfo([In, Optional, MarshalAs(UnmanagedType.Struct)] object Min, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Max, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Page, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SmallChange, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LargeChange, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position);
    }
}
