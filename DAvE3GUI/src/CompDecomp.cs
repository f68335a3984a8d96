/*
 * Packs the files behind a KTreeNode tree into a cabinet archive and unpacks such an archive into
 * a target folder, handing the cabinet work itself to the native CabinetOp.dll. PackZENNEDEX
 * gathers paths through GetNodeFiles and AddToList, then passes them to CompressCab.
 * UnPackZENNEDEX extracts into a fresh temp folder through DeCompressCab, then lets FileStatus ask
 * about existing destination files and copy. During each long step a second thread shows a modal
 * ProgressBar kept in the shared static prbar, which the calling thread closes and aborts once the
 * step ends.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for Compressions.
	/// </summary>
	public class CompDecomp
	{
		#region Variables
		const string cabDllPath = "CabinetOp.dll";
		/// <summary>
		/// Written by the worker thread that creates and shows the dialog and read by the calling
		/// thread that closes it; it holds whichever dialog was created last.
		/// </summary>
		private static ProgressBar prbar;
		#endregion

		#region Methods

		/// <summary>
		/// Both native exports return success as a bool and may write a message into errMessage,
		/// which the public callers preset to 256 spaces.
		/// </summary>
		[DllImport(cabDllPath)] 
		static extern bool DeCompress(string cabFullPath,string destnFolder, ref string errMessage);
		
		[DllImport(cabDllPath)] 
		static extern bool Compress(int numFiles, string[] files, string cabName, string baseFolder, ref string errMessage); 
		
		/// <summary>
		///  This method Extract Files from Cabinet 
		/// </summary>
		/// <param name="cabFullPath">Complete path of Cab File</param>
		/// <param name="destnFolder">Extraction directory path</param>
		/// <param name="errMessage">Error messages, if any</param>
		/// <returns>Status</returns>
		public static bool DeCompressCab(string cabFullPath, string destnFolder, ref string errMessage)
		{
			bool resStatus = false;
			try
			{
				// CreateDirectory does nothing for an existing folder, and any exception here or
				// in the native call becomes false with its text in errMessage.
				Directory.CreateDirectory(destnFolder);
				resStatus = DeCompress(cabFullPath, destnFolder, ref errMessage);	
				
			}
			catch(Exception exp)
			{
				resStatus = false;
				errMessage = exp.Message;
			}
			return resStatus;
		}

		/// <summary>
		/// This method Compresses Files and put to cabinet file
		/// </summary>
		/// <param name="files">Array of File names</param>
		/// <param name="cabName">Cabinet path</param>
		/// <param name="baseFolder">Path to be omited while creating cab</param>
		/// <param name="errMessage">Error messages, if any</param>
		/// <returns>Status</returns>
		static bool CompressCab(string[] files, string cabName, string baseFolder, ref string errMessage)
		{
			bool resStatus = false;
			try 
			{
				FileInfo fInfo = new FileInfo(cabName);
					
				// A missing output folder is created; otherwise old archives are cleared first.
				if (fInfo.Directory.Exists == false)
				{
					Directory.CreateDirectory(fInfo.Directory.FullName);
				}
				else
				{
					// Every file in the folder that starts with the cabinet's base name and has
					// its extension is deleted, e.g. out.cab removes out.cab and out1.cab but not
					// out.txt.
					string fileName = fInfo.Name.Replace(fInfo.Extension,"");
					string outFile = fileName + "*" + fInfo.Extension;
					FileInfo[] fInfos = fInfo.Directory.GetFiles(outFile);
					foreach(FileInfo fi in fInfos)
					{
						File.Delete(fi.FullName);
					}
				}

				resStatus = Compress(files.Length, files, cabName, baseFolder, ref errMessage);	
			}
			catch(Exception exp)
			{
				resStatus = false;
				errMessage = exp.Message;
			}
			return resStatus;
		}

		/// <summary>
		/// This method Recurcievily finds files in Directory
		/// </summary>
		/// <param name="dirName">Directory Path</param>
		/// <param name="al">ArrayList</param>
		static void AddToList(string dirName, ArrayList al)
		{
			
			// Adds every file under dirName, depth-first, skipping paths already listed; a missing
			// folder adds nothing.
			DirectoryInfo dirInfo = new DirectoryInfo(dirName);

			if (dirInfo.Exists)
			{
				FileInfo[] fileInfos = dirInfo.GetFiles();
				for (int i=0;i<fileInfos.Length;i++)
				{
					if (al.IndexOf(fileInfos[i].FullName) == -1)
					al.Add(fileInfos[i].FullName);
				}

				DirectoryInfo[] dirs = dirInfo.GetDirectories();
				foreach (DirectoryInfo dir in dirs)
				{
					AddToList(dir.FullName, al);
				}

			}
			return;
		}
        /// <summary>
        /// For a node and, recursively, every child, adds the node's stored NDIS path, its icon and
        /// highlight icon when they exist, and for ZENNEDEX, GROUP and SELECTION nodes the folder
        /// found from the resolved target.
        /// </summary>
        private static void GetNodeFiles(KTreeNode curKTreeNode, ArrayList al)
        {
            string path = null;
            string NDISFilePath = curKTreeNode.NDISFilePath;

            string fullFilePath = curKTreeNode.ndInfo.tgtPath;
            string iconPath = curKTreeNode.ndInfo.icon;

            
            al.Add(curKTreeNode.NDISFilePath);

            // The resolved path is read back from NDISFilePath after this call, so from here the
            // variable no longer holds the node's own path.
            Utility.Instance.FormAbsPath(ref NDISFilePath, ref fullFilePath,true);


            // ZENNEDEX nodes use the folder holding the resolved file; GROUP and SELECTION use the
            // resolved path itself; any other type leaves path null.
            switch (curKTreeNode.ndInfo.type)
            { 
                case "ZENNEDEX":
                    FileInfo zennedexFileInfo = new FileInfo(NDISFilePath);
                    path = zennedexFileInfo.Directory.FullName;
                    break;
                case "GROUP":
                case "SELECTION":
                    path = NDISFilePath;
                    break;
                default : 
                    break;
            }

            // Reset so the icon is resolved against the same node path as the target was.
            NDISFilePath = curKTreeNode.NDISFilePath;

            Utility.Instance.FormAbsPath(ref NDISFilePath, ref iconPath, true);

            // As above, the resolved icon path comes back in NDISFilePath.
            iconPath = NDISFilePath;
            FileInfo icInfo = new FileInfo(iconPath);

            if (icInfo.Exists)
            {
                al.Add(iconPath);
                int pos;
                // The suffix goes before the extension, as SelectionDialog looks for it, e.g.
                // C:\kb\icon.ico becomes C:\kb\iconHighlight.ico.
                pos = iconPath.LastIndexOf(".");
                // An icon path without a dot gets no highlight lookup.
                if (pos != -1)
                {
                    iconPath = iconPath.Insert(pos, "Highlight");
                    icInfo = new FileInfo(iconPath);
                    if (icInfo.Exists)
                    {
                        al.Add(iconPath);
                    }
                }
            }

            if (path != null)
                AddToList(path, al);

            // Recursion depth follows the depth of the node tree.
            foreach (KTreeNode childKTreeNode in curKTreeNode.kTreeNodes.Values)
            {
                GetNodeFiles(childKTreeNode, al);
            }
        }

        public static void PackZENNEDEX(KTreeNode curSelKTreeNode, string zennedexPath, string outCabFile, out string message)
        {
            FileInfo fInfo = new FileInfo(outCabFile);

            // An existing read-only cabinet is made writable so the deletion in CompressCab can
            // remove it.
            if (fInfo.Exists)
            {
                // remove readonly property
                FileAttributes attr = File.GetAttributes(outCabFile);

                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // XOR clears the bit only because the check above proved it is set.
                    File.SetAttributes(outCabFile, attr ^ FileAttributes.ReadOnly);
                }

            }

            ArrayList files = new ArrayList();

            GetNodeFiles(curSelKTreeNode, files);

            string[] compFiles = (string[])files.ToArray(typeof(System.String));

            string cabName = outCabFile;
            string baseFolder = zennedexPath;

            // The caller receives whatever ends up here; the bool from CompressCab is dropped, so
            // message is the only outcome reported.
            string errMessage = new string(' ', 256);

            // ShowDialog blocks its thread until closed, so the dialog gets its own thread while
            // this one compresses.
            Thread th = new Thread(new ThreadStart(ShowCompProgressBar));
            
            th.Start();

            try
            {
               CompressCab(compFiles, cabName, baseFolder, ref errMessage);
            }
            catch (Exception exp)
            {
                errMessage = exp.Message;
            }
            try
            {
                // The null check covers the worker not having created the dialog yet; failures
                // while closing or aborting are ignored.
                if (prbar != null)
                {
                    prbar.ProcessFinished = true;
                    prbar.Close();
                }
                th.Abort();
            }
            catch { }

            message = errMessage;
        }


		/// <summary>
		/// This method Retrieves the Base directory from Registry.
		/// </summary>
		/// <param name="baseDir">Base Directory</param>
		public static void RetrieveRootNDISDir(out string baseDir)
		{
			// baseDir stays null when the key or the RootNDISPath value is missing, or when the
			// value is not a string, since the failing cast is caught.
			baseDir = null;
			RegistryKey localMachine = Registry.LocalMachine;
			
			string productName = Application.ProductName;
			// Registry key names are case-insensitive, so the upper-casing below does not change
			// which key is opened.
			string regKeyPath = "SOFTWARE\\Pelrebex Technologies\\" + productName;
			RegistryKey subKey = localMachine.OpenSubKey(regKeyPath.ToUpper());
			string regKeyName = "RootNDISPath";
			if (subKey == null)
			{
				baseDir = null;
				return;
			}
			
			try
			{
				baseDir = (string)subKey.GetValue(regKeyName.ToUpper());
			}
			catch
			{
				baseDir = null;
			}

		}

		/// <summary>
		/// This method UnPacks ZENNEDEX from cab file to a specified location
		/// </summary>
		/// <param name="cabPath">cab file path</param>
		/// <param name="extractToFol">extraction directory</param>
		/// <param name="errMessage">Error message</param>
		public static void UnPackZENNEDEX(string cabPath, string extractToFol, out string errMessage)
		{
			errMessage = new string(' ',256);
			bool decompRes = false;
			string tempDir = GetTempDir();
			DirectoryInfo tempDirInfo = new DirectoryInfo(tempDir);

			// Any leftover folder with the generated name is removed so extraction starts empty.
			if (tempDirInfo.Exists)
			{
				System.IO.Directory.Delete(tempDir,true);
			}
			Thread th = new Thread(new ThreadStart(ShowDeCompProgressBar));			
			th.Start();

			try
			{
				decompRes = DeCompressCab(cabPath, tempDir,ref errMessage);			
			}
			catch(Exception exp)
			{
				errMessage = exp.Message;
			}
			try
			{
				if (prbar != null)
				{
					prbar.ProcessFinished = true;
					prbar.Close();
				}
				th.Abort();
			}
			catch{}
			// A failed extraction returns with the message from DeCompressCab and copies nothing.
			if (!decompRes)
			{
				return;
			}


			// Destination paths are the extracted paths with the temp folder replaced by
			// extractToFol; an exception while listing is swallowed, so files queued before it are
			// still copied.
			FileStatus listFiles = new FileStatus(tempDir, extractToFol);
			try
			{
				listFiles.AddToList(tempDir);
			}
			catch (Exception)
			{
			}

			// A second progress dialog covers the copy phase and replaces prbar.
			th = new Thread(new ThreadStart(ShowDeCompProgressBar));			
			th.Start();
			
			// CopyFiles replaces errMessage with the final result text.
			listFiles.CopyFiles(ref errMessage);

			try
			{
				if (prbar != null)
				{
					prbar.ProcessFinished = true;
					prbar.Close();
				}
				th.Abort();
			}
			catch{}

			System.IO.Directory.Delete(tempDir,true);
		}

		/// <summary>
		/// Returns temp directory
		/// </summary>
		/// <returns>Temp Directory</returns>
		public static string GetTempDir()
		{
			// The unique temp file name is reused as a folder name: the file is deleted and the
			// extension dropped, e.g. tmp1A2B.tmp gives the temp path plus tmp1A2B\. The folder
			// itself is not created here.
			string tempFileName = System.IO.Path.GetTempFileName();
			System.IO.File.Delete(tempFileName);
			FileInfo tempInfo = new System.IO.FileInfo(tempFileName);
			string fileName = tempInfo.Name.Replace(tempInfo.Extension,string.Empty);
			return System.IO.Path.GetTempPath() + fileName + @"\";
		}
		#endregion

		#region Inner Classes

		/// <summary>
		/// Queues destination paths for files under initDir, mapped to subDir by string
		/// replacement, then copies them; dResult carries the user's last answer across AddFiles
		/// calls.
		/// </summary>
		public class FileStatus
		{
			public DIALOGRESULT dResult;
			string initDir;
			string subDir;

			private string InitDir
			{
				get
				{
					return this.initDir;
				}				
			}
			private string SubDir
			{
				get
				{
					return this.subDir;
				}				
			}
			
			ArrayList fileList;
			public ArrayList FileList
			{
				get
				{
					return this.fileList;
				}
			}

			public int FileCount
			{
				get
				{
					return this.fileList.Count;
				}

			}

			public FileStatus(string initDir, string subDir)
			{
				this.initDir = initDir;
				this.subDir = subDir;
				this.fileList = new ArrayList();
			}           

			public void AddFiles(string fileName)
			{
				string destFileName = fileName;
				// Every occurrence of InitDir is replaced, e.g. temp\x\a.txt with initDir temp\x\
				// and subDir D:\kb\ becomes D:\kb\a.txt.
				destFileName = destFileName.Replace(this.InitDir, this.SubDir);

				FileInfo destFileInfo = new FileInfo(destFileName);

				// No dialog appears for a destination that does not exist; it is queued by
				// whatever dResult already holds.
				if (destFileInfo.Exists)
				{
					FileCopyDialog fCopyDailog = null;
	
					// After YESTOALL, NOTOALL or CANCEL no more dialogs appear and that answer
					// applies to every later file.
					if (this.dResult != DIALOGRESULT.YESTOALL && this.dResult != DIALOGRESULT.NOTOALL && this.dResult != DIALOGRESULT.CANCEL)
					{
						fCopyDailog = new FileCopyDialog();	
						fCopyDailog.SetLebel = destFileName;
						fCopyDailog.ShowDialog();
						this.dResult = fCopyDailog.Result;
					}
				}

				// YES overwrites an existing file; NO queues it with overWrite false, which keeps
				// an existing file but still copies a new one; any other answer queues nothing.
				if (this.dResult == DIALOGRESULT.YES || this.dResult == DIALOGRESULT.YESTOALL)
				{
					this.FileList.Add(new FileState(destFileName,destFileInfo.Exists, destFileInfo.Exists));
				}
				else if (this.dResult == DIALOGRESULT.NO || this.dResult == DIALOGRESULT.NOTOALL)
				{
					this.FileList.Add(new FileState(destFileName, destFileInfo.Exists, false));
				}
			}

			public void CopyFile(FileState fState)
			{	

				string fileName = fState.fileName;
				// The source path is recovered by the reverse replacement.
				string sourceFileName = fState.fileName.Replace(this.SubDir, this.initDir);
				// Read-only is cleared even when the file will not be overwritten, since File.Copy
				// onto a read-only file fails.
				if (fState.isExists == true)
				{					
					// remove readonly property
					FileAttributes attr = File.GetAttributes(fileName);

					if ((attr & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly)
					{
						File.SetAttributes(fileName,attr ^ FileAttributes.ReadOnly);						
					}
					if (fState.overWrite == true)
					{
						File.Copy(sourceFileName, fileName, fState.overWrite);
					}			
				}
				else
				{
					// File.Copy does not create folders, so a new destination's folder is made
					// first.
					FileInfo fInfo = new FileInfo(fileName);
					if (fInfo.Directory.Exists == false)
					{
						System.IO.Directory.CreateDirectory(fInfo.Directory.FullName);
					}
					File.Copy(sourceFileName, fileName, fState.overWrite);					
				}
			}

			public void CopyFiles(ref string message)
			{
				message = null;
				ArrayList notUpdated = new ArrayList(); 
	
				// A CANCEL at any point stops all copying, including files queued before it.
				if (dResult == DIALOGRESULT.CANCEL)
				{
					message = "ZENNEDEX Installation was cancelled by user.";
					return;
				}

				// A file that fails to copy is recorded and the rest continue; the message still
				// reports success and lists failures numbered from 1.
				foreach (FileState fState in this.FileList)
				{
					try
					{
						CopyFile(fState);
					}
					catch
					{
						notUpdated.Add(fState.fileName);
					}
				}

				if (notUpdated.Count == 0)
				{
					message = "ZENNEDEX Installation  Successful.";
				}
				else
				{
					message = "ZENNEDEX Installation Successful.Following Files are not updated because they are currently being accessed by another processes.\n\n";

					int index = 1;
					foreach(string file in notUpdated)
					{
						message += index.ToString() + " :" + file + "\n";
						index++;
					}

					return;
				}
			} 

			/// <summary>
			/// Files are offered to AddFiles folder by folder, depth-first, which is the order the
			/// dialogs appear in.
			/// </summary>
			public void AddToList(string dirName)
			{
			
				DirectoryInfo dirInfo = new DirectoryInfo(dirName);

				if (dirInfo.Exists)
				{
					FileInfo[] fileInfos = dirInfo.GetFiles();
					for (int i=0;i<fileInfos.Length;i++)
					{
						AddFiles(fileInfos[i].FullName);
					}

					DirectoryInfo[] dirs = dirInfo.GetDirectories();
					for(int i=0; i < dirs.Length; i++)
					{
						AddToList(dirs[i].FullName);
					}

				}
				return;
			}
		}

		public class FileState
		{
			public string fileName;
			public bool isExists;
			/// <summary>
			/// False with an existing file means that file is left untouched.
			/// </summary>
			public bool overWrite;
			

			public FileState(string name, bool isExists, bool overWrite)
			{
				this.fileName = name;
				this.isExists = isExists;
				this.overWrite = overWrite;
			}
		}
		#endregion

        /// <summary>
        /// Runs on the worker thread and blocks it in ShowDialog until another thread closes the
        /// dialog.
        /// </summary>
        private static void ShowCompProgressBar()
        {
            prbar = new ProgressBar();
            prbar.Message = "Compressing ZENNEDEX";
            prbar.Caption = "ZENNEDEX Compression";
            prbar.Cursor = Cursors.WaitCursor;
            prbar.ShowDialog();
        }
		private static void ShowDeCompProgressBar()
		{
			prbar = new ProgressBar();
			prbar.Message = "Decompressing ZENNEDEX";
			prbar.Caption = "ZENNEDEX Decompression";
			prbar.Cursor = Cursors.WaitCursor;
			prbar.ShowDialog();
		}
	}
}
