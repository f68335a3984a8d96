/*
 * Keeps a project's files grouped by folder and ties each file to its editor window. The folder
 * list holds DirectoryFileInformation values, each with an ArrayList of FileInformation values;
 * since both are structs stored boxed, a changed editWindow must be written back into its list.
 * Many methods act on the entry picked by currentDirectoryIndex and currentFileIndex, so these
 * must be set to valid indexes first. Editor windows open as MDI children of the main form, and
 * adding, removing or renaming a file marks the active project as changed, except through
 * AddSourceFile.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace NormeMex
{
	public class IDEFileManager
	{
		/// <summary>
		/// One project file with its editor window; editWindow stays null until a window is made
		/// for it.
		/// </summary>
		public struct FileInformation
		{
			public string			fileName;
			public string			filePath;
			public 	frmEditSource	editWindow;

			public FileInformation(string ParamFileName, string ParamFilePath)
			{
				fileName		=   ParamFileName;
				filePath		=   ParamFilePath;
				editWindow		=   null;
			}
		}

		public struct DirectoryFileInformation
		{
			public string    directoryName;
			/// <summary>
			/// Shared by reference with the caller of AddDirectoryandFiles and with GetSourceList,
			/// so changes made through either side show up here.
			/// </summary>
			public ArrayList files;

			public DirectoryFileInformation(string ParamDirectoryName, ArrayList ParamFilesList)
			{
				directoryName	=   ParamDirectoryName;
				files			=   ParamFilesList;
			}
		}
	
		/// <summary>
		/// Folders in the order added; their positions are the directory indexes used by every
		/// method here.
		/// </summary>
		private ArrayList	directoryFileInfo;

		/// <summary>
		/// Selected folder and file; the methods reading them do no range check, so out-of-range
		/// values raise the ArrayList's ArgumentOutOfRangeException.
		/// </summary>
		public short		currentDirectoryIndex;
		public short		currentFileIndex;

		public IDEFileManager(byte ParamOp)
		{
			// NEW gives the three default folders at indexes 0 (Header Files), 1 (Source Files)
			// and 2 (Resource Files); OPEN starts empty, to be filled by AddDirectoryandFiles; any
			// other value leaves the folder list null.
			switch (ParamOp)
			{
				case IDECommon.NEW:
					directoryFileInfo				= new ArrayList();

					directoryFileInfo.Add(new DirectoryFileInformation("Header Files", new ArrayList()));
					directoryFileInfo.Add(new DirectoryFileInformation("Source Files", new ArrayList()));
					directoryFileInfo.Add(new DirectoryFileInformation("Resource Files", new ArrayList()));

					break;

				case IDECommon.OPEN:
					directoryFileInfo				=	new ArrayList();
					break;
			}
		}

		/// <summary>
		/// Count of folders, not of files; after NEW it is 3 until more folders are added.
		/// </summary>
		public  Int16 DirectoryCount
		{
			get
			{
				return (short)(directoryFileInfo.Count);
			}
		}

		public short FileCount(short ParamDirectoryIndex)
		{
			DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[ParamDirectoryIndex];
			ArrayList				 files						= directoryFileInformation.files;

			return (short)files.Count;
		}

		/// <summary>
		/// Appends a folder at the next index; the list is kept as given, and its items must be
		/// FileInformation values since every reader casts them so.
		/// </summary>
		public void AddDirectoryandFiles(String ParamDirectoyName, ArrayList ParamFilesList)
		{
			
			DirectoryFileInformation directoryFileInfomation	=	new DirectoryFileInformation(ParamDirectoyName, ParamFilesList);
			directoryFileInfo.Add(directoryFileInfomation);
		}

		public String GetDirectoryName(short ParamDirectoryIndex)
		{
			return ((DirectoryFileInformation)directoryFileInfo[ParamDirectoryIndex]).directoryName;
		}

		public String GetFileName(short ParamDirectoryIndex, short ParamFileIndex)
		{
			DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[ParamDirectoryIndex];
			ArrayList				 files						= directoryFileInformation.files;
			
			return ((FileInformation)files[ParamFileIndex]).fileName;
		}

		public String GetFilePath(short ParamDirectoryIndex, short ParamFileIndex)
		{
			DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[ParamDirectoryIndex];
			ArrayList				 files						= directoryFileInformation.files;
			return ((FileInformation)files[ParamFileIndex]).filePath;
		}

		public String GetSelectedFileName()
		{
			DirectoryFileInformation	directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList					files						= directoryFileInformation.files;
			
			return ((FileInformation)files[currentFileIndex]).fileName;
		}

		public String GetSelectedFilePath()
		{
			DirectoryFileInformation	directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList					files						= directoryFileInformation.files;

			return ((FileInformation)files[currentFileIndex]).filePath;
		}

		public void OpenSelectedFileForEditing()
		{
			DirectoryFileInformation	directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList					files						= directoryFileInformation.files;
			FileInformation				fileInformation				= (FileInformation)files[currentFileIndex];
			
			String	filePath;
			filePath	= GetSelectedFilePath();

			// A missing file only shows a warning; no window is created or shown.
			if (File.Exists(filePath)== false)
			{
				MessageBox.Show(filePath + " not found in the specified path", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A window is made when there is none yet or the old one was closed and disposed.
			if ((fileInformation.editWindow == null) || (fileInformation.editWindow.IsDisposed))
			{
				fileInformation.editWindow		= new frmEditSource(filePath, IDECommon.OPEN);
				// fileInformation is a copy of the boxed struct, so the new window is stored only
				// by writing the copy back into the shared files list.
				directoryFileInformation.files[currentFileIndex] = fileInformation;

				fileInformation.editWindow.Height = 400;
				fileInformation.editWindow.Width = 700;

			}
			else	//	ALREADY CREATED LOOK WHICH WINDOW IS OPENED RIGHT NOW
			{
				//	LOOK THROUGH WINDOWS
				foreach (Form File in frmMainMDI.instance.MdiChildren)
				{
					// An open child whose title, trimmed, equals the path replaces the stored
					// window; if none matches, the stored window is shown as it is.
					if(File.Text.Trim() == filePath)
					{
						fileInformation.editWindow = (frmEditSource) File;
						directoryFileInformation.files[currentFileIndex] = fileInformation;
					}
				}
			}

			fileInformation.editWindow.MdiParent		= frmMainMDI.Instance;
			fileInformation.editWindow.Show();
			fileInformation.editWindow.BringToFront();
		}

		/// <summary>
		/// Finds the first file whose path equals paraFilePath, ignoring case and surrounding
		/// spaces, across all folders; it opens or reuses its window, moves to paraLineNum and
		/// returns the window, or returns null when no file matches.
		/// </summary>
		public frmEditSource OpenFileForEditing(String paraFilePath, int paraLineNum)
		{
			DirectoryFileInformation	directoryFileInformation;
			FileInformation				fileInformation;

			int		cnt1;
			short	cnt2;

			//	LOOK THROUGH DIRECTORIES
			for (cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				directoryFileInformation = (DirectoryFileInformation)directoryFileInfo[cnt1];

				//	LOOK THROUGH FILES
				for (cnt2 = 0; cnt2 < FileCount((short)cnt1); cnt2++)
				{
					fileInformation = (FileInformation)directoryFileInformation.files[cnt2];

					if (fileInformation.filePath.ToUpper().Trim() == paraFilePath.ToUpper().Trim())
					{
						if ((fileInformation.editWindow == null) || (fileInformation.editWindow.IsDisposed))
						{
							fileInformation.editWindow		= new frmEditSource(fileInformation.filePath, IDECommon.OPEN);
							directoryFileInformation.files[cnt2] = fileInformation;

							fileInformation.editWindow.Height = 400;
							fileInformation.editWindow.Width = 700;

						}
						
						fileInformation.editWindow.MdiParent		= frmMainMDI.Instance;
						fileInformation.editWindow.Show();
						fileInformation.editWindow.BringToFront();
						fileInformation.editWindow.GotoLinNumber(paraLineNum);

						return fileInformation.editWindow;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Adds to the selected folder with a window in NEW mode, where OpenFile uses OPEN mode;
		/// neither shows the window here.
		/// </summary>
		public void AddNewFile(String ParamFileName, String ParamFilePath)
		{
			DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList				 files						= directoryFileInformation.files;

			FileInformation			 fileInformation			= new FileInformation(ParamFileName, ParamFilePath);
			fileInformation.editWindow  = new frmEditSource(ParamFilePath, IDECommon.NEW);
			
			files.Add(fileInformation);

			IDEWorkSpace.SingleInstance.ActiveProject.flChanged = true;
		}

		public void OpenFile(String ParamFileName, String ParamFilePath)
		{
			DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList				 files						= directoryFileInformation.files;
			
			FileInformation			 fileInformation			= new FileInformation(ParamFileName, ParamFilePath);
			fileInformation.editWindow  = new frmEditSource(ParamFilePath, IDECommon.OPEN);

			files.Add(fileInformation);

			IDEWorkSpace.SingleInstance.ActiveProject.flChanged = true;		
		}

		/// <summary>
		/// Adds to every folder named Source Files, not to the selected one, with no duplicate
		/// check and without marking the project changed.
		/// </summary>
		public void AddSourceFile(String ParamFileName, String ParamFilePath)
		{
			for (short cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				if ((GetDirectoryName(cnt1)) == "Source Files".Trim())
				{
					DirectoryFileInformation directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[cnt1];
					ArrayList				 files						= directoryFileInformation.files;
			
					FileInformation			 fileInformation			= new FileInformation(ParamFileName, ParamFilePath);
					fileInformation.editWindow  = new frmEditSource(ParamFilePath, IDECommon.OPEN);

					files.Add(fileInformation);
				}
			}
		}

		public void SaveFile()
		{
			// The active MDI child must be an editor: another form type raises
			// InvalidCastException, and no active child gives null and then a
			// NullReferenceException.
			frmEditSource	formEditSource = (frmEditSource)frmMainMDI.instance.ActiveMdiChild;
			formEditSource.SaveFile();
		}

		public void SaveAsFile(String ParamFileName, String ParamFilePath)
		{

			frmEditSource	formEditSource = (frmEditSource)frmMainMDI.instance.ActiveMdiChild;
			formEditSource.SaveAsFile(ParamFilePath);
			// The title is set to the new path, the text OpenSelectedFileForEditing compares with
			// the path.
			formEditSource.Text			= ParamFilePath;

			FileInformation			 fileInformation		  = new FileInformation(ParamFileName, ParamFilePath);
			fileInformation.editWindow					  = formEditSource;

			// The entry of the saved editor window is replaced with the new name and path but
			// keeps the same window.
			foreach (DirectoryFileInformation directoryFileInformation in directoryFileInfo)
			{
				ArrayList files = directoryFileInformation.files;
				for (int cnt = 0; cnt < files.Count; cnt++)
				{
					if (((FileInformation)files[cnt]).editWindow == formEditSource)
					{
						files[cnt] = fileInformation;
					}
				}
			}

			IDEWorkSpace.SingleInstance.ActiveProject.flChanged = true;
		}

		public void CloseFile()
		{
			// With no MDI child open nothing happens.
			if (frmMainMDI.instance.MdiChildren.Length != 0)
			{
				frmMainMDI.instance.ActiveMdiChild.Close();
			}
		}

		public void CloseAllProjectFiles()
		{

			DirectoryFileInformation	directoryFileInformation;
			FileInformation				fileInformation;

			int		cnt1;
			short	cnt2;

			//	LOOK THROUGH DIRECTORIES
			for (cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				directoryFileInformation = (DirectoryFileInformation)directoryFileInfo[cnt1];

				//	LOOK THROUGH FILES
				for (cnt2 = 0; cnt2 < FileCount((short)cnt1); cnt2++)
				{
					fileInformation = (FileInformation)directoryFileInformation.files[cnt2];

					// Windows are closed but the entries and their window references stay in
					// place.
					if (fileInformation.editWindow != null)
					{
						fileInformation.editWindow.Close();
					}
				}
			}
		}

		public bool CheckForDuplicateFile(String paramFilePath)
		{
			DirectoryFileInformation	directoryFileInformation;
			FileInformation				fileInformation;

			int		cnt1;
			short	cnt2;

			//	LOOK THROUGH DIRECTORIES
			for (cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				directoryFileInformation = (DirectoryFileInformation)directoryFileInfo[cnt1];

				//	LOOK THROUGH FILES
				for (cnt2 = 0; cnt2 < FileCount((short)cnt1); cnt2++)
				{
					fileInformation = (FileInformation)directoryFileInformation.files[cnt2];

					// Compares paths after trimming but, unlike OpenFileForEditing, with case, so
					// "C:\a.c" and "c:\a.c" count as different files.
					if (fileInformation.filePath.Trim() == paramFilePath.Trim())
					{
						return true;
					}
				}
			}

			return false;

		}


		public void RemoveFile()
		{
			DirectoryFileInformation	directoryFileInformation	= (DirectoryFileInformation)directoryFileInfo[currentDirectoryIndex];
			ArrayList					files						= directoryFileInformation.files;
			FileInformation				fileInformation				= (FileInformation)files[currentFileIndex];

			if (fileInformation.editWindow != null)
			{
				fileInformation.editWindow.Close();
			}

			// Removing shifts later files down one index, so currentFileIndex then points at the
			// next file, or past the end if the removed one was last.
			files.RemoveAt(currentFileIndex);

			IDEWorkSpace.SingleInstance.ActiveProject.flChanged = true;
		}

		public void SaveAllFiles()
		{
			DirectoryFileInformation	directoryFileInformation;
			FileInformation				fileInformation;

			int		cnt1;
			short	cnt2;

			//	LOOK THROUGH DIRECTORIES
			for (cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				directoryFileInformation = (DirectoryFileInformation)directoryFileInfo[cnt1];

				//	LOOK THROUGH FILES
				for (cnt2 = 0; cnt2 < FileCount((short)cnt1); cnt2++)
				{
					fileInformation = (FileInformation)directoryFileInformation.files[cnt2];

					// Files without a window, or whose window was closed and disposed, are
					// skipped.
					if ((fileInformation.editWindow != null) && (!fileInformation.editWindow.IsDisposed))
					{
						fileInformation.editWindow.SaveFile();
					}
				}
			}
		}


		public ArrayList GetSourceList()
		{
			ArrayList	sourceList	= null;

			for (short cnt1 = 0; cnt1 < DirectoryCount; cnt1++)
			{
				// If several folders share this name the last one wins; the live list is returned,
				// not a copy, and null when no such folder exists.
				if ((GetDirectoryName(cnt1)) == "Source Files".Trim())
				{
					sourceList	= ((DirectoryFileInformation)directoryFileInfo[cnt1]).files;
				}
			}

			return sourceList;
		}

	}
}
