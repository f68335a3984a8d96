/*
 * Creates and opens projects under a base path that OpenZENNEDEX stores, and keeps every project
 * it returns in a list until CloseZENNEDEX closes it. Both CreateProject and OpenProject pass the
 * current base path to each new project, along with a data table cached under that path. Calling
 * OpenZENNEDEX first means projects get a real base path instead of the initial empty one.
 */
using System;
using System.Collections;
using System.IO;

using Common;
using iDAvE;

namespace XMLNETKBSHdlr
{
	public class FendeBexZennedexHandler : iDAvE.IZennedexService
	{
		private object errLog;
		/// <summary>
		/// The host's error handler, set once the handler is loaded.
		/// </summary>
		public object ErrLog
		{
			get { return errLog; }
			set { errLog = value; }
		}

		private string zennedexPath = "";
		private ArrayList fendeBexPrjColln = new ArrayList();
		private Hashtable dataTables = new Hashtable();
		public FendeBexZennedexHandler()
		{								
		}
		
		public IKBSProject CreateProject(string projdir, string projname, string password)
		{
			Common.DataTable ht = _createDataTable();
			// Joins directory and name into one path and passes false where OpenProject passes
			// true.
			XMLNETKBSProject xmlProj = new XMLNETKBSProject(this.zennedexPath, Path.Combine(projdir, projname), false, ht);
			this.fendeBexPrjColln.Add(xmlProj);
			return xmlProj;
		}

		public IKBSProject OpenProject(string projfile, string password)
		{
			Common.DataTable ht = _createDataTable();
			XMLNETKBSProject xmlProj = new XMLNETKBSProject(this.zennedexPath, projfile, true, ht);
			this.fendeBexPrjColln.Add(xmlProj);
			return xmlProj;
		}

		public bool OpenZENNEDEX(string kbspath)
		{
			this.zennedexPath = kbspath;
			return true;
		}
		
		public bool CloseZENNEDEX(string ZENNEDEXProjPath, bool bForceClose)
		{
			foreach(XMLNETKBSProject xmlProj in this.fendeBexPrjColln)
			{
				// The paths are compared without regard to case, so "C:\A" matches "c:\a".
				if(String.Compare(ZENNEDEXProjPath, xmlProj.ZENNEDEXProjectPath, true) == 0)
				{
					xmlProj.CloseBase();
					// Returning right after Remove keeps the loop from moving on over a list that
					// has just changed.
					this.fendeBexPrjColln.Remove(xmlProj);
					return true;
				}
			}
			// Returns true even when no project matched the path.
			return true;
		}
		private Common.DataTable _createDataTable()
		{
			Common.DataTable ht = null;
			// Data tables are cached per zennedexPath, so every project opened under the same base
			// shares one table; changing the path via OpenZENNEDEX starts a new table.
			if(!this.dataTables.Contains(this.zennedexPath))
			{
				ht = new Common.DataTable(this.zennedexPath);
				this.dataTables.Add(this.zennedexPath, ht);
			}
			else
			{
				ht = (Common.DataTable)this.dataTables[this.zennedexPath];
			}
			return ht;
		}
	}
}
