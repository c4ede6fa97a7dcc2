using System;
using CyveDex.Values;
using System.ComponentModel;

namespace CyveDex.Logic.Message
{
	// Class representing a Message
	[
	Serializable,
	ImmutableObject(true)
	]
	public class Message : Value
	{
		// Message Properties
		public string Text { get { return text; } }
		public string Source { get { return source; } }
		public int    Priority { get { return priority; } }
		public DateTime Timestamp { get { return timestamp; } }
		// Member Data
		private string		text;				// Text of the message
		private string		source;				// Source description / channel name
		private int			priority;			// Priority of message
		private DateTime	timestamp;			// Timestamp of message

		public Message(string text, string source, int priority)
		{
			this.text = text;						// Message text
			this.source = source;					// Source of message
			this.priority = priority;				// Priority level of message
			// Stamped with local time at construction, not when the message is displayed.
			this.timestamp = DateTime.Now;			// Timestamp when message was received
		}
		public Message(string text, string source, int priority, DateTime timestamp)
		{
			this.text = text;						// Message text
			this.source = source;					// Source of message
			this.priority = priority;				// Priority level of message
			this.timestamp = timestamp;				// Timestamp when message was received
		}

		public override string ToString() 
		{
			// Uses the current culture's default DateTime format; the overload below lets the
			// caller pick the timestamp format.
			return Timestamp + " " + Priority + " " + Source + " " + Text;
		}
		public override string ToString(string format, System.IFormatProvider formatProvider) 
		{
			return Timestamp.ToString(format, formatProvider) + " " + Priority + " " + Source + " " + Text;
		}
	}
}
