/*
 * Two plain data holders with public fields: one pairs a name with an untyped list, the other
 * pairs two names.
 */
using System.Collections;

namespace XMLNETKBSHdlr
{
	internal class VarMap
	{
		public string localName = "";
		/// <summary>
		/// ArrayList accepts any object type, so what this list holds is not enforced here.
		/// </summary>
		public ArrayList dvarList = new ArrayList();

		public VarMap()
		{
		}
	};

	internal class ModuleVarMap
	{
		public string moduleName = "";
		public string varName = "";

		public ModuleVarMap()
		{
		}
		
	};

}
