/*
 * Shows error log entries as they are reported by the workspace error handler. The constructor
 * registers AddError as the handler's display delegate, so each ErrorInfo becomes a five-column
 * row and the list scrolls to the newest entry. Hovering over a row shows its description as a
 * tooltip. The close button only flips a visibility flag on the AppConfig passed in through
 * SetAppConfig. ClearLog empties the list, the handler's stored errors and the tooltips together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using iDAvE;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for ErrorWindow.
	/// </summary>
    public class ErrorWindow : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPanelCaption;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ColumnHeader errType;
        private System.Windows.Forms.ColumnHeader timeStamp;
        private System.Windows.Forms.ColumnHeader errorSrc;
        private System.Windows.Forms.ColumnHeader errorDesc;
        private System.Windows.Forms.ListView logListView;
        private System.Windows.Forms.Button button1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Form _Appwin;

        ToolTip toolTip = new ToolTip();
		private System.Windows.Forms.ColumnHeader logId;
		private AppConfig selfAppConfig = null;

        public ErrorWindow()
        {
			
			InitializeComponent();

			// Assignment replaces any earlier delegate, so the most recently built ErrorWindow
			// receives all errors.
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = new ErrorHandler.DisplayError( AddError );

			// Delays are in milliseconds: popup after 500, hidden after 2000.
			toolTip.AutoPopDelay = 2000;
		    toolTip.InitialDelay = 500;
		    toolTip.ReshowDelay = 200;
		    toolTip.ShowAlways = true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.lblPanelCaption = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.logListView = new System.Windows.Forms.ListView();
			this.logId = new System.Windows.Forms.ColumnHeader();
			this.errType = new System.Windows.Forms.ColumnHeader();
			this.timeStamp = new System.Windows.Forms.ColumnHeader();
			this.errorSrc = new System.Windows.Forms.ColumnHeader();
			this.errorDesc = new System.Windows.Forms.ColumnHeader();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			this.SuspendLayout();

			
			// 
			// panel1
			// 
			panel1.Controls.Add( this.button1 );
			panel1.Controls.Add( this.lblPanelCaption );
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(424, 16);
			panel1.TabIndex = 0;
			//
			// button1
			//
			button1.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			button1.BackColor = SystemColors.Desktop;
			button1.FlatStyle = FlatStyle.Popup;
			button1.ForeColor = Color.WhiteSmoke;
			button1.Location = new Point(408, 0);
			button1.Name = "button1";
			button1.Size = new Size(16, 16);
			button1.TabIndex = 5;
			button1.Text = "X";
			button1.UseVisualStyleBackColor = false;
			button1.Click += new EventHandler(this.button1_Click);

			// 
			// lblPanelCaption
			// 
			lblPanelCaption.BackColor = SystemColors.Desktop;
			lblPanelCaption.BorderStyle = BorderStyle.FixedSingle;
			lblPanelCaption.Dock = DockStyle.Top;
			lblPanelCaption.FlatStyle = FlatStyle.Popup;
			lblPanelCaption.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			lblPanelCaption.ForeColor = Color.Transparent;
			lblPanelCaption.ImageAlign=ContentAlignment.TopLeft;
			lblPanelCaption.Location = new Point(0, 0);
			lblPanelCaption.Name = "lblPanelCaption";
			lblPanelCaption.Size = new Size(424, 16);
			lblPanelCaption.TextAlign=ContentAlignment.MiddleLeft;
			lblPanelCaption.Text="Error Log";
			lblPanelCaption.TabIndex = 4;
			// 
			// panel2
			// 
			panel2.Controls.Add(this.logListView);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 16);
			panel2.Name = "panel2";
			panel2.Size = new Size(424, 224);
			panel2.TabIndex = 1;		
			//
			// logListView
			//
			this.logListView.Columns.AddRange(new ColumnHeader[] {this.logId,
				this.errType,  this.timeStamp, this.errorSrc, this.errorDesc  
			});
			this.logListView.Dock = DockStyle.Fill;
			this.logListView.FullRowSelect = true;
			this.logListView.GridLines = true;
			this.logListView.HideSelection = false;
			this.logListView.Location = new Point(0, 0);
			this.logListView.MultiSelect = false;
			this.logListView.Name = "logListView";
			this.logListView.ShowItemToolTips = true;
			this.logListView.Size = new Size(424, 224);
			this.logListView.TabIndex = 0;
			this.logListView.UseCompatibleStateImageBehavior = false;
			this.logListView.View = View.Details;	
			this.logListView.MouseHover +=new EventHandler(LogListView_MouseHover);
			//
			// logId
			//
			this.logId.Text = "Log Id";
			this.logId.Width = 52;
			//
			// errType
			//
			this.errType.Text = "Type";
			this.errType.Width = 125;
			//
			// timeStamp
			//
			this.timeStamp.Text = "Time Stamp";
			this.timeStamp.Width = 125;
			//
			// errorSrc
			//
			this.errorSrc.Text = "Source";
			this.errorSrc.Width = 150;
			//
			// errorDesc
			//
			this.errorDesc.Text = "Description";
			this.errorDesc.Width = 500;


			// 
			// ErrorWindow
			// 
			this.Controls.Add(panel2);
			this.Controls.Add(panel1);
			this.Name = "ErrorWindow";
			this.Size = new Size(424, 240);
			this.Resize +=new EventHandler(Window_Resize);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Window_Resize(object sender, EventArgs e)
		{
		}
		// Close the window
		private void button1_Click(object sender, EventArgs e)
		{
            if (selfAppConfig != null)
            {
                // The flag is toggled, not set false; without SetAppConfig the button does
                // nothing.
                bool visible = selfAppConfig.IsErrWndVisible;
                selfAppConfig.IsErrWndVisible = !visible;
            }
		}
		public string SetCaption
		{
			set{lblPanelCaption.Text=value;}
		}
		public AppConfig SetAppConfig
		{
			set{selfAppConfig = value;}
		}

		public void ClearLog()
		{				
			logListView.Items.Clear();
			WorkspaceMgr.Instance.ErrHandler.ClearError();
			toolTip.RemoveAll();

		}
		
		void LogListView_MouseHover(object sender, EventArgs e)
		{
			try
			{
				// Screen cursor position is converted to list coordinates for the hit test.
				Point p  = logListView.PointToClient(Control.MousePosition);
				ListViewItem item = logListView.GetItemAt(p.X,p.Y);
				// Over empty space GetItemAt returns null, this line throws, and the catch leaves
				// the tooltip unchanged.
				ListViewItem.ListViewSubItemCollection subitems= item.SubItems; 
						
				// display tooltips
				toolTip.SetToolTip(logListView,subitems[4].Text);
			}
			catch{}

		}
		
		public void AddError(ErrorInfo errInfo)
		{
			// Cell order matches the column order: id, type, time, source, description.
			string[] arr = new string[5];
			arr[0] = (string.Format("{0}",errInfo.ErrorId));
			arr[1] = errInfo.ErrorType.ToString();
			// "G" is the general date and time format, short date plus long time.
			arr[2] = (string.Format("{0:G}",errInfo.TimeStamp));
			// Source and name are joined with a colon, e.g. "Parser" and "BadToken" give
			// "Parser:BadToken".
			arr[3] = (errInfo.ErrorSource + ":" + errInfo.ErrorName);
			arr[4] = (errInfo.ErrorDesc);
			ListViewItem item1 = new ListViewItem(arr);
			logListView.Items.Add(item1);
			// Always true after the Add; EnsureVisible scrolls so the newest row is shown.
			if( logListView.Items.Count > 0)
				logListView.EnsureVisible(logListView.Items.Count - 1);
		
		}

	}
}
