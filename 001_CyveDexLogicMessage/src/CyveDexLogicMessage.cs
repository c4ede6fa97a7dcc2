using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

using CyveDex.Channels;
using CyveDex.Controls;
using CyveDex.Values;

using System.Windows.Forms;
using System.Reflection;

using AxMediaPlayer;

namespace CyveDex.Logic.Message
{
	/// <summary>
	/// Priority controls when/if a message is displayed
	/// </summary>
	[TypeConverter(typeof(ObjectTypeConverter))]
	[DefaultProperty("Range")]
	public class Priority : SubObjectBase
	{
		Color backColor;	// Should be Empty for default
		Color textColor;	// Should be Empty for default
		string range;		// Should be "0-" for default
		string text;		// Should be "All" for default

		public Priority()
		{
			backColor = Color.Empty;
			textColor = Color.Empty;
			range = "0-";
			text = "All";
		}

        #region Attributes
		[Category("Priority")]
		[Description("Message Back Color")]
		public System.Drawing.Color BackColor
		{
			get {return backColor;}
			set {if(backColor != value) {backColor = value; OnPropertyChanged("BackColor");}}
		}

		private bool ShouldSerializeBackColor()	{return backColor != Color.Empty;}

		public void ResetBackColor()	{		backColor = Color.Empty;	}

		[Category("Priority")]
		[Description("Message Text Color")]
		public System.Drawing.Color TextColor
		{
			get {return textColor;}
			set {if(textColor != value) {textColor = value; OnPropertyChanged("TextColor");}}
		}

		private bool ShouldSerializeTextColor()	{return textColor != Color.Empty;}

		public void ResetTextColor()	{		textColor = Color.Empty;	}

		[Category("Priority")]
		[Description("Priority Range")]
		[DefaultValue("0-")]
		public string Range
		{
			get {return range;}
			set {if(range != value) {range = value; OnPropertyChanged("Range");}}
		}

		[Description("Priority text")]
		[DefaultValue("All")]
		[Category("Priority")]
		public String Text
		{
			get {return text;}
			set {if(text != value) {text = value; OnPropertyChanged("Text");}}
		}
        #endregion

		/// <summary>
		/// Tests whether Priority falls in a comma-separated list of items, each "n" (exact), "a-b"
		/// (inclusive) or "a-" (a and above). For example "0-2,5,10-" accepts 1, 5 and 12 but not 3
		/// or 7. A null or empty Range always gives false.
		/// </summary>
		public static bool IsInRange(long Priority, string Range)
		{
			string thisRange = Range;
			bool inRange = false;
			
			if( thisRange == null || thisRange == "")
				return false;

			// Each pass takes the part before the next comma and drops it, with its comma, from
			// the remaining text, so the loop ends once all parts are used.
			while (thisRange.Length > 0)
			{
				int index;
				int sep;

				index = thisRange.IndexOf(",");
                if (index < 0)
                {
                    index = thisRange.Length;
                }

				string substr = thisRange.Substring(0, index);
				
				sep = substr.IndexOf("-");
				try
				{
					// A dash at position 0 is not taken as a range separator, so "-5" is parsed as
					// the single value -5.
					if(sep > 0)
					{
                        // Bounds are parsed as int and widened to long, so a bound beyond the int
                        // range throws and that part never matches.
                        long rangeMin = int.Parse(substr.Substring(0, sep));
						if (sep < substr.Length - 1)
						{
							long rangeMax = int.Parse(substr.Substring(sep+1));
							if(Priority >= rangeMin && Priority <= rangeMax)
							{
								inRange = true;
								break;
							}
						}
						else if(Priority >= rangeMin)
						{
							inRange = true;
							break;
						}
					}
					else
					{
                        long rangeVal = int.Parse(substr);
						if(rangeVal == Priority)
						{
							inRange = true;
							break;
						}
					}
				}
				catch{}

				// Past the last comma, index equals the length, so removing index+1 characters
				// would throw.
				if(index < thisRange.Length)
					thisRange = thisRange.Remove(0, index+1);
				else
					thisRange = thisRange.Remove(0, index);
			}
			return inRange;
		}

        public bool IsInRange(long PriorityValue)
        {
            return IsInRange(PriorityValue, this.range);
        }
	}

	/// <summary>
	/// Recorder logs a channel with a message with the current priority set
	/// </summary>
	[Serializable]	// Required by .NET serialization
	[LicenseProvider(typeof(Threshold.LicenseProvider))] // This section will generate the .licx file
	public class Recorder : CyveDex.Channels.Channel, ISerializable
	{
		string	source = "";
		string destination = "";
		string source_text = "";
		int priority = 0;

		// Objects
		IChannel source_object = null;
		IChannel destination_object = null;

		// Event handlers
		ValueChangedEventHandler source_value_changed_handler = null;

		public Recorder()
			: base()
		{
			// This section will generate the .licx file
			System.ComponentModel.License lic = null;

			// Check for a valid license, Note: this will show a message box in design mode if the license is not found 
			lic = System.ComponentModel.LicenseManager.Validate(this.GetType(),this);
			// The license object is only used to pass validation, so it is disposed of straight
			// away.
			if(lic != null)
			{	// count only matters for development license
				lic.Dispose();
				lic = null;
			}

			source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);
		}
        #region ISerializable Members
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        protected new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Source", source);
            info.AddValue("Destination", destination);
            info.AddValue("SourceText", source_text);
            info.AddValue("Priority", priority);
        }

        /// <summary>
        /// Each field is read in its own try block. A stream saved without one of these entries
        /// still loads, and the missing field keeps its initial value.
        /// </summary>
        protected Recorder(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Validate our license and get an actual object to be safe!
            System.ComponentModel.License lic = null;

            // Check for a valid license, Note: this will show a message box in design mode if the license is not found 
            lic = System.ComponentModel.LicenseManager.Validate(this.GetType(), this);
            if (lic != null)
            {	// count only matters for development license
                lic.Dispose();
                lic = null;
            }

            source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);
            try
            {
                source = (string)info.GetValue("Source", typeof(string));
            }
            catch {;}

            try
            {
                destination = (string)info.GetValue("Destination", typeof(string));
            }
            catch {;}

            try
            {
                source_text = (string)info.GetValue("SourceText", typeof(string));
            }
            catch {;}

            try
            {
                priority = (int)info.GetValue("Priority", typeof(int));
            }
            catch {;}
        }
        #endregion

		// Members
        #region Connect and Disconnect
        public override void Connect()
        {
            base.Connect();
            lock (this)	// Prevent clash when value is set
            {
                // A local lookup comes first, and the ObjectSearch event is only tried when it
                // finds nothing. Objects that are not Channels resolve to null.
                source_object = this.FindObject(source) as Channel;
                if (source_object == null)
                {
                    source_object = this.OnObjectSearch(source) as Channel;
                }

                // Destination is only resolved when a source exists. Without a source no handler
                // is attached, so nothing would ever be sent to it.
                if (source_object != null)
                {
                    destination_object = this.FindObject(destination) as Channel;
                    if (destination_object == null)
                    {
                        destination_object = this.OnObjectSearch(destination) as Channel;
                    }
                    source_object.ValueChanged += source_value_changed_handler;
                }
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            lock (this)	// Prevent clash when value is set
            {
                if (source_object != null)
                {
                    source_object.ValueChanged -= source_value_changed_handler;
                    source_object = null;
                    destination_object = null;
                }
            }
        }
        #endregion

        private void Source_OnValueChanged(IChannel sender, Value newVal)
		{
			lock(this)	// Prevent clash when value is set
			{
				// Built inside the lock, so the Value and Destination updates for one change are
				// not interleaved with a concurrent Connect, Disconnect or another change.
				Message message = new Message(newVal.ToString(), source_text, priority);

				Value = message;

				if(destination_object != null)
				{
					// This runs while this object's lock is held, so handlers on the destination
					// that lock this object from another thread can deadlock.
					destination_object.Value = message;	// This invokes the ValueChanged event
				}
			}
		}

		// Attributes
		public string Source
		{
			get {return source;}
			set {if(source != value) {source = value; this.OnPropertyChanged("Source");}}
		}

		public string Destination
		{
			get {return destination;}
			set {if(destination != value) {destination = value; this.OnPropertyChanged("Destination");}}
		}

		public string SourceText
		{
			get {return source_text;}
			set {if(source_text != value) {source_text = value; this.OnPropertyChanged("SourceText");}}
		}

		public int Priority
		{
			get {return priority;}
			set {if(priority != value) {priority = value; this.OnPropertyChanged("Priority");}}
		}
	}

	/// <summary>
	/// Represents the sound part of the HMI, plays assigned Wave files
	/// </summary>
	public class Sound : System.ComponentModel.Component, IConnectable
	{
		// Value
		Value	value;		// Should be Values.False for default
		string	soundFile;	// Should be Empty for default
		string	source;		// Should be Empty for default
		IChannel	sourceChannel;
		bool mute;		// Should be false for default
		bool repeat;	// Should be false for default
		string	range;		// Should be "0-" for default

		// Local
		bool on;
		bool playing;
		/// <summary>
		/// Counts value changes that arrived while a sound was already playing. Each one adds one
		/// more play when the current play ends (only used when Repeat is false).
		/// </summary>
		int repeatCount;	// How many more times to repeat the sound?
		SoundModule module;

		// Event handlers
		ValueChangedEventHandler srcHdlr;

		// Member variables
		private System.ComponentModel.Container components = null;

		// Constructors
		public Sound(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			Initialise();
		}

		public Sound()
		{
			///
			/// This call is required by the Windows.Forms Component Designer.
			///
			InitializeComponent();

			Initialise();
		}

		private void Initialise()
		{
			// SoundModule is a UserControl that hosts the player, and BeginInvoke on it queues
			// Play on its thread.
			module = new SoundModule();

			value = Values.Values.False;
			soundFile = "";
			source = "";
			sourceChannel = null;
			mute = false;
			repeat = false;
			range = "0-";
			repeatCount = 0;
			playing = false;
			on = false;

			// The handler is attached once here. OnPlayingChanged drives both the repeat loop and
			// the play-count loop.
			module.PlayingChanged += new SoundModule.PlayingChangedEventHandler(OnPlayingChanged);
			srcHdlr = new ValueChangedEventHandler(OnSourceChanged);
		}

		/// <summary>
		/// Unhooks the source channel and disposes the hidden player.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				SourceChannel = null;
				module.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			//
			// Sound
			//
			components = new System.ComponentModel.Container();
		}
		#endregion

		// Attributes
		/// <summary>
		/// Gets and sets the value of the GUI element
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CyveDex.Values.Value Value
		{
			get { return value; }
			set 
			{
				// Only a changed value is handled. Setting the same Value again neither starts a
				// play nor adds a repeat.
				if(this.value != value)
				{
					bool doPlay = false;
					this.value = value;

                    lock (this)	// Prevent clash when value is set
					{
						this.on = IsValueOn();

						if(on && !mute)
						{
							if(!playing)
							{	// Not already playing, Start Play
								playing = true;
                                doPlay = true;
							}
							else
							{	// Already playing, do repeat if extendable and not on repeat
								// With Repeat on, the sound replays anyway while on, so counting
								// extra plays would only add plays after the value goes off.
								if(!repeat)
									repeatCount++;
							}
						}
					} // End of lock
					// Play must be called outside the lock otherwise there can be deadlock with the EndPlay method
					if(doPlay)
					{
						// Queued asynchronously so that the PlayingChanged callback runs without
						// this thread still holding the lock.
						module.BeginInvoke(new System.Windows.Forms.MethodInvoker(module.Play));
					}

					this.OnPropertyChanged("Value");
				}
			}
		}

		[EditorAttribute(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string SoundFile
		{
			get {return soundFile;}
			set 
			{
				if(soundFile != value) 
				{
					this.soundFile = value;

                    lock (this)	// Prevent clash when value is set
					{
						// Opening the file is done under the lock so it cannot overlap a play
						// started from Value or Repeat.
						module.SetUpFile(soundFile);
					} // End of lock
					this.OnPropertyChanged("SoundFile");
				}
			}
		}

		/// <summary>
		/// Gets the value of the objects value and updates its own value in the SourceChanged event
		/// </summary>
		[Description("Gets or sets the object that is the Source of the object's value")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CyveDex.Channels.IChannel SourceChannel
		{
			get { return sourceChannel; }
			set 
			{ 
				if(sourceChannel != value)
				{
					if(sourceChannel != null)
					{
						sourceChannel.ValueChanged -= srcHdlr;	// Disconnect event handler
					}

					sourceChannel = value;

					if(sourceChannel != null)
					{
						sourceChannel.ValueChanged += srcHdlr;	// Connect event handler
						// Copying the current source value here can start playback right away if
						// the source is already on.
						this.Value = sourceChannel.Value;		// Set the channel state using the source state
					}
					this.OnPropertyChanged("SourceChannel");	// to notify the UI changed
				}
			}
		}

		[DefaultValue("")]
		[Description("Gets or sets the name of the channel to be the object's Source")]
		public string Source
		{
			get {return source;}
			set 
			{
				if(source != value) 
				{
					this.source = value;
					OnPropertyChanged("Source");			// to update the UI
				}
				// Always try to resolve the object

				// Note: The UI regenerates the object by reloading the site so this always needs resolving
				this.SourceChannel = this.OnObjectSearch(source) as IChannel;
			}
		}

		/// <summary>
		/// Gets or sets whether the sound is to be mute, that is no sound at all is played if true
		/// </summary>
        [DefaultValue(false)]
        public bool Mute
        {
			get { return mute; }
			set 
			{
				if(mute != value)
				{
					mute = value;
                    // Muting clears any queued plays, so nothing resumes automatically after an
                    // unmute except through Repeat.
                    if (mute)
                    {
                        repeatCount = 0;
                        if (playing)
                        {
                            module.Stop();
                        }
                    }
                    else
                    {
                        // Unmuting only resumes continuous repeat. A one-off alarm that was
                        // silenced is not replayed.
                        if (repeat && on)
                        {
                            module.Play();
                        }
                    }
					this.OnPropertyChanged("Mute");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the sound should be repeated while the value is at the assigned level
		/// </summary>
		[DefaultValue(false)]
		public bool Repeat
		{
			get { return repeat; }
			set 
			{
				if(repeat != value)
				{
                    lock (this)
                    {	// Prevent clash when value is set
                        repeat = value;

                        // Switching to Repeat drops any queued plays, because the continuous loop
                        // takes their place.
                        if (repeat)
                        {
                            repeatCount = 0;
                        }

                        // Starts the loop at once if the value is already on and nothing is
                        // playing.
                        if (!mute && repeat && on && !playing)
                        {
                            module.Play();
                        }
                    }
					this.OnPropertyChanged("Repeat");
				}
			}
		}

		/// <summary>
		/// Gets or sets the range of priority in which the object is to play the sound
		/// </summary>
		[DefaultValue("0-")]
		public string Range
		{
			get { return range; }
			set 
			{
				if(range != value)
				{
                    lock (this)
                    {	// Prevent clash when value is set
                        range = value;
                    }
					this.OnPropertyChanged("Range");
				}
			}
		}

		// Methods
		private bool IsValueOn()
		{	// Determine if the object's value should be considered to be on
			if(this.value is Logic.Message.Message)
			{
				// Messages outside Range count as off even if other code would treat them as true.
				return Priority.IsInRange(((Logic.Message.Message)this.value).Priority, range);
			}
			else
			{
				IConvertible boolVal = this.value as IConvertible;
				// ToBoolean is given a null format provider, and values that are not IConvertible
				// count as off.
				return (boolVal != null && boolVal.ToBoolean(null));
			}
		}

		private void OnSourceChanged(IChannel source, Value newValue)	// use ValueChanged handler
		{
			Value = newValue;
		}

		private void OnPlayingChanged(bool Playing)
		{	// Get control back from the SoundModule
			bool doPlay = false;

			// This is set before taking the lock, so the Value setter can see the new state
			// slightly earlier.
			playing = Playing;

            lock (this)	// Prevent clash when value is set
			{
				if(playing == false)
				{	// Stopped Playing
					// With Repeat on, the sound replays while on is true and not muted, and once on
					// is false or Mute stops it the loop ends.
					if(repeat)
					{	// Should repeat, even a repeat signal that has since gone off
						if(on && !mute)
						{
							doPlay = true;
						}
					}
					else if(repeatCount > 0)
					{	// Should do a fixed number of repeats
						// Each finished play uses up one queued play, so N changes during playback
						// produce N further plays.
						repeatCount--;
						doPlay = true;
					}
				}
			} // End of lock
			// Play must be called outside the lock otherwise there can be deadlock with the EndPlay method
			if(doPlay)
			{
				module.Play();
			}
		}

		#region Event Handlers and Internal Methods
		// Optional Event Handlers
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event ObjectSearchEventHandler ObjectSearch;

		/// <summary>
		/// All objects use this to find other objects by name.
		/// Should only be called by Connect()
		/// </summary>
		/// <param name="ObjectName">Name of the target object</param>
		/// <returns>Object we are looking for or NULL</returns>
		protected object OnObjectSearch(string ObjectName)
		{
			// Invoke delegate to find object
			if(ObjectSearch != null)
				return ObjectSearch(ObjectName);
			else
				return null;
		}

		/// <summary>
		/// To allow referencing within a user control, this is called by the inner GUI object
		/// </summary>
		/// <param name="ObjectName"></param>
		/// <returns></returns>
		public virtual object FindObject(string ObjectName)
		{	
			return null;
		}

		public virtual void Connect()
		{
			if(source != "")
			{
				// So long we have a source, we can connect
				this.SourceChannel = this.OnObjectSearch(source) as IChannel;
			}
		}
		public virtual void Disconnect()
		{
			if(sourceChannel!=null)
			{	// Remove all references to other objects
				this.SourceChannel = null;
			}
		}
		#endregion

		#region SoundModule class
		/// <summary>
		/// Hidden host for the Media Player ActiveX control. AutoStart is off so that opening a
		/// file does not start playing it, and play-state events are turned on so stop
		/// notifications come back.
		/// </summary>
		private class SoundModule : System.Windows.Forms.UserControl
		{
			public delegate void PlayingChangedEventHandler(bool Playing);
			PlayingChangedEventHandler playingChangedHandler;

			public event PlayingChangedEventHandler PlayingChanged
			{add{playingChangedHandler += value;}
		 	 remove{playingChangedHandler -= value;}}

			AxMediaPlayer.AxMediaPlayer	player;
			bool reportingFailure;	// A failed play is being reported to Sound

			public SoundModule()
			{
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Sound));
				this.player = new AxMediaPlayer.AxMediaPlayer();
				((System.ComponentModel.ISupportInitialize)(this.player)).BeginInit();
				// 
				// player
				// 
				this.player.Enabled = true;
				this.player.Name = "player";
				this.player.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("player.OcxState")));
				this.player.TabIndex = 0;
				this.player.Visible = false;
				this.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.player});
				this.player.PlayStateChange += new AxMediaPlayer._MediaPlayerEvents_PlayStateChangeEventHandler(this.playStateChange);
				((System.ComponentModel.ISupportInitialize)(this.player)).EndInit();

				// Additional init
				this.player.AutoStart = false;
				this.player.SendPlayStateChangeEvents = true;
			}

			private void playStateChange(object sender, AxMediaPlayer._MediaPlayerEvents_PlayStateChangeEvent e)
			{
				if(playingChangedHandler!=null)
				{	// PlaysStateChangeEvents is MP_STOPPED
					// Every state other than stopped, including paused, is reported as playing.
					bool playing = !(((AxMediaPlayer.AxMediaPlayer)sender).PlayState == MediaPlayer.MPPlayStateConstants.mpStopped);
					playingChangedHandler(playing);
				}
			}

			public void SetUpFile(string file)
			{
				this.player.Open(file);
				this.player.Name = file;
			}

			public void Play()
			{
				// An unassigned file is a no-op, and in that case no PlayingChanged event is
				// raised.
				if(player.FileName != "")
				{
					try
					{
						this.player.Play();
					}
					catch(Exception ex) // This is due to corrupt file
					{	// Note: We need to generate an event to allow the app to display a message but always stop play
						System.Diagnostics.Trace.WriteLine(ex.Message, "Play Sound exception");
						// Raising "not playing" lets Sound clear its playing flag. With Repeat on
						// that calls Play again straight away, whose failure is not raised again.
						if(!reportingFailure)
						{
							reportingFailure = true;
							playingChangedHandler(false);
							reportingFailure = false;
						}
					}
				}
				//else file is unassigned
			}
			public void Stop()
			{
				this.player.Stop();
			}
		}
		#endregion
	}

	/// <summary>
	/// Represents the data logger, writes all changed values of the source channel into a txt file
	/// "file_path" is file path. Define Time Format as "yyyy/MM/dd HH:mm:ss fff" in default.
	/// </summary>
	[Serializable]	// Required by .NET serialization
	public class TextLog : CyveDex.Channels.Channel, ISerializable
	{
		string source = "";
		string file_path = "";
		string format = "yyyy/MM/dd HH:mm:ss fff";

		// Objects
		IChannel		source_object = null;

		// Event handlers
		ValueChangedEventHandler source_value_changed_handler = null;

		// Filestream Object
		StreamWriter stream = null;

		DateTimeFormatInfo dateInfo;

		public TextLog()
		{
			source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);

			// Specify Time Format 
			dateInfo = (DateTimeFormatInfo)DateTimeFormatInfo.CurrentInfo.Clone();
		}
        #region ISerializable Members
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }
        protected new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Source", source);
            info.AddValue("FilePath", file_path);
            info.AddValue("Format", format);
        }

        protected TextLog(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);
            // Specify Time Format 
            dateInfo = (DateTimeFormatInfo)DateTimeFormatInfo.CurrentInfo.Clone();
            // The names are read in one try block, so if "Source" is missing, FilePath and Format
            // are not read either and a message box is shown.
            try
            {
                source = info.GetString("Source");
                file_path = info.GetString("FilePath");
                format = info.GetString("Format");
            }
            catch (SerializationException)
            {
                MessageBox.Show(@"Configuration is missing a property for " + this.GetType());
            }
        }
        #endregion

		// Members
        #region Connect and Disconnect
        public override void Connect()
        {
            base.Connect();
            lock (this)	// Prevent clash when value is set
            {
                source_object = this.FindObject(source) as Channel;
                if (source_object == null)
                {
                    source_object = this.OnObjectSearch(source) as Channel;
                }
                if (source_object != null)
                {
                    source_object.ValueChanged += source_value_changed_handler;
                }
                
                //create log file!!
                stream = new StreamWriter(file_path, true, Encoding.UTF8);
                if (stream != null)
                    stream.AutoFlush = true;
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();

            if (source_object != null)
            {
                source_object.ValueChanged -= source_value_changed_handler;
                source_object = null;
            }

            lock (this)	// Prevent clash with a write in the Value setter
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
        }
        #endregion

        private void Source_OnValueChanged(IChannel sender, Value newVal)
		{
			Value = newVal;
		}

		[Category("Numeric")]
		[Description("Format of channel.  This is used to convert the value to text. Eg. d,D,f,F,g,G,t,T,u,U")]
		public string Format
		{
			get {return format;}
			set {if(format != value) {format = value; this.OnPropertyChanged("Format");}}
		}
        
		public string Source
		{
			get {return source;}
			set {if(source != value) {source = value; this.OnPropertyChanged("Source");}}
		}

		public string FilePath
		{
			get {return file_path;}
			set {if(file_path != value) {file_path = value; this.OnPropertyChanged("FilePath");}}
		}

		public override Value Value
		{
			get {return base.Value;}
			set 
			{
				base.Value = value;
				// The base value is always updated, but a null value is never written to the log.
				if(value != null)		// Only write valid values to the file
				{
					lock(this)		// Prevent clash when value is set
					{
						if (stream != null)
							stream.WriteLine(value.ToString(format, dateInfo));
					} // End of lock
				}
			}
		}
	}

	/// <summary>
	/// Represents a change in value from one physical state to another (at or around thresholds)
	/// </summary>
	[Serializable]	// Required by .NET serialization
	[LicenseProvider(typeof(Threshold.LicenseProvider))] // This section will generate the .licx file
	public class Threshold : CyveDex.Channels.Channel, ISerializable
	{
		string	source			= "";
		string	destination		= "";
		string	source_text		= "";
		int priority			= 0;
		Value	level			= null;

		/// <summary>
		/// This starts as "equal", which the handler treats like "under", so the first value above
		/// Level raises Text.
		/// </summary>
		private Threshold.states state = Threshold.states.equal;

		private string text = "";
		private string returnText = "";


		// Objects
		IChannel source_object = null;
		IChannel destination_object = null;

		// Event handlers
		ValueChangedEventHandler source_value_changed_handler = null;

		public Threshold()
			: base()
		{
			// This section will generate the .licx file
			System.ComponentModel.License lic = null;

			// Check for a valid license, Note: this will show a message box in design mode if the license is not found 
			lic = System.ComponentModel.LicenseManager.Validate(this.GetType(),this);
			if(lic != null)
			{	// count only matters for development license
				lic.Dispose();
				lic = null;
			}

			source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);
		}
        #region ISerializable Members
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }
        protected new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Source", source);
            info.AddValue("Destination", destination);
            info.AddValue("SourceText", source_text);
            info.AddValue("Priority", priority);
            info.AddValue("Level", level);
            info.AddValue("Text", text);
            info.AddValue("ReturnText", returnText);
        }

        protected Threshold(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Validate our license and get an actual object to be safe!

            System.ComponentModel.License lic = null;

            // Check for a valid license, Note: this will show a message box in design mode if the license is not found 
            lic = System.ComponentModel.LicenseManager.Validate(this.GetType(), this);
            if (lic != null)
            {	// count only matters for development license
                lic.Dispose();
                lic = null;
            }

            source_value_changed_handler = new ValueChangedEventHandler(Source_OnValueChanged);

            try
            {
                source = info.GetString("Source");
                destination = info.GetString("Destination");
                source_text = info.GetString("SourceText");
                priority = info.GetInt32("Priority");
                level = (Value)info.GetValue("Level", typeof(Value));
                text = info.GetString("Text");
                returnText = info.GetString("ReturnText");
            }
            catch (SerializationException)
            {
                MessageBox.Show(@"Configuration is missing a property for " + this.GetType());
            }
        }
        #endregion

		// Members
        #region Connect and Disconnect
        public override void Connect()
        {
            base.Connect();
            lock (this)	// Prevent clash when value is set
            {
                source_object = this.FindObject(source) as Channel;
                if (source_object == null)
                {
                    source_object = this.OnObjectSearch(source) as Channel;
                }

                if (source_object != null)
                {
                    destination_object = this.FindObject(destination) as Channel;
                    if (destination_object == null)
                    {
                        destination_object = this.OnObjectSearch(destination) as Channel;
                    }
                    source_object.ValueChanged += source_value_changed_handler;
                }
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            lock (this)	// Prevent clash when value is set
            {
                if (source_object != null)
                {
                    source_object.ValueChanged -= source_value_changed_handler;
                    source_object = null;
                    destination_object = null;
                }
            }
        }
        #endregion

        private void Source_OnValueChanged(IChannel sender, Value newVal)
		{
			lock(this)	// Prevent clash when value is set
			{
				// Level can be null when it has not been set, and the result then depends on how
				// Value.CompareTo handles null.
				int compare = newVal.CompareTo(level);
				
                if (state == states.over)
				{
					if(compare < 0)
					{
						state = states.under;
						// An empty ReturnText still switches the state to "under" but sends no
						// message. Text works the same way.
						if(returnText.Length > 0)
						{
							Message message = new Message(returnText, source_text, priority);
							Value = message;
							if(destination_object != null)
							{
								destination_object.Value = message;	// This invokes the ValueChanged event
							}
						}
					}
				}
				else
				{
					if(compare > 0)
					{
						state = states.over;
						if(text.Length>0)
						{
							Message message = new Message(text, source_text, priority);

							Value = message;

							if(destination_object != null)
							{
								destination_object.Value = message;	// This invokes the ValueChanged event
							}
						}
					}
				}
			}	// End of lock
		}

		// Attributes
		public string Source
		{
			get {return source;}
			set {if(source != value) {source = value; this.OnPropertyChanged("Source");}}
		}

		public string Destination
		{
			get {return destination;}
			set {if(destination != value) {destination = value; this.OnPropertyChanged("Destination");}}
		}

		public string SourceText
		{
			get {return source_text;}
			set {if(source_text != value) {source_text = value; this.OnPropertyChanged("SourceText");}}
		}

		public int Priority
		{
			get {return priority;}
			set {if(priority != value) {priority = value; this.OnPropertyChanged("Priority");}}
		}

		public Value Level
		{
			get {return level;}
			set {if(level != value) {level = value; this.OnPropertyChanged("Level");}}
		}

		public string Text
		{
			get {return text;}
			set {if(text != value) {text = value; this.OnPropertyChanged("Text");}}
		}

		public string ReturnText
		{
			get {return returnText;}
			set {if(returnText != value) {returnText = value; this.OnPropertyChanged("ReturnText");}}
		}

        #region LicenseProvider
		public class LicenseProvider : System.ComponentModel.LicenseProvider
		{
			private class License : System.ComponentModel.License
			{
				private string key;
				public License(string key)
				{
					this.key = key;
				}

				public override string LicenseKey
				{
					get { return key;}
				}

				public override void Dispose()
				{
				}
			}

			/// <summary>
			/// At design time the key is read from the registry. If that key is not accepted, a
			/// licence form is shown and the registry is read again. An accepted key is then saved
			/// into the licence context. At run time the saved key is checked, and a mismatch
			/// throws when exceptions are allowed; otherwise a "None" license is returned.
			/// </summary>
			public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
			{
				License lct = null;

				// When the context is null, null is returned, which makes validation fail.
				if(context != null)	// In the design environment context will not be null
				{
					string key = null;

					if(context.UsageMode == LicenseUsageMode.Designtime)
					{
						// obtain the license key from the registry
						Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RHS Dordano\\CyveDex.Logic.Message");
						if(rk != null)
						{
							key = rk.GetValue("RegKey") as string;
						}

						if(key == null || (key != "<registration-key-1>" && key != "<registration-key-2>"))
						{
							new LicenceForm("CyveDex.Logic.Message").ShowDialog();

							// obtain the license key from the registry (again since it has already written to it)
							rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RHS Dordano\\CyveDex.Logic.Message");
							if(rk != null)
							{
								key = rk.GetValue("RegKey") as string;
							}
						}

						if(key != null)
							if(key == "<registration-key-1>" || key == "<registration-key-2>")
						{
							key = "<licence-guid>";
						}

						// The value saved here is either the mapped key or the raw registry value,
						// which may be null.
						context.SetSavedLicenseKey(typeof(Threshold), key);	// The key is a GUID string
					}

					if(key == null)
						key = context.GetSavedLicenseKey(typeof(Threshold), null);

					if(key == "<licence-guid>")	// Check GUID
					{
						lct = new License("Run");	// "Run" is the name of the resource for the image
					}
					else
					{
						if(allowExceptions && context.UsageMode != LicenseUsageMode.Designtime)
						{
							throw new LicenseException(type,instance,
								type.FullName + ": Invalid Licence Key - Please contact www.vendor.example"); 
						}
						else
						{
							lct = new License("None");
						}
					}
				}

				return lct;
			}
		}
        #endregion

		private enum states
		{
			under = 0,
			equal = 1,
			over = 2
		}
	}
}
