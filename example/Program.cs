using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CyveDex.Channels;
using CyveDex.Logic.Channels;

namespace CyveDex.Logic.Message.Example
{
	/// <summary>
	/// A pump switch raises an Event whose messages are shown, logged, spoken and rung.
	/// Usage: MessageExample.exe LOGFILE
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string logFile = args.Length > 0 ? args[0] : "MessageLog.txt";
			File.Delete(logFile);

			CyveDex.Server configuration = new CyveDex.Server();
			BooleanVariable pumpOn = new BooleanVariable();
			configuration.Children.Add("PumpOn", pumpOn);
			Channel messages = new Channel();
			configuration.Children.Add("MsgServer", messages);
			Event pumpEvent = new Event();
			configuration.Children.Add("PumpOnEvent", pumpEvent);
			pumpEvent.Source = "PumpOn";
			pumpEvent.Destination = "MsgServer";
			pumpEvent.SourceText = "Pump";
			pumpEvent.Text = "Pump started";
			pumpEvent.ReturnText = "Pump stopped";
			pumpEvent.Priority = 1;
			TextLog log = new TextLog();
			configuration.Children.Add("MessageTextLog", log);
			log.FilePath = logFile;
			log.Source = "MsgServer";

			Form form = new Form();
			form.Text = "CyveDex Message Example";
			Display display = new Display();
			form.ClientSize = display.Size;
			form.Controls.Add(display);
			Voice voice = new Voice();
			Sound sound = new Sound();
			sound.SoundFile = Path.Combine(Application.StartupPath, "bell.wav");
			display.SourceChannel = messages;
			voice.SourceChannel = messages;
			sound.SourceChannel = messages;
			form.Show();

			configuration.Connect();
			for (int i = 0; i < 3; i++)
			{
				pumpOn.Value = new CyveDex.Values.Boolean(true);
				Wait(700);
				pumpOn.Value = new CyveDex.Values.Boolean(false);
				Wait(700);
			}
			configuration.Disconnect();

			foreach (string line in File.ReadAllLines(logFile))
				Console.WriteLine(line);
			form.Close();
		}

		/// <summary>Lets the form show the rows and the sound play for a while.</summary>
		static void Wait(int milliseconds)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}
	}
}
