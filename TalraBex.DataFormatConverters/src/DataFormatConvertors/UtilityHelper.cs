/*
 * Small static helpers for converters: joining items into a separated string, lenient bool
 * parsing, and a numbered text block of conversion warnings for display.
 */
using System;
using System.Collections;
using DataFormatConvertors;

namespace DataFormatConvertors
{
	public class UtilityHelper
	{
		public static string GetCsv(IEnumerable xiNames, string xiSeparator)
		{
			string csv = "";

			foreach(object name in xiNames)
			{
				csv += name.ToString() + xiSeparator;
			}

			if(csv.Length > 0)
			{
				// Trims the separator added after the last item, so ["a","b"] with ", " becomes
				// "a, b, " and then "a, b"; an empty sequence skips this and returns "".
				csv = csv.Substring(0, csv.Length - xiSeparator.Length);
			}

			return csv;
		}

		public static string GetCsv(IEnumerable xiNames)
		{
			return GetCsv(xiNames, ", ");
		}

		public static bool SafeBoolParse(string xiBoolStr)
		{
			if(xiBoolStr == null)
			{
				return false;
			}
			if(xiBoolStr == "1")
			{
				return true;
			}
			// Comparison ignores case, so "TRUE" and "True" both give true; any other text,
			// including "yes" or "0", gives false instead of throwing.
			if(xiBoolStr.ToLower() == "true")
			{
				return true;
			}
			return false;
		}

		public static bool SafeBoolParse(int xiBoolInt)
		{
			return (xiBoolInt == 1);
		}

		public static string WarningsListString(TalraBex.DataFormatConverters.ConversionWarning[] xiWarnings)
		{
			// Warnings are numbered from 1 in array order, one per line, after a fixed heading.
			string returnString = "\n\nPlease note that the following problems occured during conversion:\n\n";
			int index = 1;
			foreach(TalraBex.DataFormatConverters.ConversionWarning w in xiWarnings)
			{
				returnString += index++ + ". " + w.Warning + "\n";
			}
			return returnString;
		}
	}
}
