/*
 * Shows help pages inside an embedded web browser window. ShowURL either builds a separate window
 * for each call or reuses one shared window placed under the form set through AppWin. It shows the
 * window if hidden, then navigates it, and writes any failure to the compiler log. Closing or
 * disposing the shared window clears it, so the next shared call builds a fresh one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NormeMex
{
	public class HelpWin : System.Windows.Forms.Form
	{
		private AxSHDocVw.AxWebBrowser axWebBrowser;
		/// <summary>
		/// The shared window reused by ShowURL; it is null until the first shared call and again
		/// after that window closes.
		/// </summary>
		private static HelpWin _inst = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private static Form _AppWin = null;
		public static Form AppWin
		{
			set{_AppWin = value;}
		}
		
		public HelpWin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpWin));
			this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(920, 528);
			this.axWebBrowser.TabIndex = 0;
			// 
			// HelpWin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(920, 528);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.axWebBrowser});
			this.Name = "HelpWin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Help";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HelpWin_Closing);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
			this.ResumeLayout(false);

		}

		public static void ShowURL(string URL,bool bUseNewWin)
		{
			object Flags=null;
			String s="";
			object TargetFrameName = s;
			object PostData = s;
			object Headers = s;
			try
			{
				HelpWin Win;
				if (bUseNewWin == true)
				{
					// A separate window gets no MDI parent, unlike the shared one.
					Win = new HelpWin();
				}
				else
				{
					if (_inst == null)
					{
						_inst = new HelpWin();
						_inst.MdiParent = _AppWin;
					}
					Win = _inst;
				}

				if (Win.Visible == false)
					Win.Show();
				
				Win.axWebBrowser.Navigate(URL,ref Flags,ref Headers,ref TargetFrameName,ref PostData);
			}
			catch(Exception ex)
			{
				frmMainMDI.instance.compilerLog.LogMessage("Could'nt open the Help file: " + ex.Message, true);
			}
		}

		private void HelpWin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sender == _inst)
				_inst = null;
		}
	}
}
