// Stand-in for the Windows Media Player ActiveX control (AxMediaPlayer, MediaPlayer), which is
// Windows only. It plays nothing: Play reads the file, writes "play <file>" to standard output,
// reports playing, and reports stopped once the clip's length from its WAV header has passed,
// or at once on Stop.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MediaPlayer
{
	public enum MPPlayStateConstants
	{
		mpStopped = 0,
		mpPaused = 1,
		mpPlaying = 2,
		mpWaiting = 3,
		mpScanForward = 4,
		mpScanReverse = 5,
		mpClosed = 6
	}
}

namespace AxMediaPlayer
{
	public class _MediaPlayerEvents_PlayStateChangeEvent
	{
		public int oldState;
		public int newState;

		public _MediaPlayerEvents_PlayStateChangeEvent(int oldState, int newState)
		{
			this.oldState = oldState;
			this.newState = newState;
		}
	}

	public delegate void _MediaPlayerEvents_PlayStateChangeEventHandler(object sender, _MediaPlayerEvents_PlayStateChangeEvent e);

	public class AxMediaPlayer : Control, ISupportInitialize
	{
		private MediaPlayer.MPPlayStateConstants playState = MediaPlayer.MPPlayStateConstants.mpStopped;
		private System.Threading.Timer clipTimer;
		private int play;

		public event _MediaPlayerEvents_PlayStateChangeEventHandler PlayStateChange;

		public AxMediaPlayer()
		{
			FileName = "";
		}

		public AxHost.State OcxState { get; set; }
		public bool AutoStart { get; set; }
		public bool SendPlayStateChangeEvents { get; set; }
		public string FileName { get; set; }
		public MediaPlayer.MPPlayStateConstants PlayState { get { return playState; } }

		public void BeginInit()
		{
		}

		/// <summary>Creates the parent's window handle, as an ActiveX host does.</summary>
		public void EndInit()
		{
			if (Parent != null && !Parent.IsHandleCreated)
				Parent.Handle.ToString();
		}

		public void Open(string file)
		{
			FileName = file;
			if (AutoStart)
				Play();
		}

		public void Play()
		{
			double seconds = ClipSeconds(File.ReadAllBytes(FileName));
			Console.WriteLine("play " + FileName);
			int thisPlay;
			lock (this)
			{
				thisPlay = ++play;
				if (clipTimer != null)
					clipTimer.Dispose();
				clipTimer = new System.Threading.Timer(ClipEnded, thisPlay, (int)(seconds * 1000), Timeout.Infinite);
			}
			SetState(MediaPlayer.MPPlayStateConstants.mpPlaying);
		}

		public void Stop()
		{
			lock (this)
			{
				play++;
				if (clipTimer != null)
					clipTimer.Dispose();
				clipTimer = null;
			}
			SetState(MediaPlayer.MPPlayStateConstants.mpStopped);
		}

		private void ClipEnded(object state)
		{
			lock (this)
			{
				if ((int)state != play)
					return;
				clipTimer.Dispose();
				clipTimer = null;
			}
			Control host = Parent != null ? Parent : this;
			MethodInvoker stopped = delegate { SetState(MediaPlayer.MPPlayStateConstants.mpStopped); };
			if (host.IsHandleCreated)
				host.BeginInvoke(stopped);
			else
				stopped();
		}

		private void SetState(MediaPlayer.MPPlayStateConstants state)
		{
			MediaPlayer.MPPlayStateConstants old = playState;
			playState = state;
			_MediaPlayerEvents_PlayStateChangeEventHandler changed = PlayStateChange;
			if (SendPlayStateChangeEvents && changed != null)
				changed(this, new _MediaPlayerEvents_PlayStateChangeEvent((int)old, (int)state));
		}

		/// <summary>The clip's length: the data chunk's size over the format chunk's bytes a second.</summary>
		private static double ClipSeconds(byte[] wave)
		{
			int bytesPerSecond = 0;
			int size;
			for (int chunk = 12; chunk + 8 <= wave.Length && (size = BitConverter.ToInt32(wave, chunk + 4)) >= 0; chunk += 8 + size)
			{
				string id = System.Text.Encoding.ASCII.GetString(wave, chunk, 4);
				if (id == "fmt " && chunk + 20 <= wave.Length)
					bytesPerSecond = BitConverter.ToInt32(wave, chunk + 16);
				else if (id == "data" && bytesPerSecond > 0)
					return size / (double)bytesPerSecond;
			}
			return 0;
		}
	}
}
