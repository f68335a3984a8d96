/*
 * Loads a user template XML file and turns three optional sections into lists of command objects:
 * the project-file template, the variable definitions and the workspace-file template. ParseScript
 * walks each section with a forward-only reader held in a field, recursing into Loop and Section
 * elements so their bodies become child lists, and returning when it meets their end tags.
 * GeneratePrjFile and GenerateWSFile then run the top-level commands in order against one output
 * stream. Attribute values are read by position, so the template's attribute order must match what
 * each case expects.
 */
using System.Collections;
using System.IO;
using System.Xml;
using iDAvE;

namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for ScriptDef.
	/// </summary>
	///

	public class ScriptDef
	{
		public string zennedexName = string.Empty;
		public string varNameInZENNEDEX = string.Empty;
		public string reqValue = string.Empty;
		
		public ArrayList arrayScriptDefCmd;
		public ArrayList arrayVarInfos;
		public ArrayList arrayWSScriptDefCmd;
		/// <summary>
		/// Shared by every recursive ParseScript call on the current section; each nested call
		/// continues reading from where its caller stopped.
		/// </summary>
		XmlTextReader reader;


		/// <summary>
		/// A failure while loading or parsing is reported here; the lists that were not reached
		/// stay null.
		/// </summary>
		public ScriptDef(string prjTmplFile)
		{
			try
			{
				XmlTextReader prjRdr = new XmlTextReader(prjTmplFile);
				prjRdr.XmlResolver = null;

				XmlDocument docPrjFile = new XmlDocument();
				docPrjFile.Load(prjRdr);
				// The template file is released once loaded; each section is then parsed again
				// from its own OuterXml string.
				prjRdr.Close();

				string outerXML = null;
				System.IO.StringReader sr = null;

				// GetAttribute returns an empty string for a missing attribute, so these fields
				// stay empty rather than null.
				zennedexName = docPrjFile.DocumentElement.GetAttribute("ZENNEDEXName");
				varNameInZENNEDEX = docPrjFile.DocumentElement.GetAttribute("VarNameInZENNEDEX");
				reqValue = docPrjFile.DocumentElement.GetAttribute("ReqValue");
				
				// A missing section leaves its list null.
				XmlNode prjTemplateNode = docPrjFile.SelectSingleNode("/UserTemplate/PrjFileTemplate");
				if(prjTemplateNode != null)
				{
					outerXML = prjTemplateNode.OuterXml;
					arrayScriptDefCmd = new ArrayList();
					// A separate reader per section makes ParseScript reach end of input at that
					// section's close instead of running into the next section.
					sr = new System.IO.StringReader(outerXML);
					reader = new XmlTextReader(sr);
					ParseScript(arrayScriptDefCmd);
					reader.Close();
					sr.Close();
				}
						
				XmlNode node = docPrjFile.SelectSingleNode("/UserTemplate/VarInfos");
				if(node != null)
				{
					outerXML = node.OuterXml;
					arrayVarInfos = new ArrayList();
					sr = new System.IO.StringReader(outerXML);
					reader = new XmlTextReader(sr);
					ParseScript(arrayVarInfos);
					reader.Close();
					sr.Close();
				}
				
				XmlNode wsTmp = docPrjFile.SelectSingleNode("/UserTemplate/WSFileTemplate");
				if(wsTmp != null)
				{
					outerXML = wsTmp.OuterXml;
					arrayWSScriptDefCmd = new ArrayList();
					sr = new System.IO.StringReader(outerXML);
					reader = new XmlTextReader(sr);
					ParseScript(arrayWSScriptDefCmd);
					reader.Close();
					sr.Close();
				}

			}
			catch
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Generate Project File", "Generate Project File", "Error in reading the project file template.", Severity.Fatal);
			}
		}

		/// <summary>
		/// Reads nodes until the reader's input ends, or until a Loop or Section end tag returns
		/// from a nested call; elements with other names, such as the section root, are passed
		/// over. Any exception shows a Fatal error and ends this level, keeping what was added so
		/// far.
		/// </summary>
		public void ParseScript(ArrayList paramArrayScriptDefCmd)
		{
			bool endReached = false;
			while(!endReached)
			{
				try
				{
					reader.Read();
					// MoveToContent skips whitespace, comments and processing instructions, so
					// reader.Name gives the next element or end tag.
					reader.MoveToContent();
					switch(reader.Name)
					{
						case "Print":
						{
							// Print takes three attributes in this fixed order: on, section name,
							// include; reordered attributes land in the wrong parameters.
							reader.MoveToNextAttribute();
							string on = reader.Value;

							reader.MoveToNextAttribute();
							string sectionName = reader.Value;

							reader.MoveToNextAttribute();
							string include = reader.Value;

							ScriptDefCmd scriptCmd = new PrintCmd(on, sectionName, include);
							paramArrayScriptDefCmd.Add(scriptCmd);
						}
							break;
				
						case "Loop":
						{
							// Start tag: read five attributes in order, then recurse so the Loop
							// body fills loopCmd's own list; the closing Loop tag, met by that
							// nested call, makes it return.
							if(reader.NodeType == XmlNodeType.Element)
							{
								reader.MoveToNextAttribute();
								string on = reader.Value;

								reader.MoveToNextAttribute();
								string filter = reader.Value;

								reader.MoveToNextAttribute();
								string filterValue = reader.Value;
								

								reader.MoveToNextAttribute();
								string modify = reader.Value;
								
								reader.MoveToNextAttribute();
								string contWithPrevLoop = reader.Value;

								// bool.Parse throws on anything but True or False; the catch below
								// reports it and stops parsing at this level.
								LoopCmd loopCmd = new LoopCmd(on, filter, filterValue, bool.Parse(modify), bool.Parse(contWithPrevLoop));
								ParseScript(loopCmd.arrayScriptDefCmd);
								paramArrayScriptDefCmd.Add(loopCmd);
							}
							else
								return;
						}
							break;

						case "Section":
						{
							// A Section end tag is not an element; returning ends the nested call
							// that is filling the section's body.
							if(reader.NodeType == XmlNodeType.Element)
							{
								reader.MoveToNextAttribute();
								string sectionName = reader.Value;

								reader.MoveToNextAttribute();
								string include = reader.Value;

								SectionCmd sectionCmd = new SectionCmd(sectionName, include);
								ParseScript(sectionCmd.arrayScriptDefCmd);
								paramArrayScriptDefCmd.Add(sectionCmd);
							}
							else
								return;
						}
							break;

						case "VarInfo":
						{
							// VarInfo takes six attributes in this fixed order, and bool.Parse is
							// applied to the second and fourth.
							reader.MoveToNextAttribute();
							string varName = reader.Value;

							reader.MoveToNextAttribute();
							string isSplVariable = reader.Value;

							reader.MoveToNextAttribute();
							string varValue = reader.Value;

							reader.MoveToNextAttribute();
							string isFromZENNEDEX = reader.Value;

							reader.MoveToNextAttribute();
							string zennedexName = reader.Value;

							reader.MoveToNextAttribute();
							string varNameInZENNEDEX = reader.Value;

							VarInfo varInfo = new VarInfo(varName, bool.Parse(isSplVariable), varValue, bool.Parse(isFromZENNEDEX), zennedexName, varNameInZENNEDEX);
							paramArrayScriptDefCmd.Add(varInfo);
						}
							break;
					}

					// End of file comes after the section's closing tag has been read, which ends
					// the outermost call.
					if(reader.ReadState == ReadState.EndOfFile)
						endReached = true;
				}
				catch 
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("Generate Project File", "Generate Project File", "Error in generating Project file.", iDAvE.Severity.Fatal);
					endReached = true;
				}
			}
		}

		/// <summary>
		/// Creates or overwrites outputFileName and runs the project commands in template order
		/// against that one stream.
		/// </summary>
		public void GeneratePrjFile(string outputFileName)
		{
			StreamWriter sw = new StreamWriter(outputFileName);

			foreach(ScriptDefCmd cmd in arrayScriptDefCmd)
			{
				cmd.proc(sw);
			}

			sw.Close();
		}
		
		public void GenerateWSFile(string outputFileName)
		{
			// A template without a WSFileTemplate has no workspace commands, and no file is written.
			if(arrayWSScriptDefCmd == null)
				return;
			StreamWriter sw = new StreamWriter(outputFileName);

			foreach(ScriptDefCmd cmd in arrayWSScriptDefCmd)
			{
				cmd.proc(sw);
			}

			sw.Close();
		}
	}
	
	/// <summary>
	/// Name and value pair; Tostring, with a lower-case s, returns the value and does not override
	/// object.ToString.
	/// </summary>
	public class PrjVariable
	{
		public string name = string.Empty;
		public string varValue = string.Empty;

		public PrjVariable(string paraName, string paraVarValue)
		{
			name = paraName;
			varValue = paraVarValue;
		}

		public string Tostring()
		{
			return varValue;
		}
	}


	/// <summary>
	/// Holds the six attributes of one VarInfo element; those read from the VarInfos section end up
	/// in arrayVarInfos.
	/// </summary>
	public class VarInfo
	{
		public string name;
		public bool isSplVariable;
		public string val;
		public bool isFromZENNEDEX;
		public string zennedexName;
		public string varNameInZENNEDEX;

		public VarInfo(string paramName, 
					   bool paramIsSplVariable, 
					   string paramVal, 
					   bool paramIsFromZENNEDEX,
					   string paramZENNEDEXName,
					   string paramVarNameInZENNEDEX)
		{
			name = paramName;
			isSplVariable = paramIsSplVariable;
			val = paramVal;
			isFromZENNEDEX = paramIsFromZENNEDEX;
			zennedexName = paramZENNEDEXName;
			varNameInZENNEDEX = paramVarNameInZENNEDEX;
		}
	}
}
