// Plain stand-in for the amplifier's IVI-COM driver and instrument, which these machines lack; it only simulates.
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace Agilent.Ag33502x.Interop
{
	public enum Ag33502xChannelPathEnum
	{
		Ag33502xChannelPathAmplified,
		Ag33502xChannelPathPassThrough
	}

	public class Ag33502xChannel
	{
		public Ag33502xChannelPathEnum Path { get; set; }
		public bool OutputEnabled { get; set; }
	}

	public class Ag33502xIdentity
	{
		public string Revision { get; set; }
		public string Vendor { get; set; }
		public string Description { get; set; }
		public string InstrumentModel { get; set; }
		public string InstrumentFirmwareRevision { get; set; }
	}

	public class Ag33502xUtility
	{
		/// <summary>
		/// Always gives code 0 and "No error" here; the real driver reads the instrument's error
		/// queue.
		/// </summary>
		public void ErrorQuery(ref int errCode, ref string errMessage)
		{
			errCode = 0;
			errMessage = "No error";
		}
	}

	public class Ag33502x
	{
		public bool Initialized { get; private set; }
		public Ag33502xIdentity Identity { get; } = new Ag33502xIdentity();
		public Dictionary<string, Ag33502xChannel> Channels { get; private set; }
		public Ag33502xUtility Utility { get; } = new Ag33502xUtility();

		public void Initialize(string resourceDesc, bool idQuery, bool reset, string options)
		{
			// Throws unless the options ask for simulation; the real driver would instead open the
			// resource.
			if(!Regex.IsMatch(options, @"Simulate\s*=\s*true", RegexOptions.IgnoreCase))
				throw new System.InvalidOperationException("No instrument can be reached at " + resourceDesc);
			string model = Regex.Match(options, @"Model\s*=\s*([^,\s]*)").Groups[1].Value;
			Identity.Revision = typeof(Ag33502x).Assembly.GetName().Version.ToString();
			Identity.Vendor = "Stand-in";
			Identity.Description = "Stand-in simulating the instrument";
			Identity.InstrumentModel = model == "" ? "SimulatedAmplifier" : model;
			Identity.InstrumentFirmwareRevision = "Simulated";
			Channels = new Dictionary<string, Ag33502xChannel>
			{
				{ "Channel1", new Ag33502xChannel() },
				{ "Channel2", new Ag33502xChannel() }
			};
			Initialized = true;
		}

		public void Close()
		{
			Initialized = false;
		}
	}
}
