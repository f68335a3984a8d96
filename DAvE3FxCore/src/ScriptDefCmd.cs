/*
 * Defines the common base for template commands, each writing through proc, and SectionCmd, which
 * groups nested commands and runs them only when its include flag is true.
 */
using System.Collections;
using System.IO;

namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for PrjFileScript.
	/// </summary>
	public abstract class ScriptDefCmd
	{
		public abstract void proc(StreamWriter paraStreamFile);
	}

	public class SectionCmd : ScriptDefCmd
	{
		public string sectionName;
		public bool include;
		public ArrayList arrayScriptDefCmd;
			
		public SectionCmd(string paramSectionName, string paramInclude)
		{
			sectionName = paramSectionName;
			// bool.Parse throws here on text other than True or False, and ParseScript's catch
			// reports it.
			include = bool.Parse(paramInclude);
			arrayScriptDefCmd = new ArrayList();
		}

		/// <summary>
		/// An excluded section writes nothing and never calls its nested loops, so their shared
		/// LoopCount numbering does not advance either.
		/// </summary>
		public override void proc(StreamWriter paramStreamFile)
		{
			if(include)
			{
				foreach(ScriptDefCmd scriptCmd in arrayScriptDefCmd)
				{
					scriptCmd.proc(paramStreamFile);
				}
			}
		}
	}
}
