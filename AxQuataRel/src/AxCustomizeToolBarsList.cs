/*
 * Hosts an ActiveX toolbar list control in Windows Forms through AxHost and exposes its
 * CommandBars and read-only SelectedItem. The base constructor's CLSID tells AxHost which COM
 * object to create, and AttachInterfaces then stores its typed interface in ocx. Each member
 * forwards to ocx and throws InvalidActiveXStateException while it is null. CreateSink hooks
 * AxCustomizeToolBarsListEventMulticaster to the control's events so a COM Click arrives at
 * RaiseOnClickEvent and fires ClickEvent, and DetachSink unhooks it.
 */
namespace AxQuataRel {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("ClickEvent")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{6afa89bb-9fef-42eb-bcf2-7e7c140c46a6}")]
    public class AxCustomizeToolBarsList : System.Windows.Forms.AxHost {
        /// <summary>
        /// Null until AttachInterfaces succeeds, which is the state each forwarding member tests.
        /// </summary>
        private QuataRel.ICustomizeToolBarsList ocx;
        
        private AxCustomizeToolBarsListEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection made by CreateSink; DetachSink disconnects it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate list for ClickEvent; it is null when nothing is subscribed.
        /// </summary>
        private System.EventHandler clickEvent;

        public AxCustomizeToolBarsList() : 
                base("6afa89bb-9fef-42eb-bcf2-7e7c140c46a6") {
            // Sends AxHost's about-box requests to About, which needs ocx attached.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.About));
        }

        [DispId(-512)]
        [ComAliasName("stdole.IFontDisp")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font {
            // Before ocx is attached or while PropsValid is false, the font comes from the base
            // Control.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return ((System.Drawing.Font)(AxHost.GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set {
                // The base keeps the value even while ocx is null; the COM control gets an
                // IFontDisp copy only once attached.
                base.Font = value;
                if ((this.ocx != null)) {
                    this.ocx.Font = ((stdole.IFontDisp)(AxHost.GetIFontFromFont(((System.Drawing.Font)(value)))));
                }
            }
        }

        [DispId(1)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.CommandBars CommandBars {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CommandBars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommandBars;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CommandBars", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommandBars = value;
            }
        }

        [DispId(2)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.CommandBar SelectedItem {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedItem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedItem;
            }
        }

        /// <summary>
        /// Separate from the inherited Control.Click; only RaiseOnClickEvent invokes it, and the
        /// accessors lock the instance while updating the list.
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
        /// Calls the COM control's Refresh, which is a different member from Control.Refresh on
        /// this class.
        /// </summary>
        public virtual void CtlRefresh() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CtlRefresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }

        /// <summary>
        /// Uses ocx from AttachInterfaces; if the connection cannot be made the error is dropped
        /// and ClickEvent never fires.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCustomizeToolBarsListEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuataRel._ICustomizeToolBarsListEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// A null cookie left by a failed CreateSink makes Disconnect throw, and that exception is
        /// caught here as well.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// If GetOcx or the cast fails, ocx stays null and members throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((QuataRel.ICustomizeToolBarsList)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Called by the multicaster; without subscribers nothing happens.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.clickEvent != null)) {
                this.clickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// The COM event receiver registered by CreateSink; it keeps only its parent wrapper and
    /// forwards calls to it.
    /// </summary>
    public class AxCustomizeToolBarsListEventMulticaster : QuataRel._ICustomizeToolBarsListEvents {
        
        private AxCustomizeToolBarsList parent;
        
        public AxCustomizeToolBarsListEventMulticaster(AxCustomizeToolBarsList parent) {
            this.parent = parent;
        }

        public virtual void Click() {
            // Handlers get the wrapper as sender, not this sink, along with empty EventArgs.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnClickEvent(parent, e);
        }
    }
}
