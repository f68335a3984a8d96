using System;
using System.Collections;
using System.IO;

namespace DAvEDriveFxCore
{
	public abstract class ScriptDefCmd
	{
		//-----------------------------------------------------
		// NAME       : proc (Abstract Method)
		//-----------------------------------------------------
		// INPUT      :
		//
		// paraStreamFile : Output Steam Path
		//
		// OUTPUT     :
		// RETURN     :
		//-----------------------------------------------------
		// DESCRIPTION:
		// 
		//-----------------------------------------------------
		public abstract  void proc(StreamWriter paraStreamFile);
	}

	public class LoopCmd : ScriptDefCmd
	{
		public ArrayList arrayScriptDefCmd;
		string on;
		string filter;
		string filterValue;
		bool modify;
		bool contWithPrevLoop;
		
		/// <summary>
		/// The counter is static and shared by every loop, so a loop with contWithPrevLoop
		/// continues numbering from whichever loop finished last.
		/// </summary>
		static int curLoopCount = 0;

		//-----------------------------------------------------
		// NAME       : LoopCmd
		//-----------------------------------------------------
		// INPUT      :
		// paramOn               : list the loop iterates on
		// paramFilter           : filter name
		// paramFilterVal        : filter value
		// paramModify           : modify flag
		// paramContWithPrevLoop : continue the loop count of the previous loop
		//
		// OUTPUT     :
		// RETURN     :
		//-----------------------------------------------------
		// DESCRIPTION:
		// Stores the loop settings and creates the empty loop body
		//-----------------------------------------------------


		public LoopCmd(string paramOn,string paramFilter,string paramFilterVal,bool paramModify,bool paramContWithPrevLoop)
		{
			//Assignments
			on = paramOn;
			filter = paramFilter;
			filterValue = paramFilterVal;
			modify = paramModify;
			contWithPrevLoop = paramContWithPrevLoop;

			//Cretae new ArrayList
			arrayScriptDefCmd = new ArrayList();
		}

		//-----------------------------------------------------
		// NAME       : proc
		//-----------------------------------------------------
		// INPUT      :
		//
		// paraStreamFile : Output Steam Path
		//
		// OUTPUT     :
		// RETURN     :
		//-----------------------------------------------------
		// DESCRIPTION:
		// 
		//-----------------------------------------------------
		public override void proc(StreamWriter paraStreamFile)
		{
			// Get the handle to the hashMap
			// which contains macro name string and their
			// value
			// variables for loop are put in here

			
			// Get the current shared hashMap
			Hashtable tmp = WorkspaceMgr.Instance.GetActvPrjVarMap();

			// Any value of on other than the three cases below produces no output.
			switch(on)
			{
				// Loop Source File
                case "SourceFiles":
				{
					// Get SourceFiles List
					ArrayList paraArray = (ArrayList) tmp["SourceFiles"];

					// A missing list ends processing before curLoopCount is reset or updated.
					if (paraArray == null)
						return;

					// iterate every file in the list
					int loopCount = 0;

					// For example, if the previous loop ended at 3, the first file here gets
					// LoopCount 4.
					if (this.contWithPrevLoop == true)
					{
						loopCount = LoopCmd.curLoopCount;
					}
					else
					{
						LoopCmd.curLoopCount = 0;
					}
					foreach(string path in paraArray)
					{
						// keep track of DO Loop Count
						loopCount++;

						FileInfo fileInfo = new FileInfo(path);
						// Source File
						tmp.Remove("FileName");
						tmp.Add("FileName",fileInfo.Name);

						// Complete Path
						tmp.Remove("FilePath");

						// check whether Path containes Variable has
						// not been specified
						// which means the Full path should be setup
                        // Do Relative Expansion
						string relPath = (string)tmp["FilePathRelative"];
						// A missing FilePathRelative means absolute paths. Any value other than
						// "True" or "False" (case-insensitive) makes Boolean.Parse throw.
						if (relPath == null)
                            relPath = "False";

						// Check if Relative Path is required
						bool relativePath = Boolean.Parse(relPath);
						// The relative form is upper-cased and has ProjectDir + "SOURCE\\"
						// removed. For example "C:\\P\\Source\\a.c" with ProjectDir "C:\\P\\"
						// gives "A.C". This assumes ProjectDir ends with a backslash.
						if (relativePath == true)
							tmp.Add("FilePath",fileInfo.FullName.ToUpper(). 
                            Replace(WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper()
							+ "Source\\".ToUpper(),
                            ""));
						else
							tmp.Add("FilePath",fileInfo.FullName);

						// File Type
						tmp.Remove("FileType");
						tmp.Add("FileType","C");

						// Loop Count
						tmp.Remove("LoopCount");
						tmp.Add("LoopCount",loopCount.ToString());

						//
						// Loop Body
						//
						foreach(ScriptDefCmd itr in arrayScriptDefCmd)
						{
							// Nested commands read the variables set above, so they must be set
							// before the body runs.
							itr.proc(paraStreamFile);
						}
					}
					// Stores the last count so that a following loop with contWithPrevLoop can go
					// on from it.
					curLoopCount = loopCount;
					break;

				}
				// Loop For Header Files
				case "HeaderFiles":
				{
					// Get HeaderFile List
					ArrayList paraArray = (ArrayList) tmp["HeaderFiles"];

					if (paraArray == null)
						return;

					int loopCount = 0;

					if (this.contWithPrevLoop == true)
					{
						loopCount = LoopCmd.curLoopCount;
					}
					else
					{
						LoopCmd.curLoopCount = 0;
					}

					// iterate every file in the list
					foreach(string path in paraArray)
					{
						// keep track of DO Loop Count
						loopCount++;

						FileInfo fileInfoName  = new FileInfo(path);

						// Source File
						tmp.Remove("FileName");
						tmp.Add("FileName",fileInfoName.Name);

						// Complete Path
						tmp.Remove("FilePath");

						// check whether Path containes Variable has
						// not been specified
						// which means the Full path should be setup
                        // Do Relative Expansion
						string relPath2 = (string)tmp["FilePathRelative"];
						if (relPath2 == null)
                            relPath2 = "False";

						// Check if Relative Path is required
						bool relativePath = Boolean.Parse(relPath2);
						if (relativePath == true)
							tmp.Add("FilePath",fileInfoName.FullName.ToUpper().
                            Replace(WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper()
							+ "Source\\".ToUpper(),
                            ""));
						else
							tmp.Add("FilePath",fileInfoName.FullName);

						// File Type
						tmp.Remove("FileType");
						tmp.Add("FileType","H");

						// Loop Count
						tmp.Remove("LoopCount");
						tmp.Add("LoopCount",loopCount.ToString());

						//
						// Loop Body
						//
						foreach(ScriptDefCmd itr in arrayScriptDefCmd)
						{
							itr.proc(paraStreamFile);
						}
					}
					curLoopCount = loopCount;
					break;
				}
				//
				// loop for iterating the Projects
				//
				case "ProjectFiles":
				{
					// Get ProjectFiles List
					ArrayList paraArray = (ArrayList) tmp["ProjectFiles"];

					if (paraArray == null)
						return;

					// iterate every file in the list
					int loopCount = 0;

					if (this.contWithPrevLoop == true)
					{
						loopCount = LoopCmd.curLoopCount;
					}
					else
					{
						LoopCmd.curLoopCount = 0;
					}

					// This list holds ProjectFileInfo objects, not path strings as in the two file
					// loops.
					foreach(ProjectFileInfo fileInfo in paraArray)
					{
						// keep track of DO Loop Count
						loopCount++;
						
						// Project's name
						tmp.Remove("ProjectName");
						tmp.Add("ProjectName", fileInfo.name);

						// Complete Path
						tmp.Remove("ProjectPath");

						// check whether Path containes Variable has
						// not been specified
						// which means the Full path should be setup
                        // Do Relative Expansion
						string relPath3 = (string)tmp["PrjFilePathRelative"];
						if (relPath3 == null)
                            relPath3 = "False";

						// Check if Relative Path is required
						bool relativePath = Boolean.Parse(relPath3);
						// Every occurrence of CurSlnPath is removed from the path, with
						// case-sensitive matching.
						if (relativePath == true)
							tmp.Add("ProjectPath", fileInfo.path.Replace(WorkspaceMgr.Instance.CurSlnPath, ""));
						else
							tmp.Add("ProjectPath", fileInfo.path);

						// Check if the project is the current active
						// one
						if (tmp.Contains("ActProject"))
						{
							tmp.Remove("ActProject");
						}

						// Names are compared case-insensitively through ToUpper to set ActProject
						// to Yes or No.
						if(WorkspaceMgr.Instance.CurActiveProject.ProjectName.ToUpper() == 
							fileInfo.name.ToUpper())
						{
							tmp.Add("ActProject", "Yes");
						}
						else
						{
							tmp.Add("ActProject", "No");
						}
						
						// Loop Count
						tmp.Remove("LoopCount");
						tmp.Add("LoopCount",loopCount.ToString());

						//
						// Loop Body
						//
						foreach(ScriptDefCmd itr in arrayScriptDefCmd)
						{
							itr.proc(paraStreamFile);
						}
					}
					curLoopCount = loopCount;
					break;
				}
			}
		}
	}
		
	public class PrintCmd : ScriptDefCmd
	{
		string text;
		string modify;
		string  indent;
		ArrayList varNames;
		
		//-----------------------------------------------------
		// NAME       : PrintCmd
		//-----------------------------------------------------
		// INPUT      :
		// 
		// paramText   : Text that is to be wrote to output file
		// paramModify : modify text(true that is directory is added in [Do] Loop
		// paramIndent : Indentation Level
		//
		// OUTPUT     :
		// RETURN     :
		//-----------------------------------------------------
		// DESCRIPTION:
		// Stores the text and collects its script variable names
		//-----------------------------------------------------
		public PrintCmd(string paramText,string paramModify,string paramIndent)
		{
			//Assignments
			text = paramText;
			modify = paramModify;
			indent = paramIndent;
			// Variable names are taken once, when the command is built. proc only substitutes
			// them.
			varNames = GetVarNames(text);
		}
		
		//-----------------------------------------------------
		// NAME       : proc
		//-----------------------------------------------------
		// INPUT      :
		//
		// paraStreamFile : Output Steam Path
		//
		// OUTPUT     :
		// RETURN     :
		//-----------------------------------------------------
		// DESCRIPTION:
		//
		//-----------------------------------------------------
		public override void proc(StreamWriter paraStreamFile)
		{
			Hashtable tmp = WorkspaceMgr.Instance.GetActvPrjVarMap();
			string textInReader = text;
			
			// For All the variables check if they need replacement Keyword replacement
			// ASsumption is that all variables have already been resolved
			
			// We are verifying whether the variable names taken from text is correct by extra checing if variable is contained in this text fileA
			foreach(string var in varNames)
			{
				// A name absent from the map is replaced with an empty string, because Replace
				// treats a null value as an empty string.
				if(text.IndexOf(var)>-1)
				{
					// If Variable the actual replacement
					textInReader  = textInReader.Replace("%"+var+"%", (string)tmp[var]);
				}
			}
			paraStreamFile.WriteLine(textInReader);
		}
		
		//-----------------------------------------------------
		// NAME       : GetVarNames
		//-----------------------------------------------------
		// 
		// INPUT      :
		// line		 - Line String that contains text WCharacters
		//
		// OUTPUT     :
		// RETURN     : list of script variable names
		//-----------------------------------------------------
		// DESCRIPTION:
		// Parses through the Line and collects the names
		// of every %Variable% occurrence.
		//-----------------------------------------------------		
		private ArrayList GetVarNames(string line)
		{
			ArrayList varList = new ArrayList();
			string macroName;
			int num;
			int num1;
			
			// First locate every %
			// For every % check whether its followed by a string and it if is so is there another %
			// If a string followed by % exists indeed then the strings are taken as script variable names.
			// And Alos remove the part of the text that was read
			string tempStr = line;
			// i is pushed forward through j as each %name% pair is consumed. The loop stops once
			// no further % is found in the text that remains.
			for(int i=0;i<line.Length;i++)
			{
				int j = i;
				// A lone % with no closing % is skipped. For example "%A% and %B" gives only "A".
				num = tempStr.IndexOf("%");
				if(num>-1)
				{
					// Push j to global j
					j = j + num;
					
					// Remove all characters upto %(including) from tempStr
					tempStr = tempStr.Remove(0,num+1);
					
					// find the second % in the rest of the portion
					num1 = tempStr.IndexOf("%");
					
					if(num1 > -1)
					{
						// push j to global j
						j = j + num1;
						
						// cut the string between % ,assume it to be script var
						// and store result in macroName
						// start from zero index and cut the entire string
						// Remove assumes this particular arguments and cuts the tempStr
						macroName =  tempStr.Remove(num1,tempStr.Length - num1);
						
						// make it part of list
						// Later few of them might be replaced and returned back
						varList.Add(macroName);
						
						j = j + 1;
						
						// remove macroName as a substring from tempStr
						// start index (0) for removal
						// end index (macroName.length + 1)
						// Also added %. increment j accordingly
						tempStr = tempStr.Remove(0,macroName.Length + 1);
						
						// make j the new i
						i = j;
					}
					else
						i = j;
					
				}//if(num>-1)
				
			}// for(i=0;i<line.Length;i++)
			
			return varList; 
		}
	}
}
