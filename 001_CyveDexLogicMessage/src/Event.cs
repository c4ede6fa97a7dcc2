using System;
using System.Drawing.Drawing2D;
using CyveDex.Channels;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using CyveDex.Values;

namespace CyveDex.Logic.Message
{
	[Serializable]
	public class Event : CyveDex.Channels.Channel, ISerializable
	{
		#region Class data
		/// <summary>
		/// A two-state latch, so a message is sent only on a change of state, never again for
		/// repeated equal values.
		/// </summary>
		enum states { under, over };			// Indicates if the source value has crossed its criteria

		private string			source = "";			// Name of channel to monitor for criteria
		private string			destination = "";	// Name of object to get message
        private int             priority;       // Message priority
		private IChannel		source_object;	// Source channel object
		private IChannel		destination_object;//Destination message object
		private string			source_text = "";	// Text for message recorded under system
		private states			state = states.under;			// OVER CRITERIA or UNDER CRITERIA
		private string			text = "";			// Text for message recorded under system, dispatched to destination object
		private string			returnText = "";		// Text for message recorded under system, dispatched to destination object
		private ValueChangedEventHandler source_value_changed_handler;	// Handler hooked to the source channel
		#endregion
		public Event() 
		{
			source_value_changed_handler = new ValueChangedEventHandler( Source_OnValueChanged );
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		protected void GetObjectData( SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Source", source);
			info.AddValue("Destination", destination);
			info.AddValue("SourceText", source_text);
			info.AddValue("Priority", priority);
			info.AddValue("Text", text);
			info.AddValue("ReturnText", returnText);
		}

		protected  Event( SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);
			try
			{
				source = info.GetString("Source");
				destination = info.GetString("Destination");
				source_text = info.GetString("SourceText");
				priority = info.GetInt32("Priority");
				text = info.GetString("Text");
				returnText = info.GetString("ReturnText");
			}
			catch (SerializationException)
			{
				// A missing entry leaves it and the ones after it at their initial values, with a
				// message box shown instead of the load failing.
				MessageBox.Show("Configuration is missing a property for " + GetType().ToString());
			}
		}
		#region LifeTime Management

		/// <summary>
		/// Finds the source and destination channels and hooks the source channel
		/// </summary>
		public override void Connect()
		{
			base.Connect();
			lock (this)
			{
				// The destination is only resolved when the source is found, so a missing source
				// leaves the event with no channel hooked.
				source_object = FindObject(source) as Channel;
				if (source_object == null)
					source_object = OnObjectSearch(source) as Channel;		// OnObjectSearch returns null if it cannot find it
				if (source_object != null)
				{
					destination_object = FindObject(destination) as Channel;
					if (destination_object == null)
						destination_object = OnObjectSearch(destination) as Channel;	// OnObjectSearch returns null if it cannot find it
					// Hooked inside the lock so that Source_OnValueChanged cannot run before
					// destination_object is set.
					source_object.ValueChanged += source_value_changed_handler;		// Hook the source channel events
				}
			}
		}

		/// <summary>
		/// Unhooks the source channel.
		/// </summary>
		public override void Disconnect()
		{
			base.Disconnect();
			lock (this)
			{
				// Both references are cleared together, so a later Connect finds both channels
				// again from their names.
				if(source_object!=null)
				{
					source_object.ValueChanged-= source_value_changed_handler;
					source_object = null;
					destination_object = null;
				}
			}
		}
		#endregion
		#region Channel event handlers
		/// <summary>
		/// Handles incoming values of the source channel. Sends Text when the value turns true
		/// and ReturnText when it turns back.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="newVal"></param>
		private void Source_OnValueChanged(IChannel sender, Value newVal)
		{
			Monitor.Enter(this);
			try
			{
				// Only a value equal to True counts as over; any other value counts as under. A
				// null newVal throws.
				bool over = (newVal.CompareTo(CyveDex.Values.Values.True) == 0);
				if (state == states.over)
				{
					if (!over)
					{
						state = states.under;
						// An empty ReturnText still switches the state back but sends nothing.
						if (returnText.Length > 0)
						{
							Message message = new Message(returnText, source_text, priority);
							// The message is stored as this channel's own Value and also sent to
							// the destination, which may be missing.
							Value = message;
							if (destination_object != null)
								destination_object.Value = message;
						}
					}
				}
				else
				{
					if (over)
					{
						state = states.over;
						if (text.Length > 0)
						{
							Message message = new Message(text, source_text, priority);
							Value = message;
							if (destination_object != null)
								destination_object.Value = message;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Name of source channel
		/// </summary>
		public string Source
		{
			set
			{
				// Changing the name has no effect on an existing connection until Disconnect and
				// Connect run again.
				if (source != value)
				{
					source = value;
					OnPropertyChanged("Source");
				}
			}
			get { return source; }
		}
		/// <summary>
		/// Name of message destination channel
		/// </summary>
		public string Destination
		{
			set
			{
				if (destination != value)
				{
					destination = value;
					OnPropertyChanged("Destination");
				}
			}
			get { return destination; }
		}
		/// <summary>
		/// Value for the source text of the message recorded in the system
		/// </summary>
		public string SourceText
		{
			set
			{
				if (source_text != value)
				{
					source_text = value;
					OnPropertyChanged("SourceText");
				}
			}
			get { return source_text; }
		}
        /// <summary>
        /// Priority of the Message
        /// </summary>
        public int Priority
        {
            set
            {
                if (priority != value)
                {
                    priority = value;
                    OnPropertyChanged("Priority");
                }
            }
            get { return priority; }
        }
		/// <summary>
		/// Message text sent when the source value crosses over the criteria value
		/// </summary>
		public string Text
		{
			set
			{
				if (text != value)
				{
					text = value;
					OnPropertyChanged("Text");
				}
			}
			get { return text; }
		}
		/// <summary>
		/// Message text sent when the source value crosses back under the criteria value
		/// </summary>
		public string ReturnText
		{
			set
			{
				if (returnText != value)
				{
					returnText = value;
					OnPropertyChanged("ReturnText");
				}
			}
			get { return returnText; }
		}
		#endregion
	}
}
