using System;
using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

using TalraBex.Utils.Trace;
using TalraBex.ConfigLibrary;

namespace TalraBex.Language
{
	// Member Variables:
	// -----------------

	// Invariant ResourceManager
	// This is for retrieving tokenised strings from the invariant resource
	//
	// Variant ResourceManager
	// This is for retrieving token values from the variant resource
	//
	// Instance
	// Single instance of the StringCache. The constructor is private so that it can not be instantiated elsewhere

	public class StringCache
	{
		/// <summary>
		/// Describes a variant-resource entry for language editing; Hidden is true unless the entry
		/// has both companion keys.
		/// </summary>
		public struct VarLanguageItem
		{
			private string mKey;
			private string mValue;
			private bool mHidden;
			private string mRelatesTo;

			public VarLanguageItem(string xiKey, string xiValue, bool xiHidden, string xiRelatesTo)
			{
				mKey = xiKey;
				mValue = xiValue;
				mHidden = xiHidden;
				mRelatesTo = xiRelatesTo;
			}

			public string Key
			{
			    get { return mKey; }
			}

			public string Value
			{
			    get { return mValue; }
			}

			public bool Hidden
			{
			    get { return mHidden; }
			}

			public string RelatesTo
			{
			    get { return mRelatesTo; }
			}
		}

		private ResourceManager mInvarManager;
		private ResourceManager mVarManager;
		private NameValueCollection mCustomItemNames;
		// Mode the cache is running in
		private eLanguageMode mLanguageMode;

		private static readonly StringCache mInstance = new StringCache();

		// Function |StringCache.Instance|
		// -----------------------------
		// get method for the |Instance| property

		public static StringCache Instance
		{
			get
			{
				Trace.Write(eTraceLevel.VERBOSE, "Getting the instance of the StringCache (in StringCache)");

				return mInstance;
			}
		}

		// Function |StringCache.StringCache()|
		// ------------------------------------
		// the StringCache constructor

		private StringCache()
		{
			Trace.Write(eTraceLevel.CONSTRUCTOR_ENTER, "Entry: StringCache.StringCache()");

			// Create both the invariant and variant resoure managers
			Trace.Write(eTraceLevel.CONSTRUCTOR_OUTREACH, "Create and set the ResourceManagers (in StringCache)");
			mInvarManager = new ResourceManager("TalraBex.Language.InvarResource", Assembly.GetExecutingAssembly());
			mVarManager = new ResourceManager("TalraBex.Language.VarResource", Assembly.GetExecutingAssembly());

			// Set the mode and read it from the config if it is set
			Trace.Write(eTraceLevel.CONSTRUCTOR_OUTREACH, "Set the config for the StringCache (in StringCache");
			eLanguageMode lDefaultMode = eLanguageMode.Normal;
			int lDefaultModeInt = (int)lDefaultMode;

			int lConfigValue = Config.Instance.ReadInt("LanguageMode", "", lDefaultModeInt);
			// A configured number outside the enum falls back to Normal instead of producing an
			// undefined mode.
			if (Enum.IsDefined(typeof(eLanguageMode), lConfigValue))
			{
				mLanguageMode = (eLanguageMode)lConfigValue;
			}
			else
			{
				mLanguageMode = lDefaultMode;
			}

			mCustomItemNames = new NameValueCollection();

			Trace.Write(eTraceLevel.CONSTRUCTOR_EXIT, "Exit: StringCache.StringCache()");
		}

		// Function |this[string]|
		// -----------------------
		// Calls the GetString method to allow the language string to be retieved by token key

		public string this[string xiTag]
		{
			get { return GetString(xiTag); }
		}

		public NameValueCollection CustomItemNames
		{
			get { return mCustomItemNames; }
			// Assigning null makes every later token lookup throw when this collection is checked.
			set { mCustomItemNames = value; }
		}

		// Function |StringCache.GetString(string)|
		// ----------------------------------------
		// Returns the string corresponding to the tag
		//
		// Parameter string xiTag
		// Tag to have the string retrieved for

		public string GetString(string xiTag)
		{
			string lString;

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Entry: StringCache.GetString()");

			// Tokenise the string and replace tokens with their corresponding token values if available
			if (mLanguageMode == eLanguageMode.Normal)
			{
				Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Get the tokenised string (in GetString)");
				string lTokenisedString = TokenisedString(xiTag);
				Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Replace the tokens in the string (in GetString)");
				lString = ReplaceTokens(lTokenisedString);
			}
			else // eLanguageMode.Translation
			{
				// In translation mode the raw tag is returned untouched, without any lookup or
				// token replacement.
				lString = xiTag;
			}

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Exit: StringCache.GetString()");

			return lString;
		}

		// Function |StringCache.SentenceString|
		// -------------------------------------

		public string SentenceString(string xiSentence)
		{
			char[] lSentenceAsArray;
			
			Trace.Write(eTraceLevel.FUNCTION_ENTER, "Entry: StringCache.SentenceString()");

			// 1) character array equal to string
			lSentenceAsArray = xiSentence.ToCharArray();

			// 2) the first element is set to upper case, all other elements are set to lower case
			for (int lIndex = 0; lIndex < lSentenceAsArray.Length; lIndex++)
			{
				// Only the first character is raised and every later one lowered, so "HELLO World"
				// becomes "Hello world"; an empty string yields an empty string.
				if (lIndex == 0 && char.IsLower(lSentenceAsArray[lIndex]))
				{
					lSentenceAsArray[lIndex] = char.ToUpper(lSentenceAsArray[lIndex]);
				}
				else if (lIndex != 0)
				{
					if (char.IsUpper(lSentenceAsArray[lIndex]))
					{
						lSentenceAsArray[lIndex] = char.ToLower(lSentenceAsArray[lIndex]);
					}
				}
			}

			Trace.Write(eTraceLevel.FUNCTION_EXIT, "Exit: StringCache.SentenceString()");

			return new string(lSentenceAsArray);
		}

		// Function |StringCache.TokenisedString(string)|
		// ----------------------------------------------
		// Returns the tokenised string corresponding to the tag
		// 
		// Parameter string xiTag
		// Tag to have the tokenised string retrieved for

		private string TokenisedString(string xiTag)
		{
			string lTokenisedString;

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Entry: StringCache.TokenisedString()");

			// Get the tokenised string for the given tag
			Trace.Write(eTraceLevel.VERBOSE, "Get the tokenised string from the invariant resource with the tag " + xiTag + " (in TokenisedString)");
			lTokenisedString = mInvarManager.GetString(xiTag) ?? string.Empty;
			// A null or empty result is only treated as missing when the neutral-culture invariant
			// set lacks the tag, so a tag deliberately mapped to an empty string stays empty
			// rather than falling back to the tag text.
			if (string.IsNullOrEmpty(lTokenisedString) && !mInvarManager.GetResourceSet(new CultureInfo(string.Empty), true, true).ContainsKey(xiTag))
			{
				Trace.Write(eTraceLevel.POLITENESS, "There was no tokenised string found in the invariant resource corresponding to tag " + xiTag + ". Return the tag instead (in TokenisedString)");
				lTokenisedString = xiTag;
			}

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Exit: StringCache.TokenisedString()");

			return lTokenisedString;
		}

		// Function |StringCache.ReplaceTokens(string)|
		// --------------------------------------------
		// Replaces the tokens in the tokenised string with their corresponding token values if available
		//
		// Parameter string xiTokenisedString
		// Tokenised string

		private string ReplaceTokens(string xiTokenisedString)
		{
			string lString, lTokenValue;

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Entry: StringCache.ReplaceTokens()");

			// Since the returned string is going to be built up by replacing tokens
			// with their corresponding values one at a time, initialise it to the tokenised
			// string
			lString = xiTokenisedString;

			// Grab the current culture which has been set in the project
			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Create a CultureInfo object corresponding to that set in the project (in ReplaceTokens)");
			CultureInfo lCulture = CultureInfo.CurrentCulture;

			// Get the variant ResourceSet for that culture
			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Get the variant resource set based on the culture set in the project (in ReplaceTokens");
			ResourceSet lResourceSet = mVarManager.GetResourceSet(lCulture, true, true);

			// Strip out all the tokens from the tokenised string and place into a MatchCollection
			MatchCollection lMatches = Regex.Matches(xiTokenisedString, "#~.*?#~");

			// Cycle through the tokens replacing them with their itemised token values
			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Cycle through all matches for tokens in the tokenised string replacing them with their corresponding values (in ReplaceTokens)");
			foreach (Match lMatch in lMatches)
			{
				lTokenValue = TokenValue(lMatch.ToString(), lResourceSet);
				// Replace swaps every occurrence of the token, so a token used twice is looked up
				// and replaced once per match with the same value each time.
				lString = lString.Replace(lMatch.ToString(), lTokenValue);
			}

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Exit: StringCache.ReplaceTokens()");

			return lString;
		}

		// Function |StringCache.TokenValue(string, ResourceSet)|
		// ------------------------------------------------------
		// Retrieves the token value corresponding to the given token from the ResourceSet passed in (The variant ResourceSet)
		// 
		// Parameter string xiToken
		// Token to have it's value retrieved

		private string TokenValue(string xiToken, ResourceSet lResourceSet)
		{
			string lToken, lTokenValue = null;

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Entry: StringCache.TokenValue()");

			// Cut off the token characters to get the token itself
			lToken = xiToken.Replace(@"#~", "");

			// Names set at run time take precedence over the culture's wording, so an entry here
			// overrides the variant resource for that token.
			if (CustomItemsContainsKey(lToken))
			{
				lTokenValue = mCustomItemNames[lToken];
			}
			else
			{
				// Get the token value from the variant ResourceSet
				Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Get the token value from the variant ResourceSet (in TokenValue)");
				lTokenValue = lResourceSet.GetStringSafe(lToken);

				// Null only means the key is absent, because GetStringSafe maps a present empty
				// entry to an empty string; an absent key leaves the full token, markers included,
				// in the text.
				if (lTokenValue == null)
				{
					Trace.Write(eTraceLevel.POLITENESS, "There was no string found in the variant resource correponding to token " + lToken + ". Return the token instead. (in TokenValue)");

					lTokenValue = xiToken;
				}
			}

			Trace.Write(eTraceLevel.FUNCTION_OUTREACH, "Exit: StringCache.TokenValue()");

			return lTokenValue;
		}

		// Function |StringCache.OriginalTokenValue|
		// --------------------------------------------
		public string OriginalTokenValue(string xiTokenKey)
		{
			string lOriginalTokenValue;

			Trace.Write(eTraceLevel.FUNCTION_ENTER, "Entry: StringCache.OriginalTokenValue()");

			CultureInfo lCulture = CultureInfo.CurrentCulture;
			// Goes through the singleton's manager, which is this same instance because the
			// constructor is private.
			ResourceSet lResourceSet = Instance.mVarManager.GetResourceSet(lCulture, true, true);

			// Unlike TokenValue, this skips custom names, so it gives the resource wording even
			// when a run-time name overrides it.
			lOriginalTokenValue = lResourceSet.GetStringSafe(xiTokenKey) ?? xiTokenKey;

			Trace.Write(eTraceLevel.FUNCTION_EXIT, "Exit : StringCache.OriginalTokenValue()");
			return lOriginalTokenValue;
		}

		// Function |StringCache.GetVarLanguageItem|
		// -----------------------------------------

		public VarLanguageItem GetVarLanguageItem(string xiTokenKey)
		{
			VarLanguageItem lVarLanguageItem = new VarLanguageItem(xiTokenKey, null, true, null);

			Trace.Write(eTraceLevel.FUNCTION_ENTER, "Entry: StringCache.GetVarLanguageItem()");

			CultureInfo lCulture = CultureInfo.CurrentCulture;
			ResourceSet lResourceSet = Instance.mVarManager.GetResourceSet(lCulture, true, true);

			object lTokenValue = lResourceSet.GetObjectSafe(xiTokenKey);
			// Only the presence of this key matters; its value is never read, so even an empty
			// entry marks the item visible.
			object lLanguageVisible = lResourceSet.GetObjectSafe(xiTokenKey + "-LanguageVisible"); 
			string lRelatesTo = lResourceSet.GetStringSafe(xiTokenKey + "-RelatesTo");

			// The item is shown as visible only when the value is a string and both companion keys
			// exist; otherwise the default built above stays hidden with no value.
			if ((lTokenValue is string) && lLanguageVisible != null && lRelatesTo != null)
			{
				// RelatesTo holds a tag, which goes through the indexer, so it is resolved and its
				// tokens replaced, or returned raw in translation mode.
				lVarLanguageItem = new VarLanguageItem(xiTokenKey, (string)lTokenValue, false, this[lRelatesTo]);
			}

			Trace.Write(eTraceLevel.FUNCTION_EXIT, "Exit : StringCache.GetVarLanguageItem()");
			
			return lVarLanguageItem;
		}

		// Function StringCache.CustomItemsContainsKey
		// -------------------------------------------

		private bool CustomItemsContainsKey(string xiKey)
		{
			// Uses ordinal equality, whereas the collection indexer is case-insensitive, so a key
			// that differs only in case is not treated as a custom name.
			return (mCustomItemNames.AllKeys.Any(lKey => lKey == xiKey));
		}
	}
}
