// Stand-in declarations for the command-bar and docking ActiveX suite's type library: the
// interfaces, coclasses, enums and struct that the interop files of QuataRel name and don't hold.
// The COM server is not here, so they carry only what the interop and its AxHost wrappers call.
namespace QuataRel
{
	public class AccessibleItemClass
	{
	}

	public interface Category
	{
	}

	public class ComboBoxClass
	{
	}

	public class ComboBoxToolClass
	{
	}

	public class ComboBoxTwipsClass
	{
	}

	public interface CommandBarControl
	{
	}

	public interface CommandBarControls
	{
	}

	public interface CommandBarDockSiteStyle
	{
	}

	public interface CommandBarMenuBar
	{
	}

	public interface CommandBarMenuBarStyle
	{
	}

	public interface CommandBarPopupBar
	{
	}

	public interface CommandBarPopupBarStyle
	{
	}

	public interface CommandBarPopupMenuBar
	{
	}

	public interface CommandBarPopupMenuBarStyle
	{
	}

	public interface CommandBarStatusBar
	{
	}

	public interface CommandBarStatusBarStyle
	{
	}

	public interface CommandBarStyle
	{
	}

	public interface CommandBarToolBar
	{
	}

	public interface CommandBarToolBarStyle
	{
	}

	public class CommandBarTwipsClass
	{
	}

	public class CommandBarsOptionsClass
	{
	}

	public class CommandButtonClass
	{
	}

	public class CommandButtonToolClass
	{
	}

	public class CommandButtonsClass
	{
	}

	public interface CommandComboBox
	{
	}

	public interface CommandCustomPopup
	{
	}

	public interface CommandEdit
	{
	}

	public interface CommandListItem
	{
	}

	public interface CommandListItems
	{
	}

	public interface CommandMRUFileList
	{
	}

	public class CommandMenuButtonClass
	{
	}

	public class CommandMenuButtonToolClass
	{
	}

	public class CommandMenuButtonTwipsClass
	{
	}

	public class CommandMenuButtonsClass
	{
	}

	public class CommandMenuClass
	{
	}

	public interface CommandPopup
	{
	}

	public interface CommandPopupMenu
	{
	}

	public interface CommandProgress
	{
	}

	public interface CommandSplitCustomPopup
	{
	}

	public interface CommandSplitPopupMenu
	{
	}

	public interface CommandStatic
	{
	}

	public interface CommandToolButton
	{
	}

	public interface CommandWindowList
	{
	}

	public interface CustomizeHotKeysEdit
	{
	}

	public interface CustomizeImageEdit
	{
	}

	public interface CustomizeToolBarsList
	{
	}

	/// <summary>
	/// Empty and deriving from nothing, unlike a tlbimp coclass interface, which derives from the
	/// coclass's default and event interfaces. A DockStudio reference here therefore exposes none
	/// of the studio's members or events, and the same holds for the other empty coclass-named
	/// interfaces in this file.
	/// </summary>
	public interface DockStudio
	{
	}

	public interface DockWindowDockSiteStyle
	{
	}

	public interface DockWindowForm
	{
	}

	public interface DockWindowFormStyle
	{
	}

	public interface DockWindowStyle
	{
	}

	public interface DockWindowStyleCollapsed
	{
	}

	public interface DockWindowStyleTabbed
	{
	}

	public interface DockWindows
	{
	}

	public interface DocumentWindowForm
	{
	}

	public interface DocumentWindowStyleTabbed
	{
	}

	public interface DocumentWindows
	{
	}

	public interface HotKey
	{
	}

	public interface HotKeys
	{
	}

	public interface IComboBox
	{
	}

	public interface IComboBoxTool
	{
	}

	public interface IComboBoxTwips
	{
	}

	public interface ICommand
	{
	}

	public interface ICommandBar
	{
	}

	public interface ICommandBarTwips
	{
	}

	public interface ICommandBarTwips2000
	{
	}

	public interface ICommandBarsOptions
	{
	}

	public interface ICommandButton
	{
	}

	public interface ICommandButtonTool
	{
	}

	public interface ICommandButtonTwips
	{
	}

	public interface ICommandButtons
	{
	}

	public interface ICommandControl
	{
	}

	public interface ICommandControls
	{
	}

	public interface ICommandMenu
	{
	}

	public interface ICommandMenuButton
	{
	}

	public interface ICommandMenuButtonTool
	{
	}

	public interface ICommandMenuButtonTwips
	{
	}

	public interface ICommandMenuButtons
	{
	}

	public interface IControl
	{
	}

	public interface ILayoutExtC2
	{
	}

	public interface IPane
	{
	}

	public interface IPane2
	{
	}

	public interface IPanel
	{
	}

	public interface IScreenTip
	{
	}

	public interface Image
	{
	}

	public interface Point
	{
	}

	public interface PopupPane
	{
	}

	public interface PopupWindowForm
	{
	}

	public interface PopupWindows
	{
	}

	public struct RGBQuad
	{
	}

	public interface ScrollInfo
	{
	}

	public interface Size
	{
	}

	public enum StandardCommandBarStyleConstants
	{
	}

	public enum StandardDockWindowStyleConstants
	{
	}

	public enum ThemeColorConstants
	{
	}

	/// <summary>
	/// Every _..._Event interface here is empty, whereas tlbimp gives each of them one .NET event
	/// per method of its source interface. So no event of the suite can be subscribed to through
	/// these types.
	/// </summary>
	public interface _ICommandBarMenuBarEvents_Event
	{
	}

	public interface _ICommandBarPopupBarEvents_Event
	{
	}

	public interface _ICommandBarPopupMenuBarEvents_Event
	{
	}

	public interface _ICommandBarStatusBarEvents_Event
	{
	}

	public interface _ICommandBarToolBarEvents_Event
	{
	}

	public interface _ICommandComboBoxEvents_Event
	{
	}

	public interface _ICommandCustomPopupEvents_Event
	{
	}

	public interface _ICommandEditEvents_Event
	{
	}

	public interface _ICommandMRUFileListEvents_Event
	{
	}

	public interface _ICommandPopupEvents
	{
	}

	public interface _ICommandPopupEvents_Event
	{
	}

	public interface _ICommandPopupMenuEvents
	{
	}

	public interface _ICommandPopupMenuEvents_Event
	{
	}

	public interface _ICommandProgressEvents
	{
	}

	public interface _ICommandProgressEvents_Event
	{
	}

	public interface _ICommandSplitCustomPopupEvents
	{
	}

	public interface _ICommandSplitCustomPopupEvents_Event
	{
	}

	public interface _ICommandSplitPopupMenuEvents_Event
	{
	}

	public interface _ICommandStaticEvents_Event
	{
	}

	public interface _ICommandToolButtonEvents_Event
	{
	}

	public interface _ICommandWindowListEvents_Event
	{
	}

	public interface _ICustomizeHotKeysEditEvents
	{
	}

	public interface _ICustomizeHotKeysEditEvents_Event
	{
	}

	public interface _ICustomizeImageEditEvents
	{
	}

	public interface _ICustomizeImageEditEvents_Event
	{
	}

	public interface _ICustomizeToolBarsListEvents
	{
	}

	public interface _ICustomizeToolBarsListEvents_Event
	{
	}

	public interface _IDockStudioEvents
	{
	}

	public interface _IDockStudioEvents_Event
	{
	}

	public interface _IDockWindowFormEvents
	{
	}

	public interface _IDockWindowFormEvents_Event
	{
	}

	public interface _IDocumentWindowFormEvents_Event
	{
	}

	public interface _IPopupWindowFormEvents
	{
	}

	public interface _IPopupWindowFormEvents_Event
	{
	}

	public enum ApplicationCommandConstants
	{
	}

	public enum ApplicationDeviceConstants
	{
	}

	public enum ApplicationKeyStateConstants
	{
	}

	public enum BorderStyleConstants
	{
	}

	public interface Categories
	{
	}

	public interface Client
	{
	}

	public interface Commands
	{
	}

	public enum ContextTypeConstants
	{
	}

	public interface CustomizeDragInfo
	{
	}

	public interface EventBoolean
	{
	}

	public interface EventInteger
	{
	}

	public interface EventString
	{
	}

	public interface Parent
	{
	}

	public interface StyleManager
	{
	}

	public enum ValueConstants
	{
	}

	public enum VisibleStateChangedConstants
	{
	}

	public interface _ICustomizeCategoriesListEvents
	{
	}

	public interface _ICustomizeCommandsListEvents
	{
	}

	// END
}
