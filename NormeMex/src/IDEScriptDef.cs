/*
 * Turns an XML script of Print and Loop elements into a tree of command objects, then writes those
 * commands out as a text file. The constructor parses the whole string at once. ParseScript
 * recurses into each Loop body using the same reader, so each nested call consumes the loop's
 * children and stops at its end tag. Generate calls proc on each top-level command in parse order,
 * and every print command fills project values into its template before writing the line.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;


namespace NormeMex
{
	/// <summary>
	/// This class is using StringReader for reading the XML format string.
	/// </summary>
	public class IDEScriptDef
	{
		public ArrayList arrayScriptDefCmd;
		/// <summary>
		/// Shared by every level of ParseScript, so a nested call leaves it positioned after the
		/// loop it parsed, and the outer call continues from there.
		/// </summary>
		private XmlTextReader reader;

		public IDEScriptDef(string paraFormat)
		{
			arrayScriptDefCmd = new ArrayList();

			StringReader xreader = new StringReader(paraFormat);
			reader = new XmlTextReader(xreader);
			reader.XmlResolver = null;

			ParseScript(arrayScriptDefCmd);
		}
		
		public void ParseScript(ArrayList paraArrayScriptDefCmd)
		{
			
			IDEScriptDefCmd printcmd;
		
			bool rootnode = false;
			IDELoopCmd scriptloop;
			string loopvalues;
			string loopTobeReplace;
			while(rootnode == false)
			{
				reader.Read();
				reader.MoveToContent();
				switch(reader.Name)
				{
					case "Print":
						// Only the first attribute is read, whatever its name, and its value
						// becomes the print template.
						reader.MoveToNextAttribute();
						{
							printcmd = new IDEPrintCmd(reader.Value);
							paraArrayScriptDefCmd.Add(printcmd);
						}
						break;
					case "Loop":
						if(reader.NodeType == XmlNodeType.Element)
						{
							// Attributes are taken by position: the first gives the loop values
							// and the second the text to replace, so swapping them in the XML
							// swaps their meanings.
							reader.MoveToNextAttribute();
							loopvalues = reader.Value;
							reader.MoveToNextAttribute();
							loopTobeReplace= reader.Value;
							scriptloop = new IDELoopCmd(loopvalues,loopTobeReplace);
							ParseScript(scriptloop.arrayScriptDefCmd);
							paraArrayScriptDefCmd.Add(scriptloop);
						}
						else
						{
							// A Loop node that is not an element is the loop's end tag, which ends
							// this nested call and returns to the level that built the loop.
							return;
						}
						break;
				}
				if(reader.ReadState == ReadState.EndOfFile)
				{
					rootnode = true;
				}
			}
		}

		public void Generate(string paraFileName)
		{
			StreamWriter file = new StreamWriter(paraFileName);

			foreach (IDEScriptDefCmd item in arrayScriptDefCmd)
			{
				item.proc(file);
			}

			file.Close();
		}
	}

	public class IDEPrintCmd : IDEScriptDefCmd
	{
		private string strValue;

		public IDEPrintCmd(string paramStrvalue)
		{
			strValue = paramStrvalue;
		}

		public override void proc(StreamWriter paraStreamFile)
		{
			Hashtable hashtable = IDECommon.Common.ActiveProject.VarMap;
			IDEFileManager prjfilemanager = IDECommon.Common.ActiveProject.fileManager;

			ICollection cp = hashtable.Keys;
			string temp = strValue;
			foreach (string item in cp)
			{
				// The test runs against the unmodified template, so a key that occurs without
				// percent signs still enters this block; only the "%key%" form is replaced by the
				// variable's text.
				if(strValue.IndexOf(item) != -1)
				{
					string dirFiles  = string.Empty;
					string dirFileswith = string.Empty;

					temp = temp.Replace("%"+item+"%",((IDEVar)hashtable[item]).Tostring());

					switch(item)
					{
						case "SourceFiles":
							// Every file of each directory named exactly "Source Files" is
							// appended as a quoted path with a leading space, e.g. two files give
							// ' "C:\p\a.c" "C:\p\b.c"', which then replaces bare occurrences of
							// the key.
							for(short dircount=0;dircount < prjfilemanager.DirectoryCount; dircount++)
							{
								if(prjfilemanager.GetDirectoryName(dircount) == "Source Files")
								{
									for(short filecount=0;filecount < prjfilemanager.FileCount(dircount); filecount++)
									{
										dirFiles = " \""+prjfilemanager.GetFilePath(dircount,filecount)+"\"";
										// Both checks test the raw path: for C:\p\x#1.c only the
										// second applies, giving x\#1.c; a '#' already after a
										// backslash first has that backslash doubled, so '\#' ends
										// as '\\\#'.
										if(prjfilemanager.GetFilePath(dircount,filecount).IndexOf("\\#")>0)
										{
											dirFiles = dirFiles.Replace("\\#","\\\\#");
										}
										if(prjfilemanager.GetFilePath(dircount,filecount).IndexOf("#")>0)
										{
											dirFiles = dirFiles.Replace("#","\\#");
										}
										dirFileswith += dirFiles;
									}
								}
							}
							temp = temp.Replace(item,dirFileswith);
							break;

						case "SrcFileNames":
							for(short dircount=0;dircount < prjfilemanager.DirectoryCount; dircount++)
							{
								if(prjfilemanager.GetDirectoryName(dircount) == "Source Files")
								{
									for(short filecount=0;filecount < prjfilemanager.FileCount(dircount); filecount++)
									{
										// File names only, separated by single spaces, unquoted
										// and unescaped.
										dirFileswith = dirFileswith + " " + Path.GetFileName(prjfilemanager.GetFilePath(dircount,filecount));
									}
								}
							}
							temp = temp.Replace(item,dirFileswith);
							break;
					}

				}
			}
			paraStreamFile.WriteLine(temp);
		}
	}
}
