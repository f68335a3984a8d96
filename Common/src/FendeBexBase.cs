/*
 * Abstract base that holds three shared configuration hashtables (windows, data, tables) and a
 * Module list; subclasses fill the list by implementing AddModules.
 */
using iDAvE;
using System.Collections;

namespace Common
{
	/// <summary>
	/// Summary description for FendeBexBase.
	/// </summary>
	public abstract class FendeBexBase
	{
		private Module moduleInfo = new Module();
		public Module ModuleInfo
		{
			get { return moduleInfo; }
		}

		private Hashtable cfgWindows;
		private Hashtable cfgData;
		private Hashtable tables;


		public Hashtable CfgData
		{
			get { return cfgData; }
			set { cfgData = value; }
		}

		public iDAvE.Module[] Modules
		{
			get { return moduleInfo.Modules; }
		}

		public Hashtable CfgWindows
		{
			get { return cfgWindows; }
			set { cfgWindows = value; }
		}

		public Hashtable Tables
		{
			get { return tables; }
			set { tables = value; }
		}

		/// <summary>
		/// Modules reflects only entries added to ModuleInfo, so it stays empty until something
		/// calls AddModule.
		/// </summary>
		public abstract void AddModules();
	}

	
}
