using System;
using System.Xml;
using System.Xml.Serialization;

namespace CGenerator
{
	/// <summary>
	/// Maps the xml manifest file to local structure variables.
	/// The rootnode is at CodeGeneratorXML [ref: CGen.zennedex generation workspace]
	/// </summary>
	[XmlRoot("CGENMANIFEST")]
	public class CGenManifest
	{
		/// <summary>
		/// Each mapped field must stay public, since XmlSerializer fills only public fields and
		/// properties.
		/// </summary>
		[XmlAttribute("Name")]
		public string zennedexName;						// ZENNEDEX which generated this file.
		[XmlElement("CodeBlock")]
		public CodeBlock[] codeBlocks;				// Array of code blocks, refer CGenImplementor.GenFromManifest()
		[XmlElement("Generate")]
		public HeaderBlock[] gnrtHeader;			// Array of header blocks, refer CGenImplementor.GenFromManifest()

		public string ZENNEDEXName { get { return (zennedexName); } }
		public CodeBlock[] CodeBlocks { get { return (codeBlocks); } }
		/// <summary>
		/// Throws when the manifest has no CodeBlock element, because the serializer leaves the
		/// array null rather than empty.
		/// </summary>
		public int CodeBlkLen { get { return (CodeBlocks.Length); } }
		public HeaderBlock[] HeaderBlocks { get { return (gnrtHeader); } }
		/// <summary>
		/// Throws when the manifest has no Generate element, for the same reason as CodeBlkLen.
		/// </summary>
		public int HdrBlkLen { get { return (HeaderBlocks.Length); } }

		/// <summary>
		/// XmlSerializer requires a public parameterless constructor; removing it breaks
		/// deserialization.
		/// </summary>
		public CGenManifest() {}
		/// <summary>
		/// The index must be in 0..CodeBlkLen-1; out-of-range values throw
		/// IndexOutOfRangeException.
		/// </summary>
		public CodeBlock GetCodeBlock(int index) { return(CodeBlocks[index]); }
		public HeaderBlock GetHdrBlock(int index) { return(HeaderBlocks[index]); }
	}

	/// <summary>
	/// A CodeBlock is a group of Copy and/or Delete operation that is
	/// associated with a flag. If the flag maps to a true value then associated
	/// copy files are performed. If a flag maps to a false value then
	/// associated Delete file are performed.
	/// </summary>
	public class CodeBlock
	{
		[XmlAttribute("Name")]
		public string codeBlockName;			// User supplied code block name.
		[XmlAttribute("Flag")]
		public string flag;						// bool flag that is mapped to a user variable.
		/// <summary>
		/// Each Copy child element becomes one entry; elements of different kinds may interleave in
		/// the XML and are gathered per name.
		/// </summary>
		[XmlElement("Copy")]
		public CopyFile[] copyFiles;			// Array of copy files.
		[XmlElement("DeleteIfTrue")]
		public DeleteFile[] delTFiles;			// Array of Delete files that need to be deleted if flag is true.
		[XmlElement("DeleteIfFalse")]
		public DeleteFile[] delFFiles;			// Array of Delete files that need to be deleted if flag is false.
		/// <summary>
		/// Returns the code block name.
		/// </summary>
		public string CodeBlockName { get { return(codeBlockName); } }
		/// <summary>
		/// Returns the flag variable. 
		/// </summary>
		public string FlagVar { get { return(flag); } }
		/// <summary>
		/// Returns the DeleteFiles array.
		/// </summary>
		public DeleteFile[] DeleteTFiles { get { return(delTFiles); } }
		/// <summary>
		/// Returns the DeleteFiles array.
		/// </summary>
		public DeleteFile[] DeleteFFiles { get { return(delFFiles); } }
		/// <summary>
		/// Returns the CopyFiles array.
		/// </summary>
		public CopyFile[] CopyFiles { get { return(copyFiles); } }
		/// <summary>
		/// Returns the #CopyFile.
		/// </summary>
		public int CopyFilesLen { get { return (CopyFiles.Length); } }
		/// <summary>
		/// Returns the lenght of DeleteTFiles
		/// </summary>
		public int DeleteTFilesLen { get { return (DeleteTFiles.Length); } }
		/// <summary>
		/// Returns the lenght of DeleteFFiles
		/// </summary>
		public int DeleteFFilesLen { get { return (DeleteFFiles.Length); } }

		public CodeBlock() {}
		/// <summary>Returns the indexed element of CopyFiles array.</summary>
		public CopyFile GetCopyBlock(int index) { return(CopyFiles[index]); }
		/// <summary>Returns the indexed element of deltFiles array.</summary>
		public DeleteFile GetDeleteTBlock(int index) { return(DeleteTFiles[index]); }
		/// <summary>Returns the indexed element of delfFiles array.</summary>
		public DeleteFile GetDeleteFBlock(int index) { return(DeleteFFiles[index]); }
	}

	/// <summary>
	/// Simple Delete block. This block encapsulates a group of delete files, which are
	/// deleted based on the condition specified.
	/// </summary>
	public class DeleteBlock
	{
		[XmlAttribute("Name")]
		public string codeBlockName;			// User supplied code block name.
		[XmlAttribute("Flag")]
		public string flag;						// bool flag that is mapped to a user variable.
		/// <summary>
		/// Maps Delete child elements; CodeBlock uses DeleteIfTrue and DeleteIfFalse, so this type
		/// does not read those elements.
		/// </summary>
		[XmlElement("Delete")]
		public DeleteFile[] files;				// Array of DeleteFiles.

		/// <summary>
		/// Returns the code block name.
		/// </summary>
		public string CodeBlockName { get { return(codeBlockName); } }
		/// <summary>
		/// Returns the flag variable. 
		/// </summary>
		public string FlagVar { get { return(flag); } }
		/// <summary>
		/// Returns DeleteFile that needs to be deleted if flag is true.
		/// </summary>
		public DeleteFile[] Files { get { return(files); } }
		/// <summary>
		/// Returns number of DeleteFiles block in this this delete block.
		/// </summary>
		public int FilesLen { get { return(Files.Length); } }

		public DeleteBlock() {}
		/// <summary>Returns the indexed element of DeleteFiles array.</summary>
		public DeleteFile GetDeleteBlock(int index) { return(Files[index]); }
	}

	/// <summary>
	/// CopyFile that is associated with a CodeBlock / flag. If the flag is true
	/// this file is copied, else it is not copied.
	/// </summary>
	public class CopyFile
	{
		[XmlAttribute("Source")]
		public string source;				// Source File. Generally supplied like ".....\Prev\<File>"
		[XmlAttribute("Dest")]
		public string destn;				// Destination File. Supplied like ....\Final\DaveObjects\<file>
		/// <summary>
		/// Every attribute here is optional to the serializer, so a missing one leaves its field
		/// null.
		/// </summary>
		[XmlAttribute("Cmd")]
		public string command;				// Command used to copy the Source file to Destn file.

		public string Source { get { return(source); } }
		public string Destn { get { return(destn); } }
		public string Command { get { return(command); } }

		public CopyFile(){}
	}

	/// <summary>
	/// DeleteFile that is associated with a CodeBlock / Flag. If the flag is true.
	/// this file will be deleted, else it will not 
	/// </summary>
	public class DeleteFile
	{
		[XmlAttribute("Output")]
		public string output;				// Output File. supplied like .....\Final\DaveObjects\<file>

		public string Output { get { return(output); } }

		public DeleteFile(){}
	}

	/// <summary>
	/// Header block for HeaderGenerator. This block is part of
	/// GenerateStruct, which is a root node of generate.xml. Check
	/// Templates\GenerateStruct.xsd file
	/// </summary>
	public class HeaderBlock
	{
		[XmlAttribute("File")]
		public string file;							// Template xml.
		[XmlAttribute("VarGroup")]
		public string varGroup;						// The variable group name used for context mapping.

		public string File { get { return(file); } }
		public string VarGroup { get { return (varGroup); } }

		public HeaderBlock() {}
	}

	/// <summary>
	/// This is a global structure that is used in HeaderCodeGenerator.cs. This structure maps
	/// the UserTemplate.xsd. This structure helps the user to adapt his own code migration
	/// and documentation strategy.
	/// </summary>
	[XmlRoot("UserTemplate")]
	public class CGenTemplate
	{
		[XmlAttribute("CommentStart")]
		public string commentStart;
		[XmlAttribute("CommentEnd")]
		public string commentEnd;
		[XmlAttribute("CodeMaxCharacters")]
		public string codeMaxCharacters;
		[XmlAttribute("DocLineStart")]
		public string docLineStart;
		[XmlAttribute("DocLineEnd")]
		public string docLineEnd;
		[XmlAttribute("DocMaxCharacters")]
		public string docMaxCharacters;
		[XmlAttribute("Ignore")]
		public string ignore;
		[XmlElement("Tag")]
		public TagRule[] tags;
		[XmlElement("Config")]
		public ConfigRule config;

		public string CommentStart { get { return(commentStart); } }
		public string CommentEnd { get { return(commentEnd); } }
		public string DocLineStart { get { return(docLineStart); } }
		public string DocLineEnd { get { return(docLineEnd); } }
		/// <summary>
		/// Parsed on every read, not at load time, so a missing or non-numeric attribute only
		/// surfaces here as an exception; "80" yields 80.
		/// </summary>
		public int CodeMaxCharacters { get { return(int.Parse(codeMaxCharacters)); } }
		/// <summary>
		/// Same deferred parse as CodeMaxCharacters: a bad value is reported when first read, not
		/// while deserializing.
		/// </summary>
		public int DocMaxCharacters { get { return(int.Parse(docMaxCharacters)); } }
		public string Ignore { get { return(ignore); } }
		public TagRule[] Tags { get { return(tags); } }
		public ConfigRule Config { get { return(config); } }

		public CGenTemplate(){}

		/// <summary>
		/// This function creates a hashtable with tags (key) and its templates 
		/// (value)
		/// </summary>
		/// <returns>Tagtable</returns>
		public System.Collections.Hashtable GetMappedFile()
		{
			System.Collections.Hashtable tagTable = new System.Collections.Hashtable();
			// Throws when no Tag element was present, since XmlSerializer then leaves tags null
			// instead of an empty array.
			for(int i=0; i < tags.Length; i++)
			{
				TagRule tag = tags[i];
				// Hashtable.Add throws on a duplicate key, so two Tag rules with the same Name
				// make the whole lookup fail; a rule with no Name attribute gives a null key and
				// also throws.
				tagTable.Add(tag.name, tag);
			}
			return(tagTable);
		}
	}

	/// <summary>
	/// This is a global structure that encapsulates a set of rules. A rule
	/// is defined as user requirement, which has to be translated to
	/// code/doc level in a specific format.
	/// Example:
	/// A user might want to define a file or FRL procedure or type with certain
	/// format, which can't be achieved from pure KB context mapping. This rule
	/// is specific in testing and unit testing context.
	/// This strucutre maps to UserTemplate.xsd
	/// </summary>
	public class TagRule
	{
		[XmlAttribute("Name")]
		public string name;							// Name of this rule.
		[XmlAttribute("CodePrefix")]
		public string codePrefix;					// code prefix
		[XmlAttribute("CodeSuffix")]
		public string codeSuffix;					// code suffix
		[XmlAttribute("DocPrefix")]
		public string docPrefix;					// doc prefix
		/// <summary>
		/// The attribute name is spelled "Docsuffix" with a lower-case s; XML attribute matching is
		/// case-sensitive, so a template writing DocSuffix leaves this null.
		/// </summary>
		[XmlAttribute("Docsuffix")]
		public string docSuffix;					// doc suffix
		[XmlAttribute("IsComment")]
		public string isComment;					// This value is a bool
		[XmlAttribute("DocGenFlag")]
		public string docGenFlag;					// DocGen flag for this rule
		[XmlAttribute("CodeGenFlag")]
		public string codeGenFlag;					// CodeGen flag for this rule

		public string CodePrefix { get { return(codePrefix); } }
		public string CodeSuffix { get { return(codeSuffix); } }
		public string DocPrefix { get { return(docPrefix); } }
		public string DocSuffix { get { return(docSuffix); } }
		/// <summary>
		/// bool.Parse accepts only "True" or "False" in any case with surrounding whitespace; "1",
		/// "yes" or an absent attribute throw here.
		/// </summary>
		public bool IsComment { get { return(bool.Parse(isComment)); } }
		/// <summary>
		/// Reads the CodeGenFlag attribute; it fails the same way as IsComment on a missing or
		/// non-boolean value.
		/// </summary>
		public bool GenCode { get { return(bool.Parse(codeGenFlag)); } }
		/// <summary>
		/// Reads the DocGenFlag attribute, with the same parse rules as GenCode.
		/// </summary>
		public bool GenDoc { get { return(bool.Parse(docGenFlag)); } }

		public TagRule(){}
	}

	/// <summary>
	/// Specific rule definition for user configuration part "DaveObjectInc.h".
	/// This is generated only if code gen flag is true.
	/// </summary>
	public class ConfigRule
	{
		[XmlAttribute("Prolog")]
		public string prolog;						// The First Line : pre See #ifdef
		[XmlAttribute("Epilog")]
		public string epilog;						// The Last Line : post See #endif
		[XmlAttribute("ConfigLine")]
		public string configLine;					// See #define 
		[XmlAttribute("GroupStart")]
		public string groupStart;					// start marker of each group See <GROUP>
		/// <summary>
		/// The XML attribute is EndGroup while the property is GroupEnd; templates must use the
		/// attribute name.
		/// </summary>
		[XmlAttribute("EndGroup")]
		public string endGroup;						// end marker of each group See <\GROUP>

		public string Prolog { get { return(prolog); } }
		public string Epilog { get { return(epilog); } }
		public string ConfigLine { get { return(configLine); } }
		public string GroupStart { get { return(groupStart); } }
		public string GroupEnd { get { return(endGroup); } }

		public ConfigRule() {}
	}
		
	/// <summary>
	/// Shared string and number constants for the generators; the readonly fields are set once when
	/// the type is first used.
	/// </summary>
	public class DEFINE
	{
		public DEFINE(){}
		public static readonly string DECIMAL = (".");
		public static readonly string IFDEF = "#if";
		public static readonly string ELSEIF = "#elif";
		public static readonly string ELSE = "#else";
		public static readonly string ENDIF = "#endif";
		public static readonly string HASH = "#";
		/// <summary>
		/// Start and end markers are the same character, so the opening and closing marker of a
		/// placeholder cannot be told apart by character alone.
		/// </summary>
		public static readonly string REPLACECHARSTART = "@";
		public static readonly string REPLACECHAREND = "@";
		public static readonly string SPACE = (" ");
		public static readonly string USRCODEBGN = "USER CODE BEGIN";
		public static readonly string IAFCODEBGN = "IAF_CODE_BEGIN";
		public static readonly string IAFCODEEND = "IAF_CODE_END";
		public static readonly string USRCODEEND = "USER CODE END";
		public static readonly string DEL = "Del";
		public static readonly string MOD = "Mod";
		public static readonly string REP = "Rep";
		public static readonly string COMMENTS = ("//");
		public static readonly string FWSLASH = ("/");
		public static readonly string FWSLASHSPACE = ("/ ");
		public static readonly string TAGSTART = ("<");
		public static readonly string TAGEND = (">");
		public static readonly string USRCODEOPEN = "(";
		public static readonly string USRCODECLOSE = ")";
		/// <summary>
		/// Characters trimmed from both ends of a token, such as a trailing semicolon or tab.
		/// </summary>
		public static readonly char[] TRIMCHARS = {';', ' ', '\t'};
		public static readonly string CODEGEN = ("DAVECG_");
		/// <summary>
		/// Derived from CODEGEN so the two stay in step; "DAVECG_" gives 7.
		/// </summary>
		public static readonly int CODEGENLEN = (DEFINE.CODEGEN.Length);
		public static readonly int ABSENT = (-1);
		public static readonly int MAXPARAM = (3);
		public static readonly string WSSRCFILE = (".C");
		public static readonly string WSHDRFILE = (".H");
		public static readonly string DOCEXTN = ".rtf";
		public static readonly string CODEGENFLG = ("CG");
		/// <summary>
		/// These arrays are not readonly, so any caller can replace or edit their contents for the
		/// whole process.
		/// </summary>
		public static string[] GRPTOKENS = {"Group", "Description"};
		public static string[] VARTOKENS = {"Name", "Value", "Description"};
	}
}
