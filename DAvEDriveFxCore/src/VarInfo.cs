/*
 * Holds one variable entry that ScriptDef.ParseScript builds from the six attributes of a VarInfo
 * element, taken in attribute order; the two flags arrive already parsed to booleans.
 */
namespace DAvEDriveFxCore
{
	public class VarInfo
	{
		public  string name;
		public  bool isSplVariable;
		public  string val;
		public  bool isFromZENNEDEX;
		public  string zennedexName;
		public  string varNameInZENNEDEX;
		
		public VarInfo (string paramName, bool paramIsSplVariable, string paramVal,bool paramIsFromZENNEDEX,string paramZENNEDEXName,string paramVarNameInZENNEDEX)
		{
			name = paramName;
			isSplVariable = paramIsSplVariable;
			val = paramVal;
			isFromZENNEDEX = paramIsFromZENNEDEX;
			zennedexName = paramZENNEDEXName;
			varNameInZENNEDEX = paramVarNameInZENNEDEX;
		}
	}
}
