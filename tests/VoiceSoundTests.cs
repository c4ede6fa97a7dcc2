/*
 * Tests for the Voice and Sound parts, which react to channel values whose priority falls in their
 * Range. Their printed lines are read through Ui.Output: "voice name: text" for speech and "play"
 * plus the file path for each sound play. Sound tests write a short silent WAV file in the
 * constructor, and Dispose mutes the sound before deleting the file.
 */
using System;
using System.IO;
using CyveDex.Channels;
using CyveDex.Values;
using Xunit;

namespace CyveDex.Logic.Message.Tests
{
	public class VoiceTests
	{
		[Fact]
		public void MessagesInRangeAreSpokenInTheChosenVoice()
		{
			Channel messages = new Channel();
			Voice voice = new Voice();
			voice.Range = "1";
			voice.SourceChannel = messages;
			using (Ui.Output output = new Ui.Output())
			{
				messages.Value = new Message("Slow", "Fan", 1);
				// Priority 2 lies outside Range "1", so this message is not spoken.
				messages.Value = new Message("Decelerating", "Fan", 2);
				// A non-message value is spoken as its own text; null is not spoken at all.
				messages.Value = new CyveDex.Values.Double(42);
				messages.Value = null;
				voice.VoiceName = "Microsoft Mary";
				// An unknown voice name is not taken, so the voice stays "Microsoft Mary".
				voice.VoiceName = "Nobody";
				messages.Value = new Message("Too Fast", "Fan", 1);
				voice.Mute = true;
				messages.Value = new Message("Muted", "Fan", 1);

				// The first two lines use "Microsoft Sam", the voice in effect before VoiceName
				// was set.
				Assert.Equal(new[] { "Microsoft Sam: Slow", "Microsoft Sam: 42", "Microsoft Mary: Too Fast" }, output.Lines);
				Assert.Equal("Microsoft Mary", voice.VoiceName);
			}
		}
	}

	public class SoundTests : IDisposable
	{
		private readonly string clip = Path.GetTempFileName();
		private readonly Channel messages = new Channel();
		private readonly Sound sound = new Sound();
		private readonly Ui.Output output = new Ui.Output();

		public SoundTests()
		{
			// A silent clip of 0.2 s: 8000 samples a second, one byte each.
			using (BinaryWriter wave = new BinaryWriter(File.Create(clip)))
			{
				// The RIFF size is 36 header bytes plus 1600 data bytes; the fmt fields then give
				// PCM, one channel, 8000 samples and 8000 bytes a second, 1-byte blocks of 8 bits,
				// and 1600 / 8000 = 0.2 s.
				wave.Write("RIFF".ToCharArray()); wave.Write(36 + 1600); wave.Write("WAVEfmt ".ToCharArray());
				wave.Write(16); wave.Write((short)1); wave.Write((short)1); wave.Write(8000); wave.Write(8000);
				wave.Write((short)1); wave.Write((short)8); wave.Write("data".ToCharArray()); wave.Write(1600);
				wave.Write(new byte[1600]);
			}
			sound.SoundFile = clip;
			sound.Range = "1";
			sound.SourceChannel = messages;
		}

		public void Dispose()
		{
			// Muting first stops any play before the file is deleted and the console is restored.
			sound.Mute = true;
			output.Dispose();
			File.Delete(clip);
		}

		/// <summary>
		/// Counts the printed "play" lines for this clip.
		/// </summary>
		private int Plays { get { return output.Count("play " + clip); } }

		[Fact]
		public void OnValuePlaysAndChangesWhilePlayingQueueMorePlays()
		{
			// Priority 2 lies outside Range "1", so after 300 ms there should still be no play.
			messages.Value = new Message("Too Hot", "Temp", 2);
			Ui.Pump(300);
			Assert.Equal(0, Plays);

			messages.Value = new Message("Too Cold", "Temp", 1);
			Assert.True(Ui.PumpUntil(() => Plays == 1));
			// Both values arrive while the first play is running; each should add one later play,
			// so a true Boolean counts as a trigger too.
			messages.Value = new Message("Too Cold", "Temp", 1);
			messages.Value = CyveDex.Values.Values.True;
			Assert.True(Ui.PumpUntil(() => Plays == 3));
			// After the queue is used up, 500 ms more should bring no extra plays.
			Ui.Pump(500);
			Assert.Equal(3, Plays);
		}

		[Fact]
		public void MuteStopsThePlayAndDropsQueuedPlays()
		{
			messages.Value = new Message("Too Cold", "Temp", 1);
			Assert.True(Ui.PumpUntil(() => Plays == 1));
			messages.Value = new Message("Too Cold", "Temp", 1);
			messages.Value = new Message("Too Cold", "Temp", 1);

			// Muting during the first play should drop the two queued plays, so the count stays at
			// 1.
			sound.Mute = true;
			Ui.Pump(600);
			Assert.Equal(1, Plays);
		}

		[Fact]
		public void RepeatReplaysWhileOnUntilMuted()
		{
			sound.Repeat = true;
			messages.Value = new Message("Too Cold", "Temp", 1);
			// With Repeat, one message keeps the clip playing again and again; three plays show
			// that it repeats.
			Assert.True(Ui.PumpUntil(() => Plays >= 3));

			sound.Mute = true;
			int plays = Plays;
			Ui.Pump(500);
			Assert.Equal(plays, Plays);
		}

		[Fact]
		public void UnreadableFileWithRepeatFailsOnceWithoutPlaying()
		{
			// The path does not exist, so nothing can be played.
			sound.SoundFile = clip + ".missing";
			sound.Repeat = true;
			messages.Value = new Message("Too Cold", "Temp", 1);
			Ui.Pump(300);

			// Not even a "play" line is printed within 300 ms, though Repeat is on.
			Assert.Equal(0, output.Lines.Length);
		}
	}
}
