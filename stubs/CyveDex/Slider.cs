// Stand-in for the CyveDex framework's slider controls (CyveDex.Controls), which are the maker's
// own code and cannot be had. Written from what this project calls: a scale with threshold
// marks and needles; a Pointer needle can be dragged, and every needle value goes on to the
// needle's DestinationChannel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using CyveDex.Channels;

namespace CyveDex.Controls
{
	public enum SliderNeedleStyles { Pointer, Symbol }

	public class SliderNeedle
	{
		private Color color = Color.Black;
		private SliderNeedleStyles style = SliderNeedleStyles.Pointer;
		private CyveDex.Values.Value value;
		private IChannel sourceChannel;
		private readonly ValueChangedEventHandler sourceHandler;

		internal event EventHandler Changed;

		public SliderNeedle()
		{
			sourceHandler = new ValueChangedEventHandler(OnSourceChanged);
		}

		public Color Color
		{
			get { return color; }
			set { color = value; OnChanged(); }
		}

		public SliderNeedleStyles Style
		{
			get { return style; }
			set { style = value; OnChanged(); }
		}

		/// <summary>The needle's value; it is written on to DestinationChannel.</summary>
		public CyveDex.Values.Value Value
		{
			get { return value; }
			set
			{
				this.value = value;
				IChannel destination = DestinationChannel;
				if (destination != null)
					destination.Value = value;
				OnChanged();
			}
		}

		/// <summary>Channel whose values move the needle.</summary>
		public IChannel SourceChannel
		{
			get { return sourceChannel; }
			set
			{
				if (sourceChannel != null)
					sourceChannel.ValueChanged -= sourceHandler;
				sourceChannel = value;
				if (sourceChannel != null)
					sourceChannel.ValueChanged += sourceHandler;
			}
		}

		/// <summary>Channel that every needle value is written to.</summary>
		public IChannel DestinationChannel { get; set; }

		internal double Number(double otherwise)
		{
			IConvertible number = value as IConvertible;
			return number != null ? number.ToDouble(null) : otherwise;
		}

		private void OnSourceChanged(IChannel sender, CyveDex.Values.Value newValue)
		{
			Value = newValue;
		}

		private void OnChanged()
		{
			EventHandler changed = Changed;
			if (changed != null)
				changed(this, EventArgs.Empty);
		}
	}

	public class SliderNeedleCollection : Collection<SliderNeedle>
	{
		public SliderNeedleCollection(SliderNeedle[] needles)
			: base(new List<SliderNeedle>(needles))
		{
		}
	}

	/// <summary>A mark on a slider's scale.</summary>
	public class Threshold
	{
		public Threshold()
		{
			MarkColor = Color.Red;
		}

		public Color MarkColor { get; set; }
		public double Value { get; set; }
	}

	public class ThresholdCollection : Collection<Threshold>
	{
		public ThresholdCollection(Threshold[] thresholds)
			: base(new List<Threshold>(thresholds))
		{
		}
	}

	public class SliderScale
	{
		internal double Minimum = 0;
		internal double Maximum = 100;

		public SliderScale()
		{
			AutoAdjust = true;
			Thresholds = new ThresholdCollection(new Threshold[0]);
		}

		/// <summary>When true the scale widens to take in a needle value outside it.</summary>
		public bool AutoAdjust { get; set; }
		public ThresholdCollection Thresholds { get; set; }
	}

	/// <summary>A scale with several needles.</summary>
	public class SliderMultiNeedle : Control
	{
		private const int Edge = 10;
		private SliderNeedleCollection needles;
		private readonly SliderScale scale = new SliderScale();
		private Orientation orientation = Orientation.Horizontal;
		private SliderNeedle dragged;

		public SliderMultiNeedle()
		{
			Needles = new SliderNeedleCollection(new SliderNeedle[] { new SliderNeedle() });
		}

		public SliderNeedleCollection Needles
		{
			get { return needles; }
			set
			{
				if (needles != null)
					foreach (SliderNeedle needle in needles)
						needle.Changed -= OnNeedleChanged;
				needles = value;
				foreach (SliderNeedle needle in needles)
					needle.Changed += OnNeedleChanged;
				AddToQueue(true);
			}
		}

		public new SliderScale Scale
		{
			get { return scale; }
		}

		public Orientation Orientation
		{
			get { return orientation; }
			set { orientation = value; AddToQueue(true); }
		}

		private void OnNeedleChanged(object sender, EventArgs e)
		{
			AddToQueue(false);
		}

		private int Length { get { return (orientation == Orientation.Horizontal ? Width : Height) - 2 * Edge; } }

		/// <summary>Where the scale line runs, across the slider.</summary>
		private int Middle { get { return (orientation == Orientation.Horizontal ? Height : Width) / 2; } }

		private int ToPixel(double value)
		{
			double fraction = (value - scale.Minimum) / (scale.Maximum - scale.Minimum);
			if (orientation == Orientation.Vertical)
				fraction = 1 - fraction;
			return Edge + (int)Math.Round(fraction * Length);
		}

		private double ToValue(Point point)
		{
			int along = orientation == Orientation.Horizontal ? point.X : point.Y;
			double fraction = Math.Max(0, Math.Min(1, (along - Edge) / (double)Math.Max(1, Length)));
			if (orientation == Orientation.Vertical)
				fraction = 1 - fraction;
			return scale.Minimum + fraction * (scale.Maximum - scale.Minimum);
		}

		private Point At(int along, int across)
		{
			return orientation == Orientation.Horizontal ? new Point(along, across) : new Point(across, along);
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			int middle = Middle;
			if (scale.AutoAdjust)
				foreach (SliderNeedle needle in needles)
				{
					double value = needle.Number(scale.Minimum);
					scale.Minimum = Math.Min(scale.Minimum, value);
					scale.Maximum = Math.Max(scale.Maximum, value);
				}
			using (Pen pen = new Pen(ForeColor))
			{
				g.DrawLine(pen, At(ToPixel(scale.Minimum), middle), At(ToPixel(scale.Maximum), middle));
				for (int tick = 0; tick <= 10; tick++)
				{
					int along = ToPixel(scale.Minimum + tick * (scale.Maximum - scale.Minimum) / 10);
					g.DrawLine(pen, At(along, middle), At(along, middle + 4));
				}
			}
			foreach (Threshold threshold in scale.Thresholds)
				using (Pen mark = new Pen(threshold.MarkColor, 3))
					g.DrawLine(mark, At(ToPixel(threshold.Value), middle - 6), At(ToPixel(threshold.Value), middle + 6));
			foreach (SliderNeedle needle in needles)
			{
				int along = ToPixel(needle.Number(scale.Minimum));
				using (Brush brush = new SolidBrush(needle.Color))
				{
					if (needle.Style == SliderNeedleStyles.Pointer)
						g.FillPolygon(brush, new Point[] { At(along, middle), At(along - 6, middle - 12), At(along + 6, middle - 12) });
					else
						g.FillEllipse(brush, new Rectangle(At(along - 5, middle - 5), new Size(10, 10)));
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			foreach (SliderNeedle needle in needles)
			{
				Point tip = At(ToPixel(needle.Number(scale.Minimum)), Middle);
				if (needle.Style == SliderNeedleStyles.Pointer && Math.Abs(tip.X - e.X) <= 8 && Math.Abs(tip.Y - e.Y) <= 14)
				{
					dragged = needle;
					Capture = true;
					break;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged != null)
				dragged.Value = new CyveDex.Values.Double(ToValue(e.Location));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragged = null;
			Capture = false;
		}
	}

	/// <summary>A scale with one needle.</summary>
	public class Slider : SliderMultiNeedle
	{
		public SliderNeedle Needle
		{
			get { return Needles[0]; }
			set { Needles = new SliderNeedleCollection(new SliderNeedle[] { value }); }
		}
	}
}
