/*
 * Renders one script print line: the constructor extracts the %name% placeholders once, and each
 * proc call fills them from the active project's variable map and writes the result. A placeholder
 * whose name has no value in the map is removed from the output.
 */
using System;
using System.IO;
using System.Collections;

namespace DAvE3FxCore
{
	public class PrintCmd:ScriptDefCmd
	{
		private string text;
		private string modify;
		private string indent;
		private ArrayList varNames = null;
		public PrintCmd(string paramText,string paramModify,string paramIndent)
		{
			this.text = paramText;
			this.modify = paramModify;
			this.indent = paramIndent;
			this.varNames = GetVarNames(text);
		}

		//Write proc for this command.
		public override void proc(System.IO.StreamWriter paraStreamFile )
		{
			// Fetched on every call, so the values reflect the active project at write time.
			Hashtable varValues = WorkspaceMgr.Instance.GetActvPrjVarMap();

			string val = text;
			//Replace all variables.
			foreach(string varName in varNames)
			{
				//if found then replace else delete.
				if(text.IndexOf( varName ) > -1)
				{
					//Replace value
					val = val.Replace("%"+varName+"%",(string)varValues[varName]);
				}
			}
			//Write to file.
			paraStreamFile.WriteLine(val);
		}

		/// <summary>
		/// Pairs each % with the next %, cutting the consumed text from input. For "a%X%b" it
		/// returns ["X"]; an unpaired trailing % yields nothing.
		/// </summary>
		private ArrayList GetVarNames(string line)
		{
			ArrayList varNames = new ArrayList();
			string input = line;
			int start = 0;
			while(start < line.Length)
			{
				int next;
				int index = input.IndexOf("%");
				if(index > -1)
				{
					//Get the vars
					next = start + index;
					input = input.Remove(0,index+1);
					//find the next location.
					int index1 = input.IndexOf("%");
					if(index1 > -1)
					{
						next = next + index1;
						//Get the var name
						string modifyVarName = input.Remove(index1,input.Length - index1);
						varNames.Add(modifyVarName);
						next = next + 1;
						input = input.Remove(0,modifyVarName.Length + 1);
						start = next;
					}
					else
						start = next;
				}
				start = start + 1;
			}
			return varNames;
		}
	}
}
