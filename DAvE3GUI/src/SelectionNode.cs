/*
 * Draws a node as a picture box holding one of two bitmaps, loaded once from the given paths, with
 * substitutes when a file won't load. Entering the control swaps in the highlight bitmap, resizes
 * the box to it and attaches the node name as a tooltip, but only when the cursor falls inside the
 * image's area. Leaving restores the normal bitmap and its size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAvE3GUI
{
    public class SelectionNode : PictureBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Both bitmaps are created once in the constructor and only swapped afterwards; the public
        /// path fields are not read again, so changing them later does not reload anything.
        /// </summary>
        private Bitmap bmpIcoPathNormal;
        private Bitmap bmpIcoPathHighlight;
        public string icoPathNormal = "";
        public string icoPathHighlight = "";
        private string nodeName = "";
        /// <summary>
        /// Each instance owns its own ToolTip, whose text is set on the first entry that lands
        /// inside the image.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        public SelectionNode(string nodeName,string icoPathNormal, string icoPathHighlight)
        {
            this.nodeName = nodeName;
            this.icoPathNormal = icoPathNormal;
            this.icoPathHighlight = icoPathHighlight;

            // Fallbacks: a missing normal icon uses the system question icon. A missing highlight
            // icon reuses the normal path if that loaded, and otherwise uses the system question icon.
            bool isNormalBmpFound = false;
            try
            {
                // The bare catch treats any failure, such as a missing or unreadable file, as no
                // image.
                bmpIcoPathNormal = new Bitmap(icoPathNormal, false);
                isNormalBmpFound = true;
            }
            catch 
            {
                bmpIcoPathNormal = SystemIcons.Question.ToBitmap();
            }

            try
            {
                bmpIcoPathHighlight = new Bitmap(icoPathHighlight, false);
            }
            catch
            {
                if (!isNormalBmpFound) //if we could not load Normal Image
                {
                    bmpIcoPathHighlight = SystemIcons.Question.ToBitmap();
                }
                else
                {
                    bmpIcoPathHighlight = new Bitmap(icoPathNormal, false);
                }
            }

            // The tip appears 200 ms after hovering, reappears after 200 ms when moving between
            // tools and disappears after 2 s, and ShowAlways shows it even when the form is
            // inactive.
            toolTip.AutoPopDelay = 2000;
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 200;
            toolTip.ShowAlways = true;
            
            // The box keeps its default size until the first mouse enter or leave resizes it to a
            // bitmap.
            Image = bmpIcoPathNormal;
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void OnMouseEnter(object sender, System.EventArgs e)
        {
            Point curPos = Control.MousePosition;
            Point pntToChk = PointToClient(curPos);
            if (IsPosInImage(pntToChk))
            {
                Image = bmpIcoPathHighlight;
                Width = Image.Width;
                Height = Image.Height;
                toolTip.SetToolTip(this, nodeName);
            }
        }

        private bool IsPosInImage(Point posToChk)
        {
            
            GraphicsUnit grp = GraphicsUnit.Pixel;
            // For a bitmap, GetBounds gives a rectangle at the origin with the image's pixel size,
            // so this tests the area from (0,0) to the image's width and height with both edges
            // inclusive: with a 32x32 image, x 32 passes and x 33 fails.
            RectangleF imageBounds = Image.GetBounds(ref grp);
            if (posToChk.X >= imageBounds.Left && posToChk.X <= imageBounds.Right 
                && posToChk.Y >= imageBounds.Top && posToChk.Y <= imageBounds.Bottom)
            {
                return true;
            }

            return false;
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            Image = bmpIcoPathNormal;
            Width = Image.Width;
            Height = Image.Height;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Point curPos = new Point(e.X,e.Y);
            Point pntToChk = PointToClient(curPos);
            if (!IsPosInImage(pntToChk))
            {
                Image = bmpIcoPathNormal;
            }
            
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MouseEnter += new EventHandler(OnMouseEnter);
            this.MouseLeave += new EventHandler(OnMouseLeave);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
    }//end of class
}
