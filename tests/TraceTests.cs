/*
 * Checks that a Brief trace write reaches the configured log file and a Moderate one does not. The
 * test writes a config file into a fresh temp folder, runs both writes in a separate app domain,
 * unloads that domain, and then reads the log.
 */
using System;
using System.IO;
using TalraBex.Utils.Trace;
using Xunit;

namespace TalraBex.Tests
{
	public class TraceTests
	{
		// Trace reads its settings once per process, so the writes run in a fresh app domain whose
		// config file sets TraceLevel (Brief) and TraceFilename.
		[Fact]
		public void WriteAtTheLevelReachesTheFileAndOneBelowDoesNot()
		{
			string lDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(lDir);
			string lLog = Path.Combine(lDir, "trace.log");
			string lConfig = Path.Combine(lDir, "trace.config");
			// The level goes into the config as its integer value, not its name.
			File.WriteAllText(lConfig, "<configuration><appSettings><add key=\"TraceLevel\" value=\"" + (int)eTraceLevel.Brief
				+ "\" /><add key=\"TraceFilename\" value=\"" + lLog + "\" /></appSettings></configuration>");

			AppDomainSetup lSetup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = lConfig };
			AppDomain lDomain = AppDomain.CreateDomain("TraceTests", null, lSetup);
			try
			{
				// The callback is static, so both writes run inside the new domain with its
				// config.
				lDomain.DoCallBack(WriteOneAtAndOneBelowTheLevel);
			}
			finally
			{
				// Unloading in finally removes the domain even when the callback throws.
				AppDomain.Unload(lDomain);
			}

			string lText = File.ReadAllText(lLog);
			Assert.Contains("at the level", lText);
			Assert.DoesNotContain("below the level", lText);
		}

		private static void WriteOneAtAndOneBelowTheLevel()
		{
			Trace.Write(eTraceLevel.Brief, "at the level");
			Trace.Write(eTraceLevel.Moderate, "below the level");
			// Close is the last call inside the domain, before the test reads the file.
			Trace.Close();
		}
	}
}
