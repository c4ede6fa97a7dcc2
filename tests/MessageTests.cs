/*
 * Tests for Message text, priority ranges, how a priority collection picks the colours and label
 * for a priority number, and the designer form of that collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using Xunit;

namespace CyveDex.Logic.Message.Tests
{
	public class MessageTests
	{
		[Fact]
		public void MessageTextGivesTimestampPrioritySourceAndText()
		{
			DateTime time = new DateTime(2026, 12, 13, 15, 4, 5);
			Message message = new Message("Too Hot", "Temp", 2, time);

			// ToString without a format uses the timestamp's default text, then priority, source
			// and text, each separated by one space.
			Assert.Equal(time + " 2 Temp Too Hot", message.ToString());
			Assert.Equal("2026-12-13 15:04 2 Temp Too Hot", message.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
		}

		[Fact]
		public void PriorityRangeListsNumbersRangesAndOpenEnds()
		{
			// A range is a comma list of single numbers, "a-b" spans with both ends included, and
			// "n-" spans with no upper end.
			Assert.True(Priority.IsInRange(1, "0-2,5,10-"));
			Assert.True(Priority.IsInRange(5, "0-2,5,10-"));
			Assert.True(Priority.IsInRange(12, "0-2,5,10-"));
			Assert.False(Priority.IsInRange(3, "0-2,5,10-"));
			Assert.False(Priority.IsInRange(7, "0-2,5,10-"));
			// Null or empty ranges cover no number.
			Assert.False(Priority.IsInRange(0, null));
			Assert.False(Priority.IsInRange(0, ""));
			// Parts that do not parse, such as "x" or "a-3", are skipped and the parts after them
			// are still checked.
			Assert.True(Priority.IsInRange(4, "x,a-3,4"));
			Assert.False(Priority.IsInRange(1, "x,a-3"));
			Assert.True(new Priority { Range = "3-4" }.IsInRange(4));
		}

		[Fact]
		public void FirstCoveringPriorityGivesColoursAndLabel()
		{
			PriorityCollection priorities = new PriorityCollection(new[] {
				new Priority { Range = "1-2", Text = "Warning", BackColor = Color.Yellow, TextColor = Color.Black },
				new Priority { Range = "2", Text = "Alarm", BackColor = Color.Red } });
			Color back, text;
			string label;

			// Priority 2 is covered by both entries; the first one, Warning, is the one that
			// counts.
			Assert.True(priorities.GetPriorityInfo(2, out back, out text, out label));
			Assert.Equal(new object[] { Color.Yellow, Color.Black, "Warning" }, new object[] { back, text, label });

			// When no entry covers the number, the result is false, both colours are Color.Empty,
			// and the label is the number itself.
			Assert.False(priorities.GetPriorityInfo(7, out back, out text, out label));
			Assert.Equal(new object[] { Color.Empty, Color.Empty, "7" }, new object[] { back, text, label });

			// An empty collection covers every number and labels it "All".
			Assert.True(new PriorityCollection().GetPriorityInfo(9, out back, out text, out label));
			Assert.Equal("All", label);
		}

		[Fact]
		public void DesignerWritesCollectionAsConstructorThatRebuildsIt()
		{
			PriorityCollection priorities = new PriorityCollection(new[] {
				new Priority { Range = "1", Text = "High" }, new Priority { Range = "2-", Text = "Low" } });

			// The collection's type converter turns it into an InstanceDescriptor, and invoking
			// that descriptor builds an equal collection.
			InstanceDescriptor descriptor = (InstanceDescriptor)TypeDescriptor.GetConverter(priorities)
				.ConvertTo(priorities, typeof(InstanceDescriptor));
			PriorityCollection rebuilt = (PriorityCollection)descriptor.Invoke();

			Assert.Equal(2, rebuilt.Count);
			Assert.Equal("High", rebuilt[0].Text);
			Assert.Equal("2-", rebuilt[1].Range);
		}
	}
}
