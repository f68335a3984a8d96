using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace DAvEDriveFxCore
{
	/// <summary>
	/// This class is for parsing the Project file template. 
	/// Script Definiton commands from the file are stored in 
	/// the ArrayScriptDefCmd. This order of the script definition 
	/// command are preserved
	/// </summary>
	public class ScriptDef
	{
		public ArrayList arrayScriptDefCmd;
		public ArrayList arrayVarInfos;
		public ArrayList arrayWSScriptDefCmd;
		private XmlTextReader reader;
		
		public string zennedexName = string.Empty;
		public string varNameInZENNEDEX = string.Empty;
		public string reqValue = string.Empty;
		/// <summary>
		/// Builds up to three command lists from the template; each stays null when its element is
		/// missing.
		/// </summary>
		public ScriptDef(string prjTmplFile)
		{
			try
			{
				XmlTextReader defReader = new XmlTextReader (prjTmplFile);
				XmlDocument defDoc      = new XmlDocument ();
				defDoc.Load (defReader);
				defReader.Close ();
				
				string nodeTxtValue=null;
				StringReader nodeTextReader = null;
				

				// Get the Atributes  assigned to	user template
				zennedexName=defDoc.DocumentElement.GetAttribute ("ZENNEDEXName");
				varNameInZENNEDEX=defDoc.DocumentElement.GetAttribute ("VarNameInZENNEDEX");
				reqValue=defDoc.DocumentElement.GetAttribute ("ReqValue");

				//get the project file commands from Project File Template
				XmlNode projectFileNode=defDoc.SelectSingleNode ("/UserTemplate/PrjFileTemplate");
				if (projectFileNode!=null)
				{
					// OuterXml is re-read by a fresh reader so ParseScript sees only this subtree
					// and stops at its end.
					nodeTxtValue = projectFileNode.OuterXml;
					arrayScriptDefCmd = new ArrayList();
					nodeTextReader = new StringReader(nodeTxtValue);
					reader = new XmlTextReader (nodeTextReader);					
					ParseScript (arrayScriptDefCmd);
					reader.Close();
					nodeTextReader.Close ();
				}
				
				//get the variables info
				XmlNode varInfoNode = defDoc.SelectSingleNode ("/UserTemplate/VarInfos");
				if (varInfoNode!=null)
				{
					nodeTxtValue = varInfoNode.OuterXml;
					arrayVarInfos = new ArrayList();
					nodeTextReader = new StringReader(nodeTxtValue);
					reader = new XmlTextReader (nodeTextReader);					
					ParseScript (arrayVarInfos);
					reader.Close();
					nodeTextReader.Close ();
				}
				
				// get the batch file/workspace  file commands from Batch / Workspace File Template					
				XmlNode wsFileNode=defDoc.SelectSingleNode ("/UserTemplate/WSFileTemplate");
				if (wsFileNode!=null)
				{
					nodeTxtValue = wsFileNode.OuterXml;
					arrayWSScriptDefCmd = new ArrayList();
					nodeTextReader = new StringReader(nodeTxtValue);
					reader = new XmlTextReader (nodeTextReader);					
					ParseScript (arrayWSScriptDefCmd);
					reader.Close();
					nodeTextReader.Close ();
				}				
			}		
			catch
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError ("Generate Project File","Generate Project File","Error in reading the project file template.",Severity.Error);
			}		
		}

		/// <summary>
		/// Method for parsing the script
		/// </summary>
		/// <param name="paramArrayScriptDefCmd"></param>
		public void ParseScript(ArrayList paramArrayScriptDefCmd)
		{
			bool endOfFileReached=false;
			while (!endOfFileReached)
			{
				try
				{
					//goto next node from Reader
					reader.Read();					
					reader.MoveToContent();		
					
					//handle elements according to their tags.
					switch (reader.Name)
					{
						
						case "Print":
							// Print attributes are positional: text, file path, then the
							// path-is-variable flag, all kept as strings.
							reader.MoveToNextAttribute();
							string txtToPrint = reader.Value;
							reader.MoveToNextAttribute ();
							string strFilePath = reader.Value;
							reader.MoveToNextAttribute ();
							string strFilePathIsVariable = reader.Value;
							
							PrintCmd printCmd = new PrintCmd (txtToPrint,strFilePath,strFilePathIsVariable);
							paramArrayScriptDefCmd.Add (printCmd);
							continue;
						
						case "Loop":
							if ((reader.NodeType == XmlNodeType.Element)) 
							{
								//Reading dir start elements
								reader.MoveToNextAttribute();
								string dirPath = reader.Value;	
								reader.MoveToNextAttribute ();
								string selCrit = reader.Value;
								reader.MoveToNextAttribute ();
								string varName4CurInd = reader.Value;
								reader.MoveToNextAttribute ();
								string strWSMatchNeeded=reader.Value;
								reader.MoveToNextAttribute ();
								string strGenPlotScriptNeeded = reader.Value;
								
								// Attributes are read by position, not by name, so the template
								// must list them in this order; a missing or non-boolean flag
								// makes Boolean.Parse throw and ends parsing.
								LoopCmd dirScrCmd = new LoopCmd (dirPath,selCrit,varName4CurInd,System.Boolean.Parse (strWSMatchNeeded),System.Boolean.Parse (strGenPlotScriptNeeded));
								// Recursion shares the same reader, so the nested call consumes
								// the loop body and returns at the matching end tag before the
								// loop is added.
								ParseScript (dirScrCmd.arrayScriptDefCmd);
								paramArrayScriptDefCmd.Add (dirScrCmd);
								continue;
							}
							//end of the loop block
							return;
						case "Section":
							if ((reader.NodeType == XmlNodeType.Element)) 
							{
								//Reading dir start elements
								reader.MoveToNextAttribute();
								string secName = reader.Value;			
								reader.MoveToNextAttribute ();							
								string secCondLine = reader.Value;
								SectionCmd sectCmd = new SectionCmd (secName,secCondLine);
								ParseScript (sectCmd.arrayScriptDefCmd);
								paramArrayScriptDefCmd.Add (sectCmd);
								continue;
							}
							// A Section end tag ends the nested call for that Section's block.
							return;
						case "VarInfo":
							// Six positional attributes; the two flags must parse as booleans or
							// the whole parse stops through the catch below.
							reader.MoveToNextAttribute();
							string varName = reader.Value;	
							reader.MoveToNextAttribute ();
							string isSplVar = reader.Value;
							reader.MoveToNextAttribute();
							string val= reader.Value;	
							reader.MoveToNextAttribute ();
							string isFromZENNEDEX=reader.Value;
							reader.MoveToNextAttribute ();
							string ZENNEDEXName = reader.Value;
							reader.MoveToNextAttribute ();
							string varNameInZENNEDEX = reader.Value;
							
							VarInfo varInfo = new VarInfo (varName,System.Boolean.Parse (isSplVar),val,System.Boolean.Parse (isFromZENNEDEX),ZENNEDEXName,varNameInZENNEDEX);
							paramArrayScriptDefCmd.Add(varInfo);
							continue;						
					}
					//onward to next node - break here if Reader has reached end of file
					if (reader.ReadState==ReadState.EndOfFile)
					{
						endOfFileReached=true;
					}
				}
				catch
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError ("Generate Project File","Generate Project File","Error in generating Project file.",Severity.Error);
                    endOfFileReached = true;
				}
			}
		}

		/// <summary>
		/// Method for generating the prject file
		/// </summary>
		/// <param name="outputFileName"></param>
		public void GeneratePrjFile (string outputFileName)
		{
			// Commands write in list order, and each command writes its own nested commands.
			StreamWriter sw = new StreamWriter (outputFileName);
			foreach (ScriptDefCmd sdc in arrayScriptDefCmd)
			{
				sdc.proc (sw);
			}
			sw.Close();
		}

		/// <summary>
		/// Method for generating workspace file/batch file.
		/// </summary>
		/// <param name="outputFileName"></param>
		public void GenerateWSFile (string outputFileName) 
		{
			// A template without a WSFileTemplate has no workspace commands, and no file is written.
			if (arrayWSScriptDefCmd == null)
				return;
			StreamWriter sw = new StreamWriter (outputFileName);
			foreach (ScriptDefCmd sdc in arrayWSScriptDefCmd)
			{
				sdc.proc (sw);
			}
			sw.Close();
		}
	}
}
