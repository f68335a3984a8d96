/*
 * Dual dispatch interface, hidden from type-library browsers, exposing an item's control kind, its
 * check state and Child; DefaultMember makes Child the default property for late-bound callers.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Child"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), Guid("8153AB4B-D8CF-450C-A323-ED6E14E16BB3")]
    public interface IAccessibleItem
    {
        [DispId(2)]
        AccessibleItemControlConstants Control { get; set; }
        [DispId(3)]
        AccessibleItemStateConstants State { get; set; }
        [DispId(6)]
        object Child { get; set; }
    }
}
