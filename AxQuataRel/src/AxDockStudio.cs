/*
 * Hosts a COM control on a Windows Forms form by deriving from AxHost: each property and method
 * forwards to the COM interface held in ocx, and notifications coming back from the control
 * surface as ordinary .NET events. ocx stays null until the AxHost framework calls
 * AttachInterfaces, and every member except Font throws InvalidActiveXStateException while it is
 * null. CreateSink then wraps this instance in an AxDockStudioEventMulticaster and connects it to
 * the control's event interface through a ConnectionPointCookie, which DetachSink later
 * disconnects. Every public event has a matching internal RaiseOn method that hands a sender and
 * argument object to the subscribed handlers.
 */
#pragma warning disable 1591

namespace AxQuataRel
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    /// <summary>
    /// AxHost wrapper class for the component 'QuataRel.DockStudio'
    /// </summary>
    [DefaultEvent("CommandClick")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{b8015e2a-a402-4261-87e7-ceca5ab5d003}")]
    public class AxDockStudio : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control, set only by AttachInterfaces. If the cast
        /// there fails it keeps its null initial value, and from then on every guarded property and
        /// method throws rather than calling into the control.
        /// </summary>
        private QuataRel.IDockStudio ocx = null;

        /// <summary>
        /// Sink object given to the connection point in CreateSink. It is constructed with a
        /// reference back to this wrapper and kept in a field next to the cookie that links it to
        /// the control.
        /// </summary>
        private AxDockStudioEventMulticaster eventMulticaster;

        /// <summary>
        /// Live connection between the control's event interface and the sink. DetachSink calls
        /// Disconnect on it. If CreateSink failed before assigning it, it is still null, so that
        /// call throws and DetachSink's catch absorbs the exception.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Hands AxHost the control's class ID, written without braces. AxHost uses it to create
        /// the COM object when the window is created. It is the same GUID that appears in the Clsid
        /// attribute on the class.
        /// </summary>
        public AxDockStudio()
            : base("b8015e2a-a402-4261-87e7-ceca5ab5d003") {
            // Registers About as the About-box handler, so AxHost's About-box support ends up
            // calling the COM control's About method. That call throws
            // InvalidActiveXStateException if it happens before ocx is attached.
            SetAboutBoxDelegate(new AboutBoxDelegate(About));
        }

        /// <summary>
        /// The font of the control.
        /// </summary>
        [DispId(-512)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.IFontDisp")]
        public override System.Drawing.Font Font
        {
            // Unlike every other property here, this getter never throws. It reads from the live
            // control only when ocx is attached and PropsValid reports that AxHost's property
            // state can be trusted. In every other case it returns the font stored on the host
            // control.
            get { 
				if (ocx != null && this.PropsValid()) { 
					// Converts the COM control's IFontDisp into a System.Drawing.Font, so callers
					// always receive a managed font whichever path the getter takes.
					return AxHost.GetFontFromIFont(ocx.Font);
				}
 				return base.Font; 
			}
            set {
 				// The host's font is assigned first, so the value is kept even while ocx is null.
 				// A later read before attachment then returns it through the base.Font fallback.
 				base.Font = value;
 				if (ocx != null) { 
					// Builds an OLE font object from the managed font and casts it to the
					// IFontDisp the COM property expects. This step is skipped before attachment,
					// so the control only gets the font if it is set again after ocx exists.
					ocx.Font = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
				}
			}
        }

        /// <summary>
        /// DispId -504 is the standard OLE border-style dispatch ID. The enum value passes through
        /// untouched in both directions, and each accessor checks ocx on its own.
        /// </summary>
        [DispId(-504)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.BorderStyleConstants BorderStyle
        {
            get
            {
                if ((ocx == null)) 
				{
                    // The exception records both the property name and whether a get or a set was
                    // attempted. Every guard below uses the same pattern, so a failure shows
                    // exactly which member was used too early.
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Read-only: with no setter, only the getter's null guard applies. Browsable(false) hides
        /// the property from the property grid, and Hidden keeps it out of designer-generated code.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual QuataRel.Client Client
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Client", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Client;
            }
        }

        /// <summary>
        /// Settable enum pass-through that stays visible in the property grid because no
        /// Browsable(false) is applied. Hidden serialization means the designer never writes it out
        /// as a property assignment in generated code.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.EventModeConstants EventMode
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("EventMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EventMode;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("EventMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EventMode = value;
            }
        }

        /// <summary>
        /// Forwards to the COM property named Layout. It needs a different name on the wrapper
        /// because Control already defines a Layout event, and a member with that name would hide
        /// the inherited one.
        /// </summary>
        [DispId(8)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.Layout CtlLayout
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("CtlLayout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Layout;
            }
        }

        /// <summary>
        /// Plain bool pass-through. A set made before attachment throws immediately; nothing here
        /// stores the value to apply once ocx becomes available.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool Redraw
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Redraw;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Redraw = value;
            }
        }

        /// <summary>
        /// Returns the control's top-level parent object exactly as the COM side reports it. Being
        /// read-only, it has a single guarded accessor.
        /// </summary>
        [DispId(12)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.Parent TopLevelParent
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("TopLevelParent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TopLevelParent;
            }
        }

        /// <summary>
        /// Settable flag on the control. Setting it does not call CustomizeModeEnter or
        /// CustomizeModeExit from this class; those events fire only when their RaiseOn methods are
        /// invoked.
        /// </summary>
        [DispId(13)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CustomizeMode
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("CustomizeMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CustomizeMode;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("CustomizeMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CustomizeMode = value;
            }
        }

        /// <summary>
        /// DispId -515 is the standard OLE window-handle dispatch ID. The value comes back as a
        /// 32-bit int, per the System.Int32 alias. It is separate from the inherited Control.Handle
        /// property, which is an IntPtr.
        /// </summary>
        [DispId(-515)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.Int32")]
        public virtual int CtlHandle
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("CtlHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Handle;
            }
        }

        /// <summary>
        /// Read-only float taken from the control as-is. The wrapper does not parse or compare it.
        /// </summary>
        [DispId(15)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float Version
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Version;
            }
        }

        /// <summary>
        /// Persistent setting on the control. The AlignToParent method further down is a separate
        /// one-time call, and this setter does not invoke it.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoAlignToParent
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("AutoAlignToParent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AutoAlignToParent;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("AutoAlignToParent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoAlignToParent = value;
            }
        }

        /// <summary>
        /// Passed straight to the control in both directions. Null or empty strings are not checked
        /// here; whatever the COM property does with them applies.
        /// </summary>
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LanguageFile
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("LanguageFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LanguageFile;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("LanguageFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LanguageFile = value;
            }
        }

        /// <summary>
        /// This getter and the read-only object getters that follow it (CommandBars, Commands,
        /// DockWindows, DocumentWindows and PopupWindows) return the control's COM objects without
        /// wrapping them. Nothing is cached, so every read goes back through ocx.
        /// </summary>
        [DispId(14)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.Categories Categories
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Categories", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Categories;
            }
        }

        [DispId(7)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.CommandBars CommandBars
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("CommandBars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CommandBars;
            }
        }

        [DispId(9)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.Commands Commands
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Commands", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Commands;
            }
        }

        [DispId(1)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.DockWindows DockWindows
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("DockWindows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DockWindows;
            }
        }

        [DispId(3)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.DocumentWindows DocumentWindows
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("DocumentWindows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DocumentWindows;
            }
        }

        /// <summary>
        /// Reads whatever the control currently reports as active and keeps nothing itself. Two
        /// reads separated by an activation change can therefore return different windows.
        /// </summary>
        [DispId(5)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.DockWindow ActiveDockWindow
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("ActiveDockWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveDockWindow;
            }
        }

        /// <summary>
        /// Document-window counterpart of ActiveDockWindow, with the same uncached, pass-through
        /// behaviour and the same null guard.
        /// </summary>
        [DispId(6)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.DocumentWindow ActiveDocumentWindow
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("ActiveDocumentWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveDocumentWindow;
            }
        }

        /// <summary>
        /// Returns the control's CommandBarControl object unchanged. Like every read-only getter
        /// here, it throws if called before attachment.
        /// </summary>
        [DispId(16)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.CommandBarControl ActiveCustomizeControl
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("ActiveCustomizeControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveCustomizeControl;
            }
        }

        [DispId(20)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.PopupWindows PopupWindows
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("PopupWindows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PopupWindows;
            }
        }

        /// <summary>
        /// Typed as plain object, so the wrapper gives no compile-time shape and callers must cast
        /// the result themselves.
        /// </summary>
        [DispId(21)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Source
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("Source", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Source;
            }
        }

        /// <summary>
        /// Read-only access to the control's StyleManager object, returned unchanged.
        /// </summary>
        [DispId(24)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.StyleManager StyleManager
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("StyleManager", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StyleManager;
            }
        }

        /// <summary>
        /// Typed as the control's ValueConstants enum rather than bool, so it can carry any value
        /// that enum defines.
        /// </summary>
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.ValueConstants UseThemeColors
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("UseThemeColors", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UseThemeColors;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("UseThemeColors", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UseThemeColors = value;
            }
        }

        /// <summary>
        /// Colors travel as OLE color values, per the System.UInt32 alias, and are converted in
        /// both directions. For example, Color.FromArgb(255, 0, 0) becomes 0x000000FF, that is 255,
        /// because an OLE RGB color stores red in the low byte. Reading that value back gives red
        /// again.
        /// </summary>
        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color SplitterColor
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("SplitterColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.SplitterColor);
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("SplitterColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The managed color is converted before the assignment, so the conversion rules,
                // including how system colors are encoded, decide what the control receives.
                ocx.SplitterColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Float pass-through. The wrapper enforces no range, so limits on the size are whatever
        /// the control itself applies.
        /// </summary>
        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float SplitterSize
        {
            get
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("SplitterSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SplitterSize;
            }
            set
            {
                if ((ocx == null)) 
				{
                    throw new AxHost.InvalidActiveXStateException("SplitterSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SplitterSize = value;
            }
        }


        /// <summary>
        /// Forwards the flags integer unchanged and gives it no meaning of its own. It is guarded
        /// like every other method, with MethodInvoke as the recorded access kind.
        /// </summary>
        public virtual void _Reserved(int flags)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("_Reserved", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx._Reserved(flags);
        }

        /// <summary>
        /// Write half of a per-ID string pair: sends pVal to the control under the given
        /// LanguageIDConstants ID. Reading the value back goes through get_LanguageString with the
        /// same ID.
        /// </summary>
        public virtual void set_LanguageString(QuataRel.LanguageIDConstants iD, string pVal)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_LanguageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_LanguageString(iD, pVal);
        }

        /// <summary>
        /// Read half of the pair: asks the control for the string stored under iD and returns it
        /// unchanged.
        /// </summary>
        public virtual string get_LanguageString(QuataRel.LanguageIDConstants iD)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_LanguageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_LanguageString(iD);
        }

        /// <summary>
        /// Reached both directly and through the About-box delegate registered in the constructor.
        /// Either route fails the same way before ocx is attached.
        /// </summary>
        public virtual void About()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.About();
        }

        /// <summary>
        /// One-time request to the control, separate from the AutoAlignToParent flag above. Calling
        /// it changes neither that property nor any state in this wrapper.
        /// </summary>
        public virtual void AlignToParent()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AlignToParent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AlignToParent();
        }

        /// <summary>
        /// AxHost calls this when it wires up events. It relies on AttachInterfaces having set ocx
        /// already, because the cookie connects to this.ocx. The multicaster is created first
        /// because it is the object the connection point will call, and typeof(_IDockStudioEvents)
        /// selects which event interface to connect. Any exception is discarded, so if the
        /// connection fails the control keeps working and the sink receives nothing from it.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxDockStudioEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuataRel._IDockStudioEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counterpart of CreateSink: disconnecting the cookie stops the control from calling the
        /// sink. Every exception is discarded, including the null reference raised when CreateSink
        /// never reached the cookie assignment.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. GetOcx returns the object and the cast
        /// selects IDockStudio. If the object does not implement that interface, the cast exception
        /// is discarded and ocx stays null, so every guarded member throws
        /// InvalidActiveXStateException afterwards.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (QuataRel.IDockStudio)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Each event from here to the end follows one pattern: a public event field paired with an
        /// internal RaiseOn method. The null check makes a raise with no subscribers a no-op. With
        /// several subscribers, the handlers run synchronously in the order they were added. An
        /// exception in one handler skips the remaining handlers and propagates to whoever called
        /// RaiseOn.
        /// </summary>
        public event _IDockStudioEvents_PopupWindowAfterResizeEventHandler PopupWindowAfterResize;

        /// <summary>
        /// sender is forwarded as given rather than replaced with this, so handlers see whatever
        /// sender the caller of RaiseOn chose. The argument object is likewise passed through
        /// unchanged.
        /// </summary>
        internal void RaiseOnPopupWindowAfterResize(object sender, _IDockStudioEvents_PopupWindowAfterResizeEvent e)
        {
            if ((this.PopupWindowAfterResize != null))
            {
                this.PopupWindowAfterResize(sender, e);
            }
        }


        /// <summary>
        /// Before-resize and after-resize notifications are separate events with their own argument
        /// types. This class does not link them or enforce any order between them; the caller
        /// decides when each one is raised.
        /// </summary>
        public event _IDockStudioEvents_PopupWindowBeforeResizeEventHandler PopupWindowBeforeResize;

        internal void RaiseOnPopupWindowBeforeResize(object sender, _IDockStudioEvents_PopupWindowBeforeResizeEvent e)
        {
            if ((this.PopupWindowBeforeResize != null))
            {
                this.PopupWindowBeforeResize(sender, e);
            }
        }


        /// <summary>
        /// Document-window resize notifications mirror the popup-window pair above, with separate
        /// argument types for each event.
        /// </summary>
        public event _IDockStudioEvents_DocumentWindowAfterResizeEventHandler DocumentWindowAfterResize;

        internal void RaiseOnDocumentWindowAfterResize(object sender, _IDockStudioEvents_DocumentWindowAfterResizeEvent e)
        {
            if ((this.DocumentWindowAfterResize != null))
            {
                this.DocumentWindowAfterResize(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowBeforeResizeEventHandler DocumentWindowBeforeResize;

        internal void RaiseOnDocumentWindowBeforeResize(object sender, _IDockStudioEvents_DocumentWindowBeforeResizeEvent e)
        {
            if ((this.DocumentWindowBeforeResize != null))
            {
                this.DocumentWindowBeforeResize(sender, e);
            }
        }


        /// <summary>
        /// Dock-window version of the after-resize notification, raised through its own internal
        /// method like every other event here.
        /// </summary>
        public event _IDockStudioEvents_DockWindowAfterResizeEventHandler DockWindowAfterResize;

        internal void RaiseOnDockWindowAfterResize(object sender, _IDockStudioEvents_DockWindowAfterResizeEvent e)
        {
            if ((this.DockWindowAfterResize != null))
            {
                this.DockWindowAfterResize(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowBeforeResizeEventHandler DockWindowBeforeResize;

        internal void RaiseOnDockWindowBeforeResize(object sender, _IDockStudioEvents_DockWindowBeforeResizeEvent e)
        {
            if ((this.DockWindowBeforeResize != null))
            {
                this.DockWindowBeforeResize(sender, e);
            }
        }


        /// <summary>
        /// Delivers its argument object to the handlers unchanged. Any values a handler sets on it
        /// remain visible to the caller once RaiseOn returns, because the same instance is passed
        /// to every handler.
        /// </summary>
        public event _IDockStudioEvents_ApplicationCommandEventHandler ApplicationCommand;

        internal void RaiseOnApplicationCommand(object sender, _IDockStudioEvents_ApplicationCommandEvent e)
        {
            if ((this.ApplicationCommand != null))
            {
                this.ApplicationCommand(sender, e);
            }
        }


        /// <summary>
        /// Uses the plain System.EventHandler signature, so handlers receive only a sender and a
        /// bare EventArgs with no event-specific data.
        /// </summary>
        public event System.EventHandler SystemSettingChange;

        internal void RaiseOnSystemSettingChange(object sender, System.EventArgs e)
        {
            if ((this.SystemSettingChange != null))
            {
                this.SystemSettingChange(sender, e);
            }
        }


        /// <summary>
        /// Same data-less EventHandler signature as SystemSettingChange. The two are independent
        /// events, and raising one does not raise the other.
        /// </summary>
        public event System.EventHandler SystemColorChange;

        internal void RaiseOnSystemColorChange(object sender, System.EventArgs e)
        {
            if ((this.SystemColorChange != null))
            {
                this.SystemColorChange(sender, e);
            }
        }


        /// <summary>
        /// The double-click events for popup, document and dock windows, commands and command bars
        /// are five independent events, each with its own argument type.
        /// </summary>
        public event _IDockStudioEvents_PopupWindowDblClickEventHandler PopupWindowDblClick;

        internal void RaiseOnPopupWindowDblClick(object sender, _IDockStudioEvents_PopupWindowDblClickEvent e)
        {
            if ((this.PopupWindowDblClick != null))
            {
                this.PopupWindowDblClick(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowDblClickEventHandler DocumentWindowDblClick;

        internal void RaiseOnDocumentWindowDblClick(object sender, _IDockStudioEvents_DocumentWindowDblClickEvent e)
        {
            if ((this.DocumentWindowDblClick != null))
            {
                this.DocumentWindowDblClick(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowDblClickEventHandler DockWindowDblClick;

        internal void RaiseOnDockWindowDblClick(object sender, _IDockStudioEvents_DockWindowDblClickEvent e)
        {
            if ((this.DockWindowDblClick != null))
            {
                this.DockWindowDblClick(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandDblClickEventHandler CommandDblClick;

        internal void RaiseOnCommandDblClick(object sender, _IDockStudioEvents_CommandDblClickEvent e)
        {
            if ((this.CommandDblClick != null))
            {
                this.CommandDblClick(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarDblClickEventHandler CommandBarDblClick;

        internal void RaiseOnCommandBarDblClick(object sender, _IDockStudioEvents_CommandBarDblClickEvent e)
        {
            if ((this.CommandBarDblClick != null))
            {
                this.CommandBarDblClick(sender, e);
            }
        }


        /// <summary>
        /// Pairs by name with CommandShowPopup further down. The two share no state here, so
        /// subscribing to one does not imply receiving the other.
        /// </summary>
        public event _IDockStudioEvents_CommandHidePopupEventHandler CommandHidePopup;

        internal void RaiseOnCommandHidePopup(object sender, _IDockStudioEvents_CommandHidePopupEvent e)
        {
            if ((this.CommandHidePopup != null))
            {
                this.CommandHidePopup(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandLostFocusEventHandler CommandLostFocus;

        internal void RaiseOnCommandLostFocus(object sender, _IDockStudioEvents_CommandLostFocusEvent e)
        {
            if ((this.CommandLostFocus != null))
            {
                this.CommandLostFocus(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandGotFocusEventHandler CommandGotFocus;

        internal void RaiseOnCommandGotFocus(object sender, _IDockStudioEvents_CommandGotFocusEvent e)
        {
            if ((this.CommandGotFocus != null))
            {
                this.CommandGotFocus(sender, e);
            }
        }


        /// <summary>
        /// Float and dock notifications for command bars are distinct events. The wrapper tracks no
        /// docked or floating state between them.
        /// </summary>
        public event _IDockStudioEvents_CommandBarFloatEventHandler CommandBarFloat;

        internal void RaiseOnCommandBarFloat(object sender, _IDockStudioEvents_CommandBarFloatEvent e)
        {
            if ((this.CommandBarFloat != null))
            {
                this.CommandBarFloat(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarDockEventHandler CommandBarDock;

        internal void RaiseOnCommandBarDock(object sender, _IDockStudioEvents_CommandBarDockEvent e)
        {
            if ((this.CommandBarDock != null))
            {
                this.CommandBarDock(sender, e);
            }
        }


        /// <summary>
        /// Expand and collapse arrive as separate events. Nothing here records which state a dock
        /// window is in, so a handler that needs the current state must query the control.
        /// </summary>
        public event _IDockStudioEvents_DockWindowExpandEventHandler DockWindowExpand;

        internal void RaiseOnDockWindowExpand(object sender, _IDockStudioEvents_DockWindowExpandEvent e)
        {
            if ((this.DockWindowExpand != null))
            {
                this.DockWindowExpand(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowCollapseEventHandler DockWindowCollapse;

        internal void RaiseOnDockWindowCollapse(object sender, _IDockStudioEvents_DockWindowCollapseEvent e)
        {
            if ((this.DockWindowCollapse != null))
            {
                this.DockWindowCollapse(sender, e);
            }
        }


        /// <summary>
        /// Dock-window float and dock events mirror the command-bar pair above, each with its own
        /// argument type.
        /// </summary>
        public event _IDockStudioEvents_DockWindowFloatEventHandler DockWindowFloat;

        internal void RaiseOnDockWindowFloat(object sender, _IDockStudioEvents_DockWindowFloatEvent e)
        {
            if ((this.DockWindowFloat != null))
            {
                this.DockWindowFloat(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowDockEventHandler DockWindowDock;

        internal void RaiseOnDockWindowDock(object sender, _IDockStudioEvents_DockWindowDockEvent e)
        {
            if ((this.DockWindowDock != null))
            {
                this.DockWindowDock(sender, e);
            }
        }


        /// <summary>
        /// Resize events without a Before or After prefix are declared separately from the
        /// before/after pairs above. The wrapper raises whichever one its caller asks for and never
        /// turns one into another.
        /// </summary>
        public event _IDockStudioEvents_PopupWindowResizeEventHandler PopupWindowResize;

        internal void RaiseOnPopupWindowResize(object sender, _IDockStudioEvents_PopupWindowResizeEvent e)
        {
            if ((this.PopupWindowResize != null))
            {
                this.PopupWindowResize(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowResizeEventHandler DocumentWindowResize;

        internal void RaiseOnDocumentWindowResize(object sender, _IDockStudioEvents_DocumentWindowResizeEvent e)
        {
            if ((this.DocumentWindowResize != null))
            {
                this.DocumentWindowResize(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowResizeEventHandler DockWindowResize;

        internal void RaiseOnDockWindowResize(object sender, _IDockStudioEvents_DockWindowResizeEvent e)
        {
            if ((this.DockWindowResize != null))
            {
                this.DockWindowResize(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowContextClickEventHandler PopupWindowContextClick;

        internal void RaiseOnPopupWindowContextClick(object sender, _IDockStudioEvents_PopupWindowContextClickEvent e)
        {
            if ((this.PopupWindowContextClick != null))
            {
                this.PopupWindowContextClick(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowScrollHorizontalEventHandler PopupWindowScrollHorizontal;

        internal void RaiseOnPopupWindowScrollHorizontal(object sender, _IDockStudioEvents_PopupWindowScrollHorizontalEvent e)
        {
            if ((this.PopupWindowScrollHorizontal != null))
            {
                this.PopupWindowScrollHorizontal(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowScrollVerticalEventHandler PopupWindowScrollVertical;

        internal void RaiseOnPopupWindowScrollVertical(object sender, _IDockStudioEvents_PopupWindowScrollVerticalEvent e)
        {
            if ((this.PopupWindowScrollVertical != null))
            {
                this.PopupWindowScrollVertical(sender, e);
            }
        }


        /// <summary>
        /// Show and Showing are separate events with separate argument types. This class sets no
        /// order between them; the order comes from whoever calls the two RaiseOn methods.
        /// </summary>
        public event _IDockStudioEvents_PopupWindowShowEventHandler PopupWindowShow;

        internal void RaiseOnPopupWindowShow(object sender, _IDockStudioEvents_PopupWindowShowEvent e)
        {
            if ((this.PopupWindowShow != null))
            {
                this.PopupWindowShow(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowShowingEventHandler PopupWindowShowing;

        internal void RaiseOnPopupWindowShowing(object sender, _IDockStudioEvents_PopupWindowShowingEvent e)
        {
            if ((this.PopupWindowShowing != null))
            {
                this.PopupWindowShowing(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowHideEventHandler PopupWindowHide;

        internal void RaiseOnPopupWindowHide(object sender, _IDockStudioEvents_PopupWindowHideEvent e)
        {
            if ((this.PopupWindowHide != null))
            {
                this.PopupWindowHide(sender, e);
            }
        }


        public event _IDockStudioEvents_PopupWindowHidingEventHandler PopupWindowHiding;

        internal void RaiseOnPopupWindowHiding(object sender, _IDockStudioEvents_PopupWindowHidingEvent e)
        {
            if ((this.PopupWindowHiding != null))
            {
                this.PopupWindowHiding(sender, e);
            }
        }


        /// <summary>
        /// Like every raise method, this one returns nothing, so results can reach the caller only
        /// through fields on the argument object.
        /// </summary>
        public event _IDockStudioEvents_CommandDropDownEventHandler CommandDropDown;

        internal void RaiseOnCommandDropDown(object sender, _IDockStudioEvents_CommandDropDownEvent e)
        {
            if ((this.CommandDropDown != null))
            {
                this.CommandDropDown(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandShowPopupEventHandler CommandShowPopup;

        internal void RaiseOnCommandShowPopup(object sender, _IDockStudioEvents_CommandShowPopupEvent e)
        {
            if ((this.CommandShowPopup != null))
            {
                this.CommandShowPopup(sender, e);
            }
        }


        /// <summary>
        /// Focus enter and exit events for document windows; the dock-window pair follows with the
        /// same structure.
        /// </summary>
        public event _IDockStudioEvents_DocumentWindowExitFocusEventHandler DocumentWindowExitFocus;

        internal void RaiseOnDocumentWindowExitFocus(object sender, _IDockStudioEvents_DocumentWindowExitFocusEvent e)
        {
            if ((this.DocumentWindowExitFocus != null))
            {
                this.DocumentWindowExitFocus(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowEnterFocusEventHandler DocumentWindowEnterFocus;

        internal void RaiseOnDocumentWindowEnterFocus(object sender, _IDockStudioEvents_DocumentWindowEnterFocusEvent e)
        {
            if ((this.DocumentWindowEnterFocus != null))
            {
                this.DocumentWindowEnterFocus(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowExitFocusEventHandler DockWindowExitFocus;

        internal void RaiseOnDockWindowExitFocus(object sender, _IDockStudioEvents_DockWindowExitFocusEvent e)
        {
            if ((this.DockWindowExitFocus != null))
            {
                this.DockWindowExitFocus(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowEnterFocusEventHandler DockWindowEnterFocus;

        internal void RaiseOnDockWindowEnterFocus(object sender, _IDockStudioEvents_DockWindowEnterFocusEvent e)
        {
            if ((this.DockWindowEnterFocus != null))
            {
                this.DockWindowEnterFocus(sender, e);
            }
        }


        /// <summary>
        /// Hot-key notification for commands, separate from the CommandKeyDown, CommandKeyPress and
        /// CommandKeyUp events further down.
        /// </summary>
        public event _IDockStudioEvents_CommandHotKeyPressEventHandler CommandHotKeyPress;

        internal void RaiseOnCommandHotKeyPress(object sender, _IDockStudioEvents_CommandHotKeyPressEvent e)
        {
            if ((this.CommandHotKeyPress != null))
            {
                this.CommandHotKeyPress(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowContextClickEventHandler DocumentWindowContextClick;

        internal void RaiseOnDocumentWindowContextClick(object sender, _IDockStudioEvents_DocumentWindowContextClickEvent e)
        {
            if ((this.DocumentWindowContextClick != null))
            {
                this.DocumentWindowContextClick(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowContextClickEventHandler DockWindowContextClick;

        internal void RaiseOnDockWindowContextClick(object sender, _IDockStudioEvents_DockWindowContextClickEvent e)
        {
            if ((this.DockWindowContextClick != null))
            {
                this.DockWindowContextClick(sender, e);
            }
        }


        /// <summary>
        /// General context-click event for the control, distinct from the popup-, document-,
        /// dock-window and command-specific context-click events declared elsewhere in this class.
        /// </summary>
        public event _IDockStudioEvents_ContextClickEventHandler ContextClick;

        internal void RaiseOnContextClick(object sender, _IDockStudioEvents_ContextClickEvent e)
        {
            if ((this.ContextClick != null))
            {
                this.ContextClick(sender, e);
            }
        }


        /// <summary>
        /// Selection notification used during customization. It is unrelated to the
        /// ActiveCustomizeControl property, which reads the control directly and is not updated
        /// from here.
        /// </summary>
        public event _IDockStudioEvents_CustomizeControlSelectedEventHandler CustomizeControlSelected;

        internal void RaiseOnCustomizeControlSelected(object sender, _IDockStudioEvents_CustomizeControlSelectedEvent e)
        {
            if ((this.CustomizeControlSelected != null))
            {
                this.CustomizeControlSelected(sender, e);
            }
        }


        /// <summary>
        /// Horizontal and vertical scroll notifications are separate events for each window kind:
        /// popup, dock and document windows.
        /// </summary>
        public event _IDockStudioEvents_DockWindowScrollHorizontalEventHandler DockWindowScrollHorizontal;

        internal void RaiseOnDockWindowScrollHorizontal(object sender, _IDockStudioEvents_DockWindowScrollHorizontalEvent e)
        {
            if ((this.DockWindowScrollHorizontal != null))
            {
                this.DockWindowScrollHorizontal(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowScrollVerticalEventHandler DockWindowScrollVertical;

        internal void RaiseOnDockWindowScrollVertical(object sender, _IDockStudioEvents_DockWindowScrollVerticalEvent e)
        {
            if ((this.DockWindowScrollVertical != null))
            {
                this.DockWindowScrollVertical(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowScrollHorizontalEventHandler DocumentWindowScrollHorizontal;

        internal void RaiseOnDocumentWindowScrollHorizontal(object sender, _IDockStudioEvents_DocumentWindowScrollHorizontalEvent e)
        {
            if ((this.DocumentWindowScrollHorizontal != null))
            {
                this.DocumentWindowScrollHorizontal(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowScrollVerticalEventHandler DocumentWindowScrollVertical;

        internal void RaiseOnDocumentWindowScrollVertical(object sender, _IDockStudioEvents_DocumentWindowScrollVerticalEvent e)
        {
            if ((this.DocumentWindowScrollVertical != null))
            {
                this.DocumentWindowScrollVertical(sender, e);
            }
        }


        /// <summary>
        /// Document-window show pair; the dock-window and command-bar pairs that follow repeat the
        /// same two-event shape.
        /// </summary>
        public event _IDockStudioEvents_DocumentWindowShowEventHandler DocumentWindowShow;

        internal void RaiseOnDocumentWindowShow(object sender, _IDockStudioEvents_DocumentWindowShowEvent e)
        {
            if ((this.DocumentWindowShow != null))
            {
                this.DocumentWindowShow(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowShowingEventHandler DocumentWindowShowing;

        internal void RaiseOnDocumentWindowShowing(object sender, _IDockStudioEvents_DocumentWindowShowingEvent e)
        {
            if ((this.DocumentWindowShowing != null))
            {
                this.DocumentWindowShowing(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowShowEventHandler DockWindowShow;

        internal void RaiseOnDockWindowShow(object sender, _IDockStudioEvents_DockWindowShowEvent e)
        {
            if ((this.DockWindowShow != null))
            {
                this.DockWindowShow(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowShowingEventHandler DockWindowShowing;

        internal void RaiseOnDockWindowShowing(object sender, _IDockStudioEvents_DockWindowShowingEvent e)
        {
            if ((this.DockWindowShowing != null))
            {
                this.DockWindowShowing(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarShowEventHandler CommandBarShow;

        internal void RaiseOnCommandBarShow(object sender, _IDockStudioEvents_CommandBarShowEvent e)
        {
            if ((this.CommandBarShow != null))
            {
                this.CommandBarShow(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarShowingEventHandler CommandBarShowing;

        internal void RaiseOnCommandBarShowing(object sender, _IDockStudioEvents_CommandBarShowingEvent e)
        {
            if ((this.CommandBarShowing != null))
            {
                this.CommandBarShowing(sender, e);
            }
        }


        /// <summary>
        /// Click notification for system commands, kept apart from CommandClick at the end of the
        /// class.
        /// </summary>
        public event _IDockStudioEvents_SystemCommandClickEventHandler SystemCommandClick;

        internal void RaiseOnSystemCommandClick(object sender, _IDockStudioEvents_SystemCommandClickEvent e)
        {
            if ((this.SystemCommandClick != null))
            {
                this.SystemCommandClick(sender, e);
            }
        }


        /// <summary>
        /// Created, moved, copied and deleted notifications for customize controls are four
        /// independent events with their own argument types. Nothing in this class ties them
        /// together.
        /// </summary>
        public event _IDockStudioEvents_CustomizeControlCreatedEventHandler CustomizeControlCreated;

        internal void RaiseOnCustomizeControlCreated(object sender, _IDockStudioEvents_CustomizeControlCreatedEvent e)
        {
            if ((this.CustomizeControlCreated != null))
            {
                this.CustomizeControlCreated(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeControlMovedEventHandler CustomizeControlMoved;

        internal void RaiseOnCustomizeControlMoved(object sender, _IDockStudioEvents_CustomizeControlMovedEvent e)
        {
            if ((this.CustomizeControlMoved != null))
            {
                this.CustomizeControlMoved(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeControlCopiedEventHandler CustomizeControlCopied;

        internal void RaiseOnCustomizeControlCopied(object sender, _IDockStudioEvents_CustomizeControlCopiedEvent e)
        {
            if ((this.CustomizeControlCopied != null))
            {
                this.CustomizeControlCopied(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeControlDeletedEventHandler CustomizeControlDeleted;

        internal void RaiseOnCustomizeControlDeleted(object sender, _IDockStudioEvents_CustomizeControlDeletedEvent e)
        {
            if ((this.CustomizeControlDeleted != null))
            {
                this.CustomizeControlDeleted(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandContextClickEventHandler CommandContextClick;

        internal void RaiseOnCommandContextClick(object sender, _IDockStudioEvents_CommandContextClickEvent e)
        {
            if ((this.CommandContextClick != null))
            {
                this.CommandContextClick(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarContextClickEventHandler CommandBarContextClick;

        internal void RaiseOnCommandBarContextClick(object sender, _IDockStudioEvents_CommandBarContextClickEvent e)
        {
            if ((this.CommandBarContextClick != null))
            {
                this.CommandBarContextClick(sender, e);
            }
        }


        /// <summary>
        /// Uses plain EventHandler because cancelling a drag carries no data. The finish, drag and
        /// start events below it each have dedicated argument types.
        /// </summary>
        public event System.EventHandler CustomizeDragCancel;

        internal void RaiseOnCustomizeDragCancel(object sender, System.EventArgs e)
        {
            if ((this.CustomizeDragCancel != null))
            {
                this.CustomizeDragCancel(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeDragFinishEventHandler CustomizeDragFinish;

        internal void RaiseOnCustomizeDragFinish(object sender, _IDockStudioEvents_CustomizeDragFinishEvent e)
        {
            if ((this.CustomizeDragFinish != null))
            {
                this.CustomizeDragFinish(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeDragEventHandler CustomizeDrag;

        internal void RaiseOnCustomizeDrag(object sender, _IDockStudioEvents_CustomizeDragEvent e)
        {
            if ((this.CustomizeDrag != null))
            {
                this.CustomizeDrag(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeDragStartEventHandler CustomizeDragStart;

        internal void RaiseOnCustomizeDragStart(object sender, _IDockStudioEvents_CustomizeDragStartEvent e)
        {
            if ((this.CustomizeDragStart != null))
            {
                this.CustomizeDragStart(sender, e);
            }
        }


        /// <summary>
        /// Exit uses the data-less EventHandler, while CustomizeModeEnter below carries its own
        /// argument type. Handlers for the two therefore take different signatures.
        /// </summary>
        public event System.EventHandler CustomizeModeExit;

        internal void RaiseOnCustomizeModeExit(object sender, System.EventArgs e)
        {
            if ((this.CustomizeModeExit != null))
            {
                this.CustomizeModeExit(sender, e);
            }
        }


        public event _IDockStudioEvents_CustomizeModeEnterEventHandler CustomizeModeEnter;

        internal void RaiseOnCustomizeModeEnter(object sender, _IDockStudioEvents_CustomizeModeEnterEvent e)
        {
            if ((this.CustomizeModeEnter != null))
            {
                this.CustomizeModeEnter(sender, e);
            }
        }


        /// <summary>
        /// Key-up, key-press and key-down events for commands are declared separately. Each has its
        /// own argument type and its own raise method.
        /// </summary>
        public event _IDockStudioEvents_CommandKeyUpEventHandler CommandKeyUp;

        internal void RaiseOnCommandKeyUp(object sender, _IDockStudioEvents_CommandKeyUpEvent e)
        {
            if ((this.CommandKeyUp != null))
            {
                this.CommandKeyUp(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandKeyPressEventHandler CommandKeyPress;

        internal void RaiseOnCommandKeyPress(object sender, _IDockStudioEvents_CommandKeyPressEvent e)
        {
            if ((this.CommandKeyPress != null))
            {
                this.CommandKeyPress(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandKeyDownEventHandler CommandKeyDown;

        internal void RaiseOnCommandKeyDown(object sender, _IDockStudioEvents_CommandKeyDownEvent e)
        {
            if ((this.CommandKeyDown != null))
            {
                this.CommandKeyDown(sender, e);
            }
        }


        /// <summary>
        /// Change and highlight notifications for commands are independent of each other and of the
        /// focus events above.
        /// </summary>
        public event _IDockStudioEvents_CommandChangeEventHandler CommandChange;

        internal void RaiseOnCommandChange(object sender, _IDockStudioEvents_CommandChangeEvent e)
        {
            if ((this.CommandChange != null))
            {
                this.CommandChange(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandHighlightEventHandler CommandHighlight;

        internal void RaiseOnCommandHighlight(object sender, _IDockStudioEvents_CommandHighlightEvent e)
        {
            if ((this.CommandHighlight != null))
            {
                this.CommandHighlight(sender, e);
            }
        }


        /// <summary>
        /// Hide and Hiding for command bars follow the same separate-pair shape as the Show and
        /// Showing events, with no ordering enforced here.
        /// </summary>
        public event _IDockStudioEvents_CommandBarHideEventHandler CommandBarHide;

        internal void RaiseOnCommandBarHide(object sender, _IDockStudioEvents_CommandBarHideEvent e)
        {
            if ((this.CommandBarHide != null))
            {
                this.CommandBarHide(sender, e);
            }
        }


        public event _IDockStudioEvents_CommandBarHidingEventHandler CommandBarHiding;

        internal void RaiseOnCommandBarHiding(object sender, _IDockStudioEvents_CommandBarHidingEvent e)
        {
            if ((this.CommandBarHiding != null))
            {
                this.CommandBarHiding(sender, e);
            }
        }


        /// <summary>
        /// Activate and deactivate for document windows and dock windows are four separate events.
        /// Nothing in this class updates ActiveDocumentWindow or ActiveDockWindow, which always
        /// read the control directly.
        /// </summary>
        public event _IDockStudioEvents_DocumentWindowDeactivateEventHandler DocumentWindowDeactivate;

        internal void RaiseOnDocumentWindowDeactivate(object sender, _IDockStudioEvents_DocumentWindowDeactivateEvent e)
        {
            if ((this.DocumentWindowDeactivate != null))
            {
                this.DocumentWindowDeactivate(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowActivateEventHandler DocumentWindowActivate;

        internal void RaiseOnDocumentWindowActivate(object sender, _IDockStudioEvents_DocumentWindowActivateEvent e)
        {
            if ((this.DocumentWindowActivate != null))
            {
                this.DocumentWindowActivate(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowDeactivateEventHandler DockWindowDeactivate;

        internal void RaiseOnDockWindowDeactivate(object sender, _IDockStudioEvents_DockWindowDeactivateEvent e)
        {
            if ((this.DockWindowDeactivate != null))
            {
                this.DockWindowDeactivate(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowActivateEventHandler DockWindowActivate;

        internal void RaiseOnDockWindowActivate(object sender, _IDockStudioEvents_DockWindowActivateEvent e)
        {
            if ((this.DockWindowActivate != null))
            {
                this.DockWindowActivate(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowHideEventHandler DocumentWindowHide;

        internal void RaiseOnDocumentWindowHide(object sender, _IDockStudioEvents_DocumentWindowHideEvent e)
        {
            if ((this.DocumentWindowHide != null))
            {
                this.DocumentWindowHide(sender, e);
            }
        }


        public event _IDockStudioEvents_DocumentWindowHidingEventHandler DocumentWindowHiding;

        internal void RaiseOnDocumentWindowHiding(object sender, _IDockStudioEvents_DocumentWindowHidingEvent e)
        {
            if ((this.DocumentWindowHiding != null))
            {
                this.DocumentWindowHiding(sender, e);
            }
        }


        /// <summary>
        /// Data-less EventHandler event: handlers get only the sender and a bare EventArgs, so they
        /// must query the control for any new client size.
        /// </summary>
        public event System.EventHandler ClientResize;

        internal void RaiseOnClientResize(object sender, System.EventArgs e)
        {
            if ((this.ClientResize != null))
            {
                this.ClientResize(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowHideEventHandler DockWindowHide;

        internal void RaiseOnDockWindowHide(object sender, _IDockStudioEvents_DockWindowHideEvent e)
        {
            if ((this.DockWindowHide != null))
            {
                this.DockWindowHide(sender, e);
            }
        }


        public event _IDockStudioEvents_DockWindowHidingEventHandler DockWindowHiding;

        internal void RaiseOnDockWindowHiding(object sender, _IDockStudioEvents_DockWindowHidingEvent e)
        {
            if ((this.DockWindowHiding != null))
            {
                this.DockWindowHiding(sender, e);
            }
        }


        /// <summary>
        /// The DefaultEvent attribute on the class names this event, so double-clicking the control
        /// in the Windows Forms designer creates a handler for CommandClick.
        /// </summary>
        public event _IDockStudioEvents_CommandClickEventHandler CommandClick;

        internal void RaiseOnCommandClick(object sender, _IDockStudioEvents_CommandClickEvent e)
        {
            if ((this.CommandClick != null))
            {
                this.CommandClick(sender, e);
            }
        }
    }
}
