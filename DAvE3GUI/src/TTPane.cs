/*
 * Shows tooltips for disabled controls by covering them with a pane that draws nothing and carries
 * the same text. Init hooks mouse moves on the form and on each control that has children; a move
 * hides the pane and enables a one-shot 300 ms timer. When the timer fires, the handler finds the
 * deepest control under the cursor; if that control is disabled, visible and has text in the
 * shared ToolTip, the pane takes the text and covers the control. Activation hides the pane, and
 * deactivation or closing stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace DAvE3GUI
{
    public class TTPane : Panel
    {
        private System.Windows.Forms.ToolTip ttip;
        private System.Timers.Timer thover;
        private Form par;
        private object lastcon;
        public TTPane()
        {
            InitializeComponent();
            ReInit();
        }

        /// <summary>
        /// Adds extended style bit 32 to the pane's window; with both paint overrides empty, the
        /// pane draws nothing of its own.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 32;
                return cp;
            }
        }

        private void ReInit()
        {
            Left = 0;
            Top = 0;
            Height = 0;
            Width = 0;
            Visible = false;
        }

        public void Init(Form parent, System.Windows.Forms.ToolTip ttip)
        {
            this.par = parent;
            this.ttip = ttip;
            // Moves the pane to the front of the parent's z-order so it lies over the control it
            // covers; the pane must already be in parent.Controls, or SetChildIndex throws.
            parent.Controls.SetChildIndex(this, 0);
            parent.MouseMove += new MouseEventHandler(Parent_MouseMove);
            parent.Activated += new System.EventHandler(parent_Activated);
            parent.Closing += new System.ComponentModel.CancelEventHandler(parent_Closing);
            parent.Deactivate += new System.EventHandler(parent_Deactivate);
            AttachChildren(parent.Controls);
        }

        private void AttachChildren(Control.ControlCollection cons)
        {
            foreach (Control con in cons)
            {
                if (con.Controls.Count > 0)
                {
                    con.MouseMove += new MouseEventHandler(Parent_MouseMove);
                    AttachChildren(con.Controls);
                }
            }
        }

        private void InvalidateEx()
        {
            if (par == null)
                return;
            Rectangle rc = new Rectangle(this.Location, this.Size);
            par.Invalidate(rc, true);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // don't paint the background
        }

        /// <summary>
        /// SynchronizingObject = this makes Elapsed run on the pane's UI thread, so the handler may
        /// touch controls; with AutoReset off, each enable gives one tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.thover = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.thover)).BeginInit();
            // 
            // thover
            // 
            this.thover.AutoReset = false;
            this.thover.Interval = 300;
            this.thover.SynchronizingObject = this;
            this.thover.Elapsed += new System.Timers.ElapsedEventHandler(this.thover_Elapsed);
            ((System.ComponentModel.ISupportInitialize)(this.thover)).EndInit();

        }
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        private void Parent_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Visible)
                ReInit();
            this.thover.Enabled = true;
            lastcon = sender;
        }
        private void parent_Activated(object sender, EventArgs e)
        {
            ReInit();
        }
        private void parent_Deactivate(object sender, EventArgs e)
        {
            thover.Enabled = false;
        }
        private void parent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            thover.Enabled = false;
        }
        private void thover_Elapsed(object sender, ElapsedEventArgs e)
        {
            Control startCon;
            if ((lastcon != null) && (lastcon is Control))
                startCon = (Control)lastcon;
            else
                startCon = par;
            Control con = startCon;
            Control last;
            // Stops at a control with no children, or at null when the cursor is over empty space;
            // last then holds its container, whose client coordinates con.Bounds uses.
            do
            {
                last = con;
                Point pt = last.PointToClient(Control.MousePosition);
                con = last.GetChildAtPoint(pt);
            }
            while ((con != null) && (con.Controls.Count > 0));
            if ((con != null) && (!con.Enabled) && (con.Visible))
            {
                string text = ttip.GetToolTip(con);
                if ((text != "") && (text != null))
                {
                    ttip.SetToolTip(this, text);
                    // The bounds go from last's client coordinates to the screen and then to the
                    // form's, because the pane sits in par.Controls: a disabled button at (5,5) in
                    // a borderless panel at (10,20) gives (15,25).
                    Rectangle rcscreen = last.RectangleToScreen(con.Bounds);
                    Rectangle rc = par.RectangleToClient(rcscreen);
                    this.Bounds = rc;
                    this.Visible = true;
                    InvalidateEx();
                }
            }
        }
    }
}
