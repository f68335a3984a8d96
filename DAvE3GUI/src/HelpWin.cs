/*
 * Hosts an ActiveX web browser for help pages. ShowURL is the entry point: it either opens a new
 * window per call or reuses one shared instance held in _inst, created on demand as an MDI child
 * of the form set through AppWin. The shared reference is cleared on Closing and in Dispose, so
 * the next call builds a fresh window. Each completed navigation updates the title and records the
 * URL in urlsVisited, with currentUrlIndex pointing at it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for HelpWin.
	/// </summary>
	public class HelpWin : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds each navigated URL at most once, in first-visit order.
		/// </summary>
		private System.Collections.ArrayList urlsVisited = new ArrayList();
		/// <summary>
		/// Stays -1 until the first navigation completes.
		/// </summary>
		private int currentUrlIndex = -1;
		
		private AxSHDocVw.AxWebBrowser axWebBrowser;
		private static HelpWin _inst;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		internal System.Windows.Forms.PictureBox picImage1;
		internal System.Windows.Forms.PictureBox picImage2;
		internal System.Windows.Forms.PictureBox picImage3;
		private static System.Windows.Forms.Form _AppWin;

		public static Form AppWin
		{
			set{_AppWin = value;}
		}

		/// <summary>
		/// Private, so windows are created only through ShowURL.
		/// </summary>
		private HelpWin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			InitToolBar();			

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the shared window clears the static reference; extra windows leave it alone.
			if(_inst == this)
				_inst = null;
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWin));
			this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.picImage1 = new System.Windows.Forms.PictureBox();
			this.picImage2 = new System.Windows.Forms.PictureBox();
			this.picImage3 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage3)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(840, 509);
			this.axWebBrowser.TabIndex = 0;
			this.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
			// 
			// picImage1
			// 
			this.picImage1.Image = ((System.Drawing.Image)(resources.GetObject("picImage1.Image")));
			this.picImage1.Location = new System.Drawing.Point(384, 246);
			this.picImage1.Name = "picImage1";
			this.picImage1.Size = new System.Drawing.Size(16, 16);
			this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picImage1.TabIndex = 5;
			this.picImage1.TabStop = false;
			this.picImage1.Visible = false;
			// 
			// picImage2
			// 
			this.picImage2.Image = ((System.Drawing.Image)(resources.GetObject("picImage2.Image")));
			this.picImage2.Location = new System.Drawing.Point(408, 248);
			this.picImage2.Name = "picImage2";
			this.picImage2.Size = new System.Drawing.Size(16, 16);
			this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picImage2.TabIndex = 6;
			this.picImage2.TabStop = false;
			this.picImage2.Visible = false;
			// 
			// picImage3
			// 
			this.picImage3.Image = ((System.Drawing.Image)(resources.GetObject("picImage3.Image")));
			this.picImage3.Location = new System.Drawing.Point(432, 248);
			this.picImage3.Name = "picImage3";
			this.picImage3.Size = new System.Drawing.Size(16, 16);
			this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picImage3.TabIndex = 7;
			this.picImage3.TabStop = false;
			this.picImage3.Visible = false;
			// 
			// HelpWin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(840, 509);
			this.Controls.Add(this.picImage3);
			this.Controls.Add(this.picImage2);
			this.Controls.Add(this.picImage1);
			this.Controls.Add(this.axWebBrowser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "HelpWin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Help";
			this.Resize += new System.EventHandler(this.HelpWin_Resize);
			this.MaximizedBoundsChanged += new System.EventHandler(this.HelpWin_MaximizedBoundsChanged);
			this.Move += new System.EventHandler(this.HelpWin_Move);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HelpWin_Closing);
			this.Load += new System.EventHandler(this.HelpWin_Load);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public static void ShowURL(string URL, bool bUseNewWin)
		{
			try
			{
				// Navigate takes its optional arguments as object by ref, so locals are required.
				object noFlags = string.Empty;
				object noTargetFrameName = string.Empty;
				object noPostData = string.Empty;
				object noHeaders = string.Empty;
				HelpWin hwin;
				if(bUseNewWin)
				{
					hwin = new HelpWin();
					hwin.ControlBox = true;
				}
				else
				{
					if(_inst == null)
					{
						_inst = new HelpWin();
						// Gets whatever AppWin held at creation time; setting AppWin later does
						// not reparent this window.
						_inst.MdiParent = _AppWin;
					}
					hwin = _inst;
				}
				// The form is shown before navigating and maximizing.
				if(!hwin.Visible)
					hwin.Show();
				hwin.axWebBrowser.Navigate(URL, ref noFlags, ref noTargetFrameName, ref noPostData, ref noHeaders);
				hwin.WindowState = FormWindowState.Maximized;
				hwin.BringToFront();
			}
			catch(Exception ex)
			{
				// Any failure is reported in a message box and not rethrown.
				MessageBox.Show(ex.Message.ToString());
			}
		
		}

		private void HelpWin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(sender == _inst)
				_inst = null;
		}

		private void HelpWin_Load(object sender, System.EventArgs e)
		{
		}

		private void HelpWin_Resize(object sender, System.EventArgs e)
		{
		}

		private void HelpWin_Move(object sender, System.EventArgs e)
		{
			
		}

		private void InitToolBar()
		{
		}
		public void GotoURL(string theURL)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// One null local serves all four by-ref optional arguments.
				object noFlags = null;
				

				axWebBrowser.Navigate(theURL, ref noFlags, ref noFlags, 
					ref noFlags, ref noFlags); 
			}
			finally
			{
				// The wait cursor is restored as soon as Navigate returns.
				Cursor.Current = Cursors.Default;
			}
		}

		private void HelpWin_MaximizedBoundsChanged(object sender, System.EventArgs e)
		{	
			// Keeps the top edge at least 25 pixels below the parent's top, e.g. parent top 0 and
			// Top 10 gives Top 25.
			if(this.Parent != null && this.Top < this.Parent.Top + 25)
				this.Top = this.Parent.Top + 25;
		}
		
		private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			try
			{
				Cursor.Current = Cursors.Default;

				this.Text = "Help : " + axWebBrowser.LocationName;
				
				string urlNavigatedTo = e.uRL.ToString();
				// ArrayList.Add returns the new index; e.g. with [a, b] visiting a sets 0, while
				// visiting c appends it at 2.
				int indexInVisitedUrls = urlsVisited.IndexOf(urlNavigatedTo);
				if (indexInVisitedUrls >= 0)
					currentUrlIndex = indexInVisitedUrls;
				else
					currentUrlIndex = urlsVisited.Add(urlNavigatedTo);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

	}
}
