/*
 * Reads text by tag from the StringCache singleton. Item-name tokens in the text are filled in, a
 * custom item name replaces the default one, and an unknown tag comes back unchanged. The custom
 * names are restored in finally because the cache is shared.
 */
using System;
using System.Collections.Specialized;
using TalraBex.Language;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class StringCacheTests
	{
		[Fact]
		public void TagTextHasItsTokensReplacedACustomNameOverridesATokenAndAnUnknownTagComesBack()
		{
			Assert.Equal("Activity Group Detail", StringCache.Instance["ViewActivityGroupDetailName"]);

			NameValueCollection lOld = StringCache.Instance.CustomItemNames;
			StringCache.Instance.CustomItemNames = new NameValueCollection { { "ActivityGroup", "Workstream" } };
			try
			{
				Assert.Equal("Workstream Detail", StringCache.Instance.GetString("ViewActivityGroupDetailName"));
			}
			finally
			{
				StringCache.Instance.CustomItemNames = lOld;
			}

			Assert.Equal("NoSuchTag", StringCache.Instance["NoSuchTag"]);
		}
	}
}
