// Stand-in members of the docking ActiveX suite's type library that its AxHost wrappers (AxQuataRel)
// call and the interop declarations of QuataRel don't hold: the properties of the studio, the
// customize lists and the hot-key edit, and their coclasses' extern slots.
using System.Runtime.CompilerServices;

namespace QuataRel
{
	public partial interface IDockStudio
	{
		stdole.IFontDisp Font { get; set; }
		BorderStyleConstants BorderStyle { get; set; }
		Client Client { get; }
		EventModeConstants EventMode { get; set; }
		Layout Layout { get; }
		bool Redraw { get; set; }
		Parent TopLevelParent { get; }
		bool CustomizeMode { get; set; }
		int Handle { get; }
		float Version { get; }
		bool AutoAlignToParent { get; set; }
		string LanguageFile { get; set; }
		Categories Categories { get; }
		CommandBars CommandBars { get; }
		Commands Commands { get; }
		DockWindows DockWindows { get; }
		DocumentWindows DocumentWindows { get; }
		DockWindow ActiveDockWindow { get; }
		DocumentWindow ActiveDocumentWindow { get; }
		CommandBarControl ActiveCustomizeControl { get; }
		PopupWindows PopupWindows { get; }
		object Source { get; }
		StyleManager StyleManager { get; }
		ValueConstants UseThemeColors { get; set; }
		uint SplitterColor { get; set; }
		float SplitterSize { get; set; }
		void set_LanguageString(LanguageIDConstants iD, string pVal);
		string get_LanguageString(LanguageIDConstants iD);
	}

	public partial class DockStudioClass
	{
		public virtual extern stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern BorderStyleConstants BorderStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern Client Client { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern EventModeConstants EventMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern Layout Layout { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern bool Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern Parent TopLevelParent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern bool CustomizeMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern int Handle { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern float Version { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern bool AutoAlignToParent { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern string LanguageFile { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern Categories Categories { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern CommandBars CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern Commands Commands { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern DockWindows DockWindows { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern DocumentWindows DocumentWindows { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern DockWindow ActiveDockWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern DocumentWindow ActiveDocumentWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern CommandBarControl ActiveCustomizeControl { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern PopupWindows PopupWindows { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern object Source { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern StyleManager StyleManager { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern ValueConstants UseThemeColors { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern uint SplitterColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern float SplitterSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_LanguageString(LanguageIDConstants iD, string pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string get_LanguageString(LanguageIDConstants iD);
	}

	public partial interface ICustomizeToolBarsList
	{
		stdole.IFontDisp Font { get; set; }
		CommandBars CommandBars { get; set; }
		CommandBar SelectedItem { get; }
	}

	public partial class CustomizeToolBarsListClass
	{
		public virtual extern stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern CommandBars CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern CommandBar SelectedItem { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Like ICustomizeCategoriesList and ICustomizeCommandsList below, this is declared without the
	/// ComImport, Guid and InterfaceType attributes that tlbimp puts on an imported interface. It
	/// is therefore a plain .NET interface, and a COM object cannot be cast to it as it can to the
	/// real one.
	/// </summary>
	public interface ICustomizeHotKeysEdit
	{
		stdole.IFontDisp Font { get; set; }
		bool AllowUnmodifiedKeys { get; set; }
		HotKeyCodeConstants KeyCode { get; }
		HotKeyModifierConstants KeyModifiers { get; }
		string Text { get; }
		void About();
		void Assign(HotKeyModifierConstants KeyModifiers, HotKeyCodeConstants KeyCode);
	}

	public partial class CustomizeHotKeysEditClass
	{
		public virtual extern stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern bool AllowUnmodifiedKeys { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern HotKeyCodeConstants KeyCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern HotKeyModifierConstants KeyModifiers { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern string Text { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public interface ICustomizeCategoriesList
	{
		stdole.IFontDisp Font { get; set; }
		Categories Categories { get; set; }
		Category SelectedItem { get; }
		void About();
		void Refresh();
	}

	public interface ICustomizeCommandsList
	{
		stdole.IFontDisp Font { get; set; }
		CustomizeCommandsListStyleConstants Style { get; set; }
		Category Category { get; set; }
		Command SelectedItem { get; set; }
		void About();
		void Refresh();
	}
}
