using System.Collections;

namespace DAvE3FxCore
{
	/// <summary>
	/// Sink Class encapsulates information about all the IN Variables.
	/// </summary>
	public class Sink
	{
		/// <summary>
		/// The local name each IN module reads the variable under, at the index of that module in
		/// ikbsPrjs.
		/// </summary>
		public ArrayList varLocalNames = new ArrayList();
		/// <summary>
		/// Every IN module project that receives the same global variable.
		/// </summary>
		public ArrayList ikbsPrjs = new ArrayList();
	}
}
