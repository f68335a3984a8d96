/*
 * Shows the tree nodes passed in as a grid of double-clickable icons with captions, so the user
 * can pick one. The constructor first resolves a fallback icon from the registry. It then lays out
 * each node's icon and label in a scrolling panel and records in selNodeTable which node each icon
 * stands for. A double click looks that node up, stores it in selKTreeNode, hands it to
 * kTreeNodeSelDelegate when one is set, and closes the dialog with OK, after which callers read
 * selKTreeNode.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace DAvE3GUI
{
    public class SelectionDialog : Form
    {
        private System.ComponentModel.Container components = null;
        private Panel selNodePanel;
        private Button cancel;
        /// <summary>
        /// Subscribers get the chosen node by ref, so whatever they assign to it is what stays in
        /// selKTreeNode.
        /// </summary>
        public delegate void KTreeNodeSelected(ref DAvEDriveFxCore.KTreeNode node);
        public KTreeNodeSelected kTreeNodeSelDelegate;
        public DAvEDriveFxCore.KTreeNode selKTreeNode;
        private PictureBox lastSelNode;
        /// <summary>
        /// Used when a node names no icon or its own image fails to load; RetrieveUnknownIconPath
        /// sets it before any cell is laid out.
        /// </summary>
        private string unknownIconPath;
        private Label selectionHint;
        private string unknownIconHighlightPath;

        /// <summary>
        /// selNodes is only read; its values come in the Hashtable's own enumeration order, which
        /// need not match the order the nodes were added.
        /// </summary>
        public SelectionDialog(ref Hashtable selNodes)
        {
            selNodeTable = new Hashtable();
            selNodeAndLblMap = new Hashtable();
            InitializeComponent();
            
            try
            {
                RetrieveUnknownIconPath();
                selNodeTable.Clear();
                // rowCount counts cells in the current row from 1. Trace of the first row: nodes
                // one to four land at XPosition 0, cellWidth, 2*cellWidth and 3*cellWidth, and
                // rowCount reaches 5 after the fourth, so the fifth node resets it, returns to
                // XPosition 0 and drops 90 pixels.
                int rowCount = 1;
                string iconPath="";
                string iconValue;
                string iconHighlightPath="";
                int YPosition = 30;
                // The cells share the panel's inside, less the vertical scroll bar that a second
                // row brings, so the fourth cell's caption is not cut off.
                int width = selNodePanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                // Example: with a 364-pixel inside and a 17-pixel scroll bar, width is 347,
                // cellWidth 86 and triWidth 43.
                int cellWidth = width / 4;		// For every cell,  the width of triangle will be 
                int triWidth = cellWidth / 2;		// the half of cell width.		
                int XPosition = 0;
                foreach (DAvEDriveFxCore.KTreeNode node in selNodes.Values)
                {
                    try
                    {
                        System.Windows.Forms.Label l = new Label();
                        if (node.ndInfo.icon == "")
                        {
                            iconPath = unknownIconPath;
                            iconHighlightPath = unknownIconHighlightPath;
                            iconValue = "Unknown";
                        }
                        else
                        {
                            iconPath = node.ndInfo.icon;
                            iconValue = node.ndInfo.Name;
                            // The icon path is resolved against the folder of the node's NDIS
                            // file: everything after the last backslash is cut, keeping the
                            // backslash, so dir\node.ndis becomes dir\, and ndisPath after the
                            // call is taken as the icon's full path.
                            string ndisPath = node.NDISFilePath;
                            int tokenPos = ndisPath.LastIndexOf("\\");
                            if (tokenPos > -1)
                            {
                                ndisPath = ndisPath.Remove(tokenPos + 1, ndisPath.Length - tokenPos - 1);
                            }
                            DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref ndisPath, ref iconPath, true);
                            iconPath = ndisPath;
                            // The highlight icon is expected beside the normal one, with Highlight
                            // before the extension: icon.ico gives iconHighlight.ico.
                            int dottokenpos = iconPath.LastIndexOf('.');
                            string highlight = "Highlight";
                            if (dottokenpos > -1)
                            {
                                iconHighlightPath = iconPath.Insert(dottokenpos, highlight);
                            }
                        }
                        SelectionNode sN = new SelectionNode(iconValue,iconPath,iconHighlightPath);
                        if (rowCount > 4)
                        {	// for every 4 cells in a row, shift to the next row
                            rowCount = 0;
                            XPosition = 0;
                            YPosition = YPosition + 90;
                        }
                        #region Image loading..
                        try
                        {
                            sN.Image = new Bitmap(iconPath, false);
                        }
                        catch
                        {
                            // If the fallback image also fails to load, the exception reaches the
                            // per-node catch before any control is added, so this node gets no
                            // cell.
                            iconPath = unknownIconPath;
                            iconHighlightPath = unknownIconHighlightPath;
                            sN.Image = new Bitmap(iconPath, false);
                            sN.icoPathNormal = iconPath;
                            sN.icoPathHighlight = iconHighlightPath;
                        }
                        #endregion
                        #region Coordinating the Button ....
                        sN.Width = sN.Image.Width;
                        sN.Height = sN.Image.Height;
                        int tempW = sN.Width;
                        if (tempW > triWidth)
                        {	// if image width is greater than triWidth,
                            tempW = triWidth;		// then limit it to triWidth
                        }
                        // The icon's left edge is the cell's midpoint minus half its width: a
                        // 32-pixel icon with triWidth 43 sits at XPosition + 27; a wider icon is
                        // placed as if triWidth wide but keeps its own Width.
                        sN.Location = new System.Drawing.Point(XPosition + triWidth - 
                            (tempW / 2), YPosition);
                        sN.BorderStyle = BorderStyle.None;
                        sN.Text = iconValue;
                        sN.DoubleClick += new System.EventHandler(this.selNode_DoubleClick);
                        #endregion
                        #region coordinating the label....
                        l.Text = iconValue;
                        // The caption fills its cell below the icon and wraps there, so a long
                        // name neither runs over nor hides the captions of the next cells.
                        l.Width = cellWidth;
                        l.Height = 40;
                        l.TextAlign = ContentAlignment.TopCenter;
                        l.Location = new System.Drawing.Point(XPosition, YPosition + sN.Height);
                        #endregion
                        #region addition and initialization....
                        this.selNodePanel.Controls.Add(sN);
                        this.selNodePanel.Controls.Add(l);
                        // Keyed by the control's hash code, the same value the double-click
                        // handler computes from sender to find this node.
                        selNodeTable.Add(sN.GetHashCode(), node);
                        
                        rowCount++;
                        if (rowCount > 4)
                        {
                            XPosition = 0;
                        }
                        else
                        {
                            XPosition = XPosition + cellWidth;
                        }
                        #endregion
                    }
                    catch { }
                }
                // Reached only if nothing escapes the setup above; an exception there leaves the
                // dialog with the cells added so far and not topmost.
                this.TopMost = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the hash code of each selection node to its tree node.
        /// </summary>
        private Hashtable selNodeTable;
        private Hashtable selNodeAndLblMap;
        /// <summary>
        /// Reads the fallback icon path from HKEY_LOCAL_MACHINE under a vendor subkey named with
        /// the application's ProductName. A missing key or a read error is reported through the
        /// workspace error handler, and those cases and an absent value all fall back to a fixed
        /// path.
        /// </summary>
        private void RetrieveUnknownIconPath()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            string SubKey = "SOFTWARE\\Pelrebex Technologies\\" + 
                System.Windows.Forms.Application.ProductName;
            Microsoft.Win32.RegistryKey objRegSubKeyLocalMachine = key.OpenSubKey(SubKey.ToUpper());
            string ValueName = "UnknownIconPath";
            if (objRegSubKeyLocalMachine == null)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Registry opening", 
                    "Registry Error", "Error in opening Sub key in Registry", 
                    DAvEDriveFxCore.Severity.Error);
				unknownIconPath = @"C:\UserData\user\Data\Workplace\DAvE30\DAvE30_ZENNEDEX\Applications\Images\Unknown.ico";
            }
            else
            {
                try
                {
                    // A value of another type makes the cast throw, which the catch turns into the
                    // fixed path.
                    unknownIconPath = (string)objRegSubKeyLocalMachine.GetValue(ValueName.ToUpper());
                    if (unknownIconPath == null)
                    {
                        unknownIconPath = @"C:\UserData\user\Data\Workplace\DAvE30\DAvE30_ZENNEDEX\Applications\Images\Unknown.ico";
                    }
                }
                catch
                {
                    DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Registry opening", 
                        "Registry Error", "Error in reading the Unknown icon Path", 
                        DAvEDriveFxCore.Severity.Error);
					unknownIconPath = @"C:\UserData\user\Data\Workplace\DAvE30\DAvE30_ZENNEDEX\Applications\Images\Unknown.ico";
                }
            }
            // pos > 0 skips both a missing dot and a dot at index 0, leaving
            // unknownIconHighlightPath unset in those cases.
            int pos = unknownIconPath.LastIndexOf(".");
            if (pos > 0)
            {
                unknownIconHighlightPath = unknownIconPath.Insert(pos, "Highlight");
            }
        }

        /// <summary>
        /// The cast throws for senders that are not PictureBox. The delegate runs before
        /// DialogResult is set, so a subscriber sees the node while the dialog is still open.
        /// </summary>
        private void selNode_DoubleClick(object sender, System.EventArgs e)
        {
            lastSelNode = (PictureBox)sender;
            selKTreeNode = (DAvEDriveFxCore.KTreeNode)selNodeTable[sender.GetHashCode()];
            if (kTreeNodeSelDelegate != null)
            {
                kTreeNodeSelDelegate(ref selKTreeNode);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The panel's 368x192 size and AutoScroll shape the grid: rows start at Y 30 and 120, and
        /// a third row at 210 lies past the visible height and is reached by scrolling. With
        /// ControlBox off, Cancel, whose DialogResult closes the modal dialog, lets the user leave
        /// without choosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectionDialog));
            this.selNodePanel = new System.Windows.Forms.Panel();
            this.cancel = new System.Windows.Forms.Button();
            this.selectionHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // selNodePanel
            // 
            this.selNodePanel.AutoScroll = true;
            this.selNodePanel.BackColor = System.Drawing.Color.White;
            this.selNodePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selNodePanel.Location = new System.Drawing.Point(8, 8);
            this.selNodePanel.Name = "selNodePanel";
            this.selNodePanel.Size = new System.Drawing.Size(368, 192);
            this.selNodePanel.TabIndex = 0;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(144, 232);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(96, 32);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Cancel";
            // 
            // selectionHint
            // 
            this.selectionHint.Location = new System.Drawing.Point(8, 208);
            this.selectionHint.Name = "selectionHint";
            this.selectionHint.Size = new System.Drawing.Size(384, 16);
            this.selectionHint.TabIndex = 2;
            this.selectionHint.Text = "To make a selection, double click an item representing the required option.";
            // 
            // SelectionDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 269);
            this.ControlBox = false;
            this.Controls.Add(this.selectionHint);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.selNodePanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selection";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
