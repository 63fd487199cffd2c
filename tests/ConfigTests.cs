/*
 * Checks three things about the shared configuration. A value written under a name reads back. A
 * name held only in app.config reads from there. A name never stored gives the default passed in.
 * A custom highlight colour keeps what is set. A new Guid in the name keeps earlier runs from
 * supplying the value.
 */
using System;
using System.Configuration;
using TalraBex.ConfigLibrary;
using Xunit;

namespace TalraBex.Tests
{
	public class ConfigTests
	{
		[Fact]
		public void WrittenValueReadsBackAndMissingOneFallsBackToFileThenDefault()
		{
			string lName = "Value" + Guid.NewGuid().ToString("N");
			Config.Instance.WriteString(lName, "Tests", "written", false);
			Assert.Equal("written", Config.Instance.ReadString(lName, "Tests", "default", false));

			Assert.Equal("from app.config", Config.Instance.ReadString("AppSettingOnly", "Tests", "default", false));
			Assert.Equal(7, Config.Instance.ReadInt("Missing" + lName, "Tests", 7));

			CustomSettings.Colours.SecondHighlightRow = System.Drawing.Color.Teal;
			Assert.Equal(System.Drawing.Color.Teal.ToArgb(), CustomSettings.Colours.SecondHighlightRow.ToArgb());
		}
	}
}
