/*
 * Tests for the Display control, which shows each value from its source channel as a list row. The
 * control is put on a shown form, its inner ListView is taken as the first child control, and two
 * priorities are set: "2" as Alarm in red and white, and "0-1" as Note. Rows are added only while
 * the message loop runs, so each send pumps messages until the expected row count appears or five
 * seconds pass.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyveDex.Channels;
using Xunit;

namespace CyveDex.Logic.Message.Tests
{
	public class DisplayTests : IDisposable
	{
		private readonly Form form = new Form();
		private readonly Display display = new Display();
		private readonly Channel messages = new Channel();
		private readonly ListView list;

		public DisplayTests()
		{
			form.Controls.Add(display);
			form.Show();
			// The ListView is read as the display's first child control; Row and every row check
			// depend on this.
			list = (ListView)display.Controls[0];
			display.Priorities = new PriorityCollection(new[] {
				new Priority { Range = "2", Text = "Alarm", BackColor = Color.Red, TextColor = Color.White },
				new Priority { Range = "0-1", Text = "Note" } });
			display.SourceChannel = messages;
		}

		public void Dispose()
		{
			form.Dispose();
		}

		/// <summary>
		/// Gives the sub-item texts of a row in this order: short date, long time, source, priority
		/// label, message text.
		/// </summary>
		private string[] Row(int index)
		{
			return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		private void Send(CyveDex.Values.Value value, int rows)
		{
			messages.Value = value;
			// On a timeout the failure message shows how many rows there were.
			Assert.True(Ui.PumpUntil(() => list.Items.Count == rows), "rows: " + list.Items.Count);
		}

		[Fact]
		public void MessageOnSourceChannelBecomesTopRowInPriorityColours()
		{
			Message hot = new Message("Too Hot", "Temp", 2);
			// This display is never put on a form, yet the test expects it to fill its list as
			// well.
			Display unshown = new Display();
			unshown.SourceChannel = messages;
			Send(new Message("Slow", "Fan", 1), 1);
			Send(hot, 2);

			Assert.Equal(new[] { hot.Timestamp.ToShortDateString(), hot.Timestamp.ToLongTimeString(), "Temp", "Alarm", "Too Hot" }, Row(0));
			Assert.Equal(Color.Red, list.Items[0].BackColor);
			Assert.Equal(Color.White, list.Items[0].ForeColor);
			Assert.Equal("Slow", Row(1)[4]);
			Assert.Same(hot, display.Value);
			Assert.Equal(2, ((ListView)unshown.Controls[0]).Items.Count);

			// After the form is disposed, the display ignores new channel values and keeps the
			// last message as its Value.
			form.Dispose();
			messages.Value = new Message("After close", "Temp", 2);
			Assert.Same(hot, display.Value);
		}

		[Fact]
		public void FilteredSourceOrUncoveredPriorityIsDropped()
		{
			Message kept = new Message("Too Hot", "Temp", 2);
			// "?" in the filter lets through values that are not messages, which show "?" as their
			// source.
			display.SourceFilter = new[] { "Temp", "?" };
			Send(kept, 1);

			messages.Value = new Message("Slow", "Fan", 1);
			messages.Value = new Message("Unknown", "Temp", 7);
			// No row count can be waited for, so the loop is pumped for a fixed 200 ms to give any
			// wrong row time to appear.
			Ui.Pump(200);
			Assert.Equal(1, list.Items.Count);
			Assert.Same(kept, display.Value);

			// A non-message value gets the "?" source, the Note label and its own text as the
			// message.
			Send(new CyveDex.Values.Double(42), 2);
			Assert.Equal(new[] { "?", "Note", "42" }, Row(0).Skip(2));
		}

		[Fact]
		public void OldestRowGoesPastMaximumAndClearEmptiesList()
		{
			display.MaximumMessages = 2;
			Send(new Message("first", "Temp", 1), 1);
			Send(new Message("second", "Temp", 1), 2);
			// The third message goes on top and the oldest row, "first", is removed to keep two
			// rows.
			messages.Value = new Message("third", "Temp", 1);
			Assert.True(Ui.PumpUntil(() => Row(0)[4] == "third"));

			Assert.Equal(new[] { "third", "second" }, new[] { Row(0)[4], Row(1)[4] });
			// Clear empties the list at once, with no pumping.
			display.Clear();
			Assert.Equal(0, list.Items.Count);
		}

		[Fact]
		public void ColumnClickSortsByThatColumnAndAgainReverses()
		{
			Send(new Message("b", "Fan", 1), 1);
			Send(new Message("c", "Temp", 2), 2);
			Send(new Message("a", "Pump", 1), 3);
			// OnColumnClick is protected, so reflection calls it as a header click would.
			MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

			click.Invoke(list, new object[] { new ColumnClickEventArgs(4) });
			Assert.Equal(new[] { "a", "b", "c" }, Enumerable.Range(0, 3).Select(i => Row(i)[4]));
			// A second click on the same column reverses the order.
			click.Invoke(list, new object[] { new ColumnClickEventArgs(4) });
			Assert.Equal(new[] { "c", "b", "a" }, Enumerable.Range(0, 3).Select(i => Row(i)[4]));
			// A click on another column sorts that column ascending, so Alarm comes before the two
			// Notes.
			click.Invoke(list, new object[] { new ColumnClickEventArgs(3) });
			Assert.Equal(new[] { "Alarm", "Note", "Note" }, Enumerable.Range(0, 3).Select(i => Row(i)[3]));
		}

		[Fact]
		public void EditedPriorityRecoloursShownRowsAtNextPaint()
		{
			Send(new Message("Too Hot", "Temp", 2), 1);

			// Changing a Priority in the collection reaches the rows already shown, after the list
			// is painted again.
			display.Priorities[0].BackColor = Color.Blue;
			display.Priorities[0].Text = "Urgent";
			Assert.True(Ui.PumpUntil(() => Row(0)[3] == "Urgent"));
			Assert.Equal(Color.Blue, list.Items[0].BackColor);
		}
	}
}
