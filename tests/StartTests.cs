/*
 * Runs the whole program on a script that waits 2 seconds and clicks Play. It then checks that the
 * race part of the output shows the clock.
 */
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashThenThePlayButtonOpensTheRaceWithItsClock()
	{
		Mainmeu.isQuit = false;
		StringWriter output = new StringWriter();
		Program.Run(new StringReader("wait 2\nclick 550 650\n"), output);
		string race = output.ToString().Substring(output.ToString().IndexOf("-- PlayGame"));
		Assert.Contains("\"Time: \"", race);
		Assert.Contains("05:00", race);
	}
}
