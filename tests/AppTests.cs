/*
 * Runs the program's entry point once with console output captured and a single empty input line,
 * then checks the printed text for driver initialization, the simulated model name, routing of
 * both channels, a zero error query and the driver closing.
 */
using System;
using System.IO;
using Xunit;
namespace CS_Example1.Tests
{
	public class AppTests
	{
		[Fact]
		public void MainDrivesBothChannelsAndClosesTheDriver()
		{
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Console.SetIn(new StringReader("\n"));
			App.Main(new string[0]);
			string printed = output.ToString();
			Assert.Contains("  Driver Initialized", printed);
			Assert.Contains("Model:       SimulatedAmplifier", printed);
			Assert.Contains("Amplified the signal.  New signal is available on Channel1", printed);
			Assert.Contains("Passing through the signal.  Signal is available on Channel2", printed);
			Assert.Contains("ErrorQuery: 0, No error", printed);
			Assert.Contains("  Driver Closed", printed);
		}
	}
}
