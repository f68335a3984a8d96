/*
 * Repeats a list of nested template commands once for each item of a list taken from the active
 * project's variable map, chosen by the "on" string. Before each pass it rewrites per-item keys in
 * that same map, such as file name, path, type, loop counter or project name, path and active
 * flag, then runs the nested commands. The running counter lives in a static field, so a later
 * loop created with contWithPrevLoop continues numbering where the previous loop stopped.
 * ScriptDef.ParseScript builds these objects and fills arrayScriptDefCmd with the commands found
 * inside the Loop element.
 */
using System;
using System.Collections;
using System.IO;

namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for PrjFileScript.
	/// </summary>
		
		public class LoopCmd :ScriptDefCmd
	{
		/// <summary>
		/// Commands nested inside the Loop element, added by ScriptDef.ParseScript after
		/// construction and run in order on every pass.
		/// </summary>
		public ArrayList arrayScriptDefCmd;
		/// <summary>
		/// Selects the list to iterate: "SourceFiles", "HeaderFiles", "ProjectFiles" or
		/// "SettingsInfo"; any other value makes proc do nothing.
		/// </summary>
		private string on;
		private string filter;
		private string filterValue;
		private bool modify;
		/// <summary>
		/// Static, so every LoopCmd instance shares it: it holds the last count reached by
		/// whichever loop ran last, and a loop that does not continue resets it to zero.
		/// </summary>
		private static int curLoopCount = 0;
		/// <summary>
		/// When true, numbering starts after curLoopCount instead of at 1; e.g. if a source loop
		/// ended at 3, a following header loop with this set gives its first header LoopCount "4".
		/// </summary>
		private bool contWithPrevLoop;

		public LoopCmd(string paramOn, string paramFilter, string paramFilterVal, bool paramModify, bool paramContWithPrevLoop)
		{
			on = paramOn;
			filter = paramFilter;
			filterValue = paramFilterVal;
			modify = paramModify;
			contWithPrevLoop = paramContWithPrevLoop;
			arrayScriptDefCmd = new ArrayList();
		}

		public override void proc(StreamWriter paraStreamFile)
		{
			// Keys written into this map below are not removed after the loop, so they still hold
			// the last item's values once proc returns.
			Hashtable prjVarMap = WorkspaceMgr.Instance.GetActvPrjVarMap();
			
			switch(on)
			{
				case "SourceFiles":
				{
					// Get all project source files within the current Project
					ArrayList sourceFiles = (ArrayList)prjVarMap["SourceFiles"];
					// A missing list ends proc without touching curLoopCount or running the nested
					// commands; an empty list runs them zero times and leaves curLoopCount at 0,
					// or unchanged when continuing.
					if(sourceFiles == null) return;

					int count = 0;

					if(contWithPrevLoop)
						count = curLoopCount;
					else
						curLoopCount = 0;

					foreach(string fileName in sourceFiles)
					{
						// Incremented before use, so LoopCount is 1-based: a fresh loop over three
						// files publishes "1", "2", "3".
						count++;
							
						FileInfo scriptFileInfo = new FileInfo(fileName);

						// Hashtable.Add throws on an existing key, so each value is removed first;
						// Remove on a missing key does nothing.
						prjVarMap.Remove("FileName");
						prjVarMap.Add("FileName", scriptFileInfo.Name);

						prjVarMap.Remove("FilePath");
						
						// FilePathRelative defaults to "False" when absent; bool.Parse accepts
						// "True" or "False" in any case and throws on anything else, which
						// propagates out of proc.
						string prjFileRelativeStr = (string)prjVarMap["FilePathRelative"];
						if(prjFileRelativeStr == null)
							prjFileRelativeStr = "False";

						bool prjFileRelative = bool.Parse(prjFileRelativeStr);

						// Relative mode strips the upper-cased project directory plus "SOURCE\"
						// from the upper-cased full path; e.g. with a project directory of C:\Prj\
						// the file C:\Prj\Source\main.c gives "MAIN.C". A file outside that folder
						// keeps its whole upper-cased path.
						if(prjFileRelative)
							prjVarMap.Add("FilePath", scriptFileInfo.FullName.ToUpper().Replace( WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper() + @"SOURCE\".ToUpper(),""));
						else
							prjVarMap.Add("FilePath", scriptFileInfo.FullName);
						
						prjVarMap.Remove("FileType");
						// Marks this pass as a C source file; the header branch writes "H"
						// instead.
						prjVarMap.Add("FileType", "C");

						prjVarMap.Remove("LoopCount");
						prjVarMap.Add("LoopCount", count.ToString());
							
						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							// Nested commands run only after every key for the current item has
							// been set.
							cmd.proc(paraStreamFile);
						}
					}

					// Stores the final count so a following loop with contWithPrevLoop can
					// continue from it.
					curLoopCount = count;
					break;
				}

				case "HeaderFiles":
				{
					// Get all project header files within the current Project
					ArrayList headerFiles = (ArrayList)prjVarMap["HeaderFiles"];
					// Same early exit as the source branch when the map has no header list.
					if(headerFiles == null) return;

					int count = 0;

					if(contWithPrevLoop)
						count = curLoopCount;
					else
						curLoopCount = 0;

					// Mirrors the SourceFiles branch; only the list key and the FileType value
					// differ.
					foreach(string fileName in headerFiles)
					{
						count++;
							
						FileInfo scriptFileInfo = new FileInfo(fileName);

						prjVarMap.Remove("FileName");
						prjVarMap.Add("FileName", scriptFileInfo.Name);

						prjVarMap.Remove("FilePath");
						string prjFileRelativeStr = (string)prjVarMap["FilePathRelative"];
						if(prjFileRelativeStr == null)
							prjFileRelativeStr = "False";

						bool prjFileRelative = bool.Parse(prjFileRelativeStr);

						// Both sides are upper-cased, so the relative path comes out in upper
						// case.
						if(prjFileRelative)
							prjVarMap.Add("FilePath", scriptFileInfo.FullName.ToUpper().Replace( WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper() + @"SOURCE\".ToUpper(),""));
						else
							prjVarMap.Add("FilePath", scriptFileInfo.FullName);

						prjVarMap.Remove("FileType");
						prjVarMap.Add("FileType", "H");

						prjVarMap.Remove("LoopCount");
						prjVarMap.Add("LoopCount", count.ToString());

						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							cmd.proc(paraStreamFile);
						}
					}

					curLoopCount = count;
					break;
				}
				

				case "ProjectFiles":
				{
					// Get all project files within the current workspace
					ArrayList prjFiles = (ArrayList)prjVarMap["ProjectFiles"];
					if(prjFiles == null) return;

					int count = 0;
					if(contWithPrevLoop)
						count = curLoopCount;
					else
						curLoopCount = 0;

					// count is incremented before use, so each project gets its own LoopCount.
					foreach(ProjectFileInfo refPrj in prjFiles)
					{
						count++;

						prjVarMap.Remove("ProjectName");
						prjVarMap.Add("ProjectName", refPrj.name);

						prjVarMap.Remove("ProjectPath");
						// Project paths use their own switch, PrjFilePathRelative, with the same
						// "False" default and bool.Parse rules.
						string prjFileRelativeStr = (string)prjVarMap["PrjFilePathRelative"];
						if(prjFileRelativeStr == null)
							prjFileRelativeStr = "False";

						bool prjFileRelative = bool.Parse(prjFileRelativeStr);

						// Relative mode removes the solution path by a plain case-sensitive
						// replace, unlike the file branches, which upper-case both sides first.
						if(prjFileRelative)
							prjVarMap.Add("ProjectPath", refPrj.path.Replace( WorkspaceMgr.Instance.CurSlnPath, ""));
						else
							prjVarMap.Add("ProjectPath", refPrj.path);

						if(prjVarMap.Contains("ActProject"))
							prjVarMap.Remove("ActProject");

						// Names compare case-insensitively through ToUpper, so "Demo" and "DEMO"
						// both mark the active project with "Yes".
						if(WorkspaceMgr.Instance.CurActiveProject.ProjectName.ToUpper() == refPrj.name.ToUpper())
							prjVarMap.Add("ActProject", "Yes");
						else
							prjVarMap.Add("ActProject", "No");

						prjVarMap.Remove("LoopCount");
						prjVarMap.Add("LoopCount", count.ToString());

						foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
						{
							cmd.proc(paraStreamFile);
						}
					}

					curLoopCount = count;
					break;
				}
				


				case "SettingsInfo":
				{
					
					break;
				}
			}
		}
	}
}
