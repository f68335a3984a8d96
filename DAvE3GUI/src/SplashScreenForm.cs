/*
 * A borderless, topmost splash window sized to its bitmap. CloseSplashScreen starts a 50 ms timer
 * that lowers opacity by 0.05 per tick; at zero it closes the splash and shows IAFMain's quick
 * launch form modally.
 */
using System;
using System.Windows.Forms;


namespace DAvE3GUI
{
	public class SplashScreenForm : System.Windows.Forms.Form
	{
		#region Private Field Declarations

		private const int TIMER_INTERVAL = 50;

		private System.Windows.Forms.Timer tmrFadeOut;
		/// <summary>
		/// At 0.05 per 50 ms tick, a fully opaque window fades in 20 ticks, about one second.
		/// </summary>
		private double m_dblOpacityIncrement = 0.05;

		#endregion
	
		#region Constructor And Overriden Properties

		public SplashScreenForm()
		{
			this.TopMost = true;
			this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;

            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("DAvEDriveFxCore.ResourceFiles.Images", System.Reflection.Assembly.LoadWithPartialName("DAvEDriveFxCore"));
            string resourceFileName = "DAvE DriveSplashScreen";

            // GetObject returns null for a missing resource, and then reading Size below throws.
            System.Drawing.Bitmap splashScreenImage = (System.Drawing.Bitmap)resManager.GetObject(resourceFileName);
            
			this.Size = splashScreenImage.Size;
            this.BackgroundImage = splashScreenImage;
			
			this.tmrFadeOut = new Timer();
			this.tmrFadeOut.Interval = TIMER_INTERVAL;
			this.tmrFadeOut.Tick += new EventHandler(tmrFadeOut_Tick);
		}
		#endregion

		#region Private Methods

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SplashScreenForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 272);
            this.Name = "SplashScreenForm";
            this.ResumeLayout(false);

		}

		#endregion

		#region Events

		public void CloseSplashScreen()
		{
			this.tmrFadeOut.Start();
		}

		private void tmrFadeOut_Tick(object sender, EventArgs e)
		{
			if (this.Opacity > 0)
			{
				// Raised on each tick: without a window manager TopMost does not keep it above
				// the main window, which is shown after it.
				this.BringToFront();
				this.Opacity -= m_dblOpacityIncrement;
			}
			else
			{
				this.tmrFadeOut.Stop();
				this.Close();
                // ShowDialog blocks inside this Tick handler until the quick launch form closes.
                IAFMain.QuickLanuch.ShowDialog();
			}
		}
		#endregion
	}
}
