// Stand-in for the Internet Explorer ActiveX control (AxSHDocVw), which is Windows only. It shows
// the text of a local page with its tags dropped, or a line saying that the page cannot be opened.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		private readonly TextBox page;

		public AxWebBrowser()
		{
			page = new TextBox();
			page.Multiline = true;
			page.ReadOnly = true;
			page.ScrollBars = ScrollBars.Vertical;
			page.Dock = DockStyle.Fill;
			Controls.Add(page);
		}

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			try
			{
				string text = Regex.Replace(File.ReadAllText(URL), "<[^>]*>", "");
				page.Text = WebUtility.HtmlDecode(Regex.Replace(text, @"\s*\n\s*", "\r\n").Trim());
			}
			catch (Exception e)
			{
				page.Text = "The page " + URL + " cannot be opened: " + e.Message;
			}
		}
	}
}
