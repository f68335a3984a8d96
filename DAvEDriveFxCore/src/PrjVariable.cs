/*
 * Pairs a variable name with a string value, both held in public fields.
 */
namespace DAvEDriveFxCore
{
	public class PrjVariable
	{
		public string name = string.Empty;
		public string varValue = string.Empty;

		public PrjVariable(string paraName,string paraVarValue)
		{
			name = paraName;
			varValue = paraVarValue;
			
		}

		/// <summary>
		/// Returns only the value, not the name.
		/// </summary>
		public string Tostring()
		{
			return(varValue);
		}
	}

}
