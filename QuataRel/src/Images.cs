/*
 * Collection interface over IImages that shares its Guid; new Images() creates an ImagesClass.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E8790466-5FC1-4714-9787-13EA6783E07C"), ComImport, CoClass(typeof(ImagesClass))]
    public interface Images : IImages, IEnumerable
    {
    }
}
