using System;
using System.ComponentModel;

using CyveDex;
using CyveDex.Channels;
using CyveDex.Values;

namespace CyveDex.Logic.Message
{
	///	<summary>
	///	Class that represents a Voice Unit in CyveDex.
	///	</summary>

	/// <remarks>
	/// These classes are specifically oriented for use in external mount-points, 
	/// like Logic and Sender.For independent modules.
	/// </remarks>

	public class Voice : System.ComponentModel.Component, IConnectable
	{
		
		///	<summary> 
		///	Required designer variable.
		///	</summary>
		private System.ComponentModel.Container components = null;

		#region ObjectProperties

		Value value;
		string source;
		IChannel sourceChannel;
		bool mute;
		string range;
		
		SpeechLib.SpVoiceClass voice;
		ValueChangedEventHandler srcHdlr;
		#endregion ObjectProperties

		#region ConstructorStuff
		///	<summary>
		///	Constructor that takes an IContainer as an argument.
		///	</summary>
		///	<remarks>
		///	<para>
		///	Use this constructor when the voice is wrapped in a 
		///	container (NAClient or CyveDex.Logic).</para>
		///	</remarks>
		public Voice(System.ComponentModel.IContainer container)
		{
			///
			///	Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			//
			// Initialize Class State
			//
			Initialise();
		}

		///	<summary>
		///	Default Constructor 
		///	</summary>
		public Voice()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			//
			// Initialize Class State
			//
			Initialise();
		}

		///	<summary>
		///	Initialization of class attributes.
		///	</summary>
		private void Initialise()
		{
			value = Values.Values.NotConnected;
			source = "";
			sourceChannel = null;
			mute = false;
			// Keep in step with the DefaultValue attribute on Range.
			range = "0-";
			// One handler instance is created here so that the -= in SourceChannel removes exactly
			// the delegate that += added.
			srcHdlr = new ValueChangedEventHandler(OnSourceChanged);
			
			// If SAPI cannot start, voice stays null; every use below checks for null, so the
			// component then never speaks.
			try
			{
				voice = new SpeechLib.SpVoiceClass();
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("An error has occurred while trying to initialize SAPI 5.1.");
				voice = null;
			}
		}

		///	<summary>
		///	Required method for Designer support - do not modify 
		///	the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion ConstructorStuff

		#region Properties
		///	<summary>
		///	Message text (to speak).
		///	</summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Value Value
		{
			set {
				//	If the value is changed.
				if (this.value != value)
				{
					this.value = value;
					//	If not muted, speak the message.
					if (mute == false && voice != null)
					{
						if (this.value is Message)
						{
							Message m = this.value as Message;
							// Only messages whose priority falls within Range are spoken;
							// non-Message values skip this filter.
							if (Priority.IsInRange(m.Priority, range))
								voice.Speak(m.Text, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
						}
						else if (this.value != null)
						{
							// The async flag lets the setter return at once; later values queue
							// behind the current speech. A cleared (null) value is not spoken.
							voice.Speak(this.value.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
						}
					}
					// Raised for every changed value, even when muted or filtered out by Range.
					OnPropertyChanged("Value");
				}
			}
			get {
				return value;
			}
		}

		///	<summary>
		///	Object representing the source of the object's value.
		///	</summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Description("Gets or sets the object that is the Source of the object's value") ]
		public IChannel SourceChannel
		{
			set {
				//	If source channel has changed...
				if( sourceChannel != value )
				{
					//	If it existed, unsubscribe the event change from it.
					if( sourceChannel != null )
					{
						// Unsubscribe before replacing, or the old channel would keep pushing
						// values into this object.
						sourceChannel.ValueChanged -= srcHdlr;
					}
			
					//	Assigns the new object.
					sourceChannel = value;

					//	If the new object isn't null, subscribe the event change 
					//	from it.
					if( sourceChannel != null )
					{
						sourceChannel.ValueChanged += srcHdlr;
					}
			
					//	Raise the PropertyChanged event, warning that the object has 
					//	changed.
					OnPropertyChanged("SourceChannel");
				}
			}
			get {
				return sourceChannel;
			}
		}

		///	<summary>
		///	Name of the channel to be the object's Source.
		///	</summary>
		[ DefaultValue("") ]
		[ Description("Gets or sets the name of the channel to be the object's Source") ]
		public string Source
		{
			set {
				//	If it's a new value...
				if (source != value)
				{
					//	Set the new value.
					source = value;

					//	Do the OnPropertyChanged.
					OnPropertyChanged("Source");
				}
				// This runs even when the name is unchanged, so setting the same name again
				// re-resolves the channel. With no ObjectSearch handler the lookup yields null,
				// which unsubscribes from any current channel.
				SourceChannel = OnObjectSearch(source) as IChannel;
			}
			get {
				return source;
			}
		}
		
		///	<summary>
		///	Description of the voice used to speak.
		///	</summary>
		public string VoiceName
		{
			set {
				// If no installed voice matches the description, the voice stays as it is and no
				// event is raised.
				if ( voice != null && voice.Voice.GetDescription(0) != value )
				{
					SpeechLib.ISpeechObjectTokens tokens = voice.GetVoices("","");
					
					foreach (SpeechLib.ISpeechObjectToken token in tokens)
					{
						if (token.GetDescription(0).Equals(value))
						{
							voice.Voice = token as SpeechLib.SpObjectToken;
							OnPropertyChanged("VoiceName");
							break;
						}
					}
				}
			}
			get {
				// Returns null when SAPI failed to initialise.
				return voice != null ? voice.Voice.GetDescription(0) : null;
			}
		}

		///	<summary>
		///	Muted Messages aren't spoken.
		///	</summary>
		///	<value>True if muted, false otherwise.</value>
		[ DefaultValue(false) ]
		public bool Mute
		{
			set {
				//	If it's a new value...
				if (mute != value)
				{
					//	Set the new value.
					mute = value;

					// In SAPI, speaking null text with the purge flag stops the current utterance
					// and drops anything queued.
					if (mute == true && voice != null)
						voice.Speak(null, SpeechLib.SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);

					//	Do the OnPropertyChanged.
					OnPropertyChanged("Mute");
				}
			}
			get {
				return mute;
			}
		}

		///	<summary>
		/// Range of priority to play messages.
		///	</summary>
		/// <value>A string with the format 'number+'-'+number'.
		/// For example, for one return '11-30'.</value>
		[ DefaultValue("0-") ]
		public string Range
		{
			set {
				//	If it's a new value...
				if (range != value)
				{
					//	Lock for thread-safe operation.
					lock(this){
						//	Set the new value.
						range = value;
					}

					//	Do the OnPropertyChanged.
					OnPropertyChanged("Range");
				}
			}
			get {
				return range;
			}
		}

		#endregion Properties

		#region Methods

		private void OnSourceChanged(IChannel source, Value newValue)
		{
			// Routing through the Value setter applies the mute and range rules. It runs on
			// whichever thread raises the channel event.
			Value = newValue;
		}

		#endregion Methods

		#region PropertyChanged
		///	<summary>
		///	Manages the event notifications.
		///	</summary>
		public event PropertyChangedEventHandler PropertyChanged;
			
		///	<summary>
		///	Executes the PropertyChanged event when a property is changed.
		///	</summary>
		///	<param name="propertyName">Property name</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion PropertyChanged

		#region ObjectSearch

		///	<summary>
		///	Manages the object's searching algorithm.
		///	</summary>
		public event ObjectSearchEventHandler ObjectSearch;

		///	<summary>
		///	Executes the ObjectSearch event when a property needs find 
		///	another object.
		///	</summary>
		///	<param name="ObjectName">Object name</param>
		///	<returns>Searched object</returns>
		protected object OnObjectSearch(string ObjectName)
		{
			// With no handler attached, every lookup resolves to null.
			if (ObjectSearch == null)
				return null;
			return ObjectSearch(ObjectName);
		}

		///	<summary>
		///	Manages the object's searching algorithm.
		///	</summary>
		///	<param name="ObjectName">Object name</param>
		///	<returns>Searched object</returns>
		public virtual object FindObject(string ObjectName)
		{
			return null;
		}
		#endregion ObjectSearch

		#region IConnectable
		///	<summary>
		///	Connect the object to the observable objects of the value.
		///	</summary>
		public virtual void Connect()
		{
			// An empty name skips the lookup and leaves the current channel in place.
			if(source != "")
			{
				SourceChannel = OnObjectSearch(source) as IChannel;
			}
		}
	
		///	<summary>
		///	Disconnects the object of all for the observable ones.
		///	</summary>
		public virtual void Disconnect()
		{
			if (sourceChannel != null)
			{
				// Going through the property also unsubscribes the handler.
				SourceChannel = null;
			}
		}
		#endregion IConnectable
	}
}
