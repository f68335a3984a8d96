/*
 * Holds the shared graph and trace settings as static values. The buffer size is 100 × 10 = 1000
 * samples, and GraphDataBlock is 100 × 0.25 = 25.
 */
namespace CANControlPanel
{
    public class GraphConfig
    {
        public static readonly string DefaultParamName = "Unknown";
        public static readonly int DefaultPrecision = 2;
        public static readonly int ScalingRoundedTo = 4;
        public static readonly float DefaultParamScalingFactor = 1;
        /// <summary>
        /// Unlike the other settings this one is writable, but the TraceManager arrays take their
        /// size from it only once, when the singleton is created.
        /// </summary>
        public static int NomOfGraphs = 3;
        public static readonly float ScalingFactor = 100;
        public static readonly float DefaultZoomIndex = 10;
        public static readonly float MaxZoomIndex = 0.25f;
        public static readonly float MinZoomIndex = 20;
        public static readonly float DefaultBufferSize = ScalingFactor * DefaultZoomIndex;
        public static readonly float GraphDataBlock = ScalingFactor * MaxZoomIndex;
    }
}
