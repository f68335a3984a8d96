/*
 * Describes one global variable: global name, owning module, local name, type and init flag.
 */
namespace DAvEDriveFxCore
{
    public struct GlobVar
    {
        public string varGlobName;
        public string moduleName;
        public string varLocalName;
        public string type;
        public bool init;
    }
}
