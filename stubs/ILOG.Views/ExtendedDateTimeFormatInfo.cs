// Stand-in for ILOG Views' ILOG.Views.Util.ExtendedDateTimeFormatInfo: a format provider that
// formats dates with .NET's own patterns plus the quarter letters Q (Q = 1, QQ = 01, QQQ = Q1,
// QQQQ = Quarter 1), written from the callers (DateFormat and the "QQQ yyyy" formats).
using System;
using System.Globalization;
using System.Text;

namespace ILOG.Views.Util
{
	public class ExtendedDateTimeFormatInfo : IFormatProvider, ICustomFormatter
	{
		private readonly IFormatProvider mCulture;

		private ExtendedDateTimeFormatInfo(IFormatProvider xiCulture)
		{
			mCulture = xiCulture ?? CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// A provider for the given culture; null gives the current culture.
		/// </summary>
		public static ExtendedDateTimeFormatInfo GetInstance(IFormatProvider xiCulture)
		{
			return new ExtendedDateTimeFormatInfo(xiCulture);
		}

		public object GetFormat(Type xiFormatType)
		{
			return xiFormatType == typeof(ICustomFormatter) ? this : mCulture.GetFormat(xiFormatType);
		}

		public string Format(string xiFormat, object xiArg, IFormatProvider xiProvider)
		{
			if (xiArg is DateTime)
			{
				DateTime tDate = (DateTime)xiArg;
				return tDate.ToString(ReplaceQuarters(xiFormat, (tDate.Month + 2) / 3), mCulture);
			}
			IFormattable tFormattable = xiArg as IFormattable;
			return tFormattable != null ? tFormattable.ToString(xiFormat, mCulture) : Convert.ToString(xiArg, mCulture);
		}

		/// <summary>
		/// Turns each run of Q outside quotes into the quarter as a quoted literal.
		/// </summary>
		private static string ReplaceQuarters(string xiFormat, int xiQuarter)
		{
			if (string.IsNullOrEmpty(xiFormat) || xiFormat.IndexOf('Q') < 0)
			{
				return xiFormat;
			}
			StringBuilder tResult = new StringBuilder();
			char tQuote = '\0';
			for (int i = 0; i < xiFormat.Length; i++)
			{
				char c = xiFormat[i];
				if (tQuote == '\0' && c == 'Q')
				{
					int tRun = 1;
					while (i + 1 < xiFormat.Length && xiFormat[i + 1] == 'Q')
					{
						tRun++;
						i++;
					}
					string tText = tRun == 1 ? xiQuarter.ToString() : tRun == 2 ? "0" + xiQuarter : tRun == 3 ? "Q" + xiQuarter : "Quarter " + xiQuarter;
					tResult.Append('\'').Append(tText).Append('\'');
					continue;
				}
				if (c == '\\' && tQuote == '\0' && i + 1 < xiFormat.Length)
				{
					tResult.Append(c).Append(xiFormat[++i]);
					continue;
				}
				if (c == '\'' || c == '"')
				{
					tQuote = tQuote == '\0' ? c : (tQuote == c ? '\0' : tQuote);
				}
				tResult.Append(c);
			}
			return tResult.ToString();
		}
	}
}
