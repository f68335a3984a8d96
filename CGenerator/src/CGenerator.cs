/*
 * Generates source, header and documentation files for a project from an XML manifest and an XML
 * template. Generate checks its arguments, loads both files, then runs GenerateCode, which
 * rewrites each enabled code block's template files into the output folder line by line through
 * ProcessLine, and then GenerateConfig, which writes header files from the project's configuration
 * tree. On the way, user sections of an existing output file are read first and put back in place,
 * conditional directives can be evaluated against project variables, and tagged comments are
 * expanded into wrapped code comments and documentation lines. All state lives in instance fields
 * that every method shares, and CleanUp resets them before each return that follows the start of
 * XML loading.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Globalization;
using iDAvE;

namespace CGenerator
{
	/// <summary>
	/// Implements IGenerator; Generate is its only public method, and every other member works on
	/// the instance fields that Generate fills.
	/// </summary>
	public class CGenerator : IGenerator
	{
		#region class_fields
		/// <summary>
		/// Read from args[2] in Generate. When false, conditional directives are not evaluated and
		/// only the DEFINE.CODEGEN marker is stripped from lines that carry it.
		/// </summary>
		private bool			preProcessingFlag;
		private CGenManifest	refToManiFest;
		private CGenTemplate	refToTemplate;
		private ConfigRule		configProp;
		private ConfigElem		refToPrjTree;	
		private Project			refToPrj;
		/// <summary>
		/// Maps tag names to TagRule entries, built by the template's GetMappedFile; ProcessComment
		/// produces nothing for tags absent from it.
		/// </summary>
		private Hashtable       tagsTable;
		/// <summary>
		/// Saved user code for the destination file being generated, keyed by section name;
		/// GenerateSource refills it for each file before the template is read.
		/// </summary>
		private Hashtable      userMappedTable;
		/// <summary>
		/// Holds one LOGIC entry per open conditional block in the current file. It is cleared by
		/// GenerateSource before each file, pushed on a start directive and popped on its closing
		/// directive.
		/// </summary>
		private Stack			ifdefStack	=	new Stack();
		/// <summary>
		/// Documentation output shared by all files of one GenerateCode run; tagged comments whose
		/// rule has GenDoc write here.
		/// </summary>
		private StreamWriter	swDoc;
		private string			outputDocPath;
		private string			outputPath;
		private string			manifestFile;
		private string			tmpltFile;
		private int				Counter;
		/// <summary>
		/// Output paths collected by GenerateCode and GenerateConfig and returned through
		/// GenRetValue.outputList.
		/// </summary>
		private ArrayList		srcFiles	=	new ArrayList();
		private ArrayList		hdrFiles	=	new ArrayList();
		private ArrayList		resFiles	=	new ArrayList();
        /// <summary>
        /// State of a conditional block: YES emits its body without the directive lines, NO drops
        /// the body, and NA (the directive holds no DEFINE.CODEGEN marker) writes directives and
        /// body through unchanged.
        /// </summary>
        public enum LOGIC { YES, NO, NA }
		#endregion class_fields


		public CGenerator ()
		{
		}


		/// <summary>
		/// Resets every field so the instance can serve another Generate call. The documentation
		/// writer is closed before the file at outputDocPath is deleted, and errors from that
		/// delete are swallowed.
		/// </summary>
		private void CleanUp ()
		{
			if ( swDoc != null )
				swDoc.Close ();
			try
			{
				FileInfo finfo = new FileInfo ( outputDocPath );
				if ( finfo.Exists )
					File.Delete ( outputDocPath );
			}
			catch { }
			configProp		=	null;
			if ( userMappedTable != null )
			{
				userMappedTable.Clear ();
				userMappedTable = null;
			}
			if ( tagsTable != null )
				tagsTable.Clear ();
            tagsTable = null;
			refToTemplate = null;
			refToPrjTree = null;
			refToPrj = null;
			refToManiFest = null;
            Counter = 0;
			preProcessingFlag = false;
			outputDocPath = null;
			outputPath = null;
			manifestFile = null;
			tmpltFile = null;
			srcFiles.Clear ();
			hdrFiles.Clear ();
			resFiles.Clear ();
            swDoc = null;
		}


		/// <summary>
		/// Writes one header file per manifest HeaderBlock, each resolved against outputPath, and
		/// stops at the first failure so later blocks are not written; successful paths go to
		/// hdrFiles.
		/// </summary>
		private bool GenerateConfig ()
		{
			CGenManifest		iManifest		=	refToManiFest;
			if ( iManifest.HeaderBlocks != null )
			{
				for ( int i = 0; i < iManifest.HdrBlkLen; i ++ )
				{
					HeaderBlock		hBlock		=	iManifest.GetHdrBlock ( i );
					string			varGroup	=	hBlock.VarGroup;
					string			destnFile	=	outputPath;
					string			pathFile	=	hBlock.File ;
					// The resolved path comes back through destnFile. If outputPath contains a dot
					// anywhere, FormAbsPath drops its last segment before joining.
					FormAbsPath ( ref destnFile, ref pathFile, true );
					pathFile = destnFile;
					bool			retStatus	=	GenerateHeader ( pathFile, varGroup, refToPrjTree );
					if ( retStatus == false )
						return false;
					hdrFiles.Add ( pathFile );
				}
			}
			return true;
		}


		/// <summary>
		/// Finds the named group anywhere under elmnt and writes prolog, group start line, the
		/// flagged variables of the group and its subgroups, group end line and epilog. Returns
		/// false without creating a file when the group is not found, and false when writing
		/// throws; once opened, the writer is closed in both outcomes.
		/// </summary>
		private bool GenerateHeader ( string destnFile, string varGroup, ConfigElem elmnt )
		{
			ConfigElem iElem = SearchGroup ( elmnt, varGroup );
			bool retVal = false;
			FileStream fs = null;
			StreamWriter sw = null;
			if ( iElem != null )
			{
				try
				{
					FileInfo iFinfo = new FileInfo ( destnFile );
					// Missing parent folders are created so nested header paths in the manifest
					// work.
					if ( !iFinfo.Directory.Exists )
						Directory.CreateDirectory ( iFinfo.DirectoryName );
					// FileMode.Create truncates an existing header, so headers are fully
					// regenerated and keep no user sections.
					fs	=	new FileStream ( destnFile, FileMode.Create );
					sw	=	new StreamWriter ( fs );
					if ( configProp.Prolog != null )
					{
						sw.WriteLine ( configProp.Prolog );
						sw.WriteLine ();
					}
					WriteConfGroup ( iElem, sw, configProp.GroupStart );
					GroupHeaderGnrt ( iElem, sw, DEFINE.CODEGENFLG );
					WriteConfGroup ( iElem, sw, configProp.endGroup );
					if ( configProp.Epilog != null )
						sw.WriteLine ( configProp.Epilog );
					retVal = true;
				}
				catch ( Exception except )
				{
					Console.WriteLine ( except.Message );
					retVal = false;
				}
				if ( sw != null )
					sw.Close ();
			}
			return retVal;
		}


		/// <summary>
		/// Fills a group format line: DEFINE.REPLACECHARSTART followed by GRPTOKENS[0] becomes the
		/// group name, and followed by GRPTOKENS[1] its description, with every occurrence
		/// replaced. The result is written with a blank line on each side.
		/// </summary>
		private void WriteConfGroup ( ConfigElem conf, StreamWriter sw, string format )
		{
			string replaceStart		=	DEFINE.REPLACECHARSTART;
			string[] tokens			=	DEFINE.GRPTOKENS;
			format = format.Replace ( replaceStart + tokens[0], conf.name );
			format = format.Replace ( replaceStart + tokens[1], conf.description );
			sw.WriteLine ();
			sw.WriteLine ( format );
			sw.WriteLine ();
		}


		/// <summary>
		/// Works like WriteConfGroup for one variable, with three tokens: name, value and
		/// description. The value goes through CustomToString, so decimals use DEFINE.DECIMAL
		/// whatever the culture.
		/// </summary>
		private void WriteConfVar ( ConfigVar conf, StreamWriter sw, string format )
		{
			string replaceStart		=	DEFINE.REPLACECHARSTART.ToString ();
			string[] tokens			=	DEFINE.VARTOKENS;
			format = format.Replace ( replaceStart + tokens[0], conf.name );
			format = format.Replace ( replaceStart + tokens[1], CustomToString ( conf.val ) );
			format = format.Replace ( replaceStart + tokens[2], conf.description );
			sw.WriteLine ();
			sw.WriteLine ( format );
			sw.WriteLine ();
		}


		/// <summary>
		/// Writes, depth first, every variable of elmnt whose flags string contains flag, then each
		/// child group framed by its start and end lines. An exception in one child is printed and
		/// the loop moves on, so the output may hold a partly written group.
		/// </summary>
		private void GroupHeaderGnrt ( ConfigElem elmnt, StreamWriter sw, string flag )
		{
			if ( elmnt == null )
				return;
			if ( elmnt.vartable != null )
			{
				for ( int i = 0; i < elmnt.vartable.Length; i ++ )
				{
					string flags = elmnt.vartable[i].flags;
					if ( flags != null && flags.IndexOf ( flag ) != DEFINE.ABSENT )
					{
						ConfigVar conf = elmnt.vartable[i];
						WriteConfVar ( conf, sw, refToTemplate.config.configLine );
					}
				}
			}
			if ( elmnt.children != null )
			{
				for ( int i = 0; i < elmnt.children.Length; i ++ )
				{
					try
					{
						WriteConfGroup ( elmnt.children[i], sw, configProp.groupStart );
						GroupHeaderGnrt ( elmnt.children[i], sw, flag );
						WriteConfGroup ( elmnt.children[i], sw, configProp.endGroup );
					}
					catch ( Exception except )
					{
						Console.WriteLine ( except.Message );
					}
				}
			}
		}

		
		/// <summary>
		/// Depth-first search by exact name. An element with no children yields null even when its
		/// own name matches, so a leaf group is found only through its parent's direct-child check,
		/// and a childless root is never matched.
		/// </summary>
		private ConfigElem SearchGroup ( ConfigElem elmnt, string name )
		{
			if ( elmnt == null )
				return null;
			if ( elmnt.children == null )
				return null;
			if ( elmnt.name ==  name )
				return elmnt;
			for ( int i = 0; i < elmnt.children.Length; i ++ )
			{
				string     elmnt_name = elmnt.children[i].name;
				if ( elmnt_name == name )
					return elmnt.children[i];
				ConfigElem		retVal	=	SearchGroup ( elmnt.children[i], name );
				if ( retVal != null )
					return retVal;
			}
			return null;
		}


		/// <summary>
		/// Processes every manifest CodeBlock in order. A block's FlagVar is read from the project
		/// and cast to bool; a value of another type throws, and Generate reports that as a failed
		/// generation. When the flag is true, each copy entry is generated from its template into
		/// the output folder and DeleteTFiles are removed. When it is false, copy destinations
		/// marked with DEFINE.DEL and DeleteFFiles are removed instead. Returns false at the first
		/// file that fails.
		/// </summary>
		private bool GenerateCode ()
		{
			CGenManifest iManifest = refToManiFest;
			if ( iManifest.CodeBlocks != null )
			{
				// Created once per run and passed to every GenerateSource call, so documentation
				// from all files lands in one file, in manifest order.
				swDoc = new StreamWriter ( outputDocPath );
				for ( int i = 0; i < iManifest.CodeBlkLen; i ++ )
				{
					CodeBlock cBlock = iManifest.GetCodeBlock ( i );
					object	  flag	 = refToPrj.prj.GetVar ( cBlock.FlagVar );
					bool	  retVal = (bool) flag;
					if ( retVal == true )
					{
						for ( int j = 0; j < cBlock.CopyFilesLen; j ++ )
						{
							CopyFile	cfile	=	cBlock.GetCopyBlock ( j );
							// An entry whose command is exactly DEFINE.DEL serves only as a delete
							// target in the false case, so it is not generated here.
							if (cfile.Command != null && cfile.Command == DEFINE.DEL)
								continue;

							// Template sources resolve against the manifest file's folder, and
							// destinations against outputPath.
							string			source	=	manifestFile;
							string			pathSrc	=	cfile.Source;
							string			destn	=	cfile.Destn;
							FormAbsPath ( ref source, ref pathSrc, true );
							pathSrc					=	source;
							string		destPath	=	outputPath;
							FormAbsPath ( ref destPath, ref destn, true );
							destn					=	destPath;						
							// A command holding DEFINE.REP and not DEFINE.MOD deletes the old
							// output first. GenerateSource then finds no existing file, so no user
							// sections are carried over.
							if ( (cfile.Command != null) && (cfile.Command.IndexOf ( DEFINE.MOD ) == DEFINE.ABSENT) && (cfile.Command.IndexOf ( DEFINE.REP ) != DEFINE.ABSENT) )
							{
								FileInfo finfo 		= 	new FileInfo ( destn );
								if ( finfo.Exists )
									File.Delete ( finfo.FullName );
							}
							// GenerateCode returns before its own Close on this path, so the
							// documentation writer is closed here.
							bool	result			=	GenerateSource ( pathSrc, destn, swDoc );
							if ( result == false )
							{
								swDoc.Close ();
								return false;
							}
							string	currFile		=	destn;
							// The path is upper-cased and then matched against DEFINE.WSSRCFILE,
							// then DEFINE.WSHDRFILE. A path matching neither is generated but not
							// reported.
							if ( currFile.ToUpper ().IndexOf ( DEFINE.WSSRCFILE ) != DEFINE.ABSENT )
								srcFiles.Add ( currFile );
							else if ( currFile.ToUpper ().IndexOf ( DEFINE.WSHDRFILE ) != DEFINE.ABSENT )
								hdrFiles.Add ( currFile );
						}
						if ( cBlock.DeleteTFiles != null)
						{
							for ( int k = 0; k < cBlock.DeleteTFilesLen; k ++ )
							{
								DeleteFile		toBeDeleted		=	cBlock.GetDeleteTBlock ( k );
								string			delFile			=	toBeDeleted.Output;
								string			destPath		=	outputPath;
								FormAbsPath ( ref destPath, ref delFile, true );
								delFile							=	destPath;

								FileInfo		finfo			=	new FileInfo ( delFile );
								if ( finfo.Exists )
									File.Delete ( finfo.FullName );
							}
						}
					}
					else
					{
						for ( int j = 0; j < cBlock.CopyFilesLen; j ++ )
						{
							CopyFile	cfile	=	cBlock.GetCopyBlock ( j );
							string		destn	=	cfile.Destn;
							string		destPath=	outputPath;
							FormAbsPath ( ref destPath, ref destn, true );
							destn				=	destPath;
							if ( (cfile.Command != null) && (cfile.Command.IndexOf ( DEFINE.DEL ) != DEFINE.ABSENT) )
							{
								FileInfo finfo 		= 	new FileInfo ( destn );
								if ( finfo.Exists )
									File.Delete ( finfo.FullName );
							}
						}
						if ( cBlock.DeleteFFiles != null)
						{
							for ( int k = 0; k < cBlock.DeleteFFilesLen; k ++ )
							{
								DeleteFile		toBeDeleted		=	cBlock.GetDeleteFBlock ( k );
								string			delFile			=	toBeDeleted.Output;
								string			destPath		= 	outputPath;
                                FormAbsPath(ref destPath, ref delFile, true);
								delFile							=	destPath;

								FileInfo		finfo			=	new FileInfo ( delFile );
								if ( finfo.Exists )
									File.Delete ( finfo.FullName );
							}
						}				
					}
				}
				swDoc.Close ();
			}
			return true;
		}


		/// <summary>
		/// Regenerates one destination from one template. Saved user sections are read from the
		/// existing destination before FileMode.Create truncates it; in the other order they would
		/// be lost. Any exception is printed and returned as false, and both streams are closed
		/// either way.
		/// </summary>
		private bool GenerateSource ( string source, string destn, StreamWriter swDoc )
		{
			StreamWriter sw	= null;
			StreamReader sr	= null;
			FileStream	 fs	= null;
			bool	 retVal	= true;

			try
			{
				FileInfo finfo 		= 	new FileInfo ( destn );
				// Cleared per file so sections saved from an earlier destination cannot be pasted
				// into this one.
				userMappedTable.Clear ();
				if ( finfo.Exists )
				{
					sr				=	new StreamReader ( destn );
					// GetModifiedSections closes this reader itself, so replacing sr below leaves
					// no handle open.
					GetModifiedSections ( sr );
				}
				else if ( !finfo.Directory.Exists )
					Directory.CreateDirectory ( finfo.DirectoryName );
				fs				=	new FileStream ( destn, FileMode.Create );
				sw				=	new StreamWriter ( fs );
				sr				=	new StreamReader ( source );
				// Each file starts with no open conditional blocks.
				ifdefStack.Clear ();
				retVal			=	ProcessCode ( sr, sw, swDoc );
			}
			catch ( Exception exc )
			{
				Console.WriteLine ( exc.Message );
				retVal			=	false;
			}
			if ( sr != null )
				sr.Close ();
			if ( sw != null )
				sw.Close ();
			return retVal;
		}


		/// <summary>
		/// Collects user code from an existing output file into userMappedTable. There are two
		/// marker styles. One is a DEFINE.USRCODEBGN line whose name sits between the first
		/// DEFINE.USRCODEOPEN and the first DEFINE.USRCODECLOSE, ended by DEFINE.USRCODEEND or
		/// DEFINE.IAFCODEBGN. The other is a DEFINE.IAFCODEEND line whose name is the text before
		/// the marker, ended by DEFINE.USRCODEEND. A section that reaches end of file throws, and a
		/// name seen twice throws from Hashtable.Add, so the whole file fails.
		/// </summary>
		private void GetModifiedSections ( StreamReader sr )
		{
			string					line;
			int						pos;
			while ( (line = sr.ReadLine ()) != null)
			{
				if ( line.IndexOf ( DEFINE.USRCODEBGN ) != DEFINE.ABSENT )
				{
					int begin		=	line.IndexOf ( DEFINE.USRCODEOPEN );
					int close		=	line.IndexOf ( DEFINE.USRCODECLOSE );
					if ( begin	!=	DEFINE.ABSENT && close != DEFINE.ABSENT )
					{
						// The name starts one character after the open marker's index, so it is
						// exactly the text between the markers only while DEFINE.USRCODEOPEN is
						// one character long.
						string info	=	line.Substring ( begin + 1, close - begin - 1);
						string code	=	null;
						string inLine = null;
						while ((inLine = sr.ReadLine()) != null && inLine.IndexOf(DEFINE.IAFCODEBGN) == DEFINE.ABSENT)
						{
							if (inLine.IndexOf(DEFINE.USRCODEEND) != DEFINE.ABSENT)
								break;
							// An empty section leaves code null and is still stored. ProcessSource
							// treats a null lookup as no saved code and keeps the template's
							// default lines.
							code	=	code + inLine + Environment.NewLine;
						}

						if ( inLine != null )
							userMappedTable.Add ( info, code );
						else
							throw new Exception ( "NO End User Block Found for [" + line + "]" );
					}
				}
				else if ( (pos = line.IndexOf ( DEFINE.IAFCODEEND )) != DEFINE.ABSENT )
				{
					// Removes the marker and everything after it, then trims DEFINE.FWSLASHSPACE
					// characters from both ends. ProcessSource derives its key the same way, and
					// the two must stay identical.
					string info		=	line.Replace ( line.Substring ( pos ), string.Empty ).Trim ( DEFINE.FWSLASHSPACE.ToCharArray () );
					string code	=	null;
					string inLine = null;
					while ((inLine = sr.ReadLine()) != null && inLine.IndexOf(DEFINE.USRCODEEND) == DEFINE.ABSENT)
					{
						code	=	code + inLine + Environment.NewLine;
					}

					if ( inLine != null )
						userMappedTable.Add ( info, code );
					else
						throw new Exception ( "NO End User Block Found for [" + line + "]" );
				}												
			}
			sr.Close ();
		}		


		/// <summary>
		/// Logic of the innermost open block; YES at top level, so lines outside any block are
		/// processed.
		/// </summary>
		private LOGIC CurrLogic
		{
			get
			{
				LOGIC currLogic		=	LOGIC.YES;
				if ( ifdefStack.Count != 0 )
					currLogic		=	(LOGIC)ifdefStack.Peek ();
				return currLogic;
			}
		}


		/// <summary>
		/// Logic of the block just outside the innermost one, read by popping the top, peeking and
		/// pushing it back. It is YES when fewer than two blocks are open.
		/// </summary>
		private LOGIC ParentLogic
		{
			get
			{
				object		retVal		=	null;
				if ( ifdefStack.Count != 0 )
					retVal			=	ifdefStack.Pop ();
				LOGIC		parLogic		=	LOGIC.NA;
				if ( ifdefStack.Count != 0 )
					parLogic		=	(LOGIC)ifdefStack.Peek ();
				else
					parLogic		=	LOGIC.YES;

				if ( retVal != null )
					ifdefStack.Push ( retVal );
				return parLogic;
			}
		}


		/// <summary>
		/// Evaluates the variable named on a directive line. Without the DEFINE.CODEGEN marker it
		/// returns NA, so the directive is passed through. The name runs from after the marker up
		/// to DEFINE.COMMENTS, or to the end of the line, and is trimmed. A nonzero double or int,
		/// or true, gives YES. Zero, false, null, any other type or a lookup exception gives NO.
		/// </summary>
		private LOGIC GetVarValue ( string line )
		{
			LOGIC		retVal		=	LOGIC.NA;
			int begin			=	line.IndexOf ( DEFINE.CODEGEN );
			string		varName		=	null;
			if ( begin != DEFINE.ABSENT )
			{
				int close		=	line.IndexOf ( DEFINE.COMMENTS );
				if ( close != DEFINE.ABSENT )
					varName		=	line.Substring ( begin + DEFINE.CODEGENLEN, close - begin - DEFINE.CODEGENLEN ).Trim ();
				else
					varName		=	line.Substring ( begin + DEFINE.CODEGENLEN ).Trim ();

				IKBSProject		iZENNEDEX			=	refToPrj.prj;
				object			varValue		=	null;
				retVal			=	LOGIC.NO;
				if ( varName != null )
				{
					try
					{
						varValue = iZENNEDEX.GetVar ( varName );
						if ( varValue is double )
						{
							if ( (double)varValue != 0 )
								retVal		=	LOGIC.YES;
							else
								retVal		=	LOGIC.NO;
						}
						else if ( varValue is int )
						{
							if ( ((int)varValue) != 0 )
								retVal		=	LOGIC.YES;
							else
									retVal		=	LOGIC.NO;
						}
						else if ( varValue is bool )
						{
							if ( ((bool)varValue) != false )
								retVal		=	LOGIC.YES;
							else
								retVal		=	LOGIC.NO;
						}
					}
					catch
					{
						retVal	=	LOGIC.NO;
					}						
				}
			}
			return retVal;
		}


		/// <summary>
		/// Handles one conditional directive line and reads more lines from sr as needed. For a
		/// start, elseif or else directive it decides the branch's logic, then consumes lines up to
		/// the next directive of this block. NA writes the directive and sends body lines through
		/// ProcessLine. YES drops the directive and sends the body through ProcessLine. NO discards
		/// the body. The directive that ends a branch is itself handed to ProcessLine, which
		/// recurses here, so an if/elseif/else/endif chain runs as a chain of nested calls.
		/// </summary>
		private void ProcessIfDef ( StreamReader sr, string line, StreamWriter sw, StreamWriter swDoc )
		{
			if ( preProcessingFlag == true )
			{
				if ( line.IndexOf ( DEFINE.IFDEF ) != DEFINE.ABSENT )
				{
					// When ParentLogic reports NO, the new block is pushed as NO without
					// evaluating its variable; otherwise GetVarValue decides.
					if ( ParentLogic == LOGIC.NO )
						ifdefStack.Push ( LOGIC.NO );
					else
						ifdefStack.Push ( GetVarValue ( line ) );
					// Depth of this block. The loops below stop once nested handling has popped
					// below it, which means this block was closed.
					int stackPos	=	ifdefStack.Count;
					if ( CurrLogic == LOGIC.NA )
					{
						sw.WriteLine ( line );
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else if ( CurrLogic == LOGIC.YES )
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								// A closing directive here either ends this block, so the depth
								// drops and the method returns, or ends only a nested NO block, so
								// the depth is unchanged and skipping goes on. An else or elseif
								// here can switch this block to YES and is processed inside that
								// call.
								ProcessLine ( sr, line, sw, swDoc );
								if ( stackPos > ifdefStack.Count )
									return;
							}
							else
							{
								// Nested start directives in a discarded body are pushed as NO.
								// Their closing directives, passed to ProcessLine, pop them again
								// and keep this block's depth intact.
								if ( line.IndexOf ( DEFINE.IFDEF ) != DEFINE.ABSENT )
									ifdefStack.Push ( LOGIC.NO );
							}
							line		=	sr.ReadLine ();
						}
					}
				}
				else if ( line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
				{
					LOGIC		currLogic	=	LOGIC.NA;
					// While no branch of the chain has been taken (the top is NO) and ParentLogic
					// is not NO, this branch's variable replaces the top entry. If an earlier
					// branch was taken, the top stays YES, so this branch and every later one in
					// the chain are skipped.
					if ( CurrLogic == LOGIC.NO )
					{
						if ( ParentLogic != LOGIC.NO )
						{
							currLogic		=	GetVarValue ( line );
							ifdefStack.Pop ();
							ifdefStack.Push ( currLogic );
						}
						else
							currLogic		=	LOGIC.NO;
					}
					else if ( CurrLogic == LOGIC.YES )
						currLogic		=	LOGIC.NO;
					else
						currLogic		=	LOGIC.NA;
					int stackPos		=	ifdefStack.Count;

					if ( currLogic == LOGIC.NA )
					{
						sw.WriteLine ( line );
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else if ( currLogic == LOGIC.YES )
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT || line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
							{
								if ( line.IndexOf ( DEFINE.IFDEF ) != DEFINE.ABSENT )
									ifdefStack.Push ( LOGIC.NO );
							}
							line		=	sr.ReadLine ();
						}
					}
				}
				else if ( line.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT )
				{
					LOGIC		currLogic	=	LOGIC.NA;
					// Same rule as elseif but with no variable: the else branch is taken when
					// every earlier branch was NO and ParentLogic is not NO.
					if ( CurrLogic == LOGIC.NO )
					{
						if ( ParentLogic != LOGIC.NO )
						{
							currLogic		=	LOGIC.YES;
							ifdefStack.Pop ();
							ifdefStack.Push ( currLogic );
						}
						else
							currLogic		=	LOGIC.NO;
					}
					else if ( CurrLogic == LOGIC.YES )
						currLogic		=	LOGIC.NO;
					else
						currLogic		=	LOGIC.NA;
					int stackPos		=	ifdefStack.Count;

					if ( currLogic == LOGIC.NA )
					{
						sw.WriteLine ( line );
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							// After an else, only the closing directive can end the branch.
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else if ( currLogic == LOGIC.YES )
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
								ProcessLine ( sr, line, sw, swDoc );
							line		=	sr.ReadLine ();
						}
					}
					else
					{
						line		=	sr.ReadLine ();
						while ( stackPos <= ifdefStack.Count && line != null)
						{
							if ( line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT )
							{
								ProcessLine ( sr, line, sw, swDoc );
								return;
							}
							else
							{
								if ( line.IndexOf ( DEFINE.IFDEF ) != DEFINE.ABSENT )
									ifdefStack.Push ( LOGIC.NO );
							}
							line		=	sr.ReadLine ();
						}
					}
				}

				// When the line handed in is a closing directive, a pass-through block writes it
				// and the block's entry is popped. The branch loops above return before this point
				// after handing their closing line on.
				if ( line != null && line.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT )
				{
					if ( CurrLogic == LOGIC.NA )
						sw.WriteLine ( line );
					ifdefStack.Pop ();
				}
			}
			else
			{
				// Without preprocessing, directives stay in the output and only the DEFINE.CODEGEN
				// marker text is removed.
				line		=	line.Replace ( DEFINE.CODEGEN, string.Empty );
				sw.WriteLine ( line );
			}
		}


		private void SkipBlock ( System.IO.StreamReader sr, ref string line, StreamWriter sw, StreamWriter swDoc, bool skip, string block )
		{
			if ( Counter == 0 )
				Counter++;

			int	StartCounter = Counter;

			while( (line = sr.ReadLine()) != null )
			{
				if ( line.IndexOf ( "#if" ) != DEFINE.ABSENT  &&  line.IndexOf ( "#if " ) == DEFINE.ABSENT )
					Counter++;

				if ( line.IndexOf ( "#endif" ) != DEFINE.ABSENT  &&  Counter >= 1 )
					Counter--;

				if (block == string.Empty)
				{
					if (line.IndexOf("#endif") != DEFINE.ABSENT  &&  Counter == (StartCounter - 1) )
						return;

					if ( (line.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT || line.IndexOf ( "#else" ) != DEFINE.ABSENT) &&  Counter == StartCounter)
						return;
				}
				else
				{
					if (line.IndexOf(block) != DEFINE.ABSENT  &&  Counter == StartCounter - 1 )
						return;
				}
			}
		}


		/// <summary>
		/// Expands a tagged comment, which may span several lines consumed from sr. A tag missing
		/// from tagsTable, or one whose rule has neither GenCode nor GenDoc, produces no output, so
		/// the comment disappears from the generated file. The text gets project values substituted
		/// and the template's ignore text removed, then a prefix and suffix for each output, then
		/// wrapping. Any exception is printed and the comment is dropped.
		/// </summary>
		private void ProcessComment ( StreamReader sr, string line, StreamWriter sw, StreamWriter swDoc )
		{
			try
			{
				string		tagName;
				string		ret				=	GetTagValue ( sr, line, out tagName );
				TagRule		thisTag			=	(TagRule) tagsTable [tagName];
				if ( thisTag != null && ret != null )
				{
					bool		codeFlag	=	thisTag.GenCode;
					bool		docFlag		=	thisTag.GenDoc;
					if ( codeFlag == true || docFlag == true )
					{
						SubstituteData ( ref ret );
						ApplyIgnoreProperty ( ref ret );
						if ( codeFlag == true )
						{
							string		iret		=	ApplyCPrefix ( ret, thisTag );
							iret					=	ApplyCSuffix ( iret, thisTag );
							ArrayList	retList		=	ApplyCodeRules ( iret );
							for ( int i = 0; i < retList.Count; i ++ )
								sw.WriteLine ( retList[i] );
						}
						if ( docFlag == true )
						{
							string		iret		=	ApplyDPrefix ( ret, thisTag );
							iret					=	ApplyDSuffix ( iret, thisTag );
							ArrayList	retList		=	ApplyDocRules ( iret );
							for ( int i = 0; i < retList.Count; i ++ )
								swDoc.WriteLine ( retList[i] );
						}
					}
				}
			}
			catch ( Exception exc )
			{
				Console.WriteLine ( exc.Message );
			}
		}


		
		/// <summary>
		/// Wraps text into comment lines no wider than CodeMaxCharacters, leaving room for
		/// CommentStart and CommentEnd. With a width of 40 and two-character delimiters, maxChars
		/// is 36, and a 20-character text becomes the start delimiter plus the text padded to 38
		/// characters, then the end delimiter, 40 in all. Longer text is cut at the last
		/// DEFINE.SPACE within 36 characters, unless the rest begins with one; with no DEFINE.SPACE
		/// it is cut hard at 36. Only the last line is padded.
		/// </summary>
		private ArrayList ApplyCodeRules ( string ret )
		{
			CGenTemplate	iTemplate	=	refToTemplate;
			ArrayList		retList		=	new ArrayList ();
			int				maxChars	=	iTemplate.CodeMaxCharacters - iTemplate.CommentStart.Length - iTemplate.CommentEnd.Length;
			if ( ret.Length <= maxChars )
			{
				char		chPadding	=	Convert.ToChar ( DEFINE.SPACE );
				ret						=	iTemplate.CommentStart + ret;
				ret						=	ret.PadRight ( iTemplate.CodeMaxCharacters - iTemplate.CommentEnd.Length, chPadding );
				ret						=	ret + iTemplate.CommentEnd;
				retList.Add ( ret );
			}
			else
			{
				do
				{
					ret				=	ret.Trim ();
					string		iRet	=	ret.Substring ( 0, maxChars );
					string		preFix	=	ret.Substring ( maxChars );
					int truncPos		=	maxChars;
					if ( !preFix.StartsWith ( DEFINE.SPACE ) )
					{
						truncPos		=	iRet.LastIndexOf ( DEFINE.SPACE );
						if ( truncPos != DEFINE.ABSENT )
							iRet			=	ret.Substring ( 0, truncPos );
						else
							truncPos		=	maxChars;
					}
					retList.Add ( iTemplate.CommentStart + iRet + iTemplate.CommentEnd );
					// A remainder that fits is emitted at once with its leading separator; a
					// longer one loses it to the Trim at the top of the next pass.
					ret				=	ret.Substring ( truncPos );
					if ( ret.Length <= maxChars )
					{
						char		chPadding	=	Convert.ToChar ( DEFINE.SPACE );
						ret						=	iTemplate.CommentStart + ret;
						ret						=	ret.PadRight ( iTemplate.CodeMaxCharacters - iTemplate.CommentEnd.Length, chPadding );
						ret						=	ret + iTemplate.CommentEnd;
						retList.Add ( ret );
						break;
					}
				}while ( ret.Length > maxChars );
			}
			return retList;
		}


		
		/// <summary>
		/// Wraps documentation text like ApplyCodeRules but without delimiters, at
		/// DocMaxCharacters, and -1 turns wrapping off. Text that fits on one line is not padded,
		/// while the last piece of wrapped text is padded to the full width.
		/// </summary>
		private ArrayList ApplyDocRules ( string ret )
		{
			CGenTemplate	iTemplate	=	refToTemplate;
			ArrayList		retList		=	new ArrayList ();
			int				maxChars	=	iTemplate.DocMaxCharacters;
			if ( maxChars == -1 )
			{
				retList.Add ( ret );
				return retList;
			}
			if ( ret.Length <= maxChars )
			{
				retList.Add ( ret );
			}
			else
			{
				do
				{
					ret				=	ret.Trim ();
					string		iRet	=	ret.Substring ( 0, maxChars );
					string		preFix	=	ret.Substring ( maxChars );
					int truncPos		=	maxChars;
					if ( !preFix.StartsWith ( DEFINE.SPACE ) )
					{
						truncPos		=	iRet.LastIndexOf ( DEFINE.SPACE );
						if ( truncPos != DEFINE.ABSENT )
							iRet			=	ret.Substring ( 0, truncPos );
						else
							truncPos		=	maxChars;
					}
					retList.Add ( iRet );
					ret				=	ret.Substring ( truncPos );
					if ( ret.Length <= maxChars )
					{
						char		chPadding	=	Convert.ToChar ( DEFINE.SPACE );
						ret						=	ret.PadRight ( iTemplate.DocMaxCharacters, chPadding );
						retList.Add ( ret );
						break;
					}
				}while ( ret.Length > maxChars );
			}
			return retList;
		}


		
		/// <summary>
		/// The four prefix and suffix helpers add the tag rule's code or doc text; a null prefix or
		/// suffix adds nothing, because string concatenation treats null as empty.
		/// </summary>
		private string ApplyCPrefix ( string line, TagRule thisTag )
		{
			line		=	thisTag.codePrefix + line;
			return line;
		}


		
		private string ApplyDPrefix ( string line, TagRule thisTag )
		{
			line		=	thisTag.docPrefix + line;
			return line;
		}


		
		private string ApplyCSuffix ( string line, TagRule thisTag )
		{
			line		=	line + thisTag.codeSuffix;
			return line;
		}


		
		private string ApplyDSuffix ( string line, TagRule thisTag )
		{
			line		=	line + thisTag.docSuffix;
			return line;
		}


		
		/// <summary>
		/// Replaces each span from DEFINE.REPLACECHARSTART to DEFINE.REPLACECHAREND with the named
		/// project variable's value, formatted by CustomToString, or with #ERR# when the lookup
		/// returns null. An empty span, with the end right after the start, is skipped by
		/// restarting the search at the end marker. Because line is passed by reference,
		/// replacements made before an exception stay in the caller's text.
		/// </summary>
		private void SubstituteData ( ref string line )
		{
			try
			{
				int begin			=	-1;
				int startPos		=	0;
				while ( (begin = line.IndexOf ( DEFINE.REPLACECHARSTART, startPos ) ) != DEFINE.ABSENT )
				{
					int close			=	line.IndexOf ( DEFINE.REPLACECHAREND, begin+1 );
					if ( close == DEFINE.ABSENT )
						break;
					int diffStart		=	close - begin;
					if ( diffStart == 1 )
					{
						startPos	=	close;
						continue;
					}
					// The name runs from just past the start marker up to the end marker. With a
					// one-character start at index 4 and the end at 9, it is Substring(5, 4), the
					// characters at 5 to 8.
					string varStr		=	line.Substring ( begin + DEFINE.REPLACECHARSTART.Length, diffStart - DEFINE.REPLACECHARSTART.Length);
					IKBSProject			iZENNEDEX			=	refToPrj.prj;
					object				varValue		=	iZENNEDEX.GetVar ( varStr );
					string				xformVarValue	=	"#ERR#";
					if ( varValue != null )
						xformVarValue				=	CustomToString ( varValue );
					line				=	line.Remove ( begin, close - begin + DEFINE.REPLACECHAREND.Length );
					line				=	line.Insert ( begin, xformVarValue );
				}
			}
			catch ( Exception exc )
			{
				Console.WriteLine ( exc.Message );
				Console.WriteLine ( line );
			}
		}


		
		/// <summary>
		/// Deletes every occurrence of the template's ignore text from the tag value.
		/// </summary>
		private void ApplyIgnoreProperty ( ref string ret )
		{
			ret				=	ret.Replace ( refToTemplate.ignore, string.Empty );
		}


		
		/// <summary>
		/// Returns the text of the first tag on the line, with its name through tagName. The
		/// self-closing form, where DEFINE.FWSLASH plus DEFINE.TAGEND is present, returns an empty
		/// value. Otherwise lines are read from sr and joined with DEFINE.SPACE until the closing
		/// tag appears. Those lines are consumed, so the caller continues after them, and end of
		/// file before the closing tag throws.
		/// </summary>
		private string GetTagValue ( StreamReader sr, string line, out string tagName )
		{
			string retVal			=	null;
			int		pos				=	line.IndexOf ( DEFINE.TAGSTART );
			int		pos2			=	line.IndexOf ( DEFINE.FWSLASH + DEFINE.TAGEND );
			if ( pos2 != DEFINE.ABSENT )
			{
				retVal				=	string.Empty;
				tagName				=	line.Substring ( pos+1, pos2 - pos - 1 );
				return retVal;
			}

			pos2					=	line.IndexOf ( DEFINE.TAGEND );
			tagName					=	line.Substring ( pos+1, pos2 - pos - 1 );
			string	startTag		=	DEFINE.TAGSTART + tagName + DEFINE.TAGEND;
			string	endTag			=	DEFINE.TAGSTART + DEFINE.FWSLASH + tagName + DEFINE.TAGEND;
			string withSpace		=	line + DEFINE.SPACE;
			while ( line.IndexOf ( endTag ) == DEFINE.ABSENT )
			{
				line				=	sr.ReadLine ();
				if ( line == null )
					throw new Exception ( "Closing Tag Not Found " + tagName );
				withSpace			=	withSpace + line + DEFINE.SPACE;
			}
			int tagStart			=	withSpace.IndexOf ( startTag );
			int tagEnd				=	withSpace.IndexOf ( endTag );
			// Keeps the text from the start tag up to the end tag, then drops the start tag,
			// leaving only the content; any text after the end tag on its line is discarded.
			withSpace				=	withSpace.Substring ( tagStart, tagEnd - tagStart );
			withSpace				=	withSpace.Replace ( startTag, string.Empty );
			retVal					=	withSpace;
			return retVal;
		}


		
		private static string GetConfVar ( string line )
		{
			int pos				=	line.IndexOf ( DEFINE.CODEGEN );
			string varName		=	line.Substring ( pos + DEFINE.CODEGEN.Length );
			varName				=	varName.Trim ( DEFINE.TRIMCHARS );
			return varName;
		}


		
		/// <summary>
		/// Works like SubstituteData, but the span opens with DEFINE.CODEGEN and closes with
		/// DEFINE.REPLACECHAREND. With preprocessing on, a marked line has its variables replaced
		/// by values instead of only losing the marker.
		/// </summary>
		private void ReplaceMacro ( ref string line )
		{
			try
			{
				int begin			=	-1;
				int startPos		=	0;
				while ( (begin = line.IndexOf ( DEFINE.CODEGEN, startPos ) ) != DEFINE.ABSENT )
				{
					int close			=	line.IndexOf ( DEFINE.REPLACECHAREND, begin );
					if ( close == DEFINE.ABSENT )
						break;
					int diffStart		=	close - begin;
					if ( diffStart == 1 )
					{
						startPos	=	close;
						continue;
					}
					string varStr		=	line.Substring ( begin + DEFINE.CODEGENLEN, diffStart - DEFINE.CODEGENLEN);
					// Any further DEFINE.CODEGEN text inside the name is removed before the
					// lookup.
					varStr				=	varStr.Replace ( DEFINE.CODEGEN, string.Empty );
					IKBSProject			iZENNEDEX			=	refToPrj.prj;
					object				varValue		=	iZENNEDEX.GetVar ( varStr );
					string				xformVarValue	=	"#ERR#";
					if ( varValue != null )
						xformVarValue				=	CustomToString ( varValue );
					line				=	line.Remove ( begin, close - begin + DEFINE.REPLACECHAREND.Length );
					line				=	line.Insert ( begin, xformVarValue );
				}
			}
			catch ( Exception exc )
			{
				Console.WriteLine ( exc.Message );
				Console.WriteLine ( line );
			}
		}


		/// <summary>
		/// Handles a line that is neither a directive nor a tagged comment. Lines with
		/// DEFINE.CODEGEN lose the marker or have their macros expanded. For a user section, the
		/// begin line is written, then either the saved code for that section replaces the
		/// template's lines up to the end marker, or, when nothing was saved, the template lines
		/// are processed normally as default content. The end marker line is written in both cases.
		/// </summary>
		private void ProcessSource ( StreamReader sr, string line, StreamWriter sw )
		{
			int pos			=	0;
			if ( line.IndexOf ( DEFINE.CODEGEN ) != DEFINE.ABSENT )
			{
				if ( preProcessingFlag == false )
					line		=	line.Replace ( DEFINE.CODEGEN, string.Empty );
				else
					ReplaceMacro ( ref line );
				sw.WriteLine ( line );
			}
			else if ( line.IndexOf ( DEFINE.USRCODEBGN ) != DEFINE.ABSENT )
			{
				sw.WriteLine ( line );
				int begin		=	line.IndexOf ( DEFINE.USRCODEOPEN );
				int close		=	line.IndexOf ( DEFINE.USRCODECLOSE );
				if ( begin	!=	DEFINE.ABSENT && close != DEFINE.ABSENT )
				{
					string info		=	line.Substring ( begin + 1, close - begin - 1);
					string code		=	(string) userMappedTable [info];
					string inLine;
					if ( code != null )
					{
						// Saved code already ends each line with a newline, so Write, not
						// WriteLine, keeps the line count.
						sw.Write ( code );
						while ( ( inLine = sr.ReadLine () ) != null && inLine.IndexOf ( DEFINE.IAFCODEBGN ) == DEFINE.ABSENT )
						{
							if ( inLine.IndexOf ( DEFINE.USRCODEEND ) != DEFINE.ABSENT )
								break;
						}
					}
					else
					{
						while ( ( inLine = sr.ReadLine () ) != null && inLine.IndexOf ( DEFINE.IAFCODEBGN ) == DEFINE.ABSENT )
						{
							if ( inLine.IndexOf ( DEFINE.USRCODEEND ) != DEFINE.ABSENT )
								break;
							ProcessLine ( sr, inLine, sw, swDoc );
						}
					}
					// If the template ran out of lines, inLine is null and WriteLine writes an
					// empty line.
					sw.WriteLine ( inLine );
				}
			}
			else if ( ( pos = line.IndexOf ( DEFINE.IAFCODEEND ) ) != DEFINE.ABSENT )
			{
				sw.WriteLine ( line );
				// Must match the key built in GetModifiedSections; otherwise saved code is not
				// found and the template default is used.
				string info		=	line.Replace ( line.Substring ( pos ), string.Empty ).Trim ( DEFINE.FWSLASHSPACE.ToCharArray () );
				string code		=	(string) userMappedTable [info];
				string inLine	=	null;
				if ( code != null )
				{
					sw.Write ( code );
					while ( ( inLine = sr.ReadLine () ) != null && inLine.IndexOf ( DEFINE.USRCODEEND ) == DEFINE.ABSENT )
						;					
				}
				else
				{
					while ( ( inLine = sr.ReadLine () ) != null && inLine.IndexOf ( DEFINE.USRCODEEND ) == DEFINE.ABSENT )
						ProcessLine ( sr, inLine, sw, swDoc );
				}
				sw.WriteLine ( inLine );
			}
			else
			{
				sw.WriteLine ( line );
			}
		}


		
		/// <summary>
		/// Feeds every line of the template to ProcessLine. Handlers may read further lines from
		/// sr, so one call can consume many. Any exception stops the file: the message, the line
		/// this loop last read and the stack trace are printed, and false is returned.
		/// </summary>
		private bool ProcessCode ( StreamReader sr, StreamWriter sw, StreamWriter swDoc )
		{
			string			line	=	null;
			try 
			{
				while ( ( line = sr.ReadLine ()) != null )
					ProcessLine ( sr, line, sw, swDoc );
			}
			catch ( Exception exc )
			{
				Console.WriteLine ("====================");
				Console.WriteLine ( exc.Message );
				Console.WriteLine ("====================");
				Console.WriteLine ( line );
				Console.WriteLine ("====================");
				Console.WriteLine ( exc.StackTrace );
				Console.WriteLine ("====================");
				return false;
			}
			return true;
		}


		/// <summary>
		/// Dispatch order matters. A line holding any conditional directive is treated as a
		/// directive even inside a comment, and a line is a tagged comment only when
		/// DEFINE.TAGSTART appears after the template's CommentStart. Everything else is source.
		/// </summary>
		private void ProcessLine ( StreamReader sr, string lineInfo, StreamWriter sw, StreamWriter swDoc )
		{
			int commentStart	=	lineInfo.IndexOf ( refToTemplate.CommentStart );
			if ( (lineInfo.IndexOf ( DEFINE.IFDEF ) != DEFINE.ABSENT) || 
				(lineInfo.IndexOf ( DEFINE.ELSEIF ) != DEFINE.ABSENT ) || 
				(lineInfo.IndexOf ( DEFINE.ELSE ) != DEFINE.ABSENT)  || 
				(lineInfo.IndexOf ( DEFINE.ENDIF ) != DEFINE.ABSENT) )
				ProcessIfDef ( sr, lineInfo, sw, swDoc );
			else if ( commentStart != DEFINE.ABSENT && lineInfo.IndexOf ( DEFINE.TAGSTART ) != DEFINE.ABSENT && lineInfo.IndexOf ( DEFINE.TAGSTART ) > commentStart )
				ProcessComment ( sr, lineInfo, sw, swDoc );
			else
				ProcessSource ( sr, lineInfo, sw );
		}


		
		/// <summary>
		/// Runs one generation. args must hold exactly DEFINE.MAXPARAM entries: args[0] is the
		/// manifest path and args[1] the template path, both resolved against prj.NDISFilePath.
		/// args[2] sets preprocessing through Boolean.Parse, and any value it rejects leaves
		/// preprocessing off. Header generation runs only after code generation succeeded, and
		/// outputList holds source paths before header paths.
		/// </summary>
		public GenRetValue Generate ( string prjName, string outpath, Project prj, string[] args )
		{
			GenRetValue			gRetValue;
			gRetValue		=	new GenRetValue ();
			if ( outpath == null || outpath == string.Empty )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Output path not specified!";
				return gRetValue;
			}
			if ( prj == null )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- No Project is specified!";
				return gRetValue;
			}
			if ( args == null || args.Length != DEFINE.MAXPARAM )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Insufficient arguments to CGenerator!";
				return gRetValue;
			}
			string			pathRef				=	prj.NDISFilePath;
			if ( args[0] == null || args[0] == string.Empty || args[1] == null || args[1] == string.Empty )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Manifest/Template files path not specified!";
				return gRetValue;
			}
			manifestFile			=	args [ 0 ];
			tmpltFile				=	args [ 1 ];
			FormAbsPath ( ref pathRef, ref manifestFile, true );
			manifestFile			=	pathRef;
			// pathRef now holds the resolved manifest path, so it is reset before the template
			// path is resolved.
			pathRef					=	prj.NDISFilePath;
			FormAbsPath ( ref pathRef, ref tmpltFile, true );
			tmpltFile				=	pathRef;
			FileInfo		finfo	=	new FileInfo ( manifestFile );
			if ( !finfo.Exists )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Manifest file doesn't exist!";
				return gRetValue;
			}
			finfo					=	new FileInfo ( tmpltFile );
			if ( !finfo.Exists )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Template file doesn't exist!";
				return gRetValue;
			}
			XmlSerializer	xSer	=	null;
			XmlTextReader	xmlReader = null;
			try
			{
				xSer				=	new XmlSerializer ( typeof (CGenManifest) );
				xmlReader			=	new XmlTextReader ( manifestFile );
				// With XmlResolver null, external resources referenced by the XML are not fetched.
				xmlReader.XmlResolver	=	null;
				refToManiFest		=	(CGenManifest) xSer.Deserialize ( xmlReader );
				xmlReader.Close ();

				xSer				=	new XmlSerializer ( typeof (CGenTemplate) );
				xmlReader				=	new XmlTextReader ( tmpltFile );
				xmlReader.XmlResolver	=	null;
				refToTemplate			=	(CGenTemplate) xSer.Deserialize ( xmlReader );
				// GetMappedFile builds the tag lookup that ProcessComment uses.
				tagsTable				=	refToTemplate.GetMappedFile ();
				xmlReader.Close ();
			}
			catch
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Manifest/Template are not well formatted!";
				if ( xmlReader != null )
					xmlReader.Close ();
				CleanUp ();
				return gRetValue;
			}
			configProp				=	refToTemplate.config;
			outputPath				=	outpath;
			if ( !Directory.Exists ( outputPath ) )
			{
				try
				{
					Directory.CreateDirectory ( outputPath );
				}
				catch
				{
					gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Can't create directory!";
					CleanUp ();
					return gRetValue;
				}
			}
			try
			{
				// GetConfigData supplies the configuration tree searched by GenerateConfig; a null
				// result gets the same error as an exception.
				refToPrjTree			=	prj.prj.GetConfigData ( prj.prj.ZENNEDEXName );
				if ( refToPrjTree == null )
					throw new Exception ( "GetConfigData() Returned Null" );
				refToPrj			=	prj;
				// The project name is appended directly to outputPath, so the documentation file
				// lands inside the output folder only when outpath ends with a separator.
				outputDocPath		=	outputPath + refToPrj.ProjectName + DEFINE.DOCEXTN;
				// GenerateSource calls Clear on this table, so it must exist before GenerateCode
				// runs.
				userMappedTable		=	new Hashtable ();
			}
			catch
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- No Configuration Data available!";
				CleanUp ();
				return gRetValue;
			}
			try
			{
				preProcessingFlag	=	Boolean.Parse ( args [ 2 ] );
			}
			catch 
			{
				preProcessingFlag	=	false;
			}
			gRetValue.outputList = new ArrayList ();
			bool retStatus;
			try
			{	
				// A failure here returns before GenerateConfig runs.
				retStatus	=	GenerateCode ();
				if ( retStatus == true )
					gRetValue.retVal	=	RetStatus.OK;
				else
					gRetValue.retVal	=	RetStatus.FAILED;
				gRetValue.outputList.AddRange ( srcFiles );
			}
			catch ( Exception )
			{
				gRetValue.retVal	=	RetStatus.FAILED;
			}
			if ( gRetValue.retVal != RetStatus.OK )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Code Generation Failed!";
				CleanUp ();
				return gRetValue;
			}

			try
			{
				retStatus	=	GenerateConfig ();
				if ( retStatus == true )
					gRetValue.retVal	=	RetStatus.OK;
				else
					gRetValue.retVal	=	RetStatus.FAILED;
				gRetValue.outputList.AddRange ( hdrFiles );
			}
			catch
			{
				gRetValue.retVal	=	RetStatus.FAILED;
			}
			if ( gRetValue.retVal != RetStatus.OK )
			{
				gRetValue.errMessage = "Unable To Generate for Project [ " + prjName + " ] -- Config File Generation Failed!";
				CleanUp ();
				return gRetValue;
			}

			if ( gRetValue.retVal == RetStatus.OK )
				gRetValue.errMessage = "Generation for Project [ " + prjName + " ] Successful!";
			CleanUp ();
			return gRetValue;
		}


		/// <summary>
		/// Formats values for generated text. For a double, a float or a string containing (float),
		/// the current culture's decimal separator is replaced by DEFINE.DECIMAL; under a culture
		/// that prints 2.5 as 2,5, the comma is swapped. Other values use ToString, and a null obj
		/// throws.
		/// </summary>
		private string CustomToString ( object obj )
		{
			NumberFormatInfo		nfo		=	CultureInfo.CurrentCulture.NumberFormat;
			string					sep		=	nfo.NumberDecimalSeparator;
			if ( obj is double )
			{
				string		str		=	((double)obj).ToString ();
				string		iStr	=	str.Replace ( sep, DEFINE.DECIMAL );
				return iStr;
			}
			else if ( obj is string && ((string)obj).IndexOf ( "(float)" ) != DEFINE.ABSENT )
			{
				string		str		=	(obj.ToString ());
				string		iStr	=	str.Replace ( sep, DEFINE.DECIMAL );
				return iStr;
			}
			else if ( obj is float )
			{
				string		str		=	((float)obj).ToString ();
				string		iStr	=	str.Replace ( sep, DEFINE.DECIMAL );
				return iStr;
			}
			return obj.ToString ();
		}

		/// <summary>
		/// The separator of this system; the NDIS arguments and manifests write paths with
		/// backslashes, and FormAbsPath turns them to it before taking them apart.
		/// </summary>
		private static readonly string sep = Path.DirectorySeparatorChar.ToString ();

		/// <summary>
		/// Removes every ..\ from path in place and returns how many were taken out. Only forms with
		/// this system's separator are matched (FormAbsPath turns backslashes to it first).
		/// </summary>
		private int CountDoubleDot ( ref string path )
		{
			int			cntDots		=	0;
			while ( true )
			{
				int			startPos;
				if ( ( startPos = path.IndexOf ( ".." + sep ) ) < 0 )
					break;
				cntDots++;
				// Three characters: the two dots and the separator.
				path	=	path.Remove ( startPos, 3 );
			}
			return cntDots;
		}


		/// <summary>
		/// Strips every .\ segment, using this system's separator, after removing the ..\ segments.
		/// The double-dot pass must run first, or the .\ inside ..\ would be cut down to a lone
		/// dot.
		/// </summary>
		private void RemoveSingleDot ( ref string path )
		{
			CountDoubleDot ( ref path );
			while ( true )
			{
				int			startPos;
				if ( ( startPos = path.IndexOf ( "." + sep ) ) < 0 )
					break;
				path = path.Remove ( startPos, 2 );
			}
		}


		/// <summary>
		/// Resolves relPath against rootPath and returns the result in rootPath; relPath itself is
		/// left unchanged. Every ..\ in rel drops one segment of root, even one in the middle, so
		/// a\..\b joins as a\b one level up. Returns false and leaves rootPath unchanged when root
		/// has a dot but no separator, or when a root whose only separator is at index 0 is asked
		/// to go up.
		/// </summary>
		private bool FormAbsPath ( ref string rootPath, ref string relPath, bool filePath )
		{
			string			root	=	rootPath.Replace ( '\\', Path.DirectorySeparatorChar );
			string			rel		=	relPath.Replace ( '\\', Path.DirectorySeparatorChar );
			int				slash;
			int				dotPos;

			if (filePath)
			{
				// LastIndexOf finds a dot in any segment, so with filePath, C:\v1.2\out also loses
				// \out.
				if ((dotPos = root.LastIndexOf(".")) >= 0)
				{
					if ((slash = root.LastIndexOf(sep)) < 0)
						return false;
					root = root.Remove(slash, root.Length - slash);
					root = root + sep;
				}
			}

			int				cnt		=	CountDoubleDot ( ref rel );
			RemoveSingleDot ( ref rel );
			slash				=	root.LastIndexOf ( sep );
			
			// A trailing separator adds one to the count because the first Remove only strips that
			// separator. C:\a\b\ with one ..\ removes \ and then \b, leaving C:\a before rel is
			// joined.
			if ( slash == (root.Length-1) )
			{
				cnt++;
				while ( true )
				{
					slash	=	root.LastIndexOf ( sep );
					if ( slash < 0 || cnt <= 0 )
					{
						// The join adds its own separator, so the result holds no trailing
						// separator from root.
						root			=	root + sep + rel;
						break;
					}
					root	=	root.Remove ( slash, root.Length - slash );
					cnt--;
				}
				rootPath		=	root;
			}
			else if ( slash == 0 )
			{
				// A root such as \out has its only separator at index 0 and is joined only when
				// there is no ..\ to apply.
				if ( cnt <= 0 )
				{
					root			=	root + sep + rel;
					rootPath		=	root;
				}
				else
					return false;
			}
			else
			{
				if ( cnt <= 0 )
				{
					root			=	root + sep + rel;
					rootPath		=	root;
				}
				else
				{
					// Adding a separator turns this into the trailing case: with C:\a\b and one
					// ..\, cnt becomes 2, the first Remove strips the added separator and the
					// second strips \b, giving C:\a plus rel.
					cnt ++;
					root			=	root + sep;
					while ( true )
					{
						slash	=	root.LastIndexOf ( sep );
						if ( slash < 0 || cnt <= 0 )
						{
							root			=	root + sep + rel;
							break;
						}				
						root	=	root.Remove ( slash, root.Length - slash );
						cnt--;
					}
					rootPath		=	root;
				}
			}
			
			return true;
		}
	}
}
