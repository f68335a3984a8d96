// Stand-in for the MiniMon debugger window (MiniMonGUI.exe) that MiniIDE (NormeMex) loads by reflection:
// MiniMon.MMMainForm, OpenProject(project file, size, location) and the stopMMDebugging event
// raised when debugging ends. It shows the MiniMon project (.mmprj) and runs its program, the
// target being the machine itself, with the program's output in the window.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MiniMon
{
	public delegate void StopDebuggingEventHandler();

	public class MMMainForm : Form
	{
		private TextBox output;
		private Button buttonRun;
		private Button buttonStop;
		private string program = string.Empty;
		private string workDir = string.Empty;

		/// <summary>Raised when the user ends debugging (Stop, or closing the window).</summary>
		public event StopDebuggingEventHandler stopMMDebugging;

		public MMMainForm()
		{
			output = new TextBox();
			output.Multiline = true;
			output.ReadOnly = true;
			output.ScrollBars = ScrollBars.Both;
			output.Font = new Font(FontFamily.GenericMonospace, 9f);
			output.Dock = DockStyle.Fill;
			buttonRun = new Button();
			buttonRun.Text = "&Run";
			buttonRun.Click += new EventHandler(buttonRun_Click);
			buttonStop = new Button();
			buttonStop.Text = "&Stop Debugging";
			buttonStop.Width = 110;
			buttonStop.Left = 80;
			buttonStop.Click += new EventHandler(buttonStop_Click);
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Top;
			buttons.Height = 28;
			buttons.Controls.Add(buttonRun);
			buttons.Controls.Add(buttonStop);
			Controls.Add(output);
			Controls.Add(buttons);
			Text = "MiniMon";
			ClientSize = new Size(600, 400);
		}

		public string Program
		{
			get { return program; }
		}

		public string Output
		{
			get { return output.Text; }
		}

		/// <summary>Opens a MiniMon project: root MiniMonProject, Program File=, WorkDir Path=.</summary>
		public void OpenProject(string prjPath, Size size, Point location)
		{
			Size = size;
			Location = location;
			XmlDocument doc = new XmlDocument();
			doc.Load(prjPath);
			XmlElement node = doc.SelectSingleNode("/MiniMonProject/Program") as XmlElement;
			program = node == null ? string.Empty : node.GetAttribute("File");
			node = doc.SelectSingleNode("/MiniMonProject/WorkDir") as XmlElement;
			workDir = node == null ? Path.GetDirectoryName(prjPath) : node.GetAttribute("Path");
			Text = "MiniMon - " + Path.GetFileName(prjPath);
			output.Text = "Project " + prjPath + Environment.NewLine + "Program " + program + Environment.NewLine;
			buttonRun.Enabled = File.Exists(program);
		}

		/// <summary>Runs the program to its end and shows what it printed and its exit code.</summary>
		public int RunProgram()
		{
			ProcessStartInfo info = new ProcessStartInfo(program);
			info.WorkingDirectory = workDir;
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info))
			{
				string text = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				output.AppendText(text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
				output.AppendText("Program exited with code " + process.ExitCode + Environment.NewLine);
				return process.ExitCode;
			}
		}

		private void buttonRun_Click(object sender, EventArgs e)
		{
			try
			{
				RunProgram();
			}
			catch (Exception ex)
			{
				output.AppendText("Error: " + ex.Message + Environment.NewLine);
			}
		}

		private void buttonStop_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Hosted by the IDE the window stays for the next Debug: the IDE hides it. Application.Exit
			// closes the IDE's windows too (its main window first): that ends no debugging.
			if (stopMMDebugging != null && e.CloseReason != CloseReason.ApplicationExitCall)
			{
				e.Cancel = true;
				stopMMDebugging();
				return;
			}
			base.OnFormClosing(e);
		}

		[STAThread]
		static void Main(string[] args)
		{
			MMMainForm form = new MMMainForm();
			if (args.Length > 0)
				form.OpenProject(args[0], form.Size, form.Location);
			Application.Run(form);
		}
	}
}
