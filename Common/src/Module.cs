/*
 * Collects iDAvE.Module records built from the passed fields and hands them out as a typed array.
 */
using System.Collections;

namespace Common
{
	/// <summary>
	/// Summary description for Module.
	/// </summary>
	public class Module
	{
		private ArrayList moduleList = new ArrayList();

		public Module()
		{
		}

		public iDAvE.Module[] Modules
		{
			// Each read builds a new array from the list, holding the modules added so far.
			get { return (iDAvE.Module[])moduleList.ToArray(typeof(iDAvE.Module)); }
		}

		public void AddModule(string name, string text, string description, string[] dialog, string[] dialogCaption)
		{
			iDAvE.Module mod = new iDAvE.Module();
			mod.name = name;
			mod.text = text;
			mod.description = description;
			mod.dialog = dialog;
			mod.dialogCaption = dialogCaption;

			// Nothing checks for repeated names, so duplicates are kept.
			moduleList.Add(mod);	
		}



	}
}
