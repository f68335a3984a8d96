/*
 * Provides shared helpers through one static instance. They reshape the child-project arrays of
 * workspace projects, resolve relative paths against a base file or folder, and read and write
 * string values under the current user's registry. The path helpers first turn backslashes into
 * the system separator, so their results use that separator. FormAbsPath uses CountDoubleDot and
 * RemoveSingleDot to reduce the relative path to its plain remainder before climbing the base path
 * by the number of ".." parts it removed.
 */
using System;
using System.IO;
using System.Collections;
using Microsoft.Win32;

namespace DAvEDriveFxCore
{
	public class Utility 
	{
		private static Utility instance = new Utility(); 
		
		private string appRegPath;
		
		public string AppRegPath
		{
			get
			{
				return this.appRegPath;
			}

			set
			{
				this.appRegPath = value;
			}
		}

		/// <summary>
		/// Name of the registry value that stores the last workspace folder.
		/// </summary>
		string lastWSPathRegKey = "LastWsFolder";

		public string LastWSPathRegKey
		{
			get
			{
				return this.lastWSPathRegKey;
			}
		}
			
		private  Utility() { }

		public static Utility Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Copies the existing children into a table by position, allocates an array one longer and
		/// appends prjToAdd at the end; a null array becomes an array of one.
		/// </summary>
		public void AddPrjToParentPrj(ref iDAvE.Project parentPrj, ref iDAvE.Project prjToAdd)
		{
			Hashtable tHash = new Hashtable();
			uint index = 0;
			if(parentPrj.projects != null)
			{
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					tHash[index] = prj;
					index++;
				}
			}
			
			uint count = index + 1;
			parentPrj.projects = new iDAvE.Project[count];
			for(index = 0; index < (count-1); index++)
			{
				parentPrj.projects[index] = (iDAvE.Project)tHash[index];
			}
			parentPrj.projects[index] = prjToAdd;
		}

		/// <summary>
		/// Finds the first child with the same hash code as oldChildPrj and overwrites that slot in
		/// place; with no match nothing changes.
		/// </summary>
		public void ReplacePrj(ref iDAvE.Project parentPrj, ref iDAvE.Project oldChildPrj, ref iDAvE.Project newChildPrj)
		{
			if(parentPrj.projects != null)
			{
				Hashtable tHash = new Hashtable();
				int nIndex = 0;
				int targetEntry = -1;
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					if(oldChildPrj.GetHashCode() == prj.GetHashCode())
					{
						targetEntry = nIndex;
						break;
					}

					nIndex ++;
				}

				if(targetEntry >= 0)
				{
					parentPrj.projects[targetEntry] = newChildPrj;
				}
			}
		}

		/// <summary>
		/// The separator of this system; paths read from the NDIS files are written with
		/// backslashes and are turned to it before they are taken apart.
		/// </summary>
		private static readonly string sep = Path.DirectorySeparatorChar.ToString();

		private static string ToSystemSeparator(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Turns path to the system separator, strips every ".." + separator from it in place and
		/// returns how many there were.
		/// </summary>
		public int CountDoubleDot(ref string path)
		{
			path = ToSystemSeparator(path);
			int count = 0;
			while(true)
			{
				int index = path.IndexOf(".." + sep);
				if(index < 0)
				{
					break;
				}
				count ++;
				// The 3 is the two dots plus the one-character separator.
				path = path.Remove(index,3);
			}
			
			return count;
		}

		public void RemoveSingleDot (ref string path)
		{
			// The ".." parts must go before this loop, because searching for "." plus separator
			// would otherwise match the inside of each ".." part.
			CountDoubleDot(ref path); // For safety , since there can be case like .\.\.\
		
			while(true)
			{
				int index = path.IndexOf("." + sep);
				if(index < 0)
				{
					break;
				}
				path = path.Remove(index,2);
			}
		}

		/// <summary>
		/// Example with "/" as separator: root "/a/b/f.ndis", rel "../x". The file name is cut,
		/// giving "/a/b/". One ".." is counted, and the trailing separator adds one more, making
		/// count 2. Two trims give "/a", and the result is "/a/x", written back into rootPath.
		/// relPath is never written back.
		/// </summary>
		public bool FormAbsPath(ref string rootPath, ref string relPath, bool filePath)
		{
			string tRootPath = ToSystemSeparator(rootPath);
			string tRelPath = ToSystemSeparator(relPath);

			if (filePath)
			{
				// Any dot in the root, even in a folder name, makes it count as a file path whose
				// last segment is dropped; with no dot the root is taken as a folder.
				int backIndex = tRootPath.LastIndexOf(".");
				int lastIndex;
				if(backIndex >= 0)
				{
					lastIndex = tRootPath.LastIndexOf(sep);
					if(lastIndex < 0)
					{
						return false;
					}
					tRootPath = tRootPath.Remove(lastIndex,(tRootPath.Length - lastIndex));
					tRootPath = tRootPath + sep;
				}
			}
			
			int count = CountDoubleDot(ref tRelPath);
			RemoveSingleDot(ref tRelPath);
			int index = tRootPath.LastIndexOf(sep);
			int index1;
			if(index == (tRootPath.Length -1))
			{
				count ++;		
				while(true)
				{
					index = tRootPath.LastIndexOf(sep);
					if((index < 0) || (count <= 0))
					{
						tRootPath = tRootPath + sep + tRelPath;
						break;
					}
					tRootPath = tRootPath.Remove(index,(tRootPath.Length - index));
					count --;
				}
				rootPath = tRootPath;
			}
			else if(index == 0)
			{
				if(count <= 0)
				{
					tRootPath = tRootPath + sep + tRelPath;
					rootPath = tRootPath;
				}
				else
				{
					return false;
				}
			}
			else // e.g. c:.. +1
			{
				if(count <= 0)
				{
					tRootPath = tRootPath + sep + tRelPath;
					rootPath = tRootPath;
				}
				else
				{
					count ++; // due to adding sep
					tRootPath = tRootPath + sep;
					while(true)
					{
						index1 = tRootPath.LastIndexOf(sep);
						if((index1 < 0) || (count <= 0))
						{
							tRootPath = tRootPath + sep + tRelPath;
							break;
						}
						tRootPath = tRootPath.Remove(index1,(tRootPath.Length - index1));
						count --;
					}
					rootPath = tRootPath;
				}
			}

			return true;
		}
		
		/// <summary>
		/// Drops a trailing separator, then everything from the last separator on: "/a/b/" gives
		/// "/a". With no separator, only the conversion is applied.
		/// </summary>
		public void RemLstEntryFrmPath (string rootPath, ref string remPath)
		{
			remPath = ToSystemSeparator(rootPath);

			int index = remPath.LastIndexOf(sep);
			
			if((index >= 0) && (index == (remPath.Length -1)))
			{
				remPath = remPath.Remove(index,1);
			}

			index = remPath.LastIndexOf(sep);
			if(index >= 0)
			{
				remPath = remPath.Remove(index,(remPath.Length - index));
			}
		}


		/// <summary>
		/// Children are matched by both ProjectName and ProjectDir; a single child that does not
		/// match leaves the array unchanged.
		/// </summary>
		public void RemPrjFromParentPrj(ref iDAvE.Project parentPrj, ref iDAvE.Project prjToRem)
		{
			int oldCount = parentPrj.projects.Length;
			if(oldCount <= 1) // Just One entry to be Removed
			{
				if(parentPrj.projects[0].ProjectName == prjToRem.ProjectName && parentPrj.projects[0].ProjectDir == prjToRem.ProjectDir)
				{
					parentPrj.projects = null;
				}
			}
			else
			{
				iDAvE.Project[] newProject = new iDAvE.Project[oldCount - 1];
				int index = 0;
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					if(prj.ProjectName != prjToRem.ProjectName || prj.ProjectDir != prjToRem.ProjectDir)
					{
						newProject[index] = prj;
						index ++;
					}
				}
				
				parentPrj.projects = newProject;
			}
			
		}


		public string GetLastWSPath()
		{
			// With no stored value, the result is "Temp" at the root of the Program Files drive,
			// e.g. "C:\Temp".
			string lastWSPath = this.RegistryR(appRegPath, lastWSPathRegKey);
			if(string.IsNullOrEmpty(lastWSPath))
			{
				string tStr = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
				// No Program Files folder (Mono on Linux): "Temp" in the user's home folder.
				if(tStr == string.Empty)
					return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Temp");
				DirectoryInfo dirInfo = new DirectoryInfo(tStr);
				lastWSPath = dirInfo.Root.ToString() + "Temp";
			}
			return lastWSPath;
		}


		/// <summary>
		/// Gives an empty string if the key is missing or the read throws, and null if the key
		/// exists but the value name does not.
		/// </summary>
		public string RegistryR(string paraKeyPath, string paraKeyName)
		{
			try
			{
				string keyValue = string.Empty;
				RegistryKey key1=Registry.CurrentUser;
				RegistryKey key=key1.OpenSubKey(paraKeyPath);
				if(key !=null)
				{
					keyValue=(string)key.GetValue(paraKeyName);
					key1.Close();
					key.Close();
				}
				return keyValue;
			}
			catch
			{
				return string.Empty;
			}
		}

		public void RegistryW(string paraKeyPath, string paraKeyName, string paraValue)
		{
			try
			{
				RegistryKey key1=Registry.CurrentUser;
				RegistryKey key=key1.OpenSubKey(paraKeyPath);
				// Writes only when the subkey already exists; CreateSubKey then opens it for
				// writing. Any exception is ignored.
				if(key !=null)
				{
					key=key1.CreateSubKey(paraKeyPath);
					if(key !=null)
					{
						key.SetValue(paraKeyName, paraValue);
						key1.Close();
						key.Close();
					}
				}
			}
			catch
			{
			}
		}
	}
}
