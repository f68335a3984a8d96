using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;


namespace DAvE3GUI
{
	public class IAFMain
	{
		#region Private Field Declarations

		private static Mutex mutIAFApp;
		private static FileStream instanceLock;
		private static frmQuickLaunch quickLanuch;
		private static SplashScreenForm splashScreen;

		#endregion

		#region Properties

		public static SplashScreenForm SplashScreen
		{
			get
			{
				return splashScreen;
			}
		}

		public static frmQuickLaunch QuickLanuch
		{
			get
			{
				return quickLanuch;
			}
		}

		#endregion

		#region Entry Point

		[STAThread]
		static void Main()
		{
			AppConfig appConfig = new AppConfig();

			splashScreen = new SplashScreenForm();
			quickLanuch = new frmQuickLaunch();
			splashScreen.Show();
			splashScreen.Refresh();

			try
			{
				try
				{
					bool createdNew;
					// The named mutex is keyed on the product name; createdNew is false when
					// another running copy has already created it.
					mutIAFApp = new Mutex(true, Application.ProductName + "Application", out createdNew);
					// Mono keeps a named mutex inside its own process, so a lock on a file of
					// the same name beside the program tells a running copy as well.
					if (createdNew)
						createdNew = LockInstanceFile();
					if (!createdNew)
					{
						splashScreen.Close();
						MessageBox.Show("Another instance of " + Application.ProductName + " is running. A new instance cannot be started.", "Instance exists", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					try
					{
						Application.Run(new MainMDI(appConfig));
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Application.Exit();
					}

					// Keeps the mutex reachable until Application.Run returns, so it is not
					// collected and its name freed while the main window is open.
					GC.KeepAlive(mutIAFApp);
				}
				catch (XmlException xmlExp)
				{
					MessageBox.Show("Could not load XML :\n" + xmlExp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				catch (Exception exp)
				{
					MessageBox.Show("Loading error, please reinstall :\n" + exp.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			finally
			{
				// Runs on every path, including the second-instance return, so both forms are
				// always closed and disposed.
				if (splashScreen != null)
				{
					splashScreen.Close();
					splashScreen.Dispose();
				}
				if (quickLanuch != null)
				{
					quickLanuch.Close();
					quickLanuch.Dispose();
				}
			}

			Application.Exit();
		}

		#endregion

		/// <summary>
		/// Locks the first byte of ProductName + "Application.lock" in the program's folder for as
		/// long as this process runs; false when another process holds the lock.
		/// </summary>
		private static bool LockInstanceFile()
		{
			try
			{
				instanceLock = new FileStream(Path.Combine(Application.StartupPath, Application.ProductName + "Application.lock"),
					FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				instanceLock.Lock(0, 1);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				// A read-only program folder: the mutex alone decides.
				return true;
			}
		}
	}
}
