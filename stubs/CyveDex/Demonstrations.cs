// Stand-in for the CyveDex framework's demonstration base forms (CyveDex.Demonstrations), which
// are the maker's own code and cannot be had. Written from what MessageDemo calls.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyveDex.Demonstrations
{
	/// <summary>
	/// Base of a demonstration window: a tab control, a Close button, the configuration that the
	/// demonstration fills, and an information area on the right that can be shown or hidden.
	/// </summary>
	public class DemoForm : Form
	{
		protected Button cmdClose;
		protected TabControl tabControl;
		protected CyveDex.Server configuration;
		/// <summary>True while the information area is shown.</summary>
		protected bool bDisplayInfo = true;
		private int infoWidth;

		public DemoForm()
		{
			cmdClose = new Button();
			cmdClose.Name = "cmdClose";
			cmdClose.Text = "Close";
			cmdClose.Size = new Size(88, 24);
			tabControl = new TabControl();
			tabControl.Name = "tabControl";
			tabControl.Location = new Point(8, 8);
			configuration = new CyveDex.Server();
		}

		protected virtual void Demo_Resize(object sender, EventArgs e)
		{
		}

		protected virtual void UpdateInformationButtonLabels(string label, Button button)
		{
		}

		public void HideShowInforArea(bool show)
		{
			HideShowInforArea(show, null);
		}

		/// <summary>Widens the form to show the information area, or narrows it to hide it.</summary>
		public void HideShowInforArea(bool show, Button button)
		{
			bool wasShown = bDisplayInfo;
			bDisplayInfo = show;
			if (show && !wasShown)
				Width = Math.Max(infoWidth, MinimumSize.Width);
			else if (!show && wasShown)
			{
				infoWidth = Width;
				Width = MinimumSize.Width;
			}
			UpdateInformationButtonLabels(show ? "Information <<" : "Information >>", button);
		}

		public static void MatchControlAspect(Control target, Control source)
		{
			target.Location = source.Location;
			target.Size = source.Size;
		}

		public void configurePropertyGrid(PropertyGrid grid)
		{
			grid.ToolbarVisible = false;
			grid.PropertySort = PropertySort.Categorized;
		}

		/// <summary>Starts the program on the file, or says why it cannot.</summary>
		public void launchApp(string program, string file)
		{
			try
			{
				Process.Start(program, "\"" + file + "\"");
			}
			catch (Exception e)
			{
				MessageBox.Show(this, program + " cannot be started: " + e.Message, Text);
			}
		}
	}

	/// <summary>The window shown while the demonstration starts; its first child gives its size.</summary>
	public class SplashForm : Form
	{
		public SplashForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			Label title = new Label();
			title.Text = "CyveDex Message Library Demonstration\n\nLoading...";
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.Font = new Font(FontFamily.GenericSansSerif, 12);
			title.BorderStyle = BorderStyle.FixedSingle;
			title.Size = new Size(320, 120);
			Controls.Add(title);
		}
	}
}
