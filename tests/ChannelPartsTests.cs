/*
 * Tests for the channel parts that react to channel values: the text log, the event, the licence
 * check in two constructors, and the saved settings of the log and the event. Each part is added
 * by name to a CyveDex.Server and finds its source or destination by that name. The
 * configuration's Connect must run before values are sent, and after Disconnect the log writes
 * nothing more.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CyveDex.Channels;
using CyveDex.Logic.Channels;
using CyveDex.Values;
using Xunit;

namespace CyveDex.Logic.Message.Tests
{
	public class ChannelPartsTests
	{
		[Fact]
		public void TextLogAppendsEachSourceValueUntilDisconnected()
		{
			// Path.GetTempFileName creates an empty file, so the log appends to an existing file
			// and the test deletes it at the end.
			string file = Path.GetTempFileName();
			CyveDex.Server configuration = new CyveDex.Server();
			Channel messages = new Channel();
			TextLog log = new TextLog();
			configuration.Children.Add("TextLogMsgServer", messages);
			configuration.Children.Add("MessageTextLog", log);
			log.Format = "yyyy-MM-dd";
			log.FilePath = file;
			log.Source = "TextLogMsgServer";
			Message hot = new Message("Too Hot", "Temp", 2);

			configuration.Connect();
			messages.Value = hot;
			// The expected lines show that a null value writes no line.
			messages.Value = null;
			messages.Value = new CyveDex.Values.Double(42);
			configuration.Disconnect();
			// Sent after Disconnect, so the expected file has no "Too Cold" line.
			messages.Value = new Message("Too Cold", "Temp", 2);
			// Opening with FileShare.None throws an IOException if any other handle to the file is
			// still open, so this checks that the log released the file by now.
			File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

			// Each message line is Message.ToString with the log's Format and the current culture,
			// and a non-message value is written as its own text, so Double(42) gives "42".
			Assert.Equal(new[] { hot.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture), "42" }, File.ReadAllLines(file));
			File.Delete(file);
		}

		[Fact]
		public void EventSendsTextOnTrueAndReturnTextOnFalse()
		{
			CyveDex.Server configuration = new CyveDex.Server();
			BooleanVariable fanOn = new BooleanVariable();
			Channel messages = new Channel();
			Event fanEvent = new Event();
			configuration.Children.Add("FanOn", fanOn);
			configuration.Children.Add("MsgServer", messages);
			configuration.Children.Add("FanOnEvent", fanEvent);
			fanEvent.Source = "FanOn";
			fanEvent.Destination = "MsgServer";
			fanEvent.SourceText = "Fan";
			fanEvent.Text = "Fan on";
			fanEvent.ReturnText = "Fan off";
			fanEvent.Priority = 2;
			configuration.Connect();

			fanOn.Value = new CyveDex.Values.Boolean(true);
			Message on = (Message)messages.Value;
			Assert.Equal(new object[] { "Fan on", "Fan", 2 }, new object[] { on.Text, on.Source, on.Priority });
			// The event's Value holds the same Message instance that it put on the destination
			// channel.
			Assert.Same(on, fanEvent.Value);
			// A second true in a row sends nothing new, so the channel still holds the first
			// message.
			fanOn.Value = new CyveDex.Values.Boolean(true);
			Assert.Same(on, messages.Value);

			fanOn.Value = new CyveDex.Values.Boolean(false);
			Assert.Equal("Fan off", ((Message)messages.Value).Text);

			// With Text empty, a true sends no message, but the ReturnText is still sent on the
			// next false.
			fanEvent.Text = "";
			Message off = (Message)messages.Value;
			fanOn.Value = new CyveDex.Values.Boolean(true);
			Assert.Same(off, messages.Value);
			fanOn.Value = new CyveDex.Values.Boolean(false);
			Assert.Equal("Fan off", ((Message)messages.Value).Text);
			// The false after that true sends a new Message instance, not the one already on the
			// channel.
			Assert.NotSame(off, messages.Value);
		}

		[Fact]
		public void ThresholdAndRecorderRefuseWithoutLicenceKey()
		{
			// Both constructors throw at once, so neither part can be built without a licence key.
			LicenseException threshold = Assert.Throws<LicenseException>(() => new Threshold());
			LicenseException recorder = Assert.Throws<LicenseException>(() => new Recorder());

			Assert.Contains("Invalid Licence Key", threshold.Message);
			Assert.Contains("Invalid Licence Key", recorder.Message);
		}

		[Fact]
		public void SavedSettingsKeepWhatGetObjectDataWrites()
		{
			TextLog log = new TextLog();
			log.Source = "TextLogMsgServer";
			log.FilePath = "MessageLog.txt";
			Event fanEvent = new Event();
			fanEvent.Source = "FanOn";
			fanEvent.Destination = "MsgServer";
			fanEvent.SourceText = "Fan";
			fanEvent.Priority = 2;
			fanEvent.Text = "Fan on";
			fanEvent.ReturnText = "Fan off";
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();

			// Both objects are written one after the other into one stream, so they must be read
			// back in the same order after rewinding.
			formatter.Serialize(stream, log);
			formatter.Serialize(stream, fanEvent);
			stream.Position = 0;
			TextLog readLog = (TextLog)formatter.Deserialize(stream);
			Event readEvent = (Event)formatter.Deserialize(stream);

			Assert.Equal(new[] { "TextLogMsgServer", "MessageLog.txt", "FanOn" }, new[] { readLog.Source, readLog.FilePath, readEvent.Source });
			Assert.Equal(new object[] { "MsgServer", "Fan", 2, "Fan on", "Fan off" },
				new object[] { readEvent.Destination, readEvent.SourceText, readEvent.Priority, readEvent.Text, readEvent.ReturnText });
		}
	}
}
