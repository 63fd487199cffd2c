/*
 * Extension methods on ResourceSet that tell an absent key from a key stored with a null value:
 * GetStringSafe and GetObjectSafe return null only when the key is absent, and an empty string
 * when it is present but null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Resources;

namespace TalraBex.Language
{
	public static class StringCacheHelper
	{
		// Function StringCacheHelper.GetStringSafe
		//---------------------------------------

		public static string GetStringSafe(this ResourceSet xiSet, string xiKey)
		{
			return (xiSet.GetString(xiKey) ?? (xiSet.ContainsKey(xiKey) ? string.Empty : null));
		}

		// Function StringCacheHelper.GetObjectSafe
		// ----------------------------------------

		public static object GetObjectSafe(this ResourceSet xiSet, string xiKey)
		{
			object lObj = xiSet.GetObject(xiKey);
			if (lObj == null)
			{
				if (!xiSet.ContainsKey(xiKey)) lObj = null;
				else lObj = string.Empty;
			}

			return lObj;
		}

		// Function StringCacheHelper.ContainsKey
		// --------------------------------------

		public static bool ContainsKey(this ResourceSet xiSet, string xiKey)
		{
			// Scans every entry and compares keys with ==, so the match is exact and
			// case-sensitive.
			IEnumerable<DictionaryEntry> lDictEnt = from DictionaryEntry s in xiSet where ((string)s.Key == xiKey) select s;
			return lDictEnt.Any();
		}
	}
}
