/*
 * Turns callbacks from the QuataRel DockStudio event interface into (sender, args) calls on an
 * AxDockStudio host. The three argument classes at the top bundle a callback's parameters into
 * public fields. AxDockStudioEventMulticaster implements QuataRel._IDockStudioEvents: for each
 * callback it builds the matching argument object, or a fresh System.EventArgs when the callback
 * has no parameters, and passes it with the parent as sender to the parent's RaiseOn method of the
 * same name. The sink's only state is the parent reference, so events reach the host one at a
 * time, synchronously, in whatever order the source sends them.
 */
using AxHost = System.Windows.Forms.AxHost;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;
using System;

namespace AxQuataRel{
	/// <summary>
	/// Bundles the two arguments of a dock window's Hide callback for RaiseOnDockWindowHide. Unlike
	/// the Hiding variant below it has no cancelDefault field, so handlers get it with nothing to
	/// veto.
	/// </summary>
	public class _IDockStudioEvents_DockWindowHideEvent {
		/// <summary>
		/// Public mutable field, set once by the constructor and never guarded, so any code holding
		/// the argument object can reassign it before another reader sees it.
		/// </summary>
		public QuataRel.DockWindow dockWindow;
		/// <summary>
		/// Why the visibility changed, kept as the QuataRel enumeration with no conversion to a
		/// Windows Forms type.
		/// </summary>
		public QuataRel.VisibleStateChangedConstants reason;
		/// <summary>
		/// Copies both parameters straight into fields with no null or range check; a null
		/// dockWindow is stored as null and reaches handlers that way.
		/// </summary>
		public _IDockStudioEvents_DockWindowHideEvent(QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason) {
			this.dockWindow = dockWindow;
			this.reason = reason;
		}
	}

	/// <summary>
	/// Argument object for the Hiding callback. It has the same two fields as the Hide event plus
	/// cancelDefault, which is the only field a handler could use to affect the outcome.
	/// </summary>
	public class _IDockStudioEvents_DockWindowHidingEvent {
		public QuataRel.DockWindow dockWindow;
		public QuataRel.VisibleStateChangedConstants reason;
		/// <summary>
		/// Stored exactly as the callback received it. The wrapper neither reads nor sets it, so
		/// anything done with cancelDefault rests on the handlers and on the event source.
		/// </summary>
		public QuataRel.EventBoolean cancelDefault;
		public _IDockStudioEvents_DockWindowHidingEvent(QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) {
			this.dockWindow = dockWindow;
			this.reason = reason;
			this.cancelDefault = cancelDefault;
		}
	}

	/// <summary>
	/// Carries only the Command for CommandClick. There is no cancel flag, so a click handler has
	/// no way to veto anything through this object.
	/// </summary>
	public class _IDockStudioEvents_CommandClickEvent {
		public QuataRel.Command command;
		/// <summary>
		/// Stores the reference as given; a null command passes through unchanged.
		/// </summary>
		public _IDockStudioEvents_CommandClickEvent(QuataRel.Command command) {
			this.command = command;
		}
	}

	/// <summary>
	/// Event sink for the QuataRel side, where each interface callback becomes one call to the
	/// parent's matching RaiseOn method. The methods are virtual, so a subclass can override one
	/// callback, for example to filter it, without reimplementing the whole interface.
	/// </summary>
	public class AxDockStudioEventMulticaster : QuataRel._IDockStudioEvents {

		/// <summary>
		/// The sink's only state, set once in the constructor and never reassigned. Every callback
		/// dereferences it with no check, so a multicaster built with null throws
		/// NullReferenceException on its first event.
		/// </summary>
		AxDockStudio parent;

		/// <summary>
		/// Only records the host. The constructor attaches to no event source, so wiring the sink
		/// to QuataRel is left to the caller.
		/// </summary>
		public AxDockStudioEventMulticaster(AxDockStudio parent) {
			this.parent = parent;
		}

		/// <summary>
		/// Shows the shape every callback below follows: wrap the parameters in the like-named
		/// event class, then call parent.RaiseOnName(parent, e). Passing parent rather than this as
		/// sender means handlers see the host control, never the sink.
		/// </summary>
		public virtual void PopupWindowAfterResize (QuataRel.PopupWindow popupWindow) { 
			_IDockStudioEvents_PopupWindowAfterResizeEvent e = new _IDockStudioEvents_PopupWindowAfterResizeEvent(popupWindow);
			parent.RaiseOnPopupWindowAfterResize(parent, e);
		}

		/// <summary>
		/// Before and After resize are forwarded as separate callbacks. The sink does not pair
		/// them, so if the source sends a Before without an After, handlers see exactly that.
		/// </summary>
		public virtual void PopupWindowBeforeResize (QuataRel.PopupWindow popupWindow) { 
			_IDockStudioEvents_PopupWindowBeforeResizeEvent e = new _IDockStudioEvents_PopupWindowBeforeResizeEvent(popupWindow);
			parent.RaiseOnPopupWindowBeforeResize(parent, e);
		}

		/// <summary>
		/// Document-window counterpart of the popup resize pair, with the same single-argument
		/// shape.
		/// </summary>
		public virtual void DocumentWindowAfterResize (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowAfterResizeEvent e = new _IDockStudioEvents_DocumentWindowAfterResizeEvent(documentWindow);
			parent.RaiseOnDocumentWindowAfterResize(parent, e);
		}

		public virtual void DocumentWindowBeforeResize (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowBeforeResizeEvent e = new _IDockStudioEvents_DocumentWindowBeforeResizeEvent(documentWindow);
			parent.RaiseOnDocumentWindowBeforeResize(parent, e);
		}

		/// <summary>
		/// Dock-window counterpart. As with the other window kinds, the window object is passed
		/// through without inspection.
		/// </summary>
		public virtual void DockWindowAfterResize (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowAfterResizeEvent e = new _IDockStudioEvents_DockWindowAfterResizeEvent(dockWindow);
			parent.RaiseOnDockWindowAfterResize(parent, e);
		}

		public virtual void DockWindowBeforeResize (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowBeforeResizeEvent e = new _IDockStudioEvents_DockWindowBeforeResizeEvent(dockWindow);
			parent.RaiseOnDockWindowBeforeResize(parent, e);
		}

		/// <summary>
		/// The three enumeration values go to the event constructor in callback order (appCommand,
		/// device, keyState) and are not mapped to any Windows Forms type.
		/// </summary>
		public virtual void ApplicationCommand (QuataRel.ApplicationCommandConstants appCommand, QuataRel.ApplicationDeviceConstants device, QuataRel.ApplicationKeyStateConstants keyState) { 
			_IDockStudioEvents_ApplicationCommandEvent e = new _IDockStudioEvents_ApplicationCommandEvent(appCommand, device, keyState);
			parent.RaiseOnApplicationCommand(parent, e);
		}

		/// <summary>
		/// Parameterless callbacks get a new System.EventArgs on every call rather than a dedicated
		/// class, so handlers learn nothing beyond the sender and the event they subscribed to.
		/// </summary>
		public virtual void SystemSettingChange () { 
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnSystemSettingChange(parent, e);
		}

		/// <summary>
		/// Same parameterless shape as SystemSettingChange, a new EventArgs for each notification.
		/// </summary>
		public virtual void SystemColorChange () { 
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnSystemColorChange(parent, e);
		}

		/// <summary>
		/// Double-click callbacks on windows add a hit-test value for the part of the window that
		/// was clicked, plus cancelDefault; both are passed on unchanged.
		/// </summary>
		public virtual void PopupWindowDblClick (QuataRel.PopupWindow popupWindow, QuataRel.PopupWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_PopupWindowDblClickEvent e = new _IDockStudioEvents_PopupWindowDblClickEvent(popupWindow, hit, cancelDefault);
			parent.RaiseOnPopupWindowDblClick(parent, e);
		}

		public virtual void DocumentWindowDblClick (QuataRel.DocumentWindow documentWindow, QuataRel.DocumentWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DocumentWindowDblClickEvent e = new _IDockStudioEvents_DocumentWindowDblClickEvent(documentWindow, hit, cancelDefault);
			parent.RaiseOnDocumentWindowDblClick(parent, e);
		}

		/// <summary>
		/// Dock-window double click. The hit value uses the dock-window hit-test enumeration,
		/// distinct from the popup and document ones above.
		/// </summary>
		public virtual void DockWindowDblClick (QuataRel.DockWindow dockWindow, QuataRel.DockWindowHitTestConstants hit, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DockWindowDblClickEvent e = new _IDockStudioEvents_DockWindowDblClickEvent(dockWindow, hit, cancelDefault);
			parent.RaiseOnDockWindowDblClick(parent, e);
		}

		/// <summary>
		/// Command and command-bar double clicks carry no hit value, only the clicked object and
		/// cancelDefault.
		/// </summary>
		public virtual void CommandDblClick (QuataRel.Command command, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandDblClickEvent e = new _IDockStudioEvents_CommandDblClickEvent(command, cancelDefault);
			parent.RaiseOnCommandDblClick(parent, e);
		}

		public virtual void CommandBarDblClick (QuataRel.CommandBar commandBar, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandBarDblClickEvent e = new _IDockStudioEvents_CommandBarDblClickEvent(commandBar, cancelDefault);
			parent.RaiseOnCommandBarDblClick(parent, e);
		}

		/// <summary>
		/// Forwarded independently of CommandShowPopup further down. The sink keeps no record of
		/// which popups are open, so unmatched show or hide events reach handlers as sent.
		/// </summary>
		public virtual void CommandHidePopup (QuataRel.Command command) { 
			_IDockStudioEvents_CommandHidePopupEvent e = new _IDockStudioEvents_CommandHidePopupEvent(command);
			parent.RaiseOnCommandHidePopup(parent, e);
		}

		/// <summary>
		/// Focus callbacks for commands pass both the Command and the CommandBarControl, kept in
		/// that order in the event object.
		/// </summary>
		public virtual void CommandLostFocus (QuataRel.Command command, QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CommandLostFocusEvent e = new _IDockStudioEvents_CommandLostFocusEvent(command, control);
			parent.RaiseOnCommandLostFocus(parent, e);
		}

		public virtual void CommandGotFocus (QuataRel.Command command, QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CommandGotFocusEvent e = new _IDockStudioEvents_CommandGotFocusEvent(command, control);
			parent.RaiseOnCommandGotFocus(parent, e);
		}

		/// <summary>
		/// Float and Dock for command bars carry only the bar, with no cancel flag, so handlers
		/// only hear about the change.
		/// </summary>
		public virtual void CommandBarFloat (QuataRel.CommandBar commandBar) { 
			_IDockStudioEvents_CommandBarFloatEvent e = new _IDockStudioEvents_CommandBarFloatEvent(commandBar);
			parent.RaiseOnCommandBarFloat(parent, e);
		}

		public virtual void CommandBarDock (QuataRel.CommandBar commandBar) { 
			_IDockStudioEvents_CommandBarDockEvent e = new _IDockStudioEvents_CommandBarDockEvent(commandBar);
			parent.RaiseOnCommandBarDock(parent, e);
		}

		/// <summary>
		/// Expand and Collapse carry only the dock window, with nothing cancellable.
		/// </summary>
		public virtual void DockWindowExpand (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowExpandEvent e = new _IDockStudioEvents_DockWindowExpandEvent(dockWindow);
			parent.RaiseOnDockWindowExpand(parent, e);
		}

		public virtual void DockWindowCollapse (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowCollapseEvent e = new _IDockStudioEvents_DockWindowCollapseEvent(dockWindow);
			parent.RaiseOnDockWindowCollapse(parent, e);
		}

		public virtual void DockWindowFloat (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowFloatEvent e = new _IDockStudioEvents_DockWindowFloatEvent(dockWindow);
			parent.RaiseOnDockWindowFloat(parent, e);
		}

		public virtual void DockWindowDock (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowDockEvent e = new _IDockStudioEvents_DockWindowDockEvent(dockWindow);
			parent.RaiseOnDockWindowDock(parent, e);
		}

		/// <summary>
		/// A plain Resize, separate from the Before/After pair. A handler subscribed to all three
		/// receives three separate events, one per callback the source makes.
		/// </summary>
		public virtual void PopupWindowResize (QuataRel.PopupWindow popupWindow) { 
			_IDockStudioEvents_PopupWindowResizeEvent e = new _IDockStudioEvents_PopupWindowResizeEvent(popupWindow);
			parent.RaiseOnPopupWindowResize(parent, e);
		}

		public virtual void DocumentWindowResize (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowResizeEvent e = new _IDockStudioEvents_DocumentWindowResizeEvent(documentWindow);
			parent.RaiseOnDocumentWindowResize(parent, e);
		}

		public virtual void DockWindowResize (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowResizeEvent e = new _IDockStudioEvents_DockWindowResizeEvent(dockWindow);
			parent.RaiseOnDockWindowResize(parent, e);
		}

		/// <summary>
		/// Context-click callbacks carry hit, contextType and cancelDefault in that order; the sink
		/// neither inspects them nor decides anything from them.
		/// </summary>
		public virtual void PopupWindowContextClick (QuataRel.PopupWindow popupWindow, QuataRel.PopupWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_PopupWindowContextClickEvent e = new _IDockStudioEvents_PopupWindowContextClickEvent(popupWindow, hit, contextType, cancelDefault);
			parent.RaiseOnPopupWindowContextClick(parent, e);
		}

		public virtual void PopupWindowScrollHorizontal (QuataRel.PopupWindow popupWindow) { 
			_IDockStudioEvents_PopupWindowScrollHorizontalEvent e = new _IDockStudioEvents_PopupWindowScrollHorizontalEvent(popupWindow);
			parent.RaiseOnPopupWindowScrollHorizontal(parent, e);
		}

		public virtual void PopupWindowScrollVertical (QuataRel.PopupWindow popupWindow) { 
			_IDockStudioEvents_PopupWindowScrollVerticalEvent e = new _IDockStudioEvents_PopupWindowScrollVerticalEvent(popupWindow);
			parent.RaiseOnPopupWindowScrollVertical(parent, e);
		}

		/// <summary>
		/// Show reports a visibility change with its reason and has no cancel flag. Showing is the
		/// cancellable counterpart that follows.
		/// </summary>
		public virtual void PopupWindowShow (QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_PopupWindowShowEvent e = new _IDockStudioEvents_PopupWindowShowEvent(popupWindow, reason);
			parent.RaiseOnPopupWindowShow(parent, e);
		}

		/// <summary>
		/// Cancellable before-show notification. The EventBoolean is handed on untouched, and any
		/// use of it is left to handlers and the source.
		/// </summary>
		public virtual void PopupWindowShowing (QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_PopupWindowShowingEvent e = new _IDockStudioEvents_PopupWindowShowingEvent(popupWindow, reason, cancelDefault);
			parent.RaiseOnPopupWindowShowing(parent, e);
		}

		public virtual void PopupWindowHide (QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_PopupWindowHideEvent e = new _IDockStudioEvents_PopupWindowHideEvent(popupWindow, reason);
			parent.RaiseOnPopupWindowHide(parent, e);
		}

		/// <summary>
		/// Popup Hiding mirrors Showing: reason plus cancelDefault, forwarded as received.
		/// </summary>
		public virtual void PopupWindowHiding (QuataRel.PopupWindow popupWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_PopupWindowHidingEvent e = new _IDockStudioEvents_PopupWindowHidingEvent(popupWindow, reason, cancelDefault);
			parent.RaiseOnPopupWindowHiding(parent, e);
		}

		/// <summary>
		/// Carries only the command. Like every callback here, it runs the parent's raise method
		/// synchronously on the thread the source calls on.
		/// </summary>
		public virtual void CommandDropDown (QuataRel.Command command) { 
			_IDockStudioEvents_CommandDropDownEvent e = new _IDockStudioEvents_CommandDropDownEvent(command);
			parent.RaiseOnCommandDropDown(parent, e);
		}

		public virtual void CommandShowPopup (QuataRel.Command command) { 
			_IDockStudioEvents_CommandShowPopupEvent e = new _IDockStudioEvents_CommandShowPopupEvent(command);
			parent.RaiseOnCommandShowPopup(parent, e);
		}

		/// <summary>
		/// Exit and Enter focus for document windows are separate callbacks. No focus state is
		/// tracked, so order is exactly the order of the source's calls.
		/// </summary>
		public virtual void DocumentWindowExitFocus (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowExitFocusEvent e = new _IDockStudioEvents_DocumentWindowExitFocusEvent(documentWindow);
			parent.RaiseOnDocumentWindowExitFocus(parent, e);
		}

		public virtual void DocumentWindowEnterFocus (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowEnterFocusEvent e = new _IDockStudioEvents_DocumentWindowEnterFocusEvent(documentWindow);
			parent.RaiseOnDocumentWindowEnterFocus(parent, e);
		}

		public virtual void DockWindowExitFocus (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowExitFocusEvent e = new _IDockStudioEvents_DockWindowExitFocusEvent(dockWindow);
			parent.RaiseOnDockWindowExitFocus(parent, e);
		}

		public virtual void DockWindowEnterFocus (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowEnterFocusEvent e = new _IDockStudioEvents_DockWindowEnterFocusEvent(dockWindow);
			parent.RaiseOnDockWindowEnterFocus(parent, e);
		}

		/// <summary>
		/// Hot-key presses add the HotKey object and cancelDefault to the command; none of the
		/// three is examined here.
		/// </summary>
		public virtual void CommandHotKeyPress (QuataRel.Command command, QuataRel.HotKey hotKey, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandHotKeyPressEvent e = new _IDockStudioEvents_CommandHotKeyPressEvent(command, hotKey, cancelDefault);
			parent.RaiseOnCommandHotKeyPress(parent, e);
		}

		public virtual void DocumentWindowContextClick (QuataRel.DocumentWindow documentWindow, QuataRel.DocumentWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DocumentWindowContextClickEvent e = new _IDockStudioEvents_DocumentWindowContextClickEvent(documentWindow, hit, contextType, cancelDefault);
			parent.RaiseOnDocumentWindowContextClick(parent, e);
		}

		public virtual void DockWindowContextClick (QuataRel.DockWindow dockWindow, QuataRel.DockWindowHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DockWindowContextClickEvent e = new _IDockStudioEvents_DockWindowContextClickEvent(dockWindow, hit, contextType, cancelDefault);
			parent.RaiseOnDockWindowContextClick(parent, e);
		}

		/// <summary>
		/// The one context click not tied to a window or command: the hit value uses the
		/// DockStudio-wide hit-test enumeration.
		/// </summary>
		public virtual void ContextClick (QuataRel.DockStudioHitTestConstants hit, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_ContextClickEvent e = new _IDockStudioEvents_ContextClickEvent(hit, contextType, cancelDefault);
			parent.RaiseOnContextClick(parent, e);
		}

		/// <summary>
		/// Customize-mode callbacks carry the affected CommandBarControl; the sink adds no check
		/// that customize mode is active.
		/// </summary>
		public virtual void CustomizeControlSelected (QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CustomizeControlSelectedEvent e = new _IDockStudioEvents_CustomizeControlSelectedEvent(control);
			parent.RaiseOnCustomizeControlSelected(parent, e);
		}

		public virtual void DockWindowScrollHorizontal (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowScrollHorizontalEvent e = new _IDockStudioEvents_DockWindowScrollHorizontalEvent(dockWindow);
			parent.RaiseOnDockWindowScrollHorizontal(parent, e);
		}

		public virtual void DockWindowScrollVertical (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowScrollVerticalEvent e = new _IDockStudioEvents_DockWindowScrollVerticalEvent(dockWindow);
			parent.RaiseOnDockWindowScrollVertical(parent, e);
		}

		public virtual void DocumentWindowScrollHorizontal (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowScrollHorizontalEvent e = new _IDockStudioEvents_DocumentWindowScrollHorizontalEvent(documentWindow);
			parent.RaiseOnDocumentWindowScrollHorizontal(parent, e);
		}

		public virtual void DocumentWindowScrollVertical (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowScrollVerticalEvent e = new _IDockStudioEvents_DocumentWindowScrollVerticalEvent(documentWindow);
			parent.RaiseOnDocumentWindowScrollVertical(parent, e);
		}

		public virtual void DocumentWindowShow (QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_DocumentWindowShowEvent e = new _IDockStudioEvents_DocumentWindowShowEvent(documentWindow, reason);
			parent.RaiseOnDocumentWindowShow(parent, e);
		}

		/// <summary>
		/// Document-window Showing, the cancellable counterpart of DocumentWindowShow above.
		/// </summary>
		public virtual void DocumentWindowShowing (QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DocumentWindowShowingEvent e = new _IDockStudioEvents_DocumentWindowShowingEvent(documentWindow, reason, cancelDefault);
			parent.RaiseOnDocumentWindowShowing(parent, e);
		}

		public virtual void DockWindowShow (QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_DockWindowShowEvent e = new _IDockStudioEvents_DockWindowShowEvent(dockWindow, reason);
			parent.RaiseOnDockWindowShow(parent, e);
		}

		/// <summary>
		/// Dock-window Showing, forwarded with its reason and cancelDefault unchanged.
		/// </summary>
		public virtual void DockWindowShowing (QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DockWindowShowingEvent e = new _IDockStudioEvents_DockWindowShowingEvent(dockWindow, reason, cancelDefault);
			parent.RaiseOnDockWindowShowing(parent, e);
		}

		public virtual void CommandBarShow (QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_CommandBarShowEvent e = new _IDockStudioEvents_CommandBarShowEvent(commandBar, reason);
			parent.RaiseOnCommandBarShow(parent, e);
		}

		/// <summary>
		/// Command-bar Showing follows the same cancellable pattern as the window kinds.
		/// </summary>
		public virtual void CommandBarShowing (QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandBarShowingEvent e = new _IDockStudioEvents_CommandBarShowingEvent(commandBar, reason, cancelDefault);
			parent.RaiseOnCommandBarShowing(parent, e);
		}

		/// <summary>
		/// Differs from CommandClick at the end by carrying cancelDefault, so this event has a
		/// cancel field and that one does not.
		/// </summary>
		public virtual void SystemCommandClick (QuataRel.Command command, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_SystemCommandClickEvent e = new _IDockStudioEvents_SystemCommandClickEvent(command, cancelDefault);
			parent.RaiseOnSystemCommandClick(parent, e);
		}

		public virtual void CustomizeControlCreated (QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CustomizeControlCreatedEvent e = new _IDockStudioEvents_CustomizeControlCreatedEvent(control);
			parent.RaiseOnCustomizeControlCreated(parent, e);
		}

		/// <summary>
		/// The bar argument comes first and the control second, and both keep that order in the
		/// event object.
		/// </summary>
		public virtual void CustomizeControlMoved (QuataRel.CommandBar originalCommandBar, QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CustomizeControlMovedEvent e = new _IDockStudioEvents_CustomizeControlMovedEvent(originalCommandBar, control);
			parent.RaiseOnCustomizeControlMoved(parent, e);
		}

		/// <summary>
		/// Two controls are kept in separate fields, sourceControl and newControl, in callback
		/// order.
		/// </summary>
		public virtual void CustomizeControlCopied (QuataRel.CommandBarControl sourceControl, QuataRel.CommandBarControl newControl) { 
			_IDockStudioEvents_CustomizeControlCopiedEvent e = new _IDockStudioEvents_CustomizeControlCopiedEvent(sourceControl, newControl);
			parent.RaiseOnCustomizeControlCopied(parent, e);
		}

		public virtual void CustomizeControlDeleted (QuataRel.CommandBarControl control) { 
			_IDockStudioEvents_CustomizeControlDeletedEvent e = new _IDockStudioEvents_CustomizeControlDeletedEvent(control);
			parent.RaiseOnCustomizeControlDeleted(parent, e);
		}

		public virtual void CommandContextClick (QuataRel.Command command, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandContextClickEvent e = new _IDockStudioEvents_CommandContextClickEvent(command, contextType, cancelDefault);
			parent.RaiseOnCommandContextClick(parent, e);
		}

		public virtual void CommandBarContextClick (QuataRel.CommandBar commandBar, QuataRel.ContextTypeConstants contextType, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandBarContextClickEvent e = new _IDockStudioEvents_CommandBarContextClickEvent(commandBar, contextType, cancelDefault);
			parent.RaiseOnCommandBarContextClick(parent, e);
		}

		/// <summary>
		/// One of a drag sequence (Start and Finish take cancelDefault, Drag and Cancel do not).
		/// Each callback is forwarded as it arrives; the sink does not enforce or check the
		/// sequence.
		/// </summary>
		public virtual void CustomizeDragCancel () { 
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnCustomizeDragCancel(parent, e);
		}

		/// <summary>
		/// Finish passes the CustomizeDragInfo together with cancelDefault; the info object is not
		/// copied or inspected.
		/// </summary>
		public virtual void CustomizeDragFinish (QuataRel.CustomizeDragInfo dragInfo, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CustomizeDragFinishEvent e = new _IDockStudioEvents_CustomizeDragFinishEvent(dragInfo, cancelDefault);
			parent.RaiseOnCustomizeDragFinish(parent, e);
		}

		public virtual void CustomizeDrag (QuataRel.CustomizeDragInfo dragInfo) { 
			_IDockStudioEvents_CustomizeDragEvent e = new _IDockStudioEvents_CustomizeDragEvent(dragInfo);
			parent.RaiseOnCustomizeDrag(parent, e);
		}

		/// <summary>
		/// Start is cancellable through cancelDefault, which is handed on as received.
		/// </summary>
		public virtual void CustomizeDragStart (QuataRel.CustomizeDragInfo dragInfo, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CustomizeDragStartEvent e = new _IDockStudioEvents_CustomizeDragStartEvent(dragInfo, cancelDefault);
			parent.RaiseOnCustomizeDragStart(parent, e);
		}

		/// <summary>
		/// Mode exit has no parameters and gets a fresh EventArgs. Mode enter below is the
		/// cancellable one.
		/// </summary>
		public virtual void CustomizeModeExit () { 
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnCustomizeModeExit(parent, e);
		}

		public virtual void CustomizeModeEnter (QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CustomizeModeEnterEvent e = new _IDockStudioEvents_CustomizeModeEnterEvent(cancelDefault);
			parent.RaiseOnCustomizeModeEnter(parent, e);
		}

		/// <summary>
		/// Key callbacks pass keyCode and shift as QuataRel EventInteger objects rather than plain
		/// integers; they are stored as received.
		/// </summary>
		public virtual void CommandKeyUp (QuataRel.Command command, QuataRel.EventInteger keyCode, QuataRel.EventInteger shift) { 
			_IDockStudioEvents_CommandKeyUpEvent e = new _IDockStudioEvents_CommandKeyUpEvent(command, keyCode, shift);
			parent.RaiseOnCommandKeyUp(parent, e);
		}

		/// <summary>
		/// Key press carries one EventInteger, keyAscii, alongside the command.
		/// </summary>
		public virtual void CommandKeyPress (QuataRel.Command command, QuataRel.EventInteger keyAscii) { 
			_IDockStudioEvents_CommandKeyPressEvent e = new _IDockStudioEvents_CommandKeyPressEvent(command, keyAscii);
			parent.RaiseOnCommandKeyPress(parent, e);
		}

		public virtual void CommandKeyDown (QuataRel.Command command, QuataRel.EventInteger keyCode, QuataRel.EventInteger shift) { 
			_IDockStudioEvents_CommandKeyDownEvent e = new _IDockStudioEvents_CommandKeyDownEvent(command, keyCode, shift);
			parent.RaiseOnCommandKeyDown(parent, e);
		}

		/// <summary>
		/// Text arrives as an EventString together with cancelDefault; the sink does not read the
		/// text.
		/// </summary>
		public virtual void CommandChange (QuataRel.Command command, QuataRel.EventString text, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandChangeEvent e = new _IDockStudioEvents_CommandChangeEvent(command, text, cancelDefault);
			parent.RaiseOnCommandChange(parent, e);
		}

		/// <summary>
		/// Highlight state is a QuataRel enumeration passed on without mapping.
		/// </summary>
		public virtual void CommandHighlight (QuataRel.Command command, QuataRel.CommandHighlightStateConstants highlightState) { 
			_IDockStudioEvents_CommandHighlightEvent e = new _IDockStudioEvents_CommandHighlightEvent(command, highlightState);
			parent.RaiseOnCommandHighlight(parent, e);
		}

		public virtual void CommandBarHide (QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_CommandBarHideEvent e = new _IDockStudioEvents_CommandBarHideEvent(commandBar, reason);
			parent.RaiseOnCommandBarHide(parent, e);
		}

		/// <summary>
		/// Command-bar Hiding carries reason and cancelDefault, and the Hide above it carries only
		/// the reason.
		/// </summary>
		public virtual void CommandBarHiding (QuataRel.CommandBar commandBar, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_CommandBarHidingEvent e = new _IDockStudioEvents_CommandBarHidingEvent(commandBar, reason, cancelDefault);
			parent.RaiseOnCommandBarHiding(parent, e);
		}

		/// <summary>
		/// Activate and Deactivate carry only the window. The sink keeps no current-window state,
		/// so handlers must track activation themselves if they need it.
		/// </summary>
		public virtual void DocumentWindowDeactivate (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowDeactivateEvent e = new _IDockStudioEvents_DocumentWindowDeactivateEvent(documentWindow);
			parent.RaiseOnDocumentWindowDeactivate(parent, e);
		}

		public virtual void DocumentWindowActivate (QuataRel.DocumentWindow documentWindow) { 
			_IDockStudioEvents_DocumentWindowActivateEvent e = new _IDockStudioEvents_DocumentWindowActivateEvent(documentWindow);
			parent.RaiseOnDocumentWindowActivate(parent, e);
		}

		public virtual void DockWindowDeactivate (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowDeactivateEvent e = new _IDockStudioEvents_DockWindowDeactivateEvent(dockWindow);
			parent.RaiseOnDockWindowDeactivate(parent, e);
		}

		public virtual void DockWindowActivate (QuataRel.DockWindow dockWindow) { 
			_IDockStudioEvents_DockWindowActivateEvent e = new _IDockStudioEvents_DockWindowActivateEvent(dockWindow);
			parent.RaiseOnDockWindowActivate(parent, e);
		}

		public virtual void DocumentWindowHide (QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_DocumentWindowHideEvent e = new _IDockStudioEvents_DocumentWindowHideEvent(documentWindow, reason);
			parent.RaiseOnDocumentWindowHide(parent, e);
		}

		public virtual void DocumentWindowHiding (QuataRel.DocumentWindow documentWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DocumentWindowHidingEvent e = new _IDockStudioEvents_DocumentWindowHidingEvent(documentWindow, reason, cancelDefault);
			parent.RaiseOnDocumentWindowHiding(parent, e);
		}

		/// <summary>
		/// Parameterless like the system callbacks, so the host is told the client area resized but
		/// gets no size in the arguments.
		/// </summary>
		public virtual void ClientResize () { 
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClientResize(parent, e);
		}

		/// <summary>
		/// Uses the Hide argument class at the top: window plus reason, nothing to cancel.
		/// </summary>
		public virtual void DockWindowHide (QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason) { 
			_IDockStudioEvents_DockWindowHideEvent e = new _IDockStudioEvents_DockWindowHideEvent(dockWindow, reason);
			parent.RaiseOnDockWindowHide(parent, e);
		}

		/// <summary>
		/// Uses the Hiding argument class at the top, the only dock-window hide path that passes
		/// cancelDefault to handlers.
		/// </summary>
		public virtual void DockWindowHiding (QuataRel.DockWindow dockWindow, QuataRel.VisibleStateChangedConstants reason, QuataRel.EventBoolean cancelDefault) { 
			_IDockStudioEvents_DockWindowHidingEvent e = new _IDockStudioEvents_DockWindowHidingEvent(dockWindow, reason, cancelDefault);
			parent.RaiseOnDockWindowHiding(parent, e);
		}

		/// <summary>
		/// Uses the CommandClick class at the top. Only the command is forwarded, so handlers get
		/// no cancel flag.
		/// </summary>
		public virtual void CommandClick (QuataRel.Command command) { 
			_IDockStudioEvents_CommandClickEvent e = new _IDockStudioEvents_CommandClickEvent(command);
			parent.RaiseOnCommandClick(parent, e);
		}
	}
}
