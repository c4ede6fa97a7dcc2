/*
 * Builds and runs a demonstration window for a message library. The constructor registers
 * channels, variables, sine-wave sources, thresholds, recorders and text logs by name in the
 * inherited `configuration`, and then calls `Connect` once every name is set. Each tab has its own
 * chain: a slider needle writes into a variable, thresholds or recorders watching that variable
 * post messages to a page-specific message channel, and `Display`, `Voice` and `Sound` components
 * read that channel. Checkbox handlers switch needles between manual and sine-wave input, filter,
 * mute and toggle recorder inputs, while timers reload the log files into text boxes and flip the
 * recorder inputs at random. `Main` shows a splash form and builds the main form on the first idle
 * event. Closing the form deletes the log files and disconnects the configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxSHDocVw;
using System.IO;
using System.Diagnostics;

using CyveDex.Logic.Channels;
using CyveDex.Channels;
using CyveDex.Demonstrations;
using CyveDex.Servers.Simulate;
using CyveDex.Controls;

namespace CyveDex.Logic.Message.Demonstration
{
	public class MessageDemo : DemoForm
	{
		/// <summary>
		/// Each file name starts with a backslash because it is appended directly to
		/// `Application.StartupPath`. The same combined path is used by the logger, the refresh
		/// code, the delete code and the Notepad buttons, so they must stay in step.
		/// </summary>
		private const string FILE_RAW_TEXT = @"\RawLog.txt";
		private const string FILE_MESSAGE_TEXT	= @"\MessageLog.txt";
		/// <summary>
		/// This file is deleted at startup and on close together with the two text logs.
		/// </summary>
		private const string FILE_MESSAGE_XML	= @"\MessageLogXML.txt";

		// Main form data
		private Button cmdShowProperties;
		private Label label1;
		private Label label2;
		/// <summary>
		/// Shared by `Main` and `AppIdle`: the splash form is shown in `Main` and closed once the
		/// main form exists.
		/// </summary>
		private static SplashForm splashForm					= null;
		/// <summary>
		/// Run without a main form at first; `AppIdle` assigns `MainForm`, and closing that form
		/// then ends `Application.Run`.
		/// </summary>
		private static ApplicationContext context;

		// Standard dial page
		private TabPage TabStandardDial;
		private Display msgDisplay;
		private System.ComponentModel.IContainer components;
		private Label label4;
		private Label label5;
		private CheckBox chkManualInput;
		private CheckBox chkHideTemp;
		private Button cmdClearDisplay;
		private CheckBox chkGridlines;
		private CheckBox chkHeadings;
		private ToolTip toolTip1;
		private GroupBox groupMsgDisplayInfo;
		private GroupBox groupMsgDisplayProperties;
		private Button cmdShowMsgDisplayInfo;
		private AxWebBrowser browseMsgDisplayInfo;

		// Text Log page
		private Label label8;
		private Button cmdShowTextLogInfo;
		private Label label7;
		private Label label9;
		private Button cmdRefreshRawTxtFile;
		private Button cmdRefreshMsgTxtFile;
		private TextBox txtTextLogMessages;
		private Button cmdClearRawTxtFile;
		private Button cmdClearMsgTxtFile;
		private TextBox txtTextLogRaw;
		private Slider sliderTempTextLog;
		private CheckBox chkManualInputTextLog;
		private Button cmdViewNotepadRawTxtFile;
		private Button cmdViewNotepadMsgTxtFile;
		private TabPage TabTextLog;
		private GroupBox groupTextLogInfo;
		private AxWebBrowser browseTextLogInfo;

		// Thresholds page
		private TabPage TabThresholds;

		// Recorder page
		private TabPage TabRecorder;
		private Button button1;
		private Button button2;
		private SliderMultiNeedle sliderDisplay;
		private GroupBox groupThresholdsInfo;
		private AxWebBrowser browseThresholdsInfo;
		private GroupBox groupRecorderInfo;
		private AxWebBrowser browseRecorderInfo;
		/// <summary>
		/// Fires every 2000 ms once the constructor enables it, reloading both log files into their
		/// text boxes.
		/// </summary>
		private System.Windows.Forms.Timer timerLoadLogFiles;
		private Label label10;
		private CheckBox chkRecorderManual;
		private Display msgDisplayRecorder;
		private CheckBox cmdFanOn;
		private CheckBox cmdEngineOn;
		private CheckBox cmdWaterOn;
		/// <summary>
		/// This timer and the engine, water and fan-speed timers all share the `timerRecorder`
		/// handler, which tells them apart by sender.
		/// </summary>
		private System.Windows.Forms.Timer timerRecorderFan;
		private System.Windows.Forms.Timer timerRecorderEngine;
		private System.Windows.Forms.Timer timerRecorderWater;
		private Slider sliderRecorder;
		private System.Windows.Forms.Timer timerFanSpeed;
		private Label label12;
		private Label label13;
		private CheckBox chkHideFanSpeed;
		private Label label14;
		private Slider sliderThresholdFanSpeed;
		private CheckBox chkThresholdManual;
		private Display msgDisplayThresholds;
		private PropertyGrid propertiesMessageDisplay;
		private TabPage TabVoice;
		private TabPage TabSound;
		private GroupBox groupVoiceInfo;
		private AxWebBrowser browseVoiceInfo;
		private GroupBox groupSoundInfo;
		private AxWebBrowser browseSoundInfo;
		private Button cmdShowVoiceInfo;
		private Button cmdShowSoundInfo;
		private Label label15;
		private Label label17;
		private Label label18;
		private Slider sliderFanSpeedVoice;
		private CheckBox chkManualInputVoice;
		private Slider sliderFanSpeedSound;
		private CheckBox chkManualInputSound;
		private Voice voiceMike;
		private Display msgDisplayVoice;
		private Voice voiceMary;
		private CheckBox chkMuteMike;
		private CheckBox chkMuteMary;
		private GroupBox groupBox1;
		private Sound soundBell;
		private Sound soundSiren;
		private GroupBox groupBox2;
		private CheckBox chkMuteSiren;
		private CheckBox chkMuteBell;
		private Label label3;
		private Display msgDisplaySound;

		// Private variables
		private Random random;

		// Constructor
		public MessageDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			random = new Random();

			// Standard dial data and event handlers
			CyveDex.Channels.Channel msgServerChannel		= new CyveDex.Channels.Channel();
			// Every main-page threshold names this channel as its Destination, and `msgDisplay`
			// reads from it, so the messages appear in that display.
			configuration.Children.Add("MsgServer", msgServerChannel);
			msgDisplay.SourceChannel		= msgServerChannel;

			// Needle 0 writes into this variable. In automatic mode `setManualInput` makes the
			// same needle read `AutoTemp`, so the sine wave reaches the variable through the
			// needle.
			Variable tempVariable			= new Variable();
			configuration.Children.Add("Temperature", tempVariable);
			sliderDisplay.Needles[0].DestinationChannel		= tempVariable;

			// Automatic input temperature
			SineWave autoTemp				= new SineWave();
			configuration.Children.Add("AutoTemp", autoTemp);
			autoTemp.Maximum				= 72;
			autoTemp.Minimum				= 28;
			autoTemp.Period					= 10;
			autoTemp.Phase					= 0.1;

			// Create temperature thresholds
			createThreshold(configuration, "TempLowLow" , "Temperature", "Temp", true  , "Too Cold"		, 30, "MsgServer", 2);
			createThreshold(configuration, "TempLow"	, "Temperature", "Temp", true  , "Going Cold"	, 40, "MsgServer", 3);
			createThreshold(configuration, "TempHigh"	, "Temperature", "Temp", false , "Getting Hot"	, 60, "MsgServer", 3);
			createThreshold(configuration, "TempHighHigh" , "Temperature", "Temp", false , "Too Hot"	, 70, "MsgServer", 2);

			// Needle 1 of the same multi-needle slider drives fan speed. In auto mode it follows
			// `AutoFanSpeed`.
			Variable fanSpeedVariable		= new Variable();
			configuration.Children.Add("FanSpeed", fanSpeedVariable);
			sliderDisplay.Needles[1].DestinationChannel		= fanSpeedVariable;

			// Automatic fan speed
			SineWave autoFanSpeed			= new SineWave();
			configuration.Children.Add("AutoFanSpeed", autoFanSpeed);
			autoFanSpeed.Maximum			= 72;
			autoFanSpeed.Minimum			= 28;
			autoFanSpeed.Period				= 10;
			autoFanSpeed.Phase				= 0.8;

			// Create thresholds
			createThreshold(configuration, "FanLowLow" , "FanSpeed", "Fan", true  , "Slow"			, 30, "MsgServer", 1);
			createThreshold(configuration, "FanLow"	, "FanSpeed", "Fan", true  , "Decelerating" , 40, "MsgServer", 2);
			createThreshold(configuration, "FanHigh"	, "FanSpeed", "Fan", false , "Accelerating"	, 60, "MsgServer", 2);
			createThreshold(configuration, "FanFanHighHigh" , "FanSpeed", "Fan", false , "Too Fast", 70, "MsgServer", 1);

			// Thresholds page
			CyveDex.Channels.Channel msgServerThresholdsChannel	= new CyveDex.Channels.Channel();
			configuration.Children.Add("MsgServerThresholds", msgServerThresholdsChannel);
			msgDisplayThresholds.SourceChannel = msgServerThresholdsChannel;

			Variable fanSpeedVariableThresholds = new Variable();
			configuration.Children.Add("ThresholdsFanSpeed", fanSpeedVariableThresholds);
			sliderThresholdFanSpeed.Needle.DestinationChannel  = fanSpeedVariableThresholds;

			// These repeat the fan levels of the main page but read `ThresholdsFanSpeed` and post
			// to `MsgServerThresholds`.
			createThreshold(configuration, "FanLowLowThresholds" , "ThresholdsFanSpeed", "Fan", true  , "Slow"			, 30, "MsgServerThresholds", 1);
			createThreshold(configuration, "FanLowThresholds"	 , "ThresholdsFanSpeed", "Fan", true  , "Decelerating" , 40, "MsgServerThresholds", 2);
			createThreshold(configuration, "FanHighThresholds"	 , "ThresholdsFanSpeed", "Fan", false , "Accelerating"	, 60, "MsgServerThresholds", 2);
			createThreshold(configuration, "FanHighHighThresholds" , "ThresholdsFanSpeed", "Fan", false , "Too Fast", 70, "MsgServerThresholds", 1);

			// Recorder page
			CyveDex.Channels.Channel msgServerRecorderChannel	= new CyveDex.Channels.Channel();
			// All four recorders on this page post to this channel, tagging each message with
			// their own `SourceText`.
			configuration.Children.Add("MsgServerRecorder", msgServerRecorderChannel);
			msgDisplayRecorder.SourceChannel = msgServerRecorderChannel;

			// This variable is set only by `setBooleanChannel` when the Fan On toggle changes. The
			// recorder below watches it by name.
			CyveDex.Logic.Channels.BooleanVariable fanOnVariable	= new CyveDex.Logic.Channels.BooleanVariable();
			configuration.Children.Add("FanOn", fanOnVariable);
			Recorder switchRecorder			= new Recorder();
			configuration.Children.Add("FanOnRecorder", switchRecorder);
			switchRecorder.SourceText			= "Fan";
			switchRecorder.Source				= "FanOn";
			switchRecorder.Destination			= "MsgServerRecorder";

			CyveDex.Logic.Channels.BooleanVariable engineOnVariable	= new CyveDex.Logic.Channels.BooleanVariable();
			configuration.Children.Add("EngineOn", engineOnVariable);
			// Reusing the local is fine because each `Recorder` is a new object kept in
			// `configuration` under its own name.
			switchRecorder			= new Recorder();
			configuration.Children.Add("EngineOnRecorder", switchRecorder);
			switchRecorder.SourceText			= "Engine";
			switchRecorder.Source				= "EngineOn";
			switchRecorder.Destination			= "MsgServerRecorder";

			CyveDex.Logic.Channels.BooleanVariable waterOnVariable			= new CyveDex.Logic.Channels.BooleanVariable();
			configuration.Children.Add("WaterOn", waterOnVariable);
			switchRecorder			= new Recorder();
			configuration.Children.Add("WaterOnRecorder", switchRecorder);
			switchRecorder.SourceText			= "Water";
			switchRecorder.Source				= "WaterOn";
			switchRecorder.Destination			= "MsgServerRecorder";

			// Fed by the `sliderRecorder` needle. In automatic mode `timerFanSpeed` writes random
			// values into that needle.
			Variable setPointVariable						= new Variable();
			configuration.Children.Add("FanSpeedSetpoint", setPointVariable);
			sliderRecorder.Needle.DestinationChannel  = setPointVariable;
			Recorder fanSpeedSetpointRecord					= new Recorder();
			configuration.Children.Add("FanSpeedSetpointRecorder", fanSpeedSetpointRecord);
			fanSpeedSetpointRecord.SourceText		= "Setpoint";
			fanSpeedSetpointRecord.Source			= "FanSpeedSetpoint";
			fanSpeedSetpointRecord.Destination		=  "MsgServerRecorder";

			// Text Log page
			deleteLogFiles(false);
			CyveDex.Channels.Channel textLogMsgServerChannel	= new CyveDex.Channels.Channel();
			configuration.Children.Add("TextLogMsgServer", textLogMsgServerChannel);
			
			// In automatic mode `sliderTempTextLog` follows `AutoTemp`, the same sine wave as the
			// main page temperature.
			Variable textLogTempVariable	= new Variable();
			configuration.Children.Add("TextLogTemperature", textLogTempVariable);
			sliderTempTextLog.Needle.DestinationChannel		= textLogTempVariable;
			
			// Create thresholds
			createThreshold(configuration, "TempTextLogLowLow" , "TextLogTemperature", "Temp", true  , "Too Cold"		, 30, "TextLogMsgServer", 2);
			createThreshold(configuration, "TempTextLogLow"	, "TextLogTemperature", "Temp", true  , "Going Cold"	, 40, "TextLogMsgServer", 3);
			createThreshold(configuration, "TempTextLogHigh"	, "TextLogTemperature", "Temp", false , "Getting Hot"	, 60, "TextLogMsgServer", 3);
			createThreshold(configuration, "TempTextLogHighHigh" , "TextLogTemperature", "Temp", false , "Too Hot"	, 70, "TextLogMsgServer", 2);

			// Destination text log object
			TextLog messageTextLog			= new TextLog();
			// The format string is passed to TextLog unchanged, as a DateTime format.
			messageTextLog.Format			= "dd/MM/yyyy HH:mm:ss";
			configuration.Children.Add("MessageTextLog", messageTextLog);
			messageTextLog.FilePath				= Application.StartupPath + FILE_MESSAGE_TEXT;
			messageTextLog.Source				= "TextLogMsgServer";

			// Raw text log
			Recorder tempRecorder			= new Recorder();
			configuration.Children.Add("RawTextLogRecorder", tempRecorder);
			tempRecorder.Source				= "TextLogTemperature";
			TextLog rawTextLog			= new TextLog();
			configuration.Children.Add("RawTextLog", rawTextLog);
			rawTextLog.Format			= "dd/MM/yyyy HH:mm:ss";
			rawTextLog.FilePath				= Application.StartupPath + FILE_RAW_TEXT;
			rawTextLog.Source				= "RawTextLogRecorder";

			// Voice Page Data - Standard Dial data and event handlers
			CyveDex.Channels.Channel voiceMsgServerChannel		= new CyveDex.Channels.Channel();
			configuration.Children.Add("VoiceMsgServer", voiceMsgServerChannel);
			voiceMike.SourceChannel			= voiceMsgServerChannel;
			voiceMary.SourceChannel			= voiceMsgServerChannel;
			msgDisplayVoice.SourceChannel	= voiceMsgServerChannel;

			Variable fanSpeedVariableVoice	= new Variable();
			configuration.Children.Add("FanSpeedVoice", fanSpeedVariableVoice);
			sliderFanSpeedVoice.Needle.DestinationChannel   = fanSpeedVariableVoice;

			// Create voice fan speed thresholds
			createThreshold(configuration, "FanSpeedVoiceLowLow" , "FanSpeedVoice", "Fan", true  , "Slow"		   , 30, "VoiceMsgServer", 1);
			createThreshold(configuration, "FanSpeedVoiceLow"	 , "FanSpeedVoice", "Fan", true  , "Decelerating", 40, "VoiceMsgServer", 2);
			createThreshold(configuration, "FanSpeedVoiceHigh"	 , "FanSpeedVoice", "Fan", false , "Accelerating", 60, "VoiceMsgServer", 2);
			createThreshold(configuration, "FanSpeedVoiceHighHigh" , "FanSpeedVoice", "Fan", false , "Too Fast"  , 70, "VoiceMsgServer", 1);

			// Sound Page Data - Standard Dial data and event handlers
			CyveDex.Channels.Channel soundMsgServerChannel				= new CyveDex.Channels.Channel();
			configuration.Children.Add("SoundMsgServer", soundMsgServerChannel);
			msgDisplaySound.SourceChannel									= soundMsgServerChannel;
			soundBell.SourceChannel											= soundMsgServerChannel;
			soundSiren.SourceChannel										= soundMsgServerChannel;

			// Temperature for sound page
			Variable tempVariableSound			= new Variable();
			configuration.Children.Add("TemperatureSound", tempVariableSound);
			sliderFanSpeedSound.Needle.DestinationChannel  = tempVariableSound;
			
			// Create temperature thresholds
			createThreshold(configuration, "FanSpeedSoundLogLowLow" , "TemperatureSound", "Temp", true  , "Too Cold"		, 30, "SoundMsgServer", 1);
			createThreshold(configuration, "FanSpeedSoundLogLow"	, "TemperatureSound", "Temp", true  , "Going Cold"	, 40, "SoundMsgServer", 2);
			createThreshold(configuration, "FanSpeedSoundLogHigh"	, "TemperatureSound", "Temp", false , "Getting Hot"	, 60, "SoundMsgServer", 2);
			createThreshold(configuration, "FanSpeedSoundLogHighHigh" , "TemperatureSound", "Temp", false , "Too Hot"	, 70, "SoundMsgServer", 1);
			
			// Calling the handlers with null arguments applies the designer's initial checkbox
			// states to the needles, displays, timers and mute flags. They must run after
			// `AutoTemp` and `AutoFanSpeed` are registered, because `setManualInput` looks those
			// up by name.
			chkManualInput_CheckedChanged(null, null);
			chkManualInputTextLog_CheckedChanged(null, null);
			chkHeadings_CheckedChanged(null, null);
			chkGridlines_CheckedChanged(null, null);
			chkRecorderManual_CheckedChanged(null, null);
			chkThresholdManual_CheckedChanged(null, null);
			chkManualInputVoice_CheckedChanged(null, null);
			chkManualInputSound_CheckedChanged(null, null);
			chkMuteMike_CheckedChanged(null, null);
			chkMuteMary_CheckedChanged(null, null);
			chkMuteSiren_CheckedChanged(null, null);
			chkMuteBell_CheckedChanged(null, null);
			Demo_Resize(null, null);
			timerLoadLogFiles.Enabled					= true;

            // `Navigate` on the ActiveX browser takes `ref object` arguments, so boxed locals are
            // needed. One `empty` object is passed for all three string arguments.
            object flags = 0;
            object empty = "";

			// Each info page loads an `.htm` file from the executable's folder.
			browseMsgDisplayInfo.Navigate(Application.StartupPath + @"\MsgDisplayInfo.htm",	ref flags, ref empty, ref empty, ref empty);
			browseTextLogInfo.Navigate(Application.StartupPath + @"\TextLogInfo.htm",		ref flags, ref empty, ref empty, ref empty);
			browseThresholdsInfo.Navigate(Application.StartupPath + @"\ThresholdsInfo.htm",ref flags, ref empty, ref empty, ref empty);
			browseRecorderInfo.Navigate(Application.StartupPath + @"\RecorderInfo.htm",	ref flags, ref empty, ref empty, ref empty);
			browseVoiceInfo.Navigate(Application.StartupPath + @"\VoiceInfo.htm",		ref flags, ref empty, ref empty, ref empty);
			browseSoundInfo.Navigate(Application.StartupPath + @"\SoundInfo.htm",		ref flags, ref empty, ref empty, ref empty);
			
			configurePropertyGrid(propertiesMessageDisplay);

			// Set up the alarm and siren
			soundSiren.SoundFile					= Application.StartupPath + @"\siren.wav";
			soundBell.SoundFile						= Application.StartupPath + @"\bell.wav";

			// Connect comes after every child is added and every Source and Destination name is
			// set, because each part finds its channels by name among the configuration's children.
			configuration.Connect();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The tooltip and timers were created with `components`, so disposing the container
			// releases them along with the form.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageDemo));
			CyveDex.Controls.SliderNeedle sliderNeedle1 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.SliderNeedle sliderNeedle2 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.Threshold threshold1 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold2 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold3 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold4 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.SliderNeedle sliderNeedle3 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.Threshold threshold5 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold6 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold7 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold8 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.SliderNeedle sliderNeedle4 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.Threshold threshold9 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold10 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold11 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold12 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.SliderNeedle sliderNeedle5 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.Threshold threshold13 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold14 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold15 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold16 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.SliderNeedle sliderNeedle6 = new CyveDex.Controls.SliderNeedle();
			CyveDex.Controls.Threshold threshold17 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold18 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold19 = new CyveDex.Controls.Threshold();
			CyveDex.Controls.Threshold threshold20 = new CyveDex.Controls.Threshold();
			this.TabStandardDial = new System.Windows.Forms.TabPage();
			this.chkHeadings = new System.Windows.Forms.CheckBox();
			this.chkGridlines = new System.Windows.Forms.CheckBox();
			this.cmdClearDisplay = new System.Windows.Forms.Button();
			this.chkHideFanSpeed = new System.Windows.Forms.CheckBox();
			this.chkHideTemp = new System.Windows.Forms.CheckBox();
			this.chkManualInput = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.msgDisplay = new CyveDex.Logic.Message.Display();
			this.cmdShowMsgDisplayInfo = new System.Windows.Forms.Button();
			this.cmdShowProperties = new System.Windows.Forms.Button();
			this.groupMsgDisplayInfo = new System.Windows.Forms.GroupBox();
			this.browseMsgDisplayInfo = new AxSHDocVw.AxWebBrowser();
			this.groupMsgDisplayProperties = new System.Windows.Forms.GroupBox();
			this.propertiesMessageDisplay = new System.Windows.Forms.PropertyGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.sliderDisplay = new CyveDex.Controls.SliderMultiNeedle();
			this.TabThresholds = new System.Windows.Forms.TabPage();
			this.msgDisplayThresholds = new CyveDex.Logic.Message.Display();
			this.chkThresholdManual = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.sliderThresholdFanSpeed = new CyveDex.Controls.Slider();
			this.label13 = new System.Windows.Forms.Label();
			this.groupThresholdsInfo = new System.Windows.Forms.GroupBox();
			this.browseThresholdsInfo = new AxSHDocVw.AxWebBrowser();
			this.button1 = new System.Windows.Forms.Button();
			this.TabRecorder = new System.Windows.Forms.TabPage();
			this.msgDisplayRecorder = new CyveDex.Logic.Message.Display();
			this.label12 = new System.Windows.Forms.Label();
			this.sliderRecorder = new CyveDex.Controls.Slider();
			this.cmdWaterOn = new System.Windows.Forms.CheckBox();
			this.cmdEngineOn = new System.Windows.Forms.CheckBox();
			this.cmdFanOn = new System.Windows.Forms.CheckBox();
			this.chkRecorderManual = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupRecorderInfo = new System.Windows.Forms.GroupBox();
			this.browseRecorderInfo = new AxSHDocVw.AxWebBrowser();
			this.button2 = new System.Windows.Forms.Button();
			this.TabTextLog = new System.Windows.Forms.TabPage();
			this.txtTextLogRaw = new System.Windows.Forms.TextBox();
			this.txtTextLogMessages = new System.Windows.Forms.TextBox();
			this.cmdClearRawTxtFile = new System.Windows.Forms.Button();
			this.cmdViewNotepadRawTxtFile = new System.Windows.Forms.Button();
			this.cmdRefreshRawTxtFile = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cmdClearMsgTxtFile = new System.Windows.Forms.Button();
			this.cmdViewNotepadMsgTxtFile = new System.Windows.Forms.Button();
			this.cmdRefreshMsgTxtFile = new System.Windows.Forms.Button();
			this.chkManualInputTextLog = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.sliderTempTextLog = new CyveDex.Controls.Slider();
			this.groupTextLogInfo = new System.Windows.Forms.GroupBox();
			this.browseTextLogInfo = new AxSHDocVw.AxWebBrowser();
			this.cmdShowTextLogInfo = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdShowVoiceInfo = new System.Windows.Forms.Button();
			this.cmdShowSoundInfo = new System.Windows.Forms.Button();
			this.sliderFanSpeedVoice = new CyveDex.Controls.Slider();
			this.chkManualInputVoice = new System.Windows.Forms.CheckBox();
			this.sliderFanSpeedSound = new CyveDex.Controls.Slider();
			this.chkManualInputSound = new System.Windows.Forms.CheckBox();
			this.msgDisplayVoice = new CyveDex.Logic.Message.Display();
			this.msgDisplaySound = new CyveDex.Logic.Message.Display();
			this.timerLoadLogFiles = new System.Windows.Forms.Timer(this.components);
			this.timerRecorderFan = new System.Windows.Forms.Timer(this.components);
			this.timerRecorderEngine = new System.Windows.Forms.Timer(this.components);
			this.timerRecorderWater = new System.Windows.Forms.Timer(this.components);
			this.timerFanSpeed = new System.Windows.Forms.Timer(this.components);
			this.TabVoice = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkMuteMike = new System.Windows.Forms.CheckBox();
			this.chkMuteMary = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.groupVoiceInfo = new System.Windows.Forms.GroupBox();
			this.browseVoiceInfo = new AxSHDocVw.AxWebBrowser();
			this.TabSound = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkMuteSiren = new System.Windows.Forms.CheckBox();
			this.chkMuteBell = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.groupSoundInfo = new System.Windows.Forms.GroupBox();
			this.browseSoundInfo = new AxSHDocVw.AxWebBrowser();
			this.soundBell = new CyveDex.Logic.Message.Sound(this.components);
			this.voiceMike = new CyveDex.Logic.Message.Voice(this.components);
			this.voiceMary = new CyveDex.Logic.Message.Voice(this.components);
			this.soundSiren = new CyveDex.Logic.Message.Sound(this.components);
			this.tabControl.SuspendLayout();
			this.TabStandardDial.SuspendLayout();
			this.groupMsgDisplayInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseMsgDisplayInfo)).BeginInit();
			this.groupMsgDisplayProperties.SuspendLayout();
			this.TabThresholds.SuspendLayout();
			this.groupThresholdsInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseThresholdsInfo)).BeginInit();
			this.TabRecorder.SuspendLayout();
			this.groupRecorderInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseRecorderInfo)).BeginInit();
			this.TabTextLog.SuspendLayout();
			this.groupTextLogInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseTextLogInfo)).BeginInit();
			this.TabVoice.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupVoiceInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseVoiceInfo)).BeginInit();
			this.TabSound.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupSoundInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseSoundInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdClose
			// 
			this.cmdClose.TabIndex = 9;
			this.toolTip1.SetToolTip(this.cmdClose, "Close the demonstration");
			this.cmdClose.Visible = true;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// tabControl
			// 
			this.tabControl.AllowDrop = true;
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.TabStandardDial,
																					 this.TabTextLog,
																					 this.TabThresholds,
																					 this.TabRecorder,
																					 this.TabVoice,
																					 this.TabSound});
			this.tabControl.ItemSize = new System.Drawing.Size(92, 18);
			this.tabControl.TabIndex = 8;
			this.tabControl.Visible = true;
			// 
			// TabStandardDial
			// 
			this.TabStandardDial.BackColor = System.Drawing.SystemColors.Control;
			this.TabStandardDial.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.chkHeadings,
																						  this.chkGridlines,
																						  this.cmdClearDisplay,
																						  this.chkHideFanSpeed,
																						  this.chkHideTemp,
																						  this.chkManualInput,
																						  this.label5,
																						  this.label4,
																						  this.msgDisplay,
																						  this.cmdShowMsgDisplayInfo,
																						  this.cmdShowProperties,
																						  this.groupMsgDisplayInfo,
																						  this.groupMsgDisplayProperties,
																						  this.label1,
																						  this.sliderDisplay});
			this.TabStandardDial.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TabStandardDial.Location = new System.Drawing.Point(4, 22);
			this.TabStandardDial.Name = "TabStandardDial";
			this.TabStandardDial.Size = new System.Drawing.Size(728, 374);
			this.TabStandardDial.TabIndex = 0;
			this.TabStandardDial.Text = "Message Display";
			// 
			// chkHeadings
			// 
			this.chkHeadings.Checked = true;
			this.chkHeadings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHeadings.Location = new System.Drawing.Point(80, 184);
			this.chkHeadings.Name = "chkHeadings";
			this.chkHeadings.TabIndex = 36;
			this.chkHeadings.Text = "Headings";
			this.toolTip1.SetToolTip(this.chkHeadings, "Show / hide the message display\'s headings");
			this.chkHeadings.CheckedChanged += new System.EventHandler(this.chkHeadings_CheckedChanged);
			// 
			// chkGridlines
			// 
			this.chkGridlines.Checked = true;
			this.chkGridlines.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGridlines.Location = new System.Drawing.Point(8, 184);
			this.chkGridlines.Name = "chkGridlines";
			this.chkGridlines.Size = new System.Drawing.Size(72, 24);
			this.chkGridlines.TabIndex = 35;
			this.chkGridlines.Text = "Gridlines";
			this.toolTip1.SetToolTip(this.chkGridlines, "Show / hide the message display\'s gridlines");
			this.chkGridlines.CheckedChanged += new System.EventHandler(this.chkGridlines_CheckedChanged);
			// 
			// cmdClearDisplay
			// 
			this.cmdClearDisplay.Location = new System.Drawing.Point(280, 192);
			this.cmdClearDisplay.Name = "cmdClearDisplay";
			this.cmdClearDisplay.Size = new System.Drawing.Size(80, 24);
			this.cmdClearDisplay.TabIndex = 34;
			this.cmdClearDisplay.Text = "Clear";
			this.toolTip1.SetToolTip(this.cmdClearDisplay, "Clear the message display\'s messages");
			this.cmdClearDisplay.Click += new System.EventHandler(this.cmdClearDisplay_Click);
			// 
			// chkHideFanSpeed
			// 
			this.chkHideFanSpeed.Location = new System.Drawing.Point(136, 240);
			this.chkHideFanSpeed.Name = "chkHideFanSpeed";
			this.chkHideFanSpeed.Size = new System.Drawing.Size(88, 16);
			this.chkHideFanSpeed.TabIndex = 33;
			this.chkHideFanSpeed.Text = "Filter Source";
			this.toolTip1.SetToolTip(this.chkHideFanSpeed, "Show / hide the fan speed messages from the message display");
			this.chkHideFanSpeed.CheckedChanged += new System.EventHandler(this.chkHideTemp_CheckedChanged);
			// 
			// chkHideTemp
			// 
			this.chkHideTemp.Location = new System.Drawing.Point(136, 224);
			this.chkHideTemp.Name = "chkHideTemp";
			this.chkHideTemp.Size = new System.Drawing.Size(88, 16);
			this.chkHideTemp.TabIndex = 32;
			this.chkHideTemp.Text = "Filter Source";
			this.toolTip1.SetToolTip(this.chkHideTemp, "Show / hide the temperature messages from the message display");
			this.chkHideTemp.CheckedChanged += new System.EventHandler(this.chkHideTemp_CheckedChanged);
			// 
			// chkManualInput
			// 
			this.chkManualInput.Location = new System.Drawing.Point(8, 312);
			this.chkManualInput.Name = "chkManualInput";
			this.chkManualInput.Size = new System.Drawing.Size(104, 16);
			this.chkManualInput.TabIndex = 31;
			this.chkManualInput.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkManualInput, "Set inputs to be manually / automatically updated");
			this.chkManualInput.CheckedChanged += new System.EventHandler(this.chkManualInput_CheckedChanged);
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.DarkGreen;
			this.label5.Location = new System.Drawing.Point(8, 240);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(136, 16);
			this.label5.TabIndex = 30;
			this.label5.Text = "Fan Speed (m/s)";
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(8, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 27;
			this.label4.Text = "Temperature (°C)";
			// 
			// msgDisplay
			// 
			this.msgDisplay.BackColor = System.Drawing.Color.White;
			this.msgDisplay.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.msgDisplay.Gridlines = false;
			this.msgDisplay.Location = new System.Drawing.Point(8, 56);
			this.msgDisplay.MaximumMessages = 10;
			this.msgDisplay.Name = "msgDisplay";
			this.msgDisplay.Size = new System.Drawing.Size(352, 128);
			this.msgDisplay.TabIndex = 23;
			this.toolTip1.SetToolTip(this.msgDisplay, "CyveDex Message Display Component");
			this.msgDisplay.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.msgDisplay_PropertyChanged);
			// 
			// cmdShowMsgDisplayInfo
			// 
			this.cmdShowMsgDisplayInfo.Location = new System.Drawing.Point(272, 344);
			this.cmdShowMsgDisplayInfo.Name = "cmdShowMsgDisplayInfo";
			this.cmdShowMsgDisplayInfo.Size = new System.Drawing.Size(88, 24);
			this.cmdShowMsgDisplayInfo.TabIndex = 22;
			this.cmdShowMsgDisplayInfo.Text = "Information <<";
			this.toolTip1.SetToolTip(this.cmdShowMsgDisplayInfo, "Display information about the message display component");
			this.cmdShowMsgDisplayInfo.Click += new System.EventHandler(this.cmdShowMsgDisplayInfo_Click);
			// 
			// cmdShowProperties
			// 
			this.cmdShowProperties.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdShowProperties.Location = new System.Drawing.Point(272, 312);
			this.cmdShowProperties.Name = "cmdShowProperties";
			this.cmdShowProperties.Size = new System.Drawing.Size(88, 24);
			this.cmdShowProperties.TabIndex = 21;
			this.cmdShowProperties.Text = "Properties >>";
			this.toolTip1.SetToolTip(this.cmdShowProperties, "Display message display  properties");
			this.cmdShowProperties.Click += new System.EventHandler(this.cmdShowProperties_Click);
			// 
			// groupMsgDisplayInfo
			// 
			this.groupMsgDisplayInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.browseMsgDisplayInfo});
			this.groupMsgDisplayInfo.Location = new System.Drawing.Point(408, 40);
			this.groupMsgDisplayInfo.Name = "groupMsgDisplayInfo";
			this.groupMsgDisplayInfo.Size = new System.Drawing.Size(272, 280);
			this.groupMsgDisplayInfo.TabIndex = 19;
			this.groupMsgDisplayInfo.TabStop = false;
			this.groupMsgDisplayInfo.Text = "Information";
			// 
			// browseMsgDisplayInfo
			// 
			this.browseMsgDisplayInfo.ContainingControl = this;
			this.browseMsgDisplayInfo.Enabled = true;
			this.browseMsgDisplayInfo.Location = new System.Drawing.Point(8, 16);
			this.browseMsgDisplayInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseMsgDisplayInfo.OcxState")));
			this.browseMsgDisplayInfo.Size = new System.Drawing.Size(300, 240);
			this.browseMsgDisplayInfo.TabIndex = 0;
			// 
			// groupMsgDisplayProperties
			// 
			this.groupMsgDisplayProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.propertiesMessageDisplay});
			this.groupMsgDisplayProperties.Location = new System.Drawing.Point(384, 8);
			this.groupMsgDisplayProperties.Name = "groupMsgDisplayProperties";
			this.groupMsgDisplayProperties.Size = new System.Drawing.Size(264, 272);
			this.groupMsgDisplayProperties.TabIndex = 20;
			this.groupMsgDisplayProperties.TabStop = false;
			this.groupMsgDisplayProperties.Tag = "";
			this.groupMsgDisplayProperties.Text = "Control Properties";
			this.groupMsgDisplayProperties.Visible = false;
			// 
			// propertiesMessageDisplay
			// 
			this.propertiesMessageDisplay.CommandsVisibleIfAvailable = true;
			this.propertiesMessageDisplay.HelpVisible = false;
			this.propertiesMessageDisplay.LargeButtons = false;
			this.propertiesMessageDisplay.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertiesMessageDisplay.Location = new System.Drawing.Point(8, 16);
			this.propertiesMessageDisplay.Name = "propertiesMessageDisplay";
			this.propertiesMessageDisplay.SelectedObject = this.msgDisplay;
			this.propertiesMessageDisplay.Size = new System.Drawing.Size(248, 248);
			this.propertiesMessageDisplay.TabIndex = 0;
			this.propertiesMessageDisplay.Text = "StdDialPropertyGrid";
			this.propertiesMessageDisplay.ToolbarVisible = false;
			this.propertiesMessageDisplay.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertiesMessageDisplay.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 40);
			this.label1.TabIndex = 17;
			this.label1.Text = "The CyveDex message display component displays messages generated by message " +
				"threshold and recorder objects. For example a temperature getting too hot.";
			// 
			// sliderDisplay
			// 
			this.sliderDisplay.BackColor = System.Drawing.SystemColors.Control;
			this.sliderDisplay.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderDisplay.Location = new System.Drawing.Point(8, 256);
			this.sliderDisplay.Name = "sliderDisplay";
			sliderNeedle1.Color = System.Drawing.Color.Tomato;
			sliderNeedle2.Color = System.Drawing.Color.Green;
			this.sliderDisplay.Needles = new CyveDex.Controls.SliderNeedleCollection(new CyveDex.Controls.SliderNeedle[] {
																																	sliderNeedle1,
																																	sliderNeedle2});
			this.sliderDisplay.Orientation = System.Windows.Forms.Orientation.Horizontal;
			threshold1.MarkColor = System.Drawing.Color.LightSkyBlue;
			threshold1.Value = 30;
			threshold2.MarkColor = System.Drawing.Color.RoyalBlue;
			threshold2.Value = 40;
			threshold3.MarkColor = System.Drawing.Color.DarkOrange;
			threshold3.Value = 60;
			threshold4.Value = 70;
			this.sliderDisplay.Scale.Thresholds = new CyveDex.Controls.ThresholdCollection(new CyveDex.Controls.Threshold[] {
																																	 threshold1,
																																	 threshold2,
																																	 threshold3,
																																	 threshold4});
			this.sliderDisplay.Size = new System.Drawing.Size(352, 48);
			this.sliderDisplay.TabIndex = 37;
			// 
			// TabThresholds
			// 
			this.TabThresholds.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.msgDisplayThresholds,
																						this.chkThresholdManual,
																						this.label14,
																						this.sliderThresholdFanSpeed,
																						this.label13,
																						this.groupThresholdsInfo,
																						this.button1});
			this.TabThresholds.Location = new System.Drawing.Point(4, 22);
			this.TabThresholds.Name = "TabThresholds";
			this.TabThresholds.Size = new System.Drawing.Size(728, 374);
			this.TabThresholds.TabIndex = 4;
			this.TabThresholds.Text = "Thresholds";
			// 
			// msgDisplayThresholds
			// 
			this.msgDisplayThresholds.BackColor = System.Drawing.Color.White;
			this.msgDisplayThresholds.BorderColor = System.Drawing.SystemColors.Control;
			this.msgDisplayThresholds.Location = new System.Drawing.Point(8, 64);
			this.msgDisplayThresholds.MaximumMessages = 10;
			this.msgDisplayThresholds.Name = "msgDisplayThresholds";
			this.msgDisplayThresholds.Size = new System.Drawing.Size(352, 168);
			this.msgDisplayThresholds.TabIndex = 57;
			this.toolTip1.SetToolTip(this.msgDisplayThresholds, "CyveDex Message Display Component");
			// 
			// chkThresholdManual
			// 
			this.chkThresholdManual.Location = new System.Drawing.Point(8, 344);
			this.chkThresholdManual.Name = "chkThresholdManual";
			this.chkThresholdManual.Size = new System.Drawing.Size(104, 16);
			this.chkThresholdManual.TabIndex = 56;
			this.chkThresholdManual.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkThresholdManual, "Set input to be manually / automatically updated");
			this.chkThresholdManual.CheckedChanged += new System.EventHandler(this.chkThresholdManual_CheckedChanged);
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.Color.Green;
			this.label14.Location = new System.Drawing.Point(8, 272);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(128, 16);
			this.label14.TabIndex = 55;
			this.label14.Text = "Fan Speed (m/s)";
			// 
			// sliderThresholdFanSpeed
			// 
			this.sliderThresholdFanSpeed.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderThresholdFanSpeed.Location = new System.Drawing.Point(8, 288);
			this.sliderThresholdFanSpeed.Name = "sliderThresholdFanSpeed";
			sliderNeedle3.Color = System.Drawing.Color.Green;
			this.sliderThresholdFanSpeed.Needle = sliderNeedle3;
			this.sliderThresholdFanSpeed.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sliderThresholdFanSpeed.Scale.AutoAdjust = false;
			threshold5.MarkColor = System.Drawing.Color.CornflowerBlue;
			threshold5.Value = 30;
			threshold6.MarkColor = System.Drawing.Color.LightSteelBlue;
			threshold6.Value = 40;
			threshold7.MarkColor = System.Drawing.Color.LightSalmon;
			threshold7.Value = 60;
			threshold8.Value = 70;
			this.sliderThresholdFanSpeed.Scale.Thresholds = new CyveDex.Controls.ThresholdCollection(new CyveDex.Controls.Threshold[] {
																																			threshold5,
																																			threshold6,
																																			threshold7,
																																			threshold8});
			this.sliderThresholdFanSpeed.Size = new System.Drawing.Size(352, 48);
			this.sliderThresholdFanSpeed.TabIndex = 54;
			this.toolTip1.SetToolTip(this.sliderThresholdFanSpeed, "Fan Speed Setting");
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(8, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(352, 56);
			this.label13.TabIndex = 27;
			this.label13.Text = "The CyveDex threshold component monitors the value of a channel and wi" +
				"ll generate a message whenever the threshold is passed. The best use of this is f" +
				"or monitoring a channel for outside of a normal range and then reporting a warni" +
				"ng or error.";
			// 
			// groupThresholdsInfo
			// 
			this.groupThresholdsInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.browseThresholdsInfo});
			this.groupThresholdsInfo.Location = new System.Drawing.Point(448, 8);
			this.groupThresholdsInfo.Name = "groupThresholdsInfo";
			this.groupThresholdsInfo.Size = new System.Drawing.Size(272, 280);
			this.groupThresholdsInfo.TabIndex = 18;
			this.groupThresholdsInfo.TabStop = false;
			this.groupThresholdsInfo.Text = "Information";
			// 
			// browseThresholdsInfo
			// 
			this.browseThresholdsInfo.ContainingControl = this;
			this.browseThresholdsInfo.Enabled = true;
			this.browseThresholdsInfo.Location = new System.Drawing.Point(8, 16);
			this.browseThresholdsInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseThresholdsInfo.OcxState")));
			this.browseThresholdsInfo.Size = new System.Drawing.Size(300, 240);
			this.browseThresholdsInfo.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(272, 344);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 24);
			this.button1.TabIndex = 17;
			this.button1.Text = "Information <<";
			this.toolTip1.SetToolTip(this.button1, "Display information about the TextLog component");
			// 
			// TabRecorder
			// 
			this.TabRecorder.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.msgDisplayRecorder,
																					  this.label12,
																					  this.sliderRecorder,
																					  this.cmdWaterOn,
																					  this.cmdEngineOn,
																					  this.cmdFanOn,
																					  this.chkRecorderManual,
																					  this.label10,
																					  this.groupRecorderInfo,
																					  this.button2});
			this.TabRecorder.Location = new System.Drawing.Point(4, 22);
			this.TabRecorder.Name = "TabRecorder";
			this.TabRecorder.Size = new System.Drawing.Size(728, 374);
			this.TabRecorder.TabIndex = 5;
			this.TabRecorder.Text = "Recorder";
			// 
			// msgDisplayRecorder
			// 
			this.msgDisplayRecorder.BackColor = System.Drawing.Color.White;
			this.msgDisplayRecorder.BorderColor = System.Drawing.SystemColors.Control;
			this.msgDisplayRecorder.Location = new System.Drawing.Point(8, 64);
			this.msgDisplayRecorder.MaximumMessages = 10;
			this.msgDisplayRecorder.Name = "msgDisplayRecorder";
			this.msgDisplayRecorder.Size = new System.Drawing.Size(352, 160);
			this.msgDisplayRecorder.TabIndex = 24;
			this.toolTip1.SetToolTip(this.msgDisplayRecorder, "CyveDex Message Display Component");
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.Color.RoyalBlue;
			this.label12.Location = new System.Drawing.Point(8, 272);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(152, 16);
			this.label12.TabIndex = 38;
			this.label12.Text = "Fan Speed Setpoint (m/s)";
			// 
			// sliderRecorder
			// 
			this.sliderRecorder.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderRecorder.Location = new System.Drawing.Point(8, 288);
			this.sliderRecorder.Name = "sliderRecorder";
			this.sliderRecorder.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sliderRecorder.Size = new System.Drawing.Size(352, 48);
			this.sliderRecorder.TabIndex = 37;
			// 
			// cmdWaterOn
			// 
			this.cmdWaterOn.Appearance = System.Windows.Forms.Appearance.Button;
			this.cmdWaterOn.Location = new System.Drawing.Point(256, 232);
			this.cmdWaterOn.Name = "cmdWaterOn";
			this.cmdWaterOn.Size = new System.Drawing.Size(96, 32);
			this.cmdWaterOn.TabIndex = 36;
			this.cmdWaterOn.Text = "Water On";
			this.cmdWaterOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmdWaterOn.CheckedChanged += new System.EventHandler(this.cmdWaterOn_CheckedChanged);
			// 
			// cmdEngineOn
			// 
			this.cmdEngineOn.Appearance = System.Windows.Forms.Appearance.Button;
			this.cmdEngineOn.Location = new System.Drawing.Point(136, 232);
			this.cmdEngineOn.Name = "cmdEngineOn";
			this.cmdEngineOn.Size = new System.Drawing.Size(96, 32);
			this.cmdEngineOn.TabIndex = 35;
			this.cmdEngineOn.Text = "Engine On";
			this.cmdEngineOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmdEngineOn.CheckedChanged += new System.EventHandler(this.cmdEngineOn_CheckedChanged);
			// 
			// cmdFanOn
			// 
			this.cmdFanOn.Appearance = System.Windows.Forms.Appearance.Button;
			this.cmdFanOn.Location = new System.Drawing.Point(16, 232);
			this.cmdFanOn.Name = "cmdFanOn";
			this.cmdFanOn.Size = new System.Drawing.Size(96, 32);
			this.cmdFanOn.TabIndex = 34;
			this.cmdFanOn.Text = "Fan On";
			this.cmdFanOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmdFanOn.CheckedChanged += new System.EventHandler(this.cmdFanOn_CheckedChanged);
			// 
			// chkRecorderManual
			// 
			this.chkRecorderManual.Location = new System.Drawing.Point(8, 344);
			this.chkRecorderManual.Name = "chkRecorderManual";
			this.chkRecorderManual.Size = new System.Drawing.Size(104, 16);
			this.chkRecorderManual.TabIndex = 32;
			this.chkRecorderManual.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkRecorderManual, "Set inputs to be manually / automatically updated");
			this.chkRecorderManual.CheckedChanged += new System.EventHandler(this.chkRecorderManual_CheckedChanged);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(8, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(352, 56);
			this.label10.TabIndex = 25;
			this.label10.Text = "The CyveDex message recorder component monitors the value of a channel and wi" +
				"ll generate a message whenever it changes value. The best use of this is for digi" +
				"tal channels, such as a fan going on and off, but can be used to monitor any dyn" +
				"amic channel.";
			// 
			// groupRecorderInfo
			// 
			this.groupRecorderInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.browseRecorderInfo});
			this.groupRecorderInfo.Location = new System.Drawing.Point(448, 8);
			this.groupRecorderInfo.Name = "groupRecorderInfo";
			this.groupRecorderInfo.Size = new System.Drawing.Size(272, 280);
			this.groupRecorderInfo.TabIndex = 18;
			this.groupRecorderInfo.TabStop = false;
			this.groupRecorderInfo.Text = "Information";
			// 
			// browseRecorderInfo
			// 
			this.browseRecorderInfo.ContainingControl = this;
			this.browseRecorderInfo.Enabled = true;
			this.browseRecorderInfo.Location = new System.Drawing.Point(8, 16);
			this.browseRecorderInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseRecorderInfo.OcxState")));
			this.browseRecorderInfo.Size = new System.Drawing.Size(300, 240);
			this.browseRecorderInfo.TabIndex = 1;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(272, 344);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 24);
			this.button2.TabIndex = 17;
			this.button2.Text = "Information <<";
			this.toolTip1.SetToolTip(this.button2, "Display information about the TextLog component");
			// 
			// TabTextLog
			// 
			this.TabTextLog.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtTextLogRaw,
																					 this.txtTextLogMessages,
																					 this.cmdClearRawTxtFile,
																					 this.cmdViewNotepadRawTxtFile,
																					 this.cmdRefreshRawTxtFile,
																					 this.label9,
																					 this.label7,
																					 this.cmdClearMsgTxtFile,
																					 this.cmdViewNotepadMsgTxtFile,
																					 this.cmdRefreshMsgTxtFile,
																					 this.chkManualInputTextLog,
																					 this.label8,
																					 this.sliderTempTextLog,
																					 this.groupTextLogInfo,
																					 this.cmdShowTextLogInfo,
																					 this.label2});
			this.TabTextLog.Location = new System.Drawing.Point(4, 22);
			this.TabTextLog.Name = "TabTextLog";
			this.TabTextLog.Size = new System.Drawing.Size(728, 374);
			this.TabTextLog.TabIndex = 1;
			this.TabTextLog.Text = "TextLog";
			this.TabTextLog.Visible = false;
			// 
			// txtTextLogRaw
			// 
			this.txtTextLogRaw.Location = new System.Drawing.Point(8, 168);
			this.txtTextLogRaw.Multiline = true;
			this.txtTextLogRaw.Name = "txtTextLogRaw";
			this.txtTextLogRaw.ReadOnly = true;
			this.txtTextLogRaw.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTextLogRaw.Size = new System.Drawing.Size(248, 96);
			this.txtTextLogRaw.TabIndex = 52;
			this.txtTextLogRaw.Text = "";
			this.toolTip1.SetToolTip(this.txtTextLogRaw, "Contents of the raw log file");
			// 
			// txtTextLogMessages
			// 
			this.txtTextLogMessages.Location = new System.Drawing.Point(8, 56);
			this.txtTextLogMessages.Multiline = true;
			this.txtTextLogMessages.Name = "txtTextLogMessages";
			this.txtTextLogMessages.ReadOnly = true;
			this.txtTextLogMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTextLogMessages.Size = new System.Drawing.Size(248, 88);
			this.txtTextLogMessages.TabIndex = 51;
			this.txtTextLogMessages.Text = "";
			this.toolTip1.SetToolTip(this.txtTextLogMessages, "Contents of the message log file");
			// 
			// cmdClearRawTxtFile
			// 
			this.cmdClearRawTxtFile.Location = new System.Drawing.Point(264, 200);
			this.cmdClearRawTxtFile.Name = "cmdClearRawTxtFile";
			this.cmdClearRawTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdClearRawTxtFile.TabIndex = 50;
			this.cmdClearRawTxtFile.Text = "Clear";
			this.toolTip1.SetToolTip(this.cmdClearRawTxtFile, "Clear the log file");
			this.cmdClearRawTxtFile.Click += new System.EventHandler(this.cmdClearRawTxtFile_Click);
			// 
			// cmdViewNotepadRawTxtFile
			// 
			this.cmdViewNotepadRawTxtFile.Location = new System.Drawing.Point(264, 168);
			this.cmdViewNotepadRawTxtFile.Name = "cmdViewNotepadRawTxtFile";
			this.cmdViewNotepadRawTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdViewNotepadRawTxtFile.TabIndex = 49;
			this.cmdViewNotepadRawTxtFile.Text = "View in Notepad";
			this.toolTip1.SetToolTip(this.cmdViewNotepadRawTxtFile, "View the text log file in notepad");
			this.cmdViewNotepadRawTxtFile.Click += new System.EventHandler(this.cmdViewNotepadRawTxtFile_Click);
			// 
			// cmdRefreshRawTxtFile
			// 
			this.cmdRefreshRawTxtFile.Location = new System.Drawing.Point(264, 232);
			this.cmdRefreshRawTxtFile.Name = "cmdRefreshRawTxtFile";
			this.cmdRefreshRawTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdRefreshRawTxtFile.TabIndex = 48;
			this.cmdRefreshRawTxtFile.Text = "View/Refresh";
			this.toolTip1.SetToolTip(this.cmdRefreshRawTxtFile, "Refresh the log file");
			this.cmdRefreshRawTxtFile.Click += new System.EventHandler(this.cmdRefreshRawTxtFile_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 152);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.TabIndex = 47;
			this.label9.Text = "Raw Values:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 16);
			this.label7.TabIndex = 46;
			this.label7.Text = "Messages:";
			// 
			// cmdClearMsgTxtFile
			// 
			this.cmdClearMsgTxtFile.Location = new System.Drawing.Point(264, 88);
			this.cmdClearMsgTxtFile.Name = "cmdClearMsgTxtFile";
			this.cmdClearMsgTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdClearMsgTxtFile.TabIndex = 45;
			this.cmdClearMsgTxtFile.Text = "Clear";
			this.toolTip1.SetToolTip(this.cmdClearMsgTxtFile, "Clear the log file");
			this.cmdClearMsgTxtFile.Click += new System.EventHandler(this.cmdClearMsgTxtFile_Click);
			// 
			// cmdViewNotepadMsgTxtFile
			// 
			this.cmdViewNotepadMsgTxtFile.Location = new System.Drawing.Point(264, 56);
			this.cmdViewNotepadMsgTxtFile.Name = "cmdViewNotepadMsgTxtFile";
			this.cmdViewNotepadMsgTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdViewNotepadMsgTxtFile.TabIndex = 42;
			this.cmdViewNotepadMsgTxtFile.Text = "View in Notepad";
			this.toolTip1.SetToolTip(this.cmdViewNotepadMsgTxtFile, "View the text log file in notepad");
			this.cmdViewNotepadMsgTxtFile.Click += new System.EventHandler(this.cmdViewNotepadMsgTxtFile_Click);
			// 
			// cmdRefreshMsgTxtFile
			// 
			this.cmdRefreshMsgTxtFile.Location = new System.Drawing.Point(264, 120);
			this.cmdRefreshMsgTxtFile.Name = "cmdRefreshMsgTxtFile";
			this.cmdRefreshMsgTxtFile.Size = new System.Drawing.Size(96, 24);
			this.cmdRefreshMsgTxtFile.TabIndex = 41;
			this.cmdRefreshMsgTxtFile.Text = "View/Refresh";
			this.toolTip1.SetToolTip(this.cmdRefreshMsgTxtFile, "Refresh the log file");
			this.cmdRefreshMsgTxtFile.Click += new System.EventHandler(this.cmdRefreshMsgTxtFile_Click);
			// 
			// chkManualInputTextLog
			// 
			this.chkManualInputTextLog.Location = new System.Drawing.Point(8, 344);
			this.chkManualInputTextLog.Name = "chkManualInputTextLog";
			this.chkManualInputTextLog.Size = new System.Drawing.Size(104, 16);
			this.chkManualInputTextLog.TabIndex = 35;
			this.chkManualInputTextLog.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkManualInputTextLog, "Set input to be manually / automatically updated");
			this.chkManualInputTextLog.CheckedChanged += new System.EventHandler(this.chkManualInputTextLog_CheckedChanged);
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(8, 272);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(128, 16);
			this.label8.TabIndex = 33;
			this.label8.Text = "Temperature (°C)";
			// 
			// sliderTempTextLog
			// 
			this.sliderTempTextLog.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderTempTextLog.Location = new System.Drawing.Point(8, 288);
			this.sliderTempTextLog.Name = "sliderTempTextLog";
			sliderNeedle4.Color = System.Drawing.Color.Tomato;
			this.sliderTempTextLog.Needle = sliderNeedle4;
			this.sliderTempTextLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
			threshold9.MarkColor = System.Drawing.Color.CornflowerBlue;
			threshold9.Value = 30;
			threshold10.MarkColor = System.Drawing.Color.LightSteelBlue;
			threshold10.Value = 40;
			threshold11.MarkColor = System.Drawing.Color.LightSalmon;
			threshold11.Value = 60;
			threshold12.Value = 70;
			this.sliderTempTextLog.Scale.Thresholds = new CyveDex.Controls.ThresholdCollection(new CyveDex.Controls.Threshold[] {
																																	  threshold9,
																																	  threshold10,
																																	  threshold11,
																																	  threshold12});
			this.sliderTempTextLog.Size = new System.Drawing.Size(352, 48);
			this.sliderTempTextLog.TabIndex = 30;
			this.toolTip1.SetToolTip(this.sliderTempTextLog, "Temperature Setting");
			// 
			// groupTextLogInfo
			// 
			this.groupTextLogInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.browseTextLogInfo});
			this.groupTextLogInfo.Location = new System.Drawing.Point(368, 8);
			this.groupTextLogInfo.Name = "groupTextLogInfo";
			this.groupTextLogInfo.Size = new System.Drawing.Size(272, 280);
			this.groupTextLogInfo.TabIndex = 16;
			this.groupTextLogInfo.TabStop = false;
			this.groupTextLogInfo.Text = "Information";
			// 
			// browseTextLogInfo
			// 
			this.browseTextLogInfo.ContainingControl = this;
			this.browseTextLogInfo.Enabled = true;
			this.browseTextLogInfo.Location = new System.Drawing.Point(8, 16);
			this.browseTextLogInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseTextLogInfo.OcxState")));
			this.browseTextLogInfo.Size = new System.Drawing.Size(300, 240);
			this.browseTextLogInfo.TabIndex = 1;
			// 
			// cmdShowTextLogInfo
			// 
			this.cmdShowTextLogInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdShowTextLogInfo.Location = new System.Drawing.Point(272, 344);
			this.cmdShowTextLogInfo.Name = "cmdShowTextLogInfo";
			this.cmdShowTextLogInfo.Size = new System.Drawing.Size(88, 24);
			this.cmdShowTextLogInfo.TabIndex = 15;
			this.cmdShowTextLogInfo.Text = "Information <<";
			this.toolTip1.SetToolTip(this.cmdShowTextLogInfo, "Display information about the TextLog component");
			this.cmdShowTextLogInfo.Click += new System.EventHandler(this.cmdShowTextLogInfo_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(352, 32);
			this.label2.TabIndex = 7;
			this.label2.Text = "The message library contains facilities to log messages and raw channel values to" +
				" a text file which can be loaded by any text editor.";
			// 
			// cmdShowVoiceInfo
			// 
			this.cmdShowVoiceInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdShowVoiceInfo.Location = new System.Drawing.Point(272, 344);
			this.cmdShowVoiceInfo.Name = "cmdShowVoiceInfo";
			this.cmdShowVoiceInfo.Size = new System.Drawing.Size(88, 24);
			this.cmdShowVoiceInfo.TabIndex = 18;
			this.cmdShowVoiceInfo.Text = "Information <<";
			this.toolTip1.SetToolTip(this.cmdShowVoiceInfo, "Display information about the TextLog component");
			this.cmdShowVoiceInfo.Click += new System.EventHandler(this.cmdShowVoiceInfo_Click);
			// 
			// cmdShowSoundInfo
			// 
			this.cmdShowSoundInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdShowSoundInfo.Location = new System.Drawing.Point(272, 344);
			this.cmdShowSoundInfo.Name = "cmdShowSoundInfo";
			this.cmdShowSoundInfo.Size = new System.Drawing.Size(88, 24);
			this.cmdShowSoundInfo.TabIndex = 18;
			this.cmdShowSoundInfo.Text = "Information <<";
			this.toolTip1.SetToolTip(this.cmdShowSoundInfo, "Display information about the TextLog component");
			this.cmdShowSoundInfo.Click += new System.EventHandler(this.cmdShowSoundInfo_Click);
			// 
			// sliderFanSpeedVoice
			// 
			this.sliderFanSpeedVoice.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderFanSpeedVoice.Location = new System.Drawing.Point(8, 272);
			this.sliderFanSpeedVoice.Name = "sliderFanSpeedVoice";
			sliderNeedle5.Color = System.Drawing.Color.Green;
			this.sliderFanSpeedVoice.Needle = sliderNeedle5;
			this.sliderFanSpeedVoice.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sliderFanSpeedVoice.Scale.AutoAdjust = false;
			threshold13.MarkColor = System.Drawing.Color.CornflowerBlue;
			threshold13.Value = 30;
			threshold14.MarkColor = System.Drawing.Color.LightSteelBlue;
			threshold14.Value = 40;
			threshold15.MarkColor = System.Drawing.Color.LightSalmon;
			threshold15.Value = 60;
			threshold16.Value = 70;
			this.sliderFanSpeedVoice.Scale.Thresholds = new CyveDex.Controls.ThresholdCollection(new CyveDex.Controls.Threshold[] {
																																		  threshold13,
																																		  threshold14,
																																		  threshold15,
																																		  threshold16});
			this.sliderFanSpeedVoice.Size = new System.Drawing.Size(352, 48);
			this.sliderFanSpeedVoice.TabIndex = 55;
			this.toolTip1.SetToolTip(this.sliderFanSpeedVoice, "Fan Speed Setting");
			// 
			// chkManualInputVoice
			// 
			this.chkManualInputVoice.Location = new System.Drawing.Point(8, 328);
			this.chkManualInputVoice.Name = "chkManualInputVoice";
			this.chkManualInputVoice.Size = new System.Drawing.Size(104, 16);
			this.chkManualInputVoice.TabIndex = 54;
			this.chkManualInputVoice.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkManualInputVoice, "Set input to be manually / automatically updated");
			this.chkManualInputVoice.CheckedChanged += new System.EventHandler(this.chkManualInputVoice_CheckedChanged);
			// 
			// sliderFanSpeedSound
			// 
			this.sliderFanSpeedSound.BorderColor = System.Drawing.SystemColors.Control;
			this.sliderFanSpeedSound.Location = new System.Drawing.Point(8, 272);
			this.sliderFanSpeedSound.Name = "sliderFanSpeedSound";
			sliderNeedle6.Color = System.Drawing.Color.Red;
			this.sliderFanSpeedSound.Needle = sliderNeedle6;
			this.sliderFanSpeedSound.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sliderFanSpeedSound.Scale.AutoAdjust = false;
			threshold17.MarkColor = System.Drawing.Color.CornflowerBlue;
			threshold17.Value = 30;
			threshold18.MarkColor = System.Drawing.Color.LightSteelBlue;
			threshold18.Value = 40;
			threshold19.MarkColor = System.Drawing.Color.LightSalmon;
			threshold19.Value = 60;
			threshold20.Value = 70;
			this.sliderFanSpeedSound.Scale.Thresholds = new CyveDex.Controls.ThresholdCollection(new CyveDex.Controls.Threshold[] {
																																		 threshold17,
																																		 threshold18,
																																		 threshold19,
																																		 threshold20});
			this.sliderFanSpeedSound.Size = new System.Drawing.Size(352, 48);
			this.sliderFanSpeedSound.TabIndex = 58;
			this.toolTip1.SetToolTip(this.sliderFanSpeedSound, "Fan Speed Setting");
			// 
			// chkManualInputSound
			// 
			this.chkManualInputSound.Location = new System.Drawing.Point(8, 328);
			this.chkManualInputSound.Name = "chkManualInputSound";
			this.chkManualInputSound.Size = new System.Drawing.Size(104, 16);
			this.chkManualInputSound.TabIndex = 57;
			this.chkManualInputSound.Text = "Manual Input";
			this.toolTip1.SetToolTip(this.chkManualInputSound, "Set input to be manually / automatically updated");
			this.chkManualInputSound.CheckedChanged += new System.EventHandler(this.chkManualInputSound_CheckedChanged);
			// 
			// msgDisplayVoice
			// 
			this.msgDisplayVoice.BackColor = System.Drawing.Color.White;
			this.msgDisplayVoice.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.msgDisplayVoice.Location = new System.Drawing.Point(8, 40);
			this.msgDisplayVoice.MaximumMessages = 10;
			this.msgDisplayVoice.Name = "msgDisplayVoice";
			this.msgDisplayVoice.Size = new System.Drawing.Size(352, 112);
			this.msgDisplayVoice.TabIndex = 58;
			this.toolTip1.SetToolTip(this.msgDisplayVoice, "CyveDex Message Display Component");
			// 
			// msgDisplaySound
			// 
			this.msgDisplaySound.BackColor = System.Drawing.Color.White;
			this.msgDisplaySound.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.msgDisplaySound.Location = new System.Drawing.Point(8, 40);
			this.msgDisplaySound.MaximumMessages = 10;
			this.msgDisplaySound.Name = "msgDisplaySound";
			this.msgDisplaySound.Size = new System.Drawing.Size(352, 112);
			this.msgDisplaySound.TabIndex = 61;
			this.toolTip1.SetToolTip(this.msgDisplaySound, "CyveDex Message Display Component");
			// 
			// timerLoadLogFiles
			// 
			this.timerLoadLogFiles.Interval = 2000;
			this.timerLoadLogFiles.Tick += new System.EventHandler(this.textLogTimer_Tick);
			// 
			// timerRecorderFan
			// 
			this.timerRecorderFan.Interval = 500;
			this.timerRecorderFan.Tick += new System.EventHandler(this.timerRecorder);
			// 
			// timerRecorderEngine
			// 
			this.timerRecorderEngine.Interval = 1000;
			this.timerRecorderEngine.Tick += new System.EventHandler(this.timerRecorder);
			// 
			// timerRecorderWater
			// 
			this.timerRecorderWater.Interval = 1500;
			this.timerRecorderWater.Tick += new System.EventHandler(this.timerRecorder);
			// 
			// timerFanSpeed
			// 
			this.timerFanSpeed.Interval = 750;
			this.timerFanSpeed.Tick += new System.EventHandler(this.timerRecorder);
			// 
			// TabVoice
			// 
			this.TabVoice.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.groupBox1,
																				   this.msgDisplayVoice,
																				   this.label17,
																				   this.label15,
																				   this.sliderFanSpeedVoice,
																				   this.chkManualInputVoice,
																				   this.cmdShowVoiceInfo,
																				   this.groupVoiceInfo});
			this.TabVoice.Location = new System.Drawing.Point(4, 22);
			this.TabVoice.Name = "TabVoice";
			this.TabVoice.Size = new System.Drawing.Size(728, 374);
			this.TabVoice.TabIndex = 6;
			this.TabVoice.Text = "Voice";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkMuteMike,
																					this.chkMuteMary});
			this.groupBox1.Location = new System.Drawing.Point(8, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(152, 80);
			this.groupBox1.TabIndex = 64;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Voices";
			// 
			// chkMuteMike
			// 
			this.chkMuteMike.Checked = true;
			this.chkMuteMike.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMuteMike.Location = new System.Drawing.Point(16, 16);
			this.chkMuteMike.Name = "chkMuteMike";
			this.chkMuteMike.Size = new System.Drawing.Size(128, 24);
			this.chkMuteMike.TabIndex = 62;
			this.chkMuteMike.Text = "Mute Mike (Level 1)";
			this.chkMuteMike.CheckedChanged += new System.EventHandler(this.chkMuteMike_CheckedChanged);
			// 
			// chkMuteMary
			// 
			this.chkMuteMary.Location = new System.Drawing.Point(16, 48);
			this.chkMuteMary.Name = "chkMuteMary";
			this.chkMuteMary.Size = new System.Drawing.Size(128, 24);
			this.chkMuteMary.TabIndex = 63;
			this.chkMuteMary.Text = "Mute Mary (Level 2)";
			this.chkMuteMary.CheckedChanged += new System.EventHandler(this.chkMuteMary_CheckedChanged);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 8);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(352, 32);
			this.label17.TabIndex = 57;
			this.label17.Text = "The message library contains facilities to speak messages using a range of voice " +
				"styles.";
			// 
			// label15
			// 
			this.label15.ForeColor = System.Drawing.Color.Green;
			this.label15.Location = new System.Drawing.Point(8, 256);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 16);
			this.label15.TabIndex = 56;
			this.label15.Text = "Fan Speed (m/s)";
			// 
			// groupVoiceInfo
			// 
			this.groupVoiceInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.browseVoiceInfo});
			this.groupVoiceInfo.Location = new System.Drawing.Point(432, 8);
			this.groupVoiceInfo.Name = "groupVoiceInfo";
			this.groupVoiceInfo.Size = new System.Drawing.Size(272, 280);
			this.groupVoiceInfo.TabIndex = 17;
			this.groupVoiceInfo.TabStop = false;
			this.groupVoiceInfo.Text = "Information";
			// 
			// browseVoiceInfo
			// 
			this.browseVoiceInfo.ContainingControl = this;
			this.browseVoiceInfo.Enabled = true;
			this.browseVoiceInfo.Location = new System.Drawing.Point(8, 16);
			this.browseVoiceInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseVoiceInfo.OcxState")));
			this.browseVoiceInfo.Size = new System.Drawing.Size(300, 240);
			this.browseVoiceInfo.TabIndex = 1;
			// 
			// TabSound
			// 
			this.TabSound.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.label3,
																				   this.groupBox2,
																				   this.msgDisplaySound,
																				   this.label18,
																				   this.sliderFanSpeedSound,
																				   this.chkManualInputSound,
																				   this.cmdShowSoundInfo,
																				   this.groupSoundInfo});
			this.TabSound.Location = new System.Drawing.Point(4, 22);
			this.TabSound.Name = "TabSound";
			this.TabSound.Size = new System.Drawing.Size(728, 374);
			this.TabSound.TabIndex = 7;
			this.TabSound.Text = "Sound";
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(8, 256);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 66;
			this.label3.Text = "Temperature (°C)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkMuteSiren,
																					this.chkMuteBell});
			this.groupBox2.Location = new System.Drawing.Point(8, 160);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(152, 80);
			this.groupBox2.TabIndex = 65;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Sounds";
			// 
			// chkMuteSiren
			// 
			this.chkMuteSiren.Location = new System.Drawing.Point(16, 16);
			this.chkMuteSiren.Name = "chkMuteSiren";
			this.chkMuteSiren.Size = new System.Drawing.Size(128, 24);
			this.chkMuteSiren.TabIndex = 62;
			this.chkMuteSiren.Text = "Mute Siren (Level 1)";
			this.chkMuteSiren.CheckedChanged += new System.EventHandler(this.chkMuteSiren_CheckedChanged);
			// 
			// chkMuteBell
			// 
			this.chkMuteBell.Checked = true;
			this.chkMuteBell.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMuteBell.Location = new System.Drawing.Point(16, 48);
			this.chkMuteBell.Name = "chkMuteBell";
			this.chkMuteBell.Size = new System.Drawing.Size(128, 24);
			this.chkMuteBell.TabIndex = 63;
			this.chkMuteBell.Text = "Mute Bell (Level 2)";
			this.chkMuteBell.CheckedChanged += new System.EventHandler(this.chkMuteBell_CheckedChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(352, 32);
			this.label18.TabIndex = 60;
			this.label18.Text = "The message library contains facilities to play sounds on certain conditions.";
			// 
			// groupSoundInfo
			// 
			this.groupSoundInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.browseSoundInfo});
			this.groupSoundInfo.Location = new System.Drawing.Point(432, 8);
			this.groupSoundInfo.Name = "groupSoundInfo";
			this.groupSoundInfo.Size = new System.Drawing.Size(272, 280);
			this.groupSoundInfo.TabIndex = 17;
			this.groupSoundInfo.TabStop = false;
			this.groupSoundInfo.Text = "Information";
			// 
			// browseSoundInfo
			// 
			this.browseSoundInfo.ContainingControl = this;
			this.browseSoundInfo.Enabled = true;
			this.browseSoundInfo.Location = new System.Drawing.Point(8, 16);
			this.browseSoundInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseSoundInfo.OcxState")));
			this.browseSoundInfo.Size = new System.Drawing.Size(300, 240);
			this.browseSoundInfo.TabIndex = 1;
			// 
			// soundBell
			// 
			this.soundBell.Range = "2";
			// 
			// voiceMike
			// 
			this.voiceMike.Range = "1";
			this.voiceMike.VoiceName = "Microsoft Mike";
			// 
			// voiceMary
			// 
			this.voiceMary.Range = "2";
			this.voiceMary.VoiceName = "Microsoft Mary";
			// 
			// soundSiren
			// 
			this.soundSiren.Range = "1";
			// 
			// MessageDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 451);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdClose,
																		  this.tabControl});
			this.MinimumSize = new System.Drawing.Size(402, 480);
			this.Name = "MessageDemo";
			this.Text = "CyveDex Message Library Demonstration";
			this.Resize += new System.EventHandler(this.Demo_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageDemo_Closing);
			this.tabControl.ResumeLayout(false);
			this.TabStandardDial.ResumeLayout(false);
			this.groupMsgDisplayInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseMsgDisplayInfo)).EndInit();
			this.groupMsgDisplayProperties.ResumeLayout(false);
			this.TabThresholds.ResumeLayout(false);
			this.groupThresholdsInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseThresholdsInfo)).EndInit();
			this.TabRecorder.ResumeLayout(false);
			this.groupRecorderInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseRecorderInfo)).EndInit();
			this.TabTextLog.ResumeLayout(false);
			this.groupTextLogInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseTextLogInfo)).EndInit();
			this.TabVoice.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupVoiceInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseVoiceInfo)).EndInit();
			this.TabSound.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupSoundInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseSoundInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Main

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Only `AppIdle` assigns `MainForm`. The context keeps the message loop running while
			// only the splash form exists.
			context = new ApplicationContext();

			Application.Idle			+= new EventHandler(AppIdle);

			// This is why we have to use an ApplicationContext here :-)
			splashForm		= new SplashForm();
			// The splash is shown at 1×1 first and then sized to its first child control. It is
			// then centred in the screen's working area; for example, a 1280-wide area and a
			// 400-wide splash give Left = 640 − 200 = 440.
			splashForm.Size	= new Size(1, 1);
			splashForm.Show();
			// Try to make it look good
			splashForm.Size	= splashForm.Controls[0].Size;
			Screen screen	= Screen.FromControl(splashForm);

			splashForm.Left = screen.WorkingArea.Width/2 - splashForm.Width/2;
			splashForm.Top	= screen.WorkingArea.Height/2 - splashForm.Height/2;

			Application.Run(context);
		}

		/// <summary>
		/// Runs on the first idle event after the splash appears. The null check makes any later
		/// call do nothing. Removing a new delegate instance still detaches the handler, because
		/// delegates compare by target and method.
		/// </summary>
		private static void AppIdle(object sender, EventArgs e)
		{
			if (context.MainForm == null)
			{
				Application.Idle -= new EventHandler(AppIdle);

				// The elapsed time covers building the whole configuration in the constructor. For
				// example, 1200 ms elapsed leaves 800 ms of sleep, and 2500 ms skips the sleep.
				int start = Environment.TickCount;
				context.MainForm = new MessageDemo();
				context.MainForm.Show();
				int elapsed = Environment.TickCount - start;

				// Show the splash screen for at least 2 seconds
				int remaining = 2000 - elapsed;

				if (remaining > 0)
				{
					// This sleep blocks the UI thread, so the new main form does not respond until
					// the splash closes.
					System.Threading.Thread.Sleep(remaining);
				}

				splashForm.Close();
				splashForm = null;
			}
		}
		#endregion

		#region Message Display page
		
		// Message Display - Threshold creation
		private Threshold createThreshold(CyveDex.Server configuration, string name, string sourceChannel, string sourceText, bool negative, 
			string messageText, double level, string destinationChannel, int priority)
		{
			// The threshold is registered under its name before its properties are set. Source and
			// Destination are channel names that are only resolved by `configuration.Connect`.
			// Callers ignore the returned object.
			Threshold threshold		= new Threshold();
			configuration.Children.Add(name, threshold);
			threshold.Source		= sourceChannel;
			threshold.SourceText	= sourceText;
			// Only one of `ReturnText` or `Text` is assigned; the other is left at whatever
			// default the `Threshold` class has.
			if(negative)
				threshold.ReturnText	= messageText;
			else
				threshold.Text			= messageText;
			threshold.Level			= new CyveDex.Values.Double(level);
			threshold.Destination	= destinationChannel;
			threshold.Priority		= priority;
			return threshold;
		}
		
		// Message Display - Clean up
		private void cmdClose_Click(object sender, EventArgs e)
		{
			// `Close` raises the form's `Closing` event, so `MessageDemo_Closing` does the
			// cleanup.
			Close();
		}

		// Message Display - Closing event handler
		private void MessageDemo_Closing(object sender, CancelEventArgs e)
		{
			// Log files are deleted while `configuration` is still set, so each logger is found
			// and disconnected before its file is removed. Once `configuration` is null,
			// `deleteLogFile` skips the lookup.
			deleteLogFiles(false);
			configuration.Disconnect();
			configuration = null;
		}

		// Message Display - Form's resize event handler
		protected override void Demo_Resize(object sender, EventArgs e)
		{
			// When the info area is hidden, the height is forced back to `MinimumSize.Height`
			// (480); only the width follows the user.
			if (bDisplayInfo)
			{
				// No action
			}
			else
			{
				// Don't allow the form to get too small
				this.Height			= this.MinimumSize.Height;
			}
			// Set the tab control's height and width
			this.tabControl.Width	= this.Width - 25;

			// Subtract 55 for the top space, and the area below
			this.tabControl.Height	= this.Height - 55 - cmdClose.Height;
			
			// Set the close button's position
			this.cmdClose.Left				= this.tabControl.Left + this.tabControl.Width - cmdClose.Width;
			// For example, a form width of 752 gives a tab control 727 wide, and the close
			// button's right edge lines up with it.
			this.cmdClose.Top				= this.tabControl.Top + this.tabControl.Height + 10;
						
			// On the first call the group's `Left` is still 408 from the designer; after that it
			// is 368. At a tab width of 727 the group becomes 727 − 368 − 15 = 344 wide and its
			// browser 329. Every other page's info group and browser then copy these sizes.
			if (this.tabControl.Width > groupMsgDisplayInfo.Left)
			{
				// Set up Standard Dial page
				groupMsgDisplayInfo.Top			= 8;
				groupMsgDisplayInfo.Left		= 368;
				groupMsgDisplayInfo.Width		= this.tabControl.Width - groupMsgDisplayInfo.Left - 15;
				groupMsgDisplayInfo.Height		= this.tabControl.Height - groupMsgDisplayInfo.Top - 35;
				browseMsgDisplayInfo.Width		= groupMsgDisplayInfo.Width - 15;
				browseMsgDisplayInfo.Height		= groupMsgDisplayInfo.Height - 25;
				DemoForm.MatchControlAspect(groupMsgDisplayProperties, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(propertiesMessageDisplay, browseMsgDisplayInfo);
				
				// Thresholds and scale display
				DemoForm.MatchControlAspect(groupThresholdsInfo, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(browseThresholdsInfo, browseMsgDisplayInfo);
				
				// Recorder and switches
				DemoForm.MatchControlAspect(groupRecorderInfo, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(browseRecorderInfo, browseMsgDisplayInfo);
				
				// Text Log page
				DemoForm.MatchControlAspect(groupTextLogInfo, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(browseTextLogInfo, browseMsgDisplayInfo);
				
				// Voice page
				DemoForm.MatchControlAspect(groupVoiceInfo, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(browseVoiceInfo, browseMsgDisplayInfo);
				
				// Sound page
				DemoForm.MatchControlAspect(groupSoundInfo, groupMsgDisplayInfo);
				DemoForm.MatchControlAspect(browseSoundInfo, browseMsgDisplayInfo);
			}
		}

		/// <summary>
		/// The button text holds the open or closed state. A `Tag` of "Visible" marks the
		/// properties panel as the one shown. It is set by `cmdShowProperties_Click` and cleared by
		/// `cmdShowMsgDisplayInfo_Click`, and it starts as "" from the designer, so `ToString` has
		/// a value.
		/// </summary>
		protected override void UpdateInformationButtonLabels(string label, Button button)
		{
			// Check to see which button has been clicked
			// Update labels if 'Info' button has been clicked
			if (label == "Information <<")
			{
				// Verify properties button has been clicked (or info has been clicked from properties button)
				if (button == cmdShowProperties && button.Text == "Properties <<")
				{
					// While the properties panel is open, the info button shows ">>" so the user
					// can switch to the information panel.
					cmdShowMsgDisplayInfo.Text	= "Information >>";
				}
				// Make sure label is still open
				if (groupMsgDisplayProperties.Tag.ToString() == "Visible")
				{
					cmdShowProperties.Text			= "Properties <<";
				}
				else
					cmdShowMsgDisplayInfo.Text		= label;
			}
			else
			{
				// Make sure both buttons are set to 'closed'
				cmdShowProperties.Text			= "Properties >>";
				cmdShowMsgDisplayInfo.Text		= label;
			}
			// Update other pages
			cmdShowTextLogInfo.Text				= label;
			// The Text Log, Voice and Sound info buttons always show the same label, whichever
			// button was used.
			cmdShowVoiceInfo.Text				= label;
			cmdShowSoundInfo.Text				= label;
		}
		
		// Message Display - Manual input field handlers
		private void chkManualInput_CheckedChanged(object sender, EventArgs e)
		{
			// One checkbox switches both needles of the main slider: needle 0 uses the temperature
			// wave and needle 1 the fan wave.
			setManualInput(chkManualInput.Checked, sliderDisplay.Needles[0], "AutoTemp");
			setManualInput(chkManualInput.Checked, sliderDisplay.Needles[1], "AutoFanSpeed");
		}

		private void chkManualInputTextLog_CheckedChanged(object sender, EventArgs e)
		{
			setManualInput(chkManualInputTextLog.Checked, sliderTempTextLog.Needle, "AutoTemp");
		}

		private void chkManualInputVoice_CheckedChanged(object sender, EventArgs e)
		{
			setManualInput(chkManualInputVoice.Checked, sliderFanSpeedVoice.Needle, "AutoFanSpeed");
		}

		private void chkManualInputSound_CheckedChanged(object sender, EventArgs e)
		{
			// The Sound page slider follows `AutoTemp`, matching the temperature variable and
			// thresholds it feeds.
			setManualInput(chkManualInputSound.Checked, sliderFanSpeedSound.Needle, "AutoTemp");
		}

		private void chkThresholdManual_CheckedChanged(object sender, EventArgs e)
		{
			setManualInput(chkThresholdManual.Checked, sliderThresholdFanSpeed.Needle, "AutoFanSpeed");
		}

		/// <summary>
		/// `DestinationChannel` is not touched here, so the needle keeps writing to its variable in
		/// both modes. Manual mode clears the source and uses the Pointer style. Automatic mode
		/// looks up the named sine wave, casts it to `Channel` and uses the Symbol style.
		/// </summary>
		private void setManualInput(bool manualInput, SliderNeedle needle, string autoChannelName)
		{
			if(manualInput)
			{
				needle.SourceChannel	= null;
				needle.Style			= SliderNeedleStyles.Pointer;
			}
			else
			{
				needle.SourceChannel	= (Channel) configuration.Children.GetObject(autoChannelName);
				needle.Style			= SliderNeedleStyles.Symbol;
			}
		}

		// Message Display - Message Filter handlers
		private void chkHideTemp_CheckedChanged(object sender, EventArgs e)
		{
			// This handler is shared by both filter checkboxes, and at most one may stay checked.
			// Checking the second one unchecks the other, which raises this handler again with
			// that checkbox as sender.
			if(chkHideTemp.Checked && chkHideFanSpeed.Checked)
			{
				if(sender == chkHideTemp)
					chkHideFanSpeed.Checked	= false;
				else
					chkHideTemp.Checked		= false;
			}
			// The filter holds the `SourceText` of the source that is not hidden. "Temp" and "Fan"
			// are the texts given to the thresholds. With neither box checked, the filter is set
			// to null.
			if(!chkHideTemp.Checked && !chkHideFanSpeed.Checked)
			{
				msgDisplay.SourceFilter		= null;
			}
			else if(!chkHideTemp.Checked)
			{
				msgDisplay.SourceFilter		= new string[1];
				msgDisplay.SourceFilter[0]	= "Temp";
			}
			else if(!chkHideFanSpeed.Checked)
			{
				msgDisplay.SourceFilter		= new string[1];
				msgDisplay.SourceFilter[0]	= "Fan";
			}
		}

		// Message Display - grid line and header handlers
		private void cmdClearDisplay_Click(object sender, EventArgs e)
		{
			msgDisplay.Clear();
		}

		/// <summary>
		/// Two-way sync with `msgDisplay_PropertyChanged`: a `CheckBox` raises `CheckedChanged`
		/// only when the value actually changes, so the two handlers do not loop.
		/// </summary>
		private void chkGridlines_CheckedChanged(object sender, EventArgs e)
		{
			msgDisplay.Gridlines		= chkGridlines.Checked;
		}

		private void chkHeadings_CheckedChanged(object sender, EventArgs e)
		{
			msgDisplay.Headings			= chkHeadings.Checked;
		}

		// Message Display - Show properties button clicked
		private void cmdShowProperties_Click(object sender, EventArgs e)
		{
			// The button text doubles as the open or closed state, and it must match the literals
			// compared here and in `UpdateInformationButtonLabels`.
			if(cmdShowProperties.Text == "Properties >>")
			{
				groupMsgDisplayInfo.Visible			= false;
				groupMsgDisplayProperties.Visible	= true;
				groupMsgDisplayProperties.Tag		= "Visible";
				cmdShowProperties.Text				= "Properties <<";
				cmdShowMsgDisplayInfo.Text			= "Information >>";
				HideShowInforArea(true, cmdShowProperties);
			}
			else
			{
				HideShowInforArea(false, cmdShowProperties);
			}
		}

		// Message Display - Show display info button clicked
		private void cmdShowMsgDisplayInfo_Click(object sender, EventArgs e)
		{
			if(cmdShowMsgDisplayInfo.Text == "Information >>")
			{
				groupMsgDisplayInfo.Visible			= true;
				groupMsgDisplayProperties.Visible	= false;
				groupMsgDisplayProperties.Tag		= "";
				cmdShowProperties.Text				= "Properties >>";
				cmdShowMsgDisplayInfo.Text			= "Information <<";
				HideShowInforArea(true);
			}
			else
			{
				HideShowInforArea(false);
			}
		}

		// Text Log - Show info button handler
		private void cmdShowTextLogInfo_Click(object sender, EventArgs e)
		{
			// The shared flag `bDisplayInfo` decides whether this click opens or closes the info
			// area.
			HideShowInforArea(!bDisplayInfo, cmdShowTextLogInfo);
		}

		// Voice - Show info button handler
		private void cmdShowVoiceInfo_Click(object sender, EventArgs e)
		{
			HideShowInforArea(!bDisplayInfo, cmdShowVoiceInfo);
		}

		// Sound - Show info button handler
		private void cmdShowSoundInfo_Click(object sender, EventArgs e)
		{
			HideShowInforArea(!bDisplayInfo, cmdShowSoundInfo);
		}

		// Delete log file and reconnect loggers if required
		private void deleteLogFiles(bool reconnectLoggersToFiles)
		{
			// The third call pairs the raw recorder's name with the XML file path.
			deleteLogFile("MessageTextLog", Application.StartupPath + FILE_MESSAGE_TEXT, reconnectLoggersToFiles);
			deleteLogFile("RawTextLog", Application.StartupPath + FILE_RAW_TEXT, reconnectLoggersToFiles);
			deleteLogFile("RawTextLogRecorder", Application.StartupPath + FILE_MESSAGE_XML, reconnectLoggersToFiles);
		}

		/// <summary>
		/// Passing `true` reconnects the logger after the file is removed, then the text box is
		/// reloaded.
		/// </summary>
		private void cmdClearMsgTxtFile_Click(object sender, EventArgs e)
		{
			deleteLogFile("MessageTextLog", Application.StartupPath + FILE_MESSAGE_TEXT, true);
			cmdRefreshMsgTxtFile_Click(null, null);
		}

		private void cmdClearRawTxtFile_Click(object sender, EventArgs e)
		{
			deleteLogFile("RawTextLog", Application.StartupPath + FILE_RAW_TEXT, true);
			cmdRefreshRawTxtFile_Click(null, null);
		}

		/// <summary>
		/// The logger is disconnected before `File.Delete` so it releases the file. It is
		/// reconnected only when asked. `File.Delete` does not throw for a missing file. Any other
		/// exception is written to trace under "Error" and swallowed, and if `Disconnect` throws,
		/// the file is not deleted.
		/// </summary>
		private void deleteLogFile(string configName, string fileName, bool reconnectLoggerToFile)
		{	
			cmdRefreshRawTxtFile_Click(null, null);
			cmdRefreshRawTxtFile_Click(null, null);

			CyveDex.Channels.Channel logger				= null;
			try
			{
				if(configuration != null)
					logger	= (CyveDex.Channels.Channel)  configuration.Children.GetObject(configName);
				if(logger != null)
					logger.Disconnect();
				File.Delete(fileName);
				if(reconnectLoggerToFile)
					if(logger != null)
						logger.Connect();
			} 
			catch (Exception e)
			{
                Trace.WriteLine(e.Message, "Error");
			}
		}

		private void cmdRefreshMsgTxtFile_Click(object sender, EventArgs e)
		{
			refreshFile(txtTextLogMessages, Application.StartupPath + FILE_MESSAGE_TEXT);
		}

		private void cmdRefreshRawTxtFile_Click(object sender, EventArgs e)
		{
			refreshFile(txtTextLogRaw, Application.StartupPath + FILE_RAW_TEXT);
		}

		private void textLogTimer_Tick(object sender, EventArgs e)
		{
			cmdRefreshMsgTxtFile_Click(null, null);
			cmdRefreshRawTxtFile_Click(null, null);
		}


		private void refreshFile(TextBox textBox, String fileName)
		{
			try
			{
				// `FileShare.ReadWrite` allows the read while a connected `TextLog` may still hold
				// the file open for writing.
				FileStream fileStream				= new FileStream(fileName, FileMode.Open,
					FileAccess.Read, FileShare.ReadWrite);
				StreamReader streamReader	= new StreamReader( fileStream );
				textBox.Text				= streamReader.ReadToEnd();
				// Moving the caret to the end and scrolling keeps the newest log lines in view.
				textBox.Select(textBox.Text.Length, textBox.Text.Length);
				textBox.SelectionStart		= textBox.Text.Length;
				textBox.SelectionLength		= 0;
				textBox.ScrollToCaret();
				// Closing the reader also closes the file stream. If anything throws, such as a
				// missing file, the text box keeps its old text.
				streamReader.Close();
			} 
			catch(Exception)
			{
				// Do nothing
			} 
		}

		private void cmdViewNotepadMsgTxtFile_Click(object sender, EventArgs e)
		{
			launchApp("Notepad.exe", Application.StartupPath + FILE_MESSAGE_TEXT);
		}

		private void cmdViewNotepadRawTxtFile_Click(object sender, EventArgs e)
		{
			launchApp("Notepad.exe", Application.StartupPath + FILE_RAW_TEXT);
		}

		private void cmdViewbrowserXMLMessages_Click(object sender, EventArgs e)
		{
			launchApp("IExplore.exe", Application.StartupPath + FILE_MESSAGE_XML);
		}

		private void setBooleanChannel(bool val, string channelName)
		{
			// The name must match a `BooleanVariable` registered in the constructor. Each call
			// stores a new Boolean value, and the recorder watching that variable reacts to the
			// change.
			BooleanVariable variable	= (BooleanVariable) configuration.Children.GetObject(channelName);
			variable.Value			= new CyveDex.Values.Boolean(val);
		}

		private void cmdFanOn_CheckedChanged(object sender, EventArgs e)
		{
			setBooleanChannel(cmdFanOn.Checked, "FanOn");
		}

		private void cmdEngineOn_CheckedChanged(object sender, EventArgs e)
		{
			setBooleanChannel(cmdEngineOn.Checked, "EngineOn");
		}

		private void cmdWaterOn_CheckedChanged(object sender, EventArgs e)
		{
			setBooleanChannel(cmdWaterOn.Checked, "WaterOn");
		}

		private void timerRecorder(object sender, EventArgs e)
		{
			// Each `Checked` toggle raises its `CheckedChanged` handler, which writes the variable
			// the recorder watches. Any timer other than the three switch timers, which here means
			// `timerFanSpeed`, sets the setpoint needle to a random 0–99.
			System.Windows.Forms.Timer timer	= (System.Windows.Forms.Timer) sender;
			if(timer == timerRecorderFan)
				cmdFanOn.Checked	= !cmdFanOn.Checked;
			else if(timer == timerRecorderEngine)
				cmdEngineOn.Checked = !cmdEngineOn.Checked;
			else if(timer == timerRecorderWater)
				cmdWaterOn.Checked  = !cmdWaterOn.Checked;
			else
				sliderRecorder.Needle.Value = new CyveDex.Values.Double(random.Next(100));
			// After the first tick, each timer's designer interval is replaced by a random
			// 1500–3999 ms.
			timer.Interval		= random.Next(1500, 4000);
		}

		private void chkRecorderManual_CheckedChanged(object sender, EventArgs e)
		{
			// All four timers stop in manual mode, so the toggles and setpoint slider then change
			// only by hand.
			timerRecorderFan.Enabled		= !chkRecorderManual.Checked;
			timerRecorderEngine.Enabled		= !chkRecorderManual.Checked;
			timerRecorderWater.Enabled		= !chkRecorderManual.Checked;
			timerFanSpeed.Enabled			= !chkRecorderManual.Checked;
			if(chkRecorderManual.Checked)
				sliderRecorder.Needle.Style	= SliderNeedleStyles.Pointer;
			else
				sliderRecorder.Needle.Style	= SliderNeedleStyles.Symbol;
		}

		/// <summary>
		/// Keeps the checkboxes matched when `Gridlines` or `Headings` is changed through the
		/// property grid. Other property names are ignored.
		/// </summary>
		private void msgDisplay_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) 
			{
				case "Gridlines":
					chkGridlines.Checked	= msgDisplay.Gridlines;
					break;
				case "Headings":
					chkHeadings.Checked		= msgDisplay.Headings;
					break;
			}
		}

		private void chkMuteMike_CheckedChanged(object sender, EventArgs e)
		{
			// The designer starts Mike and the bell muted; the constructor's calls push those
			// states into the components.
			voiceMike.Mute						= chkMuteMike.Checked;
		}

		private void chkMuteMary_CheckedChanged(object sender, EventArgs e)
		{
			voiceMary.Mute						= chkMuteMary.Checked;
		}

		private void chkMuteSiren_CheckedChanged(object sender, EventArgs e)
		{
			soundSiren.Mute						= chkMuteSiren.Checked;
		}

		private void chkMuteBell_CheckedChanged(object sender, EventArgs e)
		{
			soundBell.Mute						= chkMuteBell.Checked;
		}
	#endregion
	}
}
