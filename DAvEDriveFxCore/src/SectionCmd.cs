/*
 * Defines a script command that holds other commands; proc runs them in list order on the same
 * writer, but only when the section is included.
 */
using System.Collections;
using System.IO;

namespace DAvEDriveFxCore
{
	public class SectionCmd : ScriptDefCmd
	{
		public string sectionName;
		public bool include;
		public ArrayList arrayScriptDefCmd;

		public SectionCmd(string paramSectionName, string paramInclude)
		{
			sectionName = paramSectionName;
			// bool.Parse accepts "true" or "false" in any case and throws on any other text.
			include = bool.Parse(paramInclude);
			this.arrayScriptDefCmd = new ArrayList();
		}

		public override void proc(StreamWriter paramStreamFile)
		{
			if(include)
			{
				foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
				{
					cmd.proc(paramStreamFile);
				}
			}
		}
	}
}
