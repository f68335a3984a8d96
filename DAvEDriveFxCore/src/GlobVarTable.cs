/*
 * Wraps an array of GlobVar entries; the array is null until assigned.
 */
namespace DAvEDriveFxCore
{
    public struct GlobVarTable
    {
        public GlobVar[] vars;
    }
}
