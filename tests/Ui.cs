/*
 * Helpers for the tests: a message pump that waits on a condition with a timeout, and a capture of
 * console output. Console.SetOut changes output for the whole process, so the assembly attribute
 * runs the tests one at a time to keep one test's output out of another's capture.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyveDex.Logic.Message.Tests
{
	/// <summary>Runs the message loop of the test's thread, and reads what the stand-ins print.</summary>
	static class Ui
	{
		/// <summary>
		/// Checks the condition before each pump, so it returns true at once if the condition
		/// already holds, and false once the time is up.
		/// </summary>
		public static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done())
			{
				if (clock.ElapsedMilliseconds > milliseconds)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds)
		{
			// The condition is never met, so this always pumps for the full time.
			PumpUntil(() => false, milliseconds);
		}

		/// <summary>Collects standard output while the test runs.</summary>
		public sealed class Output : IDisposable
		{
			private readonly TextWriter original = Console.Out;
			private readonly StringWriter text = new StringWriter();

			public Output()
			{
				// A synchronized writer keeps lines whole when they are written from other
				// threads.
				Console.SetOut(TextWriter.Synchronized(text));
			}

			public string[] Lines
			{
				// Empty entries are dropped, so no output gives an empty array.
				get { return text.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries); }
			}

			public int Count(string line)
			{
				return Lines.Count(l => l == line);
			}

			public void Dispose()
			{
				Console.SetOut(original);
			}
		}
	}
}
