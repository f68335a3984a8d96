// Stand-in for the outside configuration engine, the COM server "DAvE2DLL.DAvEInterOp" (a VB6
// DLL that is not in the checkout, and COM does not run on Mono). It implements DAvE2DLL's interop
// interface with the members that DAVEDIPSKBSHdlr calls, and does their work from a product
// definition: <dataPath>\<product>.dip (XML) names the variables with their defaults and groups,
// the modules, the dialogs with their controls and menus, and the files that Generate writes from
// templates. The project (.dav) holds the variable values.
//
// Product definition:
//   <Product Name Version>
//     <Group Name Description/>
//     <Var Name Group Default Description [Type="IRTAB" Levels Groups]/>
//        an IRTAB variable holds "SRC:level.group;..." (level 0: not interrupting)
//     <Module Name Description Dialog/>
//     <Dialog Name Caption Left Top Height Width>
//       <Control type name [text Var Option Options="a~b" Command EnabledIf="VAR=val"
//                VisibleIf="VAR=val" Left Top Height Width TabIndex Parent ToolTip ...]/>
//       <Menu Caption [Action="Defaults"] [Command]/>
//     </Dialog>
//     <File Name Template/>   template text with @VAR@, @VAR:SRC:L@ / @VAR:SRC:G@ (IRTAB)
//   </Product>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace DAvE2DLLServer
{
	public class DAvEEngine : DAvE2DLL.DAvEInterOp
	{
		private const string ProjectRoot = "DAvEProject";

		private XmlDocument product;
		private string dataPath;
		private string projectFile;
		// Variable values by name, in definition order.
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private readonly List<string> order = new List<string>();
		private readonly Dictionary<string, XmlElement> varDefs = new Dictionary<string, XmlElement>();
		private readonly List<string> watched = new List<string>();
		// IRTAB values as last shown in each dialog, so a state says when the table changed.
		private readonly Dictionary<string, string> shownIrtab = new Dictionary<string, string>();

		public event DAvE2DLL.__DAvEInterOp_VarChangedEventHandler VarChanged;

		#region Knowledge base and project

		public bool OpenZENNEDEX(string paraProductName, string paraDataPath)
		{
			dataPath = paraDataPath;
			XmlDocument doc = new XmlDocument();
			doc.Load(Native(Path.Combine(Native(paraDataPath), paraProductName + ".dip")));
			product = doc;
			varDefs.Clear();
			order.Clear();
			foreach (XmlElement v in product.DocumentElement.SelectNodes("Var"))
			{
				varDefs[v.GetAttribute("Name")] = v;
				order.Add(v.GetAttribute("Name"));
			}
			return true;
		}

		public bool CreateProject(string paraProjdir, string paraProjname, string paraPassword)
		{
			RequireProduct();
			Directory.CreateDirectory(Native(paraProjdir));
			projectFile = Path.Combine(Native(paraProjdir), paraProjname);
			ResetValues();
			return SaveProject();
		}

		public bool OpenProject(string paraFileName)
		{
			RequireProduct();
			XmlDocument doc = new XmlDocument();
			doc.Load(Native(paraFileName));
			string prod = doc.DocumentElement.GetAttribute("Product");
			if (prod != product.DocumentElement.GetAttribute("Name"))
				throw new InvalidDataException("The project is for product '" + prod + "', not '" + product.DocumentElement.GetAttribute("Name") + "'.");
			ResetValues();
			foreach (XmlElement v in doc.DocumentElement.SelectNodes("Var"))
			{
				// Values of variables the product no longer defines are dropped.
				if (values.ContainsKey(v.GetAttribute("Name")))
					values[v.GetAttribute("Name")] = v.GetAttribute("Value");
			}
			projectFile = Native(paraFileName);
			return true;
		}

		public bool SaveProject()
		{
			RequireProject();
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(ProjectRoot);
			root.SetAttribute("Product", product.DocumentElement.GetAttribute("Name"));
			root.SetAttribute("Version", GetZENNEDEXVersion());
			doc.AppendChild(root);
			foreach (string name in order)
			{
				XmlElement v = doc.CreateElement("Var");
				v.SetAttribute("Name", name);
				v.SetAttribute("Value", values[name]);
				root.AppendChild(v);
			}
			doc.Save(projectFile);
			return true;
		}

		public bool SaveAsProject(string paraProjectPath)
		{
			RequireProject();
			string dir = Path.GetDirectoryName(Native(paraProjectPath));
			if (dir != string.Empty)
				Directory.CreateDirectory(dir);
			projectFile = Native(paraProjectPath);
			return SaveProject();
		}

		public bool CloseProject()
		{
			projectFile = null;
			values.Clear();
			watched.Clear();
			shownIrtab.Clear();
			return true;
		}

		public string GetZENNEDEXVersion()
		{
			RequireProduct();
			return product.DocumentElement.GetAttribute("Version");
		}

		#endregion

		#region Variables

		public VBA.Collection GetVar(string paraVarName)
		{
			string val = Value(paraVarName);
			VbaCollection col = new VbaCollection();
			if (IsIrtab(paraVarName))
			{
				col.Put("type", "IRTAB.IRTAB32");
				object[,] grid;
				string[] list;
				IrtabArrays(paraVarName, out grid, out list);
				col.Put("GridArrayCosnt", grid);
				col.Put("ListArrayConst", list);
			}
			else
			{
				col.Put("type", "ProjectDataVar");
				col.Put(paraVarName, val);
			}
			return col;
		}

		/// <summary>var is one name or an array of names (the tool variables a global one links).</summary>
		public bool PutVar(object var, object paraVal)
		{
			string val = paraVal == null ? string.Empty : paraVal.ToString();
			if (var is Array)
			{
				foreach (object name in (Array)var)
					SetValue((string)name, val);
			}
			else
			{
				SetValue((string)var, val);
			}
			return true;
		}

		public void RegVarChangedHdlr(string varName)
		{
			Value(varName);
			if (!watched.Contains(varName))
				watched.Add(varName);
		}

		/// <summary>
		/// Rows: name, value, default, group, description, group description.
		/// </summary>
		public Array GetConfigData()
		{
			RequireProject();
			string[,] data = new string[order.Count, 6];
			for (int i = 0; i < order.Count; i++)
			{
				XmlElement def = varDefs[order[i]];
				string group = def.GetAttribute("Group");
				XmlElement grp = (XmlElement)product.DocumentElement.SelectSingleNode("Group[@Name='" + group + "']");
				data[i, 0] = order[i];
				data[i, 1] = values[order[i]];
				data[i, 2] = def.GetAttribute("Default");
				data[i, 3] = group;
				data[i, 4] = def.GetAttribute("Description");
				data[i, 5] = grp != null ? grp.GetAttribute("Description") : group;
			}
			return data;
		}

		private string Value(string name)
		{
			RequireProject();
			if (!values.ContainsKey(name))
				throw new ArgumentException("Unknown variable '" + name + "'.");
			return values[name];
		}

		private void SetValue(string name, string val)
		{
			string old = Value(name);
			if (IsIrtab(name) && val.IndexOf('~') >= 0)
				val = MoveIrtabSource(name, val);
			values[name] = val;
			if (old != val && watched.Contains(name) && VarChanged != null)
				VarChanged(name, val);
		}

		private void ResetValues()
		{
			values.Clear();
			foreach (string name in order)
				values[name] = varDefs[name].GetAttribute("Default");
			shownIrtab.Clear();
		}

		#endregion

		#region IRTAB variables

		private bool IsIrtab(string name)
		{
			return varDefs.ContainsKey(name) && varDefs[name].GetAttribute("Type") == "IRTAB";
		}

		/// <summary>"SRC:level.group;..." as source → {level, group}, in the order written.</summary>
		private static List<KeyValuePair<string, int[]>> IrtabEntries(string val)
		{
			List<KeyValuePair<string, int[]>> entries = new List<KeyValuePair<string, int[]>>();
			foreach (string item in val.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] srcPos = item.Split(':');
				string[] lg = srcPos[1].Split('.');
				entries.Add(new KeyValuePair<string, int[]>(srcPos[0].Trim(), new int[] { int.Parse(lg[0]), int.Parse(lg[1]) }));
			}
			return entries;
		}

		private static string IrtabText(List<KeyValuePair<string, int[]>> entries)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, int[]> e in entries)
			{
				if (sb.Length > 0)
					sb.Append(';');
				sb.Append(e.Key).Append(':').Append(e.Value[0]).Append('.').Append(e.Value[1]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Applies an IRTAB32 change "name~level~group~oldLevel~oldGroup": the source moves to the
		/// level and group (level 0: not interrupting). A taken level/group slot is refused.
		/// </summary>
		private string MoveIrtabSource(string name, string change)
		{
			string[] parts = change.Split('~');
			int level = int.Parse(parts[1]);
			int group = level == 0 ? 0 : int.Parse(parts[2]);
			XmlElement def = varDefs[name];
			if (level < 0 || level > int.Parse(def.GetAttribute("Levels")) || group < 0 || group >= int.Parse(def.GetAttribute("Groups")))
				throw new ArgumentOutOfRangeException("level", "Level " + level + ", group " + group + " is outside the table of " + name + ".");
			List<KeyValuePair<string, int[]>> entries = IrtabEntries(values[name]);
			int index = entries.FindIndex(e => e.Key == parts[0]);
			if (index < 0)
				throw new ArgumentException("'" + parts[0] + "' is no interrupt source of " + name + ".");
			if (level > 0 && entries.Exists(e => e.Key != parts[0] && e.Value[0] == level && e.Value[1] == group))
				throw new InvalidOperationException("Level " + level + ", group " + group + " of " + name + " is taken.");
			entries[index] = new KeyValuePair<string, int[]>(parts[0], new int[] { level, group });
			return IrtabText(entries);
		}

		/// <summary>
		/// The IRTAB32 control's data: a grid with captions in row 0 and row L = level L
		/// (column g+1 = group g), and the list of the sources at level 0.
		/// </summary>
		private void IrtabArrays(string name, out object[,] grid, out string[] list)
		{
			XmlElement def = varDefs[name];
			int levels = int.Parse(def.GetAttribute("Levels"));
			int groups = int.Parse(def.GetAttribute("Groups"));
			grid = new object[levels + 1, groups + 1];
			grid[0, 0] = "Level";
			for (int g = 0; g < groups; g++)
				grid[0, g + 1] = "Group " + g;
			List<string> level0 = new List<string>();
			foreach (KeyValuePair<string, int[]> e in IrtabEntries(values[name]))
			{
				if (e.Value[0] == 0)
					level0.Add(e.Key);
				else
					grid[e.Value[0], e.Value[1] + 1] = e.Key;
			}
			list = level0.ToArray();
		}

		#endregion

		#region Modules, dialogs and menus

		public VBA.Collection GetModules()
		{
			RequireProject();
			VbaCollection col = new VbaCollection();
			foreach (XmlElement m in product.DocumentElement.SelectNodes("Module"))
			{
				VbaCollection mod = new VbaCollection();
				mod.Put("moduleName", m.GetAttribute("Name"));
				mod.Put("ModuleDescription", m.GetAttribute("Description"));
				mod.Put("DialogName", m.GetAttribute("Dialog"));
				col.Put(null, mod);
			}
			return col;
		}

		public VBA.Collection GetDialogDef(string paraDlgName)
		{
			return DialogCollection(paraDlgName);
		}

		public VBA.Collection GetDialogState(string paraDlgName)
		{
			return DialogCollection(paraDlgName);
		}

		/// <summary>
		/// The dialog as it stands now: one collection per control (items 1..n), then the six
		/// form entries FormName, FormCaption, Top, Left, Height, Width.
		/// </summary>
		private VBA.Collection DialogCollection(string dlgName)
		{
			RequireProject();
			XmlElement dlg = Dialog(dlgName);
			VbaCollection col = new VbaCollection();
			foreach (XmlElement c in dlg.SelectNodes("Control"))
				col.Put(null, ControlCollection(dlgName, c));
			col.Put("FormName", dlgName);
			col.Put("FormCaption", Expand(dlg.GetAttribute("Caption")));
			col.Put("Top", Attr(dlg, "Top", "0"));
			col.Put("Left", Attr(dlg, "Left", "0"));
			col.Put("Height", Attr(dlg, "Height", "300"));
			col.Put("Width", Attr(dlg, "Width", "400"));
			return col;
		}

		private VbaCollection ControlCollection(string dlgName, XmlElement c)
		{
			string type = c.GetAttribute("type");
			string name = c.GetAttribute("name");
			string var = c.GetAttribute("Var");
			string val = var != string.Empty ? Value(var) : string.Empty;
			string text = Expand(c.GetAttribute("text"));
			string value = Attr(c, "Value", string.Empty);
			string changed = "False";
			switch (type)
			{
				case "TextBox":
				case "Combobox":
					if (var != string.Empty)
						text = val;
					break;
				case "Check":
					if (var != string.Empty)
						value = bool.Parse(val).ToString();
					break;
				case "Optionbutton":
					if (var != string.Empty)
						value = (val == c.GetAttribute("Option")).ToString();
					break;
				case "IRTAB.IRTAB32":
					value = "^[" + var + "]";
					string key = dlgName + "." + name, shown;
					changed = (!shownIrtab.TryGetValue(key, out shown) || shown != val).ToString();
					shownIrtab[key] = val;
					break;
			}
			VbaCollection ctrl = new VbaCollection();
			ctrl.Put("type", type);
			ctrl.Put("name", name);
			ctrl.Put("text", text);
			ctrl.Put("Enabled", Condition(c.GetAttribute("EnabledIf")).ToString());
			ctrl.Put("Visible", Condition(c.GetAttribute("VisibleIf")).ToString());
			ctrl.Put("Left", Attr(c, "Left", "0"));
			ctrl.Put("Top", Attr(c, "Top", "0"));
			ctrl.Put("Height", Attr(c, "Height", "20"));
			ctrl.Put("Width", Attr(c, "Width", "100"));
			ctrl.Put("TabIndex", Attr(c, "TabIndex", "0"));
			ctrl.Put("Parent", Attr(c, "Parent", dlgName));
			ctrl.Put("ToolTip", c.GetAttribute("ToolTip"));
			ctrl.Put("BorderStyle", Attr(c, "BorderStyle", "0"));
			ctrl.Put("FontBold", Attr(c, "FontBold", "False"));
			ctrl.Put("Value", value);
			ctrl.Put("ctrlList", c.GetAttribute("Options"));
			ctrl.Put("ImagePath", c.GetAttribute("ImagePath"));
			ctrl.Put("Data", type == "IRTAB.InOut" ? val : string.Empty);
			ctrl.Put("IRTDataChged", changed);
			return ctrl;
		}

		/// <summary>The dialog's menu: "Info" holds the captions under SubMenu0..n-1.</summary>
		public VBA.Collection GetMenuDef(string paraDlgName)
		{
			RequireProject();
			VbaCollection items = new VbaCollection();
			int i = 0;
			foreach (XmlElement m in Dialog(paraDlgName).SelectNodes("Menu"))
				items.Put("SubMenu" + i++, m.GetAttribute("Caption"));
			VbaCollection col = new VbaCollection();
			col.Put("Info", items);
			return col;
		}

		/// <summary>
		/// A dialog event: the control's variable takes the value, a button or menu item answers
		/// with its command for the GUI. After a change the GUI is asked to refresh its dialogs.
		/// </summary>
		public string SendEvent(string paraSource, string paraCtrl, string paraEventType, string paraValue)
		{
			RequireProject();
			// An event of the dialog itself (e.g. Close) changes no variable.
			if (paraCtrl == string.Empty || paraCtrl == paraSource)
				return string.Empty;
			XmlElement dlg = Dialog(paraSource);
			if (paraEventType == "MenuClick")
			{
				XmlElement menu = (XmlElement)dlg.SelectSingleNode("Menu[@Caption=" + XPathLiteral(paraCtrl) + "]");
				if (menu == null)
					throw new ArgumentException("Dialog " + paraSource + " has no menu item '" + paraCtrl + "'.");
				if (menu.GetAttribute("Action") == "Defaults")
				{
					foreach (XmlElement c in dlg.SelectNodes("Control[@Var]"))
						SetValue(c.GetAttribute("Var"), varDefs[c.GetAttribute("Var")].GetAttribute("Default"));
					return "UpdateDialogs";
				}
				return menu.GetAttribute("Command");
			}
			XmlElement ctrl = (XmlElement)dlg.SelectSingleNode("Control[@name=" + XPathLiteral(paraCtrl) + "]");
			if (ctrl == null)
				throw new ArgumentException("Dialog " + paraSource + " has no control '" + paraCtrl + "'.");
			string var = ctrl.GetAttribute("Var");
			if (paraEventType == "Clicked" || var == string.Empty)
				return ctrl.GetAttribute("Command");
			if (ctrl.GetAttribute("type") == "Optionbutton")
			{
				if (paraValue != "True")
					return string.Empty;
				paraValue = ctrl.GetAttribute("Option");
			}
			SetValue(var, paraValue);
			return "UpdateDialogs";
		}

		private XmlElement Dialog(string dlgName)
		{
			RequireProduct();
			XmlElement dlg = (XmlElement)product.DocumentElement.SelectSingleNode("Dialog[@Name=" + XPathLiteral(dlgName) + "]");
			if (dlg == null)
				throw new ArgumentException("No dialog '" + dlgName + "' in product " + product.DocumentElement.GetAttribute("Name") + ".");
			return dlg;
		}

		/// <summary>"VAR=val" or "VAR!=val"; an empty condition holds.</summary>
		private bool Condition(string cond)
		{
			if (cond == string.Empty)
				return true;
			int neq = cond.IndexOf("!=");
			if (neq > 0)
				return Value(cond.Substring(0, neq).Trim()) != cond.Substring(neq + 2).Trim();
			int eq = cond.IndexOf('=');
			return Value(cond.Substring(0, eq).Trim()) == cond.Substring(eq + 1).Trim();
		}

		#endregion

		#region Generation

		/// <summary>
		/// Writes each File of the product from its template into paraPath; the answer lists the
		/// file names under the keys "0".."n-1".
		/// </summary>
		public VBA.Collection Generate(string paraPath)
		{
			RequireProject();
			string outDir = Native(paraPath);
			Directory.CreateDirectory(outDir);
			VbaCollection col = new VbaCollection();
			int i = 0;
			foreach (XmlElement f in product.DocumentElement.SelectNodes("File"))
			{
				string template = File.ReadAllText(Path.Combine(Native(dataPath), Native(f.GetAttribute("Template"))));
				File.WriteAllText(Path.Combine(outDir, f.GetAttribute("Name")), Expand(template));
				col.Put((i++).ToString(), f.GetAttribute("Name"));
			}
			return col;
		}

		/// <summary>@VAR@ → value; @VAR:SRC:L@ / @VAR:SRC:G@ → level / group of an IRTAB source.</summary>
		private string Expand(string text)
		{
			StringBuilder sb = new StringBuilder();
			int pos = 0;
			while (true)
			{
				int start = text.IndexOf('@', pos);
				int end = start < 0 ? -1 : text.IndexOf('@', start + 1);
				if (end < 0)
					break;
				string[] reference = text.Substring(start + 1, end - start - 1).Split(':');
				if (!values.ContainsKey(reference[0]))
				{
					// Not a variable: the first '@' stays as text.
					sb.Append(text, pos, start + 1 - pos);
					pos = start + 1;
					continue;
				}
				sb.Append(text, pos, start - pos);
				if (reference.Length == 3)
				{
					KeyValuePair<string, int[]> src = IrtabEntries(values[reference[0]]).Find(e => e.Key == reference[1]);
					if (src.Key == null)
						throw new ArgumentException("'" + reference[1] + "' is no interrupt source of " + reference[0] + ".");
					sb.Append(reference[2] == "G" ? src.Value[1] : src.Value[0]);
				}
				else
				{
					sb.Append(values[reference[0]]);
				}
				pos = end + 1;
			}
			sb.Append(text, pos, text.Length - pos);
			return sb.ToString();
		}

		#endregion

		#region Helpers

		private void RequireProduct()
		{
			if (product == null)
				throw new InvalidOperationException("No knowledge base is open.");
		}

		private void RequireProject()
		{
			RequireProduct();
			if (projectFile == null)
				throw new InvalidOperationException("No project is open.");
		}

		private static string Attr(XmlElement e, string name, string dflt)
		{
			return e.HasAttribute(name) ? e.GetAttribute(name) : dflt;
		}

		private static string XPathLiteral(string s)
		{
			return s.IndexOf('\'') < 0 ? "'" + s + "'" : "\"" + s + "\"";
		}

		/// <summary>The engine is handed Windows-style paths; on this system they take its separator.</summary>
		private static string Native(string path)
		{
			return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
		}

		#endregion

		#region Members DAVEDIPSKBSHdlr does not call

		public void ChkglbOutVarValues() { throw new NotSupportedException(); }
		public object CloseZENNEDEX() { throw new NotSupportedException(); }
		public string HotSptDlgName() { throw new NotSupportedException(); }
		public bool WinExists(ref string paraDlgName) { throw new NotSupportedException(); }
		public void SampleDav() { throw new NotSupportedException(); }

		#endregion
	}
}
