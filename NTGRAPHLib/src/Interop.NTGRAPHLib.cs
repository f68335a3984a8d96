/*
 * Wraps the NTGraph COM plotting control for .NET. The enums mirror its option values, _DNTGraph
 * and NTGraphClass expose its dispatch methods, and _DNTGraphEvents with three delegate types
 * carries its callbacks. Event wiring runs through _DNTGraphEvents_EventProvider, which treats the
 * control as a connection-point container and looks up the events connection point only when the
 * first handler is subscribed. It advises one _DNTGraphEvents_SinkHelper per subscribed delegate.
 * When the control fires an event, it calls the matching method on each advised helper, which
 * invokes its stored delegate if it has one. Unsubscribing unadvises that helper's cookie, and
 * removing the last helper releases the connection point so a later subscription starts over.
 */
namespace NTGRAPHLib {
    /// <summary>
    /// Callback object handed to Advise. ClassInterfaceType.None means COM reaches it only through
    /// _DNTGraphEvents. Each add accessor of the provider creates a fresh helper and fills one of
    /// the three delegate fields, so firing either of the other two callbacks on that helper does
    /// nothing.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DNTGraphEvents_SinkHelper : _DNTGraphEvents {
        /// <summary>
        /// Target for Click. Null means this helper ignores Click callbacks, as with a helper that
        /// was created for TrackModeChanged or CursorPosition.
        /// </summary>
        public _DNTGraphEvents_ClickEventHandler m_ClickDelegate;
        public _DNTGraphEvents_TrackModeChangedEventHandler m_TrackModeChangedDelegate;
        public _DNTGraphEvents_CursorPositionEventHandler m_CursorPositionDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider passes it to Unadvise when the
        /// matching delegate is removed. It holds 0 until the add accessor stores the real value.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the control through the sink interface. The null check matters because most
        /// helpers carry a delegate for a different event, and Invoke on a null delegate would
        /// throw NullReferenceException back into the COM call.
        /// </summary>
        public void Click() {
            if (m_ClickDelegate != null) {
                m_ClickDelegate.Invoke();
                return;
            }
        }
        /// <summary>
        /// Forwards the control's new track mode unchanged, for example TrackModeState.Zoom (2), to
        /// the handler stored on this helper.
        /// </summary>
        public void TrackModeChanged(TrackModeState lNewState) {
            if (m_TrackModeChangedDelegate != null) {
                m_TrackModeChangedDelegate.Invoke(lNewState);
                return;
            }
        }
        /// <summary>
        /// Same null-guarded forwarding as Click, with the two doubles passed through exactly as
        /// the control sent them.
        /// </summary>
        public void CursorPosition(double X, double Y) {
            if (m_CursorPositionDelegate != null) {
                m_CursorPositionDelegate.Invoke(X, Y);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, can create helpers.
        /// A helper starts with cookie 0 and no delegates, and the add accessors fill these in
        /// after Advise.
        /// </summary>
        internal _DNTGraphEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_TrackModeChangedDelegate = null;
            m_CursorPositionDelegate = null;
        }
    }
    internal sealed partial class _DNTGraphEvents_EventProvider : _DNTGraphEvents_Event, System.IDisposable {
        /// <summary>
        /// Container the control object was cast to in the constructor. Init asks it for the events
        /// connection point, and it is never reset, so teardown and re-Init reuse the same
        /// container.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per live subscription across all three events. It is null before the
        /// first Init and again after the last helper is removed, which is why each remove accessor
        /// checks it first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and again after the last remove. Each add accessor treats null
        /// here as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the outgoing event interface and starts an empty
        /// helper list. Callers hold the lock on this and call it only while m_ConnectionPoint is
        /// null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
            System.Guid eventsGuid;
            // These sixteen bytes become the System.Guid passed to FindConnectionPoint.
            // Guid(byte[]) reads them by position, so their order must not change.
            byte[] guidBytes = new byte[16];
            guidBytes[0] = 229;
            guidBytes[1] = 223;
            guidBytes[2] = 154;
            guidBytes[3] = 213;
            guidBytes[4] = 82;
            guidBytes[5] = 27;
            guidBytes[6] = 213;
            guidBytes[7] = 69;
            guidBytes[8] = 174;
            guidBytes[9] = 29;
            guidBytes[10] = 143;
            guidBytes[11] = 161;
            guidBytes[12] = 70;
            guidBytes[13] = 21;
            guidBytes[14] = 33;
            guidBytes[15] = 84;
            eventsGuid = new System.Guid(guidBytes);
            // If the container has no connection point for that identifier, the COM call fails and
            // the exception leaves the add accessor here. In that case the list is not created and
            // no subscription is recorded.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // The list is created only here, so every subscription path runs Init before it
            // touches the list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Each add creates its own helper and makes its own Advise call. Adding the same delegate
        /// twice therefore yields two helpers, and the delegate runs twice per Click.
        /// </summary>
        public event _DNTGraphEvents_ClickEventHandler Click {
            add {
                // Locking on this serializes the accessors of all three events, because they share
                // the connection point and the helper list.
                System.Threading.Monitor.Enter(this);
                try {
                    // Lazy setup: Init runs on the first subscription to any of the three events,
                    // or on the first subscription after everything was removed.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    _DNTGraphEvents_SinkHelper helper = new _DNTGraphEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the helper before its delegate is set. A callback that
                    // arrives between Advise and the assignment finds the delegate still null and
                    // is ignored.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ClickDelegate = value;
                    // The helper is stored only after Advise returned. If Advise throws, the
                    // helper is never stored, and the finally block still releases the lock.
                    m_aEventSinkHelpers.Add(helper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // Nothing is subscribed since the last teardown (or ever), so there is nothing
                    // to unadvise and the call returns quietly.
                    if (m_aEventSinkHelpers == null) {
                        return;
                    }
                    // count is the size of the list before any removal, and it decides below
                    // whether this was the last helper.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count) {
                        do {
                            _DNTGraphEvents_SinkHelper helper = (_DNTGraphEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Helpers holding other events' delegates are skipped. Delegate.Equals
                            // compares target and method, so an equal delegate built as a separate
                            // instance still matches.
                            if (helper.m_ClickDelegate != null && helper.m_ClickDelegate.Equals(value)) {
                                // Only the first match is removed before the loop breaks, so a
                                // delegate added twice needs two removes. If no helper matches,
                                // the list and connection point stay unchanged.
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved at add time. After this call the
                                // control stops calling this helper.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with three helpers, count is 3, so one helper is
                                // removed and the connection point stays open. Only when count was
                                // 1 does the code fall through to teardown.
                                if (count > 1) {
                                    break;
                                }
                                // Teardown after the last helper releases the COM reference and
                                // nulls both fields. The next add on any event then sees a null
                                // connection point and runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same add and remove pattern as Click, storing the delegate in
        /// m_TrackModeChangedDelegate. It shares the lock, the helper list and the connection point
        /// with the other two events.
        /// </summary>
        public event _DNTGraphEvents_TrackModeChangedEventHandler TrackModeChanged {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    _DNTGraphEvents_SinkHelper helper = new _DNTGraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_TrackModeChangedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count) {
                        do {
                            _DNTGraphEvents_SinkHelper helper = (_DNTGraphEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (helper.m_TrackModeChangedDelegate != null && helper.m_TrackModeChangedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count includes helpers for all three events. For example, with
                                // one Click helper and one TrackModeChanged helper, removing the
                                // latter sees count 2 and keeps the connection point open for
                                // Click.
                                if (count > 1) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Third copy of the pattern, for CursorPosition delegates. The remove path tears down the
        /// connection point only when this was the sole helper of any kind.
        /// </summary>
        public event _DNTGraphEvents_CursorPositionEventHandler CursorPosition {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    _DNTGraphEvents_SinkHelper helper = new _DNTGraphEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_CursorPositionDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if (m_aEventSinkHelpers == null) {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count) {
                        do {
                            _DNTGraphEvents_SinkHelper helper = (_DNTGraphEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (helper.m_CursorPositionDelegate != null && helper.m_CursorPositionDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Only stores the container, and no COM call happens until the first add. The cast throws
        /// InvalidCastException if the object does not implement the connection-point container
        /// interface.
        /// </summary>
        public _DNTGraphEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs Cleanup, then SuppressFinalize so the runtime does not finalize this object
        /// afterwards.
        /// </summary>
        public void Dispose() {
            Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Frame styles the control accepts. Each value crosses COM as its integer, so the numbers must
    /// not be changed or reordered.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("77D6CAFB-62A7-4916-A188-9A76D6194870")]
    public enum FrameStyle {
        Flat = 0,
        Scope = 1,
        Bitmap = 2,
    }
    /// <summary>
    /// Line styles the control accepts. Values 0 to 9 reach the control as plain integers and must
    /// keep these numbers. The alias below adds a second name, not a new value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("865EDFD4-9E4D-4752-907A-033D45C1C7F5")]
    public enum LineType {
        Solid = 0,
        Dash = 1,
        Dot = 2,
        DashDot = 3,
        DashDotDot = 4,
        Null = 5,
        XYStep = 6,
        YXStep = 7,
        Bars = 8,
        Stick = 9,
        // The name UARTControlPanel's graph uses for the plain line.
        LINETYPE_LINE = Solid,
    }
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("C9FE01C2-2746-479B-96AB-E0BE9931B018")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NTGRAPHLib._DNTGraphEvents\0\0")]
    public partial class NTGraphClass : _DNTGraph, NTGraph, _DNTGraphEvents_Event {
        
        /// <summary>
        /// COM class for the control. Its attributes mark it creatable and a control, and name
        /// _DNTGraphEvents as its event source, with \0\0 ending that name list. Each extern
        /// InternalCall method has no managed body; the runtime routes the call to the COM object
        /// by its DispId, which must match the one declared in _DNTGraph.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern void SetRange(double xmin, double xmax, double ymin, double ymax);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern void AutoRange();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern void CopyToClipboard();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern void PrintGraph();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern void AddElement();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern void DeleteElement(short ElementID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        public virtual extern void ClearGraph();
        
        /// <summary>
        /// The getter and setter of one indexed property share DispId 69. In the setter the value
        /// being put comes last, as p2, after the same two index arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern double get_ElementYValue(int index, short ElementID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern void set_ElementYValue(int index, short ElementID, double p2);
        
        /// <summary>
        /// ElementID is a short to match the 16-bit integer the dispatch method takes, so callers
        /// holding an int ID must narrow it themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        public virtual extern void PlotXY(double X, double Y, short ElementID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        public virtual extern void PlotY(double Y, short ElementID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern void ShowProperties();
        
        /// <summary>
        /// The filename is marshalled as a BSTR, the COM string type this method expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        public virtual extern void SaveAs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szFilename);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern void AddAnnotation();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern void DeleteAnnotation(short annoID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern void AddCursor();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern void DeleteCursor(short cursorID);
        
        /// <summary>
        /// -552 is the standard dispatch ID for a control's About box, which is why it sits outside
        /// the 53 to 69 range of the other methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
    }
    /// <summary>
    /// Marker shapes, sent to the control as integers 0 to 8, with Nosym as 0.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A096E330-15BA-42C1-BD53-2C7E0B96CF77")]
    public enum SymbolType {
        Nosym = 0,
        Dots = 1,
        Rectangles = 2,
        Diamonds = 3,
        Asterisk = 4,
        DownTriangles = 5,
        UpTriangles = 6,
        LeftTriangles = 7,
        RightTriangles = 8,
    }
    /// <summary>
    /// Modes delivered by TrackModeChanged and passed on by the sink helper. The integers 0 to 5
    /// must match what the control sends.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7F2E3118-D790-42AE-81C9-FA14B54FC817")]
    public enum TrackModeState {
        None = 0,
        Track = 1,
        Zoom = 2,
        PanXY = 3,
        PanX = 4,
        PanY = 5,
    }
    /// <summary>
    /// Dispatch-only interface of the control (InterfaceIsIDispatch), hidden in the type library.
    /// NTGraphClass repeats each member with the same DispId, so the two lists must stay in step.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("AC90A107-78E8-4ED8-995A-3AE8BB3044A7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _DNTGraph {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        void SetRange(double xmin, double xmax, double ymin, double ymax);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void AutoRange();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void CopyToClipboard();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        void PrintGraph();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        void AddElement();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        void DeleteElement(short ElementID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        void ClearGraph();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        double get_ElementYValue(int index, short ElementID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        void set_ElementYValue(int index, short ElementID, double p2);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        void PlotXY(double X, double Y, short ElementID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void PlotY(double Y, short ElementID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void ShowProperties();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        void SaveAs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szFilename);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        void AddAnnotation();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        void DeleteAnnotation(short annoID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void AddCursor();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        void DeleteCursor(short cursorID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }
    /// <summary>
    /// Outgoing interface the control calls, which the sink helper implements. The control picks
    /// the method by DispId (1, 2, and -600, the standard Click ID), not by member order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("D59ADFE5-1B52-45D5-AE1D-8FA146152154")]
    public interface _DNTGraphEvents {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void CursorPosition(double X, double Y);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void TrackModeChanged(TrackModeState lNewState);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        void Click();
    }
    /// <summary>
    /// Delegate types the events use and the sink helper stores. ComVisible(false) keeps them out
    /// of what COM sees.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DNTGraphEvents_ClickEventHandler();
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DNTGraphEvents_CursorPositionEventHandler(double X, double Y);
    /// <summary>
    /// The new mode arrives already typed as TrackModeState, so handlers compare against enum
    /// members rather than raw integers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DNTGraphEvents_TrackModeChangedEventHandler(TrackModeState lNewState);
}
