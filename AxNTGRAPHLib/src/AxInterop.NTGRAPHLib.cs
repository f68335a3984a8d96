/*
 * Turns callbacks from the NTGraph ActiveX event interface into .NET events. The multicaster takes
 * each callback, packs its parameters into one of the argument classes and passes it to a raise
 * method on the owning AxNTGraph control, giving that control as sender; the delegates give
 * handlers the matching signatures.
 */
using System;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxNTGRAPHLib
{
    public class _DNTGraphEvents_TrackModeChangedEvent
    {
        public NTGRAPHLib.TrackModeState lNewState;
        public _DNTGraphEvents_TrackModeChangedEvent(NTGRAPHLib.TrackModeState lNewState)
        {
            this.lNewState = lNewState;
        }
    }

    public class _DNTGraphEvents_CursorPositionEvent
    {
        /// <summary>
        /// Cursor coordinates are stored as the control reports them, with no conversion.
        /// </summary>
        public double x;
        public double y;
        public _DNTGraphEvents_CursorPositionEvent(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    // Event multicaster implementation
    public class AxNTGraphEventMulticaster : NTGRAPHLib._DNTGraphEvents
    {
        /// <summary>
        /// The control whose raise methods receive every forwarded event. It is set once in the
        /// constructor and passed as the sender, so handlers see the control rather than this sink.
        /// </summary>
        private AxNTGraph parent;
        public AxNTGraphEventMulticaster(AxNTGraph parent)
        {
            this.parent = parent;
        }

        public virtual void Click()
        {
            // Click has no parameters, so an empty EventArgs is passed.
            EventArgs e = new EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
        public virtual void TrackModeChanged(NTGRAPHLib.TrackModeState lNewState)
        {
            _DNTGraphEvents_TrackModeChangedEvent e = new _DNTGraphEvents_TrackModeChangedEvent(lNewState);
            parent.RaiseOnTrackModeChanged(parent, e);
        }
        public virtual void CursorPosition(double x, double y)
        {
            _DNTGraphEvents_CursorPositionEvent e = new _DNTGraphEvents_CursorPositionEvent(x, y);
            parent.RaiseOnCursorPosition(parent, e);
        }
    }

    public delegate void _DNTGraphEvents_CursorPositionEventHandler(System.Object sender, _DNTGraphEvents_CursorPositionEvent e);
    public delegate void _DNTGraphEvents_TrackModeChangedEventHandler(System.Object sender, _DNTGraphEvents_TrackModeChangedEvent e);
}
