/*
 * Hosts an ActiveX hot-key editor through AxHost and exposes AllowUnmodifiedKeys, KeyCode,
 * KeyModifiers and the control text, plus Assign to set a key combination. AxHost creates the COM
 * object from the CLSID in the base constructor and then calls AttachInterfaces, which keeps the
 * typed interface in ocx. All members forward to ocx and throw InvalidActiveXStateException while
 * it is null. CreateSink connects AxCustomizeHotKeysEditEventMulticaster to the control's event
 * interface so that each COM Change call reaches RaiseOnChange and the Change event, and
 * DetachSink disconnects it.
 */
namespace AxQuataRel {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Change is the event the designer wires when the control is double-clicked.
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("Change")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{3975bffe-de28-42da-9e0b-94ebbc48f395}")]
    public class AxCustomizeHotKeysEdit : System.Windows.Forms.AxHost {
        /// <summary>
        /// Set only by AttachInterfaces; null means the COM object is not available yet or the cast
        /// failed.
        /// </summary>
        private QuataRel.ICustomizeHotKeysEdit ocx;
        
        private AxCustomizeHotKeysEditEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Returned when CreateSink connects the sink; DetachSink needs it to disconnect.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Delegate list behind Change; it is null while there are no subscribers.
        /// </summary>
        private System.EventHandler changeEvent;

        public AxCustomizeHotKeysEdit() : 
                base("3975bffe-de28-42da-9e0b-94ebbc48f395") {
            // AxHost's about-box requests route through this delegate to About, which throws while
            // ocx is null.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.About));
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.IFontDisp")]
        [DispId(-512)]
        public override System.Drawing.Font Font {
            // Reads the COM font only when ocx exists and PropsValid holds; before that, the base
            // Control font is returned.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return ((System.Drawing.Font)(AxHost.GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set {
                // Setting the base first keeps the font even before attachment; the value is
                // converted to an IFontDisp and pushed to ocx when it exists.
                base.Font = value;
                if ((this.ocx != null)) {
                    this.ocx.Font = ((stdole.IFontDisp)(AxHost.GetIFontFromFont(((System.Drawing.Font)(value)))));
                }
            }
        }

        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowUnmodifiedKeys {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowUnmodifiedKeys", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowUnmodifiedKeys;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowUnmodifiedKeys", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowUnmodifiedKeys = value;
            }
        }

        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.HotKeyCodeConstants KeyCode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyCode;
            }
        }

        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuataRel.HotKeyModifierConstants KeyModifiers {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyModifiers", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyModifiers;
            }
        }

        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CtlText {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Text;
            }
        }

        /// <summary>
        /// Synchronized accessors lock the instance while the delegate list is rebuilt, so
        /// concurrent subscriptions are applied one at a time.
        /// </summary>
        public event System.EventHandler Change {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.changeEvent = ((System.EventHandler)(System.Delegate.Combine(this.changeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.changeEvent = ((System.EventHandler)(System.Delegate.Remove(this.changeEvent, value)));
            }
        }
        
        public virtual void About() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.About();
        }

        /// <summary>
        /// Sets the modifiers and key code in one call; KeyCode and KeyModifiers only read them
        /// back from the control.
        /// </summary>
        public virtual void Assign(QuataRel.HotKeyModifierConstants keyModifiers, QuataRel.HotKeyCodeConstants keyCode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Assign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Assign(keyModifiers, keyCode);
        }
        
        /// <summary>
        /// Depends on ocx having been set by AttachInterfaces; if connecting fails the error is
        /// dropped and Change never fires.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCustomizeHotKeysEditEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuataRel._ICustomizeHotKeysEditEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// When CreateSink failed and cookie is null, the failing Disconnect call is caught here
        /// too.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// A failed GetOcx call or cast is discarded, so ocx stays null and members throw
        /// InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((QuataRel.ICustomizeHotKeysEdit)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Invoked by the multicaster; it does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnChange(object sender, System.EventArgs e) {
            if ((this.changeEvent != null)) {
                this.changeEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Implements the control's COM event interface; the ConnectionPointCookie registers this
    /// object so that the control calls Change on it.
    /// </summary>
    public class AxCustomizeHotKeysEditEventMulticaster : QuataRel._ICustomizeHotKeysEditEvents {
        
        private AxCustomizeHotKeysEdit parent;
        
        public AxCustomizeHotKeysEditEventMulticaster(AxCustomizeHotKeysEdit parent) {
            this.parent = parent;
        }

        public virtual void Change() {
            // Passes the wrapper as sender, so handlers get the hosted control rather than this
            // sink, with empty EventArgs.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnChange(parent, e);
        }
    }
}
