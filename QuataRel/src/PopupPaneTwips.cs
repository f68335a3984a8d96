/*
 * Extends PopupPane with IPane2 and IPanel; new builds a PopupPaneTwipsClass that shares this
 * Guid.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F4F5D16C-4755-4D1D-81C6-89F178399BE3"), CoClass(typeof(PopupPaneTwipsClass))]
    public interface PopupPaneTwips : PopupPane, IPane2, IPanel
    {
    }
}
