/*
 * Opens a session on the Ag33502x driver in simulation mode and prints the instrument's identity
 * details. It then routes Channel1 through the amplified path and Channel2 through pass-through,
 * enabling output on each. Next it drains the instrument error queue. The finally block closes the
 * session, and the program then waits for Enter.
 */
using System;
using Agilent.Ag33502x.Interop;
namespace CS_Example1
{
	public class App
	{
		[STAThread]
		public static void Main(string[] args) 
		{
			Ag33502x driver = null;

			try
			{		
				driver = new Ag33502x();
				string resourceDesc = "TCPIP0::<ip or hostname>::INSTR";
				// Simulate=true asks the driver to simulate the instrument rather than contact the
				// placeholder address in resourceDesc.
				string initOptions = "QueryInstrStatus=true, Simulate=true, DriverSetup= Model=, Trace=false";
				bool idquery = true;
				bool reset = true;
                
				driver.Initialize(resourceDesc, idquery, reset, initOptions);

				Console.WriteLine("  Driver Initialized");
				Console.WriteLine("Revision:    {0}", driver.Identity.Revision);
				Console.WriteLine("Vendor:      {0}", driver.Identity.Vendor);
				Console.WriteLine("Description: {0}", driver.Identity.Description);
				Console.WriteLine("Model:       {0}", driver.Identity.InstrumentModel);
				Console.WriteLine("FirmwareRev: {0}\n", driver.Identity.InstrumentFirmwareRevision);
				// Amplify
				driver.Channels["Channel1"].Path = Ag33502xChannelPathEnum.Ag33502xChannelPathAmplified;
				driver.Channels["Channel1"].OutputEnabled = true;
				Console.WriteLine("Amplified the signal.  New signal is available on Channel1");
				Console.WriteLine("");
				// Passthrough
				driver.Channels["Channel2"].Path = Ag33502xChannelPathEnum.Ag33502xChannelPathPassThrough;
				driver.Channels["Channel2"].OutputEnabled = true;
				Console.WriteLine("Passing through the signal.  Signal is available on Channel2");
				Console.WriteLine("");
				// Check for Instrument Errors
				int errCode = -1;
				string errMessage = null;
				Console.WriteLine("");
				while(errCode != 0)
				{
					driver.Utility.ErrorQuery(ref errCode, ref errMessage);
					Console.WriteLine("ErrorQuery: {0}, {1}", errCode, errMessage);
				}
				
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			finally
			{
				// need to check for null value since driver may not have been initialized, if exception
				// was thrown  this could help isolate the issue
				if(driver != null)
					if(driver.Initialized)
					{
						driver.Close();
						Console.WriteLine("  Driver Closed");
					}
			}
			// This runs after both success and a caught exception, so the console stays open
			// either way.
			Console.WriteLine("\nDone - Press Enter to Exit");
			Console.ReadLine();
		}
	}
}
