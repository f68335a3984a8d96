// Stand-in for the event-data classes and delegates that the AxHost wrappers of the docking
// ActiveX suite raise: one class for each event of the component, holding the arguments its
// multicaster passes, and one delegate for each of them.
namespace AxQuataRel
{
	public class _IDockStudioEvents_PopupWindowAfterResizeEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public _IDockStudioEvents_PopupWindowAfterResizeEvent(QuataRel.PopupWindow popupWindow)
		{
			this.popupWindow = popupWindow;
		}
	}

	public class _IDockStudioEvents_PopupWindowBeforeResizeEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public _IDockStudioEvents_PopupWindowBeforeResizeEvent(QuataRel.PopupWindow popupWindow)
		{
			this.popupWindow = popupWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowAfterResizeEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowAfterResizeEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowBeforeResizeEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowBeforeResizeEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowAfterResizeEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowAfterResizeEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowBeforeResizeEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowBeforeResizeEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_ApplicationCommandEvent
	{
		public QuataRel.ApplicationCommandConstants appCommand;
		public QuataRel.ApplicationDeviceConstants device;
		public QuataRel.ApplicationKeyStateConstants keyState;
		public _IDockStudioEvents_ApplicationCommandEvent(QuataRel.ApplicationCommandConstants appCommand, QuataRel.ApplicationDeviceConstants device, QuataRel.ApplicationKeyStateConstants keyState)
		{
			this.appCommand = appCommand;
			this.device = device;
			this.keyState = keyState;
		}
	}

	public class _IDockStudioEvents_PopupWindowDblClickEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.PopupWindowHitTestConstants hit;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_PopupWindowDblClickEvent(QuataRel.PopupWindow popupWindow, QuataRel.PopupWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault)
		{
			this.popupWindow = popupWindow;
			this.hit = hit;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DocumentWindowDblClickEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.DocumentWindowHitTestConstants hit;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DocumentWindowDblClickEvent(QuataRel.DocumentWindow documentWindow, QuataRel.DocumentWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault)
		{
			this.documentWindow = documentWindow;
			this.hit = hit;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DockWindowDblClickEvent
	{
		public QuataRel.DockWindow dockWindow;
		public QuataRel.DockWindowHitTestConstants hit;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DockWindowDblClickEvent(QuataRel.DockWindow dockWindow, QuataRel.DockWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault)
		{
			this.dockWindow = dockWindow;
			this.hit = hit;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandDblClickEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandDblClickEvent(QuataRel.Command command, QuataRel.EventBoolean cancelDefault)
		{
			this.command = command;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandBarDblClickEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandBarDblClickEvent(QuataRel.CommandBar commandBar, QuataRel.EventBoolean cancelDefault)
		{
			this.commandBar = commandBar;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandHidePopupEvent
	{
		public QuataRel.Command command;
		public _IDockStudioEvents_CommandHidePopupEvent(QuataRel.Command command)
		{
			this.command = command;
		}
	}

	public class _IDockStudioEvents_CommandLostFocusEvent
	{
		public QuataRel.Command command;
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CommandLostFocusEvent(QuataRel.Command command, QuataRel.CommandBarControl control)
		{
			this.command = command;
			this.control = control;
		}
	}

	public class _IDockStudioEvents_CommandGotFocusEvent
	{
		public QuataRel.Command command;
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CommandGotFocusEvent(QuataRel.Command command, QuataRel.CommandBarControl control)
		{
			this.command = command;
			this.control = control;
		}
	}

	public class _IDockStudioEvents_CommandBarFloatEvent
	{
		public QuataRel.CommandBar commandBar;
		public _IDockStudioEvents_CommandBarFloatEvent(QuataRel.CommandBar commandBar)
		{
			this.commandBar = commandBar;
		}
	}

	public class _IDockStudioEvents_CommandBarDockEvent
	{
		public QuataRel.CommandBar commandBar;
		public _IDockStudioEvents_CommandBarDockEvent(QuataRel.CommandBar commandBar)
		{
			this.commandBar = commandBar;
		}
	}

	public class _IDockStudioEvents_DockWindowExpandEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowExpandEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowCollapseEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowCollapseEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowFloatEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowFloatEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowDockEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowDockEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_PopupWindowResizeEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public _IDockStudioEvents_PopupWindowResizeEvent(QuataRel.PopupWindow popupWindow)
		{
			this.popupWindow = popupWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowResizeEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowResizeEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowResizeEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowResizeEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_PopupWindowContextClickEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.PopupWindowHitTestConstants hit;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_PopupWindowContextClickEvent(QuataRel.PopupWindow popupWindow, QuataRel.PopupWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.popupWindow = popupWindow;
			this.hit = hit;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_PopupWindowScrollHorizontalEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public _IDockStudioEvents_PopupWindowScrollHorizontalEvent(QuataRel.PopupWindow popupWindow)
		{
			this.popupWindow = popupWindow;
		}
	}

	public class _IDockStudioEvents_PopupWindowScrollVerticalEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public _IDockStudioEvents_PopupWindowScrollVerticalEvent(QuataRel.PopupWindow popupWindow)
		{
			this.popupWindow = popupWindow;
		}
	}

	public class _IDockStudioEvents_PopupWindowShowEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_PopupWindowShowEvent(QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason)
		{
			this.popupWindow = popupWindow;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_PopupWindowShowingEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_PopupWindowShowingEvent(QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.popupWindow = popupWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_PopupWindowHideEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_PopupWindowHideEvent(QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason)
		{
			this.popupWindow = popupWindow;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_PopupWindowHidingEvent
	{
		public QuataRel.PopupWindow popupWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_PopupWindowHidingEvent(QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.popupWindow = popupWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandDropDownEvent
	{
		public QuataRel.Command command;
		public _IDockStudioEvents_CommandDropDownEvent(QuataRel.Command command)
		{
			this.command = command;
		}
	}

	public class _IDockStudioEvents_CommandShowPopupEvent
	{
		public QuataRel.Command command;
		public _IDockStudioEvents_CommandShowPopupEvent(QuataRel.Command command)
		{
			this.command = command;
		}
	}

	public class _IDockStudioEvents_DocumentWindowExitFocusEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowExitFocusEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowEnterFocusEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowEnterFocusEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowExitFocusEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowExitFocusEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowEnterFocusEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowEnterFocusEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_CommandHotKeyPressEvent
	{
		public QuataRel.Command command;
		public QuataRel.HotKey hotKey;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandHotKeyPressEvent(QuataRel.Command command, QuataRel.HotKey hotKey, QuataRel.EventBoolean cancelDefault)
		{
			this.command = command;
			this.hotKey = hotKey;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DocumentWindowContextClickEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.DocumentWindowHitTestConstants hit;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DocumentWindowContextClickEvent(QuataRel.DocumentWindow documentWindow, QuataRel.DocumentWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.documentWindow = documentWindow;
			this.hit = hit;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DockWindowContextClickEvent
	{
		public QuataRel.DockWindow dockWindow;
		public QuataRel.DockWindowHitTestConstants hit;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DockWindowContextClickEvent(QuataRel.DockWindow dockWindow, QuataRel.DockWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.dockWindow = dockWindow;
			this.hit = hit;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_ContextClickEvent
	{
		public QuataRel.DockStudioHitTestConstants hit;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_ContextClickEvent(QuataRel.DockStudioHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.hit = hit;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeControlSelectedEvent
	{
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CustomizeControlSelectedEvent(QuataRel.CommandBarControl control)
		{
			this.control = control;
		}
	}

	public class _IDockStudioEvents_DockWindowScrollHorizontalEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowScrollHorizontalEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowScrollVerticalEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowScrollVerticalEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowScrollHorizontalEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowScrollHorizontalEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowScrollVerticalEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowScrollVerticalEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowShowEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_DocumentWindowShowEvent(QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason)
		{
			this.documentWindow = documentWindow;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_DocumentWindowShowingEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DocumentWindowShowingEvent(QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.documentWindow = documentWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DockWindowShowEvent
	{
		public QuataRel.DockWindow dockWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_DockWindowShowEvent(QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason)
		{
			this.dockWindow = dockWindow;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_DockWindowShowingEvent
	{
		public QuataRel.DockWindow dockWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DockWindowShowingEvent(QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.dockWindow = dockWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandBarShowEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_CommandBarShowEvent(QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason)
		{
			this.commandBar = commandBar;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_CommandBarShowingEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandBarShowingEvent(QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.commandBar = commandBar;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_SystemCommandClickEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_SystemCommandClickEvent(QuataRel.Command command, QuataRel.EventBoolean cancelDefault)
		{
			this.command = command;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeControlCreatedEvent
	{
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CustomizeControlCreatedEvent(QuataRel.CommandBarControl control)
		{
			this.control = control;
		}
	}

	public class _IDockStudioEvents_CustomizeControlMovedEvent
	{
		public QuataRel.CommandBar originalCommandBar;
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CustomizeControlMovedEvent(QuataRel.CommandBar originalCommandBar, QuataRel.CommandBarControl control)
		{
			this.originalCommandBar = originalCommandBar;
			this.control = control;
		}
	}

	public class _IDockStudioEvents_CustomizeControlCopiedEvent
	{
		public QuataRel.CommandBarControl sourceControl;
		public QuataRel.CommandBarControl newControl;
		public _IDockStudioEvents_CustomizeControlCopiedEvent(QuataRel.CommandBarControl sourceControl, QuataRel.CommandBarControl newControl)
		{
			this.sourceControl = sourceControl;
			this.newControl = newControl;
		}
	}

	public class _IDockStudioEvents_CustomizeControlDeletedEvent
	{
		public QuataRel.CommandBarControl control;
		public _IDockStudioEvents_CustomizeControlDeletedEvent(QuataRel.CommandBarControl control)
		{
			this.control = control;
		}
	}

	public class _IDockStudioEvents_CommandContextClickEvent
	{
		public QuataRel.Command command;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandContextClickEvent(QuataRel.Command command, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.command = command;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandBarContextClickEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.ContextTypeConstants contextType;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandBarContextClickEvent(QuataRel.CommandBar commandBar, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault)
		{
			this.commandBar = commandBar;
			this.contextType = contextType;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeDragFinishEvent
	{
		public QuataRel.CustomizeDragInfo dragInfo;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CustomizeDragFinishEvent(QuataRel.CustomizeDragInfo dragInfo, QuataRel.EventBoolean cancelDefault)
		{
			this.dragInfo = dragInfo;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeDragEvent
	{
		public QuataRel.CustomizeDragInfo dragInfo;
		public _IDockStudioEvents_CustomizeDragEvent(QuataRel.CustomizeDragInfo dragInfo)
		{
			this.dragInfo = dragInfo;
		}
	}

	public class _IDockStudioEvents_CustomizeDragStartEvent
	{
		public QuataRel.CustomizeDragInfo dragInfo;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CustomizeDragStartEvent(QuataRel.CustomizeDragInfo dragInfo, QuataRel.EventBoolean cancelDefault)
		{
			this.dragInfo = dragInfo;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CustomizeModeEnterEvent
	{
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CustomizeModeEnterEvent(QuataRel.EventBoolean cancelDefault)
		{
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandKeyUpEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventInteger keyCode;
		public QuataRel.EventInteger shift;
		public _IDockStudioEvents_CommandKeyUpEvent(QuataRel.Command command, QuataRel.EventInteger keyCode, QuataRel.EventInteger shift)
		{
			this.command = command;
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	public class _IDockStudioEvents_CommandKeyPressEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventInteger keyAscii;
		public _IDockStudioEvents_CommandKeyPressEvent(QuataRel.Command command, QuataRel.EventInteger keyAscii)
		{
			this.command = command;
			this.keyAscii = keyAscii;
		}
	}

	public class _IDockStudioEvents_CommandKeyDownEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventInteger keyCode;
		public QuataRel.EventInteger shift;
		public _IDockStudioEvents_CommandKeyDownEvent(QuataRel.Command command, QuataRel.EventInteger keyCode, QuataRel.EventInteger shift)
		{
			this.command = command;
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	public class _IDockStudioEvents_CommandChangeEvent
	{
		public QuataRel.Command command;
		public QuataRel.EventString text;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandChangeEvent(QuataRel.Command command, QuataRel.EventString text, QuataRel.EventBoolean cancelDefault)
		{
			this.command = command;
			this.text = text;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_CommandHighlightEvent
	{
		public QuataRel.Command command;
		public QuataRel.CommandHighlightStateConstants highlightState;
		public _IDockStudioEvents_CommandHighlightEvent(QuataRel.Command command, QuataRel.CommandHighlightStateConstants highlightState)
		{
			this.command = command;
			this.highlightState = highlightState;
		}
	}

	public class _IDockStudioEvents_CommandBarHideEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_CommandBarHideEvent(QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason)
		{
			this.commandBar = commandBar;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_CommandBarHidingEvent
	{
		public QuataRel.CommandBar commandBar;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_CommandBarHidingEvent(QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.commandBar = commandBar;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public class _IDockStudioEvents_DocumentWindowDeactivateEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowDeactivateEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowActivateEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public _IDockStudioEvents_DocumentWindowActivateEvent(QuataRel.DocumentWindow documentWindow)
		{
			this.documentWindow = documentWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowDeactivateEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowDeactivateEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DockWindowActivateEvent
	{
		public QuataRel.DockWindow dockWindow;
		public _IDockStudioEvents_DockWindowActivateEvent(QuataRel.DockWindow dockWindow)
		{
			this.dockWindow = dockWindow;
		}
	}

	public class _IDockStudioEvents_DocumentWindowHideEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public _IDockStudioEvents_DocumentWindowHideEvent(QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason)
		{
			this.documentWindow = documentWindow;
			this.reason = reason;
		}
	}

	public class _IDockStudioEvents_DocumentWindowHidingEvent
	{
		public QuataRel.DocumentWindow documentWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DocumentWindowHidingEvent(QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault)
		{
			this.documentWindow = documentWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	public delegate void _IDockStudioEvents_ApplicationCommandEventHandler(object sender, _IDockStudioEvents_ApplicationCommandEvent e);
	public delegate void _IDockStudioEvents_CommandBarContextClickEventHandler(object sender, _IDockStudioEvents_CommandBarContextClickEvent e);
	public delegate void _IDockStudioEvents_CommandBarDblClickEventHandler(object sender, _IDockStudioEvents_CommandBarDblClickEvent e);
	public delegate void _IDockStudioEvents_CommandBarDockEventHandler(object sender, _IDockStudioEvents_CommandBarDockEvent e);
	public delegate void _IDockStudioEvents_CommandBarFloatEventHandler(object sender, _IDockStudioEvents_CommandBarFloatEvent e);
	public delegate void _IDockStudioEvents_CommandBarHideEventHandler(object sender, _IDockStudioEvents_CommandBarHideEvent e);
	public delegate void _IDockStudioEvents_CommandBarHidingEventHandler(object sender, _IDockStudioEvents_CommandBarHidingEvent e);
	public delegate void _IDockStudioEvents_CommandBarShowEventHandler(object sender, _IDockStudioEvents_CommandBarShowEvent e);
	public delegate void _IDockStudioEvents_CommandBarShowingEventHandler(object sender, _IDockStudioEvents_CommandBarShowingEvent e);
	public delegate void _IDockStudioEvents_CommandChangeEventHandler(object sender, _IDockStudioEvents_CommandChangeEvent e);
	public delegate void _IDockStudioEvents_CommandClickEventHandler(object sender, _IDockStudioEvents_CommandClickEvent e);
	public delegate void _IDockStudioEvents_CommandContextClickEventHandler(object sender, _IDockStudioEvents_CommandContextClickEvent e);
	public delegate void _IDockStudioEvents_CommandDblClickEventHandler(object sender, _IDockStudioEvents_CommandDblClickEvent e);
	public delegate void _IDockStudioEvents_CommandDropDownEventHandler(object sender, _IDockStudioEvents_CommandDropDownEvent e);
	public delegate void _IDockStudioEvents_CommandGotFocusEventHandler(object sender, _IDockStudioEvents_CommandGotFocusEvent e);
	public delegate void _IDockStudioEvents_CommandHidePopupEventHandler(object sender, _IDockStudioEvents_CommandHidePopupEvent e);
	public delegate void _IDockStudioEvents_CommandHighlightEventHandler(object sender, _IDockStudioEvents_CommandHighlightEvent e);
	public delegate void _IDockStudioEvents_CommandHotKeyPressEventHandler(object sender, _IDockStudioEvents_CommandHotKeyPressEvent e);
	public delegate void _IDockStudioEvents_CommandKeyDownEventHandler(object sender, _IDockStudioEvents_CommandKeyDownEvent e);
	public delegate void _IDockStudioEvents_CommandKeyPressEventHandler(object sender, _IDockStudioEvents_CommandKeyPressEvent e);
	public delegate void _IDockStudioEvents_CommandKeyUpEventHandler(object sender, _IDockStudioEvents_CommandKeyUpEvent e);
	public delegate void _IDockStudioEvents_CommandLostFocusEventHandler(object sender, _IDockStudioEvents_CommandLostFocusEvent e);
	public delegate void _IDockStudioEvents_CommandShowPopupEventHandler(object sender, _IDockStudioEvents_CommandShowPopupEvent e);
	public delegate void _IDockStudioEvents_ContextClickEventHandler(object sender, _IDockStudioEvents_ContextClickEvent e);
	public delegate void _IDockStudioEvents_CustomizeControlCopiedEventHandler(object sender, _IDockStudioEvents_CustomizeControlCopiedEvent e);
	public delegate void _IDockStudioEvents_CustomizeControlCreatedEventHandler(object sender, _IDockStudioEvents_CustomizeControlCreatedEvent e);
	public delegate void _IDockStudioEvents_CustomizeControlDeletedEventHandler(object sender, _IDockStudioEvents_CustomizeControlDeletedEvent e);
	public delegate void _IDockStudioEvents_CustomizeControlMovedEventHandler(object sender, _IDockStudioEvents_CustomizeControlMovedEvent e);
	public delegate void _IDockStudioEvents_CustomizeControlSelectedEventHandler(object sender, _IDockStudioEvents_CustomizeControlSelectedEvent e);
	public delegate void _IDockStudioEvents_CustomizeDragEventHandler(object sender, _IDockStudioEvents_CustomizeDragEvent e);
	public delegate void _IDockStudioEvents_CustomizeDragFinishEventHandler(object sender, _IDockStudioEvents_CustomizeDragFinishEvent e);
	public delegate void _IDockStudioEvents_CustomizeDragStartEventHandler(object sender, _IDockStudioEvents_CustomizeDragStartEvent e);
	public delegate void _IDockStudioEvents_CustomizeModeEnterEventHandler(object sender, _IDockStudioEvents_CustomizeModeEnterEvent e);
	public delegate void _IDockStudioEvents_DockWindowActivateEventHandler(object sender, _IDockStudioEvents_DockWindowActivateEvent e);
	public delegate void _IDockStudioEvents_DockWindowAfterResizeEventHandler(object sender, _IDockStudioEvents_DockWindowAfterResizeEvent e);
	public delegate void _IDockStudioEvents_DockWindowBeforeResizeEventHandler(object sender, _IDockStudioEvents_DockWindowBeforeResizeEvent e);
	public delegate void _IDockStudioEvents_DockWindowCollapseEventHandler(object sender, _IDockStudioEvents_DockWindowCollapseEvent e);
	public delegate void _IDockStudioEvents_DockWindowContextClickEventHandler(object sender, _IDockStudioEvents_DockWindowContextClickEvent e);
	public delegate void _IDockStudioEvents_DockWindowDblClickEventHandler(object sender, _IDockStudioEvents_DockWindowDblClickEvent e);
	public delegate void _IDockStudioEvents_DockWindowDeactivateEventHandler(object sender, _IDockStudioEvents_DockWindowDeactivateEvent e);
	public delegate void _IDockStudioEvents_DockWindowDockEventHandler(object sender, _IDockStudioEvents_DockWindowDockEvent e);
	public delegate void _IDockStudioEvents_DockWindowEnterFocusEventHandler(object sender, _IDockStudioEvents_DockWindowEnterFocusEvent e);
	public delegate void _IDockStudioEvents_DockWindowExitFocusEventHandler(object sender, _IDockStudioEvents_DockWindowExitFocusEvent e);
	public delegate void _IDockStudioEvents_DockWindowExpandEventHandler(object sender, _IDockStudioEvents_DockWindowExpandEvent e);
	public delegate void _IDockStudioEvents_DockWindowFloatEventHandler(object sender, _IDockStudioEvents_DockWindowFloatEvent e);
	public delegate void _IDockStudioEvents_DockWindowHideEventHandler(object sender, _IDockStudioEvents_DockWindowHideEvent e);
	public delegate void _IDockStudioEvents_DockWindowHidingEventHandler(object sender, _IDockStudioEvents_DockWindowHidingEvent e);
	public delegate void _IDockStudioEvents_DockWindowResizeEventHandler(object sender, _IDockStudioEvents_DockWindowResizeEvent e);
	public delegate void _IDockStudioEvents_DockWindowScrollHorizontalEventHandler(object sender, _IDockStudioEvents_DockWindowScrollHorizontalEvent e);
	public delegate void _IDockStudioEvents_DockWindowScrollVerticalEventHandler(object sender, _IDockStudioEvents_DockWindowScrollVerticalEvent e);
	public delegate void _IDockStudioEvents_DockWindowShowEventHandler(object sender, _IDockStudioEvents_DockWindowShowEvent e);
	public delegate void _IDockStudioEvents_DockWindowShowingEventHandler(object sender, _IDockStudioEvents_DockWindowShowingEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowActivateEventHandler(object sender, _IDockStudioEvents_DocumentWindowActivateEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowAfterResizeEventHandler(object sender, _IDockStudioEvents_DocumentWindowAfterResizeEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowBeforeResizeEventHandler(object sender, _IDockStudioEvents_DocumentWindowBeforeResizeEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowContextClickEventHandler(object sender, _IDockStudioEvents_DocumentWindowContextClickEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowDblClickEventHandler(object sender, _IDockStudioEvents_DocumentWindowDblClickEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowDeactivateEventHandler(object sender, _IDockStudioEvents_DocumentWindowDeactivateEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowEnterFocusEventHandler(object sender, _IDockStudioEvents_DocumentWindowEnterFocusEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowExitFocusEventHandler(object sender, _IDockStudioEvents_DocumentWindowExitFocusEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowHideEventHandler(object sender, _IDockStudioEvents_DocumentWindowHideEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowHidingEventHandler(object sender, _IDockStudioEvents_DocumentWindowHidingEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowResizeEventHandler(object sender, _IDockStudioEvents_DocumentWindowResizeEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowScrollHorizontalEventHandler(object sender, _IDockStudioEvents_DocumentWindowScrollHorizontalEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowScrollVerticalEventHandler(object sender, _IDockStudioEvents_DocumentWindowScrollVerticalEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowShowEventHandler(object sender, _IDockStudioEvents_DocumentWindowShowEvent e);
	public delegate void _IDockStudioEvents_DocumentWindowShowingEventHandler(object sender, _IDockStudioEvents_DocumentWindowShowingEvent e);
	public delegate void _IDockStudioEvents_PopupWindowAfterResizeEventHandler(object sender, _IDockStudioEvents_PopupWindowAfterResizeEvent e);
	public delegate void _IDockStudioEvents_PopupWindowBeforeResizeEventHandler(object sender, _IDockStudioEvents_PopupWindowBeforeResizeEvent e);
	public delegate void _IDockStudioEvents_PopupWindowContextClickEventHandler(object sender, _IDockStudioEvents_PopupWindowContextClickEvent e);
	public delegate void _IDockStudioEvents_PopupWindowDblClickEventHandler(object sender, _IDockStudioEvents_PopupWindowDblClickEvent e);
	public delegate void _IDockStudioEvents_PopupWindowHideEventHandler(object sender, _IDockStudioEvents_PopupWindowHideEvent e);
	public delegate void _IDockStudioEvents_PopupWindowHidingEventHandler(object sender, _IDockStudioEvents_PopupWindowHidingEvent e);
	public delegate void _IDockStudioEvents_PopupWindowResizeEventHandler(object sender, _IDockStudioEvents_PopupWindowResizeEvent e);
	public delegate void _IDockStudioEvents_PopupWindowScrollHorizontalEventHandler(object sender, _IDockStudioEvents_PopupWindowScrollHorizontalEvent e);
	public delegate void _IDockStudioEvents_PopupWindowScrollVerticalEventHandler(object sender, _IDockStudioEvents_PopupWindowScrollVerticalEvent e);
	public delegate void _IDockStudioEvents_PopupWindowShowEventHandler(object sender, _IDockStudioEvents_PopupWindowShowEvent e);
	public delegate void _IDockStudioEvents_PopupWindowShowingEventHandler(object sender, _IDockStudioEvents_PopupWindowShowingEvent e);
	public delegate void _IDockStudioEvents_SystemCommandClickEventHandler(object sender, _IDockStudioEvents_SystemCommandClickEvent e);
}
