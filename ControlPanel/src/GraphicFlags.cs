/*
 * Keeps process-wide status flags as static fields that any code can set directly, and Reset
 * clears all five to false at once.
 */
namespace ControlPanel
{
	/// <summary>
	/// Summary description for GraphicFlags.
	/// </summary>
	public class GraphicFlags
	{
		public static bool Init;
		public static bool Started;
		public static bool Triggered;
		public static bool Ready;
		public static bool Read;

		public static void Reset()
		{
			Init      = false;
			Started   = false;
			Triggered = false;
			Ready     = false;
			Read      = false;
		}
	} // end of class graphic flags
}// end of namespace
