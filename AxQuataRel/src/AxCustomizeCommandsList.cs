/*
 * Hosts an ActiveX command list control through AxHost and exposes its Style, Category and
 * SelectedItem as .NET properties. After AxHost creates the COM object for the CLSID passed to the
 * base constructor, AttachInterfaces stores the object's typed interface in ocx. Every property
 * and method forwards to ocx, throwing InvalidActiveXStateException while it is null. CreateSink
 * attaches AxCustomizeCommandsListEventMulticaster to the control's event interface, whose Click
 * calls RaiseOnClickEvent to fire ClickEvent, and DetachSink later disconnects that sink.
 */
namespace AxQuataRel {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Makes ClickEvent the event the designer wires when the control is double-clicked.
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("ClickEvent")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{dc0aba98-8aaa-4765-b0b7-1c93146a3e0c}")]
    public class AxCustomizeCommandsList : System.Windows.Forms.AxHost {
        /// <summary>
        /// Null until AttachInterfaces succeeds; each forwarding member checks it before calling
        /// through.
        /// </summary>
        private QuataRel.ICustomizeCommandsList ocx;
        
        private AxCustomizeCommandsListEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection returned in CreateSink and undone by DetachSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Delegate list behind ClickEvent, combined and removed under the instance lock.
        /// </summary>
        private System.EventHandler clickEvent;
        
        public AxCustomizeCommandsList() : 
                base("dc0aba98-8aaa-4765-b0b7-1c93146a3e0c") {
            // About-box requests made through AxHost go to About, which throws unless ocx is
            // attached.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.About));
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.IFontDisp")]
        [DispId(-512)]
        public override System.Drawing.Font Font {
            // Uses the COM font only once ocx exists and PropsValid reports its properties usable;
            // otherwise it falls back to the base Control font.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return ((System.Drawing.Font)(AxHost.GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set {
                // The value is kept on the base first, so a font set before attachment is not
                // lost; the COM copy is updated only when ocx is present.
                base.Font = value;
                if ((this.ocx != null)) {
                    this.ocx.Font = ((stdole.IFontDisp)(AxHost.GetIFontFromFont(((System.Drawing.Font)(value)))));
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual QuataRel.CustomizeCommandsListStyleConstants Style {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Style;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Style = value;
            }
        }

        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual QuataRel.Category Category {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Category", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Category;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Category", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Category = value;
            }
        }

        [DispId(2)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.Command SelectedItem {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedItem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedItem;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedItem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedItem = value;
            }
        }

        /// <summary>
        /// Kept apart from the inherited Control.Click; only RaiseOnClickEvent invokes its
        /// handlers.
        /// </summary>
        public event System.EventHandler ClickEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.clickEvent = ((System.EventHandler)(System.Delegate.Combine(this.clickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.clickEvent = ((System.EventHandler)(System.Delegate.Remove(this.clickEvent, value)));
            }
        }
        
        public virtual void About() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.About();
        }

        /// <summary>
        /// Forwards to the COM control's Refresh, which is a different member from the inherited
        /// Control.Refresh.
        /// </summary>
        public virtual void CtlRefresh() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CtlRefresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        /// <summary>
        /// Needs ocx from AttachInterfaces; any failure to connect is dropped, and then no
        /// ClickEvent reaches subscribers.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCustomizeCommandsListEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuataRel._ICustomizeCommandsListEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// A null cookie left by a failed CreateSink makes Disconnect throw, and that is caught
        /// together with any other error.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// When GetOcx or the cast fails, ocx remains null and later calls throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((QuataRel.ICustomizeCommandsList)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// The null check skips the call when nobody has subscribed.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.clickEvent != null)) {
                this.clickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Receives the control's COM events; it holds only its parent wrapper and forwards each call
    /// to it.
    /// </summary>
    public class AxCustomizeCommandsListEventMulticaster : QuataRel._ICustomizeCommandsListEvents {
        
        private AxCustomizeCommandsList parent;
        
        public AxCustomizeCommandsListEventMulticaster(AxCustomizeCommandsList parent) {
            this.parent = parent;
        }

        public virtual void Click() {
            // The sender is the wrapper, so handlers see the hosted control, and the EventArgs
            // carry no data.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnClickEvent(parent, e);
        }
    }
}
