using System;
using System.Collections;
using System.IO;

namespace NormeMex
{
	/// <summary>
	/// One command of a script definition (IDEScriptDef): writes its lines to the generated file.
	/// </summary>
	public abstract class IDEScriptDefCmd
	{
		public abstract void proc(StreamWriter paraStreamFile);
	}

	/// <summary>
	/// The Loop command: its values (%Var% references expanded to the variables' values) are split
	/// into items, and its commands are run once per item with the text to replace set to the item.
	/// </summary>
	public class IDELoopCmd : IDEScriptDefCmd
	{
		public ArrayList arrayScriptDefCmd = new ArrayList();
		private string values;
		private string toReplace;
		private static readonly char[] itemSeperators = new char[] {';', ',', ' ', '\t'};

		public IDELoopCmd(string paraValues, string paraToReplace)
		{
			values = paraValues;
			toReplace = paraToReplace;
		}

		public override void proc(StreamWriter paraStreamFile)
		{
			string expanded = values;
			foreach (DictionaryEntry item in IDECommon.Common.ActiveProject.VarMap)
			{
				expanded = expanded.Replace("%" + item.Key + "%", ((IDEVar)item.Value).varValue);
			}

			foreach (string value in expanded.Split(itemSeperators))
			{
				if (value.Trim() == string.Empty)
					continue;
				MemoryStream memory = new MemoryStream();
				StreamWriter writer = new StreamWriter(memory);
				foreach (IDEScriptDefCmd cmd in arrayScriptDefCmd)
				{
					cmd.proc(writer);
				}
				writer.Flush();
				memory.Position = 0;
				string text = new StreamReader(memory).ReadToEnd();
				paraStreamFile.Write(toReplace == string.Empty ? text : text.Replace(toReplace, value.Trim()));
				writer.Close();
			}
		}
	}
}
