namespace NTGRAPHLib {
    /// <summary>
    /// The rest of the NTGraph interop that the files above use but do not hold: the coclass
    /// interface NTGraph, the event interface _DNTGraphEvents_Event (served by
    /// _DNTGraphEvents_EventProvider) and the provider's Cleanup.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("AC90A107-78E8-4ED8-995A-3AE8BB3044A7")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(NTGraphClass))]
    public interface NTGraph : _DNTGraph, _DNTGraphEvents_Event {
    }
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DNTGraphEvents), typeof(_DNTGraphEvents_EventProvider))]
    public interface _DNTGraphEvents_Event {
        event _DNTGraphEvents_CursorPositionEventHandler CursorPosition;
        event _DNTGraphEvents_TrackModeChangedEventHandler TrackModeChanged;
        event _DNTGraphEvents_ClickEventHandler Click;
    }
    public partial class NTGraphClass {
        public virtual extern event _DNTGraphEvents_CursorPositionEventHandler CursorPosition;
        public virtual extern event _DNTGraphEvents_TrackModeChangedEventHandler TrackModeChanged;
        public virtual extern event _DNTGraphEvents_ClickEventHandler Click;
    }
    internal sealed partial class _DNTGraphEvents_EventProvider {
        /// <summary>
        /// Detaches every sink still advised and releases the connection point.
        /// </summary>
        private void Cleanup() {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_DNTGraphEvents_SinkHelper helper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        ~_DNTGraphEvents_EventProvider() {
            Cleanup();
        }
    }
}
