// Stand-in for the CyveDex framework's channels (CyveDex.Channels, CyveDex.Logic.Channels and the
// simulated SineWave of CyveDex.Servers.Simulate), which are the maker's own code and cannot be
// had. Written from what this project calls.
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Threading;
using CyveDex.Values;

namespace CyveDex.Channels
{
	public delegate void ValueChangedEventHandler(IChannel sender, Value newValue);

	public interface IChannel
	{
		Value Value { get; set; }
		event ValueChangedEventHandler ValueChanged;
	}

	/// <summary>A named value that tells its listeners when it changes.</summary>
	[Serializable]
	public class Channel : CyveDex.Object, IChannel
	{
		private Value value;
		[field: NonSerialized]
		public event ValueChangedEventHandler ValueChanged;

		public Channel()
		{
		}

		protected Channel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public virtual Value Value
		{
			get { return value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
					ValueChangedEventHandler changed = ValueChanged;
					if (changed != null)
						changed(this, value);
				}
			}
		}
	}

	/// <summary>A channel that also carries a tool tip for the controls that show it.</summary>
	[Serializable]
	public class InfoChannel : Channel
	{
		private string toolTip;

		public string ToolTip
		{
			get { return toolTip; }
			set
			{
				if (toolTip != value)
				{
					toolTip = value;
					OnPropertyChanged("ToolTip");
				}
			}
		}
	}
}

namespace CyveDex.Logic.Channels
{
	/// <summary>A value that is set by hand or by a control.</summary>
	[Serializable]
	public class Variable : CyveDex.Channels.Channel
	{
	}

	[Serializable]
	public class BooleanVariable : Variable
	{
		public BooleanVariable()
		{
			Value = CyveDex.Values.Values.False;
		}
	}
}

namespace CyveDex.Servers.Simulate
{
	/// <summary>Once connected, sets its value along a sine wave between Minimum and Maximum.</summary>
	public class SineWave : CyveDex.Channels.Channel
	{
		private const int TickMilliseconds = 100;
		private Timer timer;
		private Stopwatch clock;

		public double Maximum { get; set; }
		public double Minimum { get; set; }
		/// <summary>Seconds per cycle.</summary>
		public double Period { get; set; }
		/// <summary>Fraction of a period.</summary>
		public double Phase { get; set; }

		public SineWave()
		{
			Maximum = 100;
			Period = 10;
		}

		public override void Connect()
		{
			base.Connect();
			lock (this)
			{
				if (timer == null)
				{
					clock = Stopwatch.StartNew();
					timer = new Timer(Tick, null, 0, TickMilliseconds);
				}
			}
		}

		public override void Disconnect()
		{
			lock (this)
			{
				if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
			}
			base.Disconnect();
		}

		private void Tick(object state)
		{
			lock (this)
			{
				if (timer == null)
					return;
				double t = clock.Elapsed.TotalSeconds;
				Value = new CyveDex.Values.Double(Minimum + (Maximum - Minimum) * (1 + Math.Sin(2 * Math.PI * (t / Period + Phase))) / 2);
			}
		}
	}
}
