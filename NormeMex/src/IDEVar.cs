using System;

namespace NormeMex
{
	/// <summary>
	/// This structure defines a variable for the IDE. It's just a pair of name and value. 
	/// </summary>
	public class IDEVar
	{
		/// <summary>
		/// Set only by the four-argument constructor; when null, Tostring returns a single value
		/// instead of splitting it into a list.
		/// </summary>
		private char[] listSep;
		public string name = String.Empty;
		public string varValue = String.Empty;
		public string optTag = String.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="paraName">
		/// The variable's name
		/// </param>
		/// <param name="paraVarValue">
		/// The variable's value.
		/// </param>
		public IDEVar(string paraName, string paraVarValue)
		{
			name = paraName;
			varValue = paraVarValue;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="paraName">
		/// The variable's name
		/// </param>
		/// <param name="paraVarValue">
		/// The variable's value.
		/// </param>
		/// <param name="paraOptTag">
		/// The option tag for that variable.
		/// </param>
		/// 
		public IDEVar(string paraName, string paraVarValue, string paraOptTag)
		{
			name = paraName;
			varValue = paraVarValue;
			optTag = paraOptTag;
		}

		/// <summary>
		/// Another Constructor
		/// </summary>
		/// <param name="paraName">
		/// The variable's name
		/// </param>
		/// <param name="paraVarValue">
		/// The variable's value.
		/// </param>
		/// <param name="paraOptTag">
		/// The option tag for that variable.
		/// </param>
		/// <param name="paraListSep">
		/// List of characters to be used for the split of multiple options
		/// </param>
		public IDEVar(string paraName, string paraVarValue, string paraOptTag, char[] paraListSep)
		{
			name = paraName;
			varValue = paraVarValue;
			optTag = paraOptTag;
			listSep = paraListSep;
		}

		/// <summary>
		/// Returns the class instance as a string
		/// </summary>
		/// <returns>The string</returns>
		public string Tostring()
		{
			String s = String.Empty;
			if ( (listSep != null) && (varValue != String.Empty))
			{
				// Example: value "a;b; " split on ';' with tag "-I" yields " -Ia -Ib", because the
				// blank entry is skipped and each kept item gets a leading space.
				String [] values = varValue.Split(listSep);
			
				foreach (String n in values)
				{
					if (n.Trim() != string.Empty)
					{
						s = s + " " + optTag + n;
					}
				}
			
				// In list mode fileGeneration is not consulted, so the result is identical for
				// makefile and option output.
				return s;
			}
			
			// We need different behavior for the generation of makefile and current options tag
			if (IDECommon.Common.fileGeneration == 0)
			{
				if (varValue != string.Empty)
					return optTag + varValue;
				else
					return string.Empty;
			}
			else
			{
				// In file generation mode the tag is left off and doubled backslashes collapse to
				// single ones, so "C:\\\\x" becomes "C:\\x". A variable without a value (null, as
				// TargetType before the target is read) gives an empty string, as in the mode above.
				if (!string.IsNullOrEmpty(varValue))
					return varValue.Replace("\\\\", "\\");
				else
					return string.Empty;
			}
		}
	}
}
