using System;
using System.Collections;
using System.IO;

using Microsoft.Win32;

using iDAvE;


namespace DAvE3FxCore
{
	/// <summary>
	/// Methods that are often used and help implementing the other classes
	/// in this project.  
	/// A a static object (singleton) of this class is available to other classes over 
	/// the property 'Utility.Instance'. 
	/// </summary>	
	public class Utility
	{
		/// <summary>
		/// Ctor: Locks other objects from creating an object instance of this class
		/// because is is designed in a singleton pattern.
		/// </summary>
		Utility(){}
		string appRegPath;
		public string AppRegPath
		{
			set
			{
				appRegPath = value;
			}
			get
			{
				return appRegPath;
			}
		}

		/// <summary>
		/// Path registry key name for to the latest open project ZIP-file.
		/// This is a single place to keep easy maintenance.
		/// </summary>
		string lastWSPathRegKey = "LastWsFolder";
		public string LastWSPathRegKey
		{
			get
			{
				return lastWSPathRegKey;
			}
		}
		/// <summary>
		/// Instance of this object 
		/// </summary>
		static Utility instance = new Utility();
		public static Utility Instance
		{
			get
			{
				return instance;
			}
		}
		public void AddPrjToParentPrj(ref iDAvE.Project parentPrj, ref iDAvE.Project prjToAdd)
		{
			// Copies the existing children into an array one longer, with the new project last. A
			// null child array is treated as empty.
			Hashtable hashSubPrj = new Hashtable();
			uint counter = 0;
			if(parentPrj.projects != null)
			{
				foreach(iDAvE.Project currPrj in parentPrj.projects)
				{
					hashSubPrj[counter] = currPrj;
					counter++;
				}
			}
			uint numPrjBefore = counter+1;
			parentPrj.projects = new iDAvE.Project[numPrjBefore];
			counter = 0;
			for(counter=0; counter<numPrjBefore-1; counter++)
				parentPrj.projects[counter] = (Project)hashSubPrj[counter];

			parentPrj.projects[counter] = prjToAdd;
		}

		public void ReplacePrj(ref Project parentPrj, ref Project oldChildPrj, ref Project newChildPrj)
		{
			if(parentPrj.projects != null)
			{
				Hashtable hashSubPrj = new Hashtable();
				int counter = 0, idx= -1;
				foreach(iDAvE.Project currPrj in parentPrj.projects)
				{
					// Children are matched by GetHashCode. Only the first match is replaced, and
					// the tree is unchanged when nothing matches.
					if(oldChildPrj.GetHashCode() == currPrj.GetHashCode())
					{
						idx = counter;
						break;
					}
					counter++;
				}
				if(idx >= 0) parentPrj.projects[idx] = newChildPrj;
			}
		}

		public int CountDoubleDot(ref string path)
		{
			int skipCount = 0;
			while(true)
			{
				int idx = path.IndexOf("..\\");
				if(idx < 0) break;

				skipCount++;
				path = path.Remove(idx,3);
			}
			return skipCount;
		}

		public void RemoveSingleDot(ref string path)
		{
			// Every "..\" is stripped first, so the ".\" search below never matches the tail of a
			// "..\" entry. The count is not needed here.
			CountDoubleDot(ref path);

			while(true)
			{
				int idx = path.IndexOf(".\\");
				if(idx<0) break;

				path = path.Remove(idx,2);
			}
		}

		/// <summary>
		/// This method strips the last appended child path using the file.
		/// First it checks if there is a '..' inside the detachdPath. For every occurrence
		/// of this, the last folder is deleted.
		/// After this the detachdPath is added to the base path to give the new project-
		/// path.
		/// 
		/// ENTRY\
		/// + Man_...\
		///   + Man_...\
		///     + Man_3...\
		///       + Man_1...\
		///         + Man_2...\
		///           + Man_2...\
		///             + Man_2...\
		///               + Man_2...\
		///                 + Man_2...
		/// 
		/// ENTRY\
		/// + Man_...\
		///   + myNewConcept.prj\
		///     + Man_...\
		///       + Man_3...\
		///         + Man_1...\
		///           + Man_2...\
		///             + Man_2...\
		///               + Man_2...\
		///                 + Man_2...\
		///                   + Man_2...
		/// 
		/// </summary>
		/// <param name="rootPath"></param>
		/// <param name="relPath"></param>
		/// <param name="filePath"></param>
		public bool FormAbsPath(ref string rootPath, ref string relPath, bool filePath)
		{
			string root = rootPath;
			string tmp = relPath;

			if(filePath)
			{
				// A dot in the root is taken to mean it names a file. The file name is cut off and
				// the trailing backslash is kept, so the root is handled as a folder.
				int lastDotIdx = root.LastIndexOf(".");
				if(lastDotIdx>=0)
				{
					int lastFolderIdx = root.LastIndexOf("\\");
					if(lastFolderIdx < 0) return false;
					root = root.Remove(lastFolderIdx,root.Length-lastFolderIdx);
					root += "\\";
				}
			}

			int skipCount = CountDoubleDot(ref tmp);
			RemoveSingleDot(ref tmp);

			int idx = root.LastIndexOf("\\");
			if(idx == root.Length-1)
			{
				// Example: root "C:\a\b\" and rel "..\x" give a count of 1, raised to 2. The
				// passes give "C:\a\b", then "C:\a", and the result is "C:\a\x".
				skipCount++;
				while(true)
				{
					idx = root.LastIndexOf("\\");
					if(idx < 0 || skipCount <= 0)
					{
						root = root + "\\" + tmp;
						break;
					}
					// Each pass cuts the last backslash and everything after it. The first pass
					// removes only the trailing backslash, which is why the count was raised by
					// one.
					root = root.Remove(idx,root.Length-idx);

					skipCount--;
				}
				rootPath = root;
			}
			else
			{
				// The only backslash is the leading one, so there is no folder to step up into.
				// Any "..\" makes the path unresolvable.
				if(idx == 0)
				{
					if(skipCount <= 0)
					{
						root = root + "\\" + tmp;
						rootPath = root;
					}
					else 
					{
						return false;
					}
				}
				else
				{
					if(skipCount <= 0)
					{
						root = root + "\\" + tmp;
						rootPath = root;
					}
					else
					{
						// A backslash is appended so this loop can use the same count-plus-one
						// walk as the branch above. The first pass removes only that backslash.
						skipCount++;
						root += "\\";
						while(true)
						{
							idx = root.LastIndexOf("\\");
							if(idx < 0 || skipCount <= 0)
							{
								root = root + "\\" + tmp;
								break;
							}
							root = root.Remove(idx,root.Length-idx);

							skipCount--;
						}
						rootPath = root;
					}
				}
			}
			return true;
		}


		public void RemLstEntryFrmPath(string rootPath, ref string remPath)
		{
			// Drops one trailing backslash and then the last entry, so "C:\a\b\" becomes "C:\a". A
			// path without a backslash is returned unchanged.
			remPath = rootPath;
			int idx = remPath.LastIndexOf("\\");
			if(idx >= 0 && idx == remPath.Length-1)
			{
				remPath = remPath.Remove(idx,1);
			}
			
			idx = remPath.LastIndexOf("\\");
			if(idx >= 0)remPath = remPath.Remove(idx,remPath.Length-idx);
		}

		public void RemPrjFromParentPrj(ref iDAvE.Project parentPrj, ref iDAvE.Project prjToRem)
		{
			// The child array must not be null. A single remaining child is cleared only when both
			// its name and directory match.
			int numPrjAfter = parentPrj.projects.Length;
			if(numPrjAfter <= 1)
			{
				if(parentPrj.projects[0].ProjectName == prjToRem.ProjectName && parentPrj.projects[0].ProjectDir == prjToRem.ProjectDir)
					parentPrj.projects = null;
			}
			else
			{
				// The result is one shorter than before. Children that match both name and
				// directory are left out, and the others keep their order.
				Project[] tmpPrj = new iDAvE.Project[numPrjAfter-1];
				int prjCount = 0;
				foreach(iDAvE.Project currPrj in parentPrj.projects)
				{
					if(currPrj.ProjectName != prjToRem.ProjectName || currPrj.ProjectDir != prjToRem.ProjectDir)
					{
						tmpPrj[prjCount] = currPrj;
						prjCount++;
					}
				}
				parentPrj.projects = tmpPrj;
			}

		}

		public string GetLastWSPath()
		{
			string pathZIP = RegistryR(appRegPath, lastWSPathRegKey);
			// When nothing is stored, the fallback is a Temp folder on the drive that holds
			// Program Files, for example "C:\Temp".
			if(pathZIP == string.Empty)
			{
				pathZIP = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
				DirectoryInfo prjDir = new DirectoryInfo(pathZIP);
				pathZIP = prjDir.Root.ToString() + "Temp";
			}
			return pathZIP;
		}

		/// <summary>
		/// Returns the actual value of a registry entry. 
		/// </summary>
		/// <param name="paraKeyPath">Path of the registry key below the current user</param>
		/// <param name="paraKeyName">Name of the value inside the key</param>
		/// <returns>Actual value of the entry. Returns empty string if reading was not possible</returns>
		public string RegistryR(string paraKeyPath, string paraKeyName)
		{
			string value;
			RegistryKey regCurrentUser, regSoftWare;
			try
			{
				value = string.Empty;

				regCurrentUser = Microsoft.Win32.Registry.CurrentUser;
				// The key path is read below the current user's hive. A missing key or any
				// exception gives an empty string.
				regSoftWare = regCurrentUser.OpenSubKey(paraKeyPath);

				if(regSoftWare != null)
				{
					value = (string) regSoftWare.GetValue(paraKeyName, string.Empty);
					regCurrentUser.Close();
					regSoftWare.Close();
				}
				return value;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Writes to the registry.
		/// </summary>
		/// <param name="paraKeyPath">Path of the registry key below the current user</param>
		/// <param name="paraKeyName">Name of the value inside the key</param>
		/// <param name="paraValue">The string to write to the registry</param>
		public void RegistryW(string paraKeyPath, string paraKeyName, string paraValue)
		{
			RegistryKey key, subKey;
			try
			{
				key = Microsoft.Win32.Registry.CurrentUser;
				subKey = key.OpenSubKey(paraKeyPath);
				// The value is written only when the key already exists; a missing key is not
				// created here. All exceptions are swallowed.
				if(subKey != null)
				{
					subKey = key.CreateSubKey(paraKeyPath);
					if(subKey != null)
					{
						subKey.SetValue(paraKeyName,paraValue);

						key.Close();
						subKey.Close();
					}
				}
			}
			catch
			{
			}
		}
	}
}
