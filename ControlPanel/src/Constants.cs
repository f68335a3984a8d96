/*
 * Holds shared tuning values as static readonly fields that other classes read directly. The class
 * keeps no instance state, so its public constructor creates an object that carries nothing.
 */
namespace ControlPanel
{
	/// <summary>
	/// Summary description for Constants.
	/// </summary>
	public class Constants
	{
		public Constants()
		{
			
		}

		/// <summary>
		/// Number of data to be sent in one frame
		/// </summary>
		public static readonly int DataInSample = 200;

		public static readonly int NumOfGParam = 3;

		/// <summary>
		/// Max number of times Target should try sending the same data to PC
		/// </summary>
		public static readonly int MaxSyncCount = 2;

		/// <summary>
		/// decimal places after decimal point.
		/// </summary>
		public static readonly int DecimapPrecision = 7;

		/// <summary>
		/// time out for timer to check if target crashed.
		/// </summary>
		public static readonly double TimerInterval = 1000;

		/// <summary>
		/// graph thickness in the user interface.
		/// </summary>
		public static readonly int GrapThickNess = 1;

		/// <summary>
		/// time taken for PC to send the information
		/// </summary>
		public static readonly int CommDelay = 1000;

		/// <summary>
		/// Default Precision for every Parameter: both the Parameter field initializer and the
		/// AddParam overload without a precision argument take this value.
		/// </summary>
		public static readonly int GraphPrecision = 2;
	}
}
