// Stands in for the Internet Explorer web-browser ActiveX control (AxSHDocVw.AxWebBrowser, the
// interop wrapper of SHDocVw), which Mono can't host. A plain managed Control that loads the page
// it is navigated to (a local file or file: URL) and shows its text; only the members the help
// windows call.
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private RichTextBox view;
		private string locationName = string.Empty;
		private string locationURL = string.Empty;

		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

		public AxWebBrowser()
		{
			view = new RichTextBox();
			view.ReadOnly = true;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		/// <summary>The ActiveX control's saved state; nothing to keep here.</summary>
		public AxHost.State OcxState { get; set; }

		/// <summary>The title of the page shown (its file name when it has no title).</summary>
		public string LocationName { get { return locationName; } }

		public string LocationURL { get { return locationURL; } }

		/// <summary>The text shown: the page's text without its markup.</summary>
		public string DocumentText { get { return view.Text; } }

		public void BeginInit() { }
		public void EndInit() { }

		public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			string path = URL;
			Uri uri;
			if (Uri.TryCreate(URL, UriKind.Absolute, out uri) && uri.IsFile)
				path = uri.LocalPath;
			path = path.Replace('\\', Path.DirectorySeparatorChar);

			string html;
			if (File.Exists(path))
				html = File.ReadAllText(path);
			else
				html = "<title>" + URL + "</title>The page " + URL + " cannot be shown.";

			Match title = Regex.Match(html, @"<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			locationName = title.Success ? title.Groups[1].Value.Trim() : Path.GetFileName(path);
			locationURL = URL;
			view.Text = HtmlToText(html);

			if (NavigateComplete2 != null)
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(null, URL));
		}

		private static string HtmlToText(string html)
		{
			string text = Regex.Replace(html, @"<(script|style|title)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"<\s*(br|/p|/h\d|/li|/tr|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<[^>]*>", string.Empty);
			text = Regex.Replace(text, @"[ \t\r]+", " ");
			text = Regex.Replace(text, @"\n\s*\n+", "\n\n");
			return System.Net.WebUtility.HtmlDecode(text).Trim();
		}
	}
}
