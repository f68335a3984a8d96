using System;

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for GraphConfig.
	/// </summary>
	public class GraphConfig
	{
		//The data is transfferred to PC as Int16 variables. Hence, the data range is -32768 to 32767
		//The Scaling Factor is 100.0 by default. The Scaling Rounded To is 4 decimal places.

		//The graphs has a buffer size where it acts as ring buffer or FIFO buffer of certain number of indices.
		//The default Zoom Index indicates that trace window will plot 1000 values at once
		public static readonly string DefaultParamName = "Unknown";
		/// <summary>
		/// Default count of decimal places each plotted value is rounded to when its graph has no
		/// precision of its own.
		/// </summary>
		public static readonly int DefaultPrecision = 2;
		public static readonly int ScalingRoundedTo = 4;
		public static readonly float DefaultParamScalingFactor = 1.0F;
		/// <summary>
		/// Not readonly, yet the array sizes in TraceManager are fixed from it at type load, so
		/// changing it later has no effect on them.
		/// </summary>
		public static int NomOfGraphs = 3;

		public static readonly float ScalingFactor = 100.0F;
		public static readonly float DefaultZoomIndex = 10.0f;
		public static readonly float MaxZoomIndex = 0.25f;
		public static readonly float MinZoomIndex = 20.0f;

		/// <summary>
		/// 100 x 10 = 1000 samples plotted before the trace window clears.
		/// </summary>
		public static readonly float DefaultBufferSize = ScalingFactor * DefaultZoomIndex;	//Default Zoom Index
		/// <summary>
		/// 100 x 0.25 = 25 samples per block at the closest zoom.
		/// </summary>
		public static readonly float GraphDataBlock = ScalingFactor * MaxZoomIndex;			//Number of indices as per max zoom
	}
}
