// Stand-in for the SAPI 5.1 text-to-speech COM engine (SpeechLib), which is Windows only. It has
// SAPI 5.1's three voices and, instead of speaking, writes "<voice>: <text>" as a line to standard
// output.
using System;
using System.Collections;

namespace SpeechLib
{
	[Flags]
	public enum SpeechVoiceSpeakFlags
	{
		SVSFDefault = 0,
		SVSFlagsAsync = 1,
		SVSFPurgeBeforeSpeak = 2,
		SVSFIsFilename = 4,
		SVSFIsXML = 8,
		SVSFIsNotXML = 16,
		SVSFPersistXML = 32
	}

	public interface ISpeechObjectToken
	{
		string GetDescription(int Locale);
	}

	public interface ISpeechObjectTokens : IEnumerable
	{
	}

	public class SpObjectToken : ISpeechObjectToken
	{
		private readonly string description;

		public SpObjectToken(string description)
		{
			this.description = description;
		}

		public string GetDescription(int Locale)
		{
			return description;
		}
	}

	public class SpVoiceClass
	{
		private class Tokens : ArrayList, ISpeechObjectTokens
		{
		}

		private static readonly string[] installed = { "Microsoft Sam", "Microsoft Mike", "Microsoft Mary" };

		public SpVoiceClass()
		{
			Voice = new SpObjectToken(installed[0]);
		}

		public SpObjectToken Voice { get; set; }

		public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
		{
			Tokens tokens = new Tokens();
			foreach (string name in installed)
				tokens.Add(new SpObjectToken(name));
			return tokens;
		}

		public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
		{
			if (Text != null)
				Console.WriteLine(Voice.GetDescription(0) + ": " + Text);
			return 0;
		}
	}
}
