using System.Collections;

namespace DAvE3FxCore
{
	/// <summary>
	/// Sink Class encapsulates information about all the IN Variables.
	/// </summary>
	public class Sink
	{
		//It stories a list of ikbsPrj in "ikbsPrjs"
		public string varLocalName;
		/// <summary>
		/// Every IN module project that receives the same global variable.
		/// </summary>
		public ArrayList ikbsPrjs = new ArrayList();
	}
}
