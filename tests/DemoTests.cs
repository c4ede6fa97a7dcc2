using System.ComponentModel;
using CyveDex.Logic.Message.Demonstration;
using Xunit;

namespace CyveDex.Logic.Message.Tests
{
	public class DemoTests
	{
		[Fact]
		public void DemonstrationBuildsItsTabsThenStopsAtTheUnlicensedThreshold()
		{
			// MessageDemo builds a Threshold, so the exception names that type as the refused one.
			LicenseException refused = Assert.Throws<LicenseException>(() => new MessageDemo());

			Assert.Equal(typeof(Threshold), refused.LicensedType);
		}
	}
}
