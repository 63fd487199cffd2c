/*
 * Supplies the date formats and date prefixes that each eDateFormatConsumer may use, and turns a
 * date plus a chosen prefix and format into display text. Formats and prefixes are read from
 * embedded resource tables into two static Hashtable caches, keyed by consumer and holding
 * ArrayLists. The caches are filled lazily on first lookup, using the LCID passed in, or the LCID
 * captured at type initialisation for the default getters. ResetCaches refills both caches for a
 * new LCID. Week numbering reads FirstDayInWorkingWeek and year numbering reads WeekOneDate at
 * call time, so both should be set before those prefixes are formatted.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;

using ILOG.Views;
using TalraBex.Language;

namespace TalraBex.Common {
    public class DateFormat {
        /// <summary>
        /// Maps each consumer to its localized label from StringCache; any consumer not listed
        /// gives an empty string.
        /// </summary>
        public static string GetConsumerDescription(eDateFormatConsumer xiConsumer) {
            switch (xiConsumer) {
                case eDateFormatConsumer.ALoTEvent:
                    return StringCache.Instance["DateFormatTypeALOTEventTag"];
                case eDateFormatConsumer.ALoTTimescale1Week:
                    return StringCache.Instance["DateFormatTypeALOTTimescale1WeekTag"];
                case eDateFormatConsumer.ALoTTimescale4Week:
                    return StringCache.Instance["DateFormatTypeALOTTimescale4WeekTag"];
                case eDateFormatConsumer.Grid:
                    return StringCache.Instance["DateFormatTypeGridTag"];
                case eDateFormatConsumer.TimescaleRowDay:
                    return StringCache.Instance["DateFormatTypeTimelineDayRowTag"];
                case eDateFormatConsumer.TimescaleRowMonth:
                    return StringCache.Instance["DateFormatTypeTimelineMonthRowTag"];
                case eDateFormatConsumer.TimescaleRowQuarter:
                    return StringCache.Instance["DateFormatTypeTimelineQuarterRowTag"];
                case eDateFormatConsumer.TimescaleRowWeek:
                    return StringCache.Instance["DateFormatTypeTimelineWeekRowTag"];
                case eDateFormatConsumer.TimescaleRowYear:
                    return StringCache.Instance["DateFormatTypeTimelineYearRowTag"];
                default:
                    return "";
            }
        }
        /// <summary>
        /// The prefix type picks the rendering. WeekCommencing shows the given date after the
        /// prefix text. WeekEnding shows the date six days later. WeekNumber and YearNumber show
        /// the prefix text followed by a number and ignore xiDateFormat. Any other type uses the
        /// format alone, with no prefix.
        /// </summary>
        public static string GetFormattedDate(DateTime xiDate, DatePrefix xiPrefix, TalraBexDateFormat xiDateFormat) {
            string formattedDate = "";
            if (xiPrefix.Type == eDatePrefixType.WeekCommencing) {
                formattedDate = GetFormattedDate(xiDate, xiPrefix.Prefix, xiDateFormat);
            }
            else if (xiPrefix.Type == eDatePrefixType.WeekEnding) {
                // A week passed in by its first day is shown by its last day, so a Monday start
                // renders as the following Sunday.
                formattedDate = GetFormattedDate(xiDate.AddDays(6), xiPrefix.Prefix, xiDateFormat);
            }
            else if (xiPrefix.Type == eDatePrefixType.WeekNumber) {
                formattedDate = xiPrefix.Prefix + DateFormat.WeekNumber(xiDate);
            }
            else if (xiPrefix.Type == eDatePrefixType.YearNumber) {
                // The count starts from WeekOneDate, so a WeekOneDate in year Y and a date in year
                // Y+2 gives the prefix followed by 3.
                formattedDate = xiPrefix.Prefix + DateFormat.YearNumber(DateFormat.mWeekOneDate, xiDate);
            }
            else {
                formattedDate = GetFormattedDate(xiDate, xiDateFormat);
            }
            return formattedDate;
        }
        /// <summary>
        /// A null format becomes an empty format specifier, so the provider's default rendering
        /// applies. A non-empty prefix is placed directly before the date with no separator.
        /// </summary>
        private static string GetFormattedDate(DateTime xiDate, string xiPrefix, TalraBexDateFormat xiDateFormat) {
            string format = "";
            if (xiDateFormat != null) {
                format = xiDateFormat.Format;
            }
            IFormatProvider formatProvider = ILOG.Views.Util.ExtendedDateTimeFormatInfo.GetInstance(null);
            if (xiPrefix != "") {
                return string.Format("{0}{1}", xiPrefix, string.Format(formatProvider, "{0:" + format + "}", xiDate));
            }
            else {
                return string.Format(formatProvider, "{0:" + format + "}", xiDate);
            }
        }
        /// <summary>
        /// With no format, ToString with an empty format string falls back to the provider's
        /// general date and time pattern.
        /// </summary>
        public static string GetFormattedDate(DateTime xiDate, TalraBexDateFormat xiDateFormat) {
            IFormatProvider formatProvider = ILOG.Views.Util.ExtendedDateTimeFormatInfo.GetInstance(null);
            if (xiDateFormat != null) {
                return string.Format(formatProvider, "{0:" + xiDateFormat.Format + "}", xiDate);
            }
            else {
                return xiDate.ToString("", formatProvider);
            }
        }
        /// <summary>
        /// The cache is built only when it is still null, so after the first call xiLCID is ignored
        /// until ResetCaches runs. A known consumer gets the cached list itself, so changes to it
        /// change the cache. An unknown consumer gets a new empty list that is not stored.
        /// </summary>
        public static ArrayList GetDatePrefixes(int xiLCID, eDateFormatConsumer xiConsumer) {
            if (mDatePrefixCache == null) {
                InitialiseDatePrefixCache(xiLCID);
            }
            if (mDatePrefixCache.Contains(xiConsumer)) {
                return mDatePrefixCache[xiConsumer] as ArrayList;
            }
            else {
                return new ArrayList();
            }
        }
        /// <summary>
        /// Same lazy loading and return rules as GetDatePrefixes, applied to the format cache.
        /// </summary>
        public static ArrayList GetDateFormats(int xiLCID, eDateFormatConsumer xiConsumer) {
            if (mDateFormatCache == null) {
                InitialiseDateFormatCache(xiLCID);
            }
            if (mDateFormatCache.Contains(xiConsumer)) {
                return mDateFormatCache[xiConsumer] as ArrayList;
            }
            else {
                return new ArrayList();
            }
        }
        /// <summary>
        /// Offers the two supported cultures as Pairs of LCID and English name: 1033 for en-US and
        /// 2057 for en-GB.
        /// </summary>
        public static ArrayList GetCultures() {
            ArrayList prefixes = new ArrayList();
            prefixes.Add(new Pair(1033, new CultureInfo("en-US").EnglishName));
            prefixes.Add(new Pair(2057, new CultureInfo("en-GB").EnglishName));
            return prefixes;
        }

        /// <summary>
        /// Wraps the current thread culture's short date pattern as a format.
        /// </summary>
        public static TalraBexDateFormat GetSystemDateFormat() {
            return new TalraBexDateFormat(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
        }
        /// <summary>
        /// Clear keeps the existing Hashtable objects, so the loads below add into the same tables
        /// rather than replacing them.
        /// </summary>
        public static void ResetCaches(int xiLCID) {
            if (mDateFormatCache != null) {
                mDateFormatCache.Clear();
            }
            if (mDatePrefixCache != null) {
                mDatePrefixCache.Clear();
            }
            InitialiseDateFormatCache(xiLCID);
            InitialiseDatePrefixCache(xiLCID);
        }
        private static void InitialiseDateFormatCache(int xiLCID) {
            InitialiseCache(xiLCID, ref mDateFormatCache, "TalraBex.Common.DateFormats");
        }
        private static void InitialiseDatePrefixCache(int xiLCID) {
            InitialiseCache(xiLCID, ref mDatePrefixCache, "TalraBex.Common.DatePrefixes");
        }
        /// <summary>
        /// Loads every entry of the named resource table into xiCache. Each key is split on '-'.
        /// The first part names the consumer, matched case-insensitively. Two parts mean a date
        /// format, and three parts a prefix whose middle part names the eDatePrefixType. For
        /// example, "Grid-1" adds a Grid format, and "TimescaleRowWeek-WeekNumber-2" adds a
        /// WeekNumber prefix. A key whose first part is not a consumer name makes Enum.Parse throw,
        /// which stops the load part-way.
        /// </summary>
        private static void InitialiseCache(int xiLCID, ref Hashtable xiCache, string xiResourceFile) {
            if (xiCache == null) {
                xiCache = new Hashtable();
            }
            ResourceManager manager = new ResourceManager(xiResourceFile, typeof(DateFormat).Assembly);
            CultureInfo info = new CultureInfo(xiLCID);
            // Asks for the set of xiLCID's culture, creating it if needed and falling back through
            // parent cultures.
            ResourceSet set = manager.GetResourceSet(info, true, true);
            System.Collections.IDictionaryEnumerator resourceEnumerator = set.GetEnumerator();
            // MoveNext serves only to test for an empty set. Reset rewinds it so the loop below
            // still sees the first entry; an empty set switches to en-US.
            if (resourceEnumerator.MoveNext()) {
                resourceEnumerator.Reset();
            }
            else {
                set = manager.GetResourceSet(new CultureInfo("en-US"), true, true);
                resourceEnumerator = set.GetEnumerator();
            }
            while (resourceEnumerator.MoveNext()) {
                string currentDesc = (string)resourceEnumerator.Key;
                string[] split = currentDesc.Split("-".ToCharArray());
                if (split.Length > 0) {
                    string firstElement = (string)split.GetValue(0);
                    eDateFormatConsumer consumer = (eDateFormatConsumer)Enum.Parse(typeof(eDateFormatConsumer), firstElement, true);
                    ArrayList list;
                    if (xiCache.Contains(consumer)) {
                        list = xiCache[consumer] as ArrayList;
                    }
                    else {
                        list = new ArrayList();
                        xiCache.Add(consumer, list);
                    }
                    if (list != null) {
                        int position;
                        // A last key part of "1" puts the entry at the front of the list, which
                        // makes it the default that GetDefaultFormat and GetDefaultPrefix return.
                        // Any other entry is appended in enumeration order.
                        if (split[split.Length - 1] == "1") {
                            position = 0;
                        }
                        else {
                            position = list.Count;
                        }
                        // The value is split on '$'. One piece is passed alone; otherwise the
                        // first two pieces are passed and any further pieces are dropped.
                        string[] values = ((string)resourceEnumerator.Value).Split("$".ToCharArray());

                        // Keys with one part, or more than three parts, insert nothing, though
                        // their consumer still gets an empty list in the cache.
                        if (split.Length == 2) {  // ie date format
                            if (values.Length == 1) {
                                list.Insert(position, new TalraBexDateFormat(values[0]));
                            }
                            else {
                                list.Insert(position, new TalraBexDateFormat(values[0], values[1]));
                            }
                        }
                        else if (split.Length == 3) {    // ie date prefix
                            eDatePrefixType prefixType = (eDatePrefixType)Enum.Parse(typeof(eDatePrefixType), split[1], true);
                            if (values.Length == 1) {
                                list.Insert(position, new DatePrefix(values[0], prefixType));
                            }
                            else {
                                list.Insert(position, new DatePrefix(values[0], values[1], prefixType));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first list entry, or a format with an empty pattern when the consumer has no
        /// list or an empty list. The Hashtable indexer gives null for a missing key, so no
        /// exception is raised here.
        /// </summary>
        public static TalraBexDateFormat GetDefaultFormat(eDateFormatConsumer xiConsumer) {
            if (mDateFormatCache == null) {
                InitialiseDateFormatCache(mLCID);
            }
            ArrayList list = mDateFormatCache[xiConsumer] as ArrayList;
            if (list != null && list.Count > 0) {
                return (TalraBexDateFormat)list[0];
            }
            else {
                return new TalraBexDateFormat("");
            }
        }

        /// <summary>
        /// Same rule as GetDefaultFormat. The fallback is an empty prefix of type Null, which
        /// GetFormattedDate treats as "format only".
        /// </summary>
        public static DatePrefix GetDefaultPrefix(eDateFormatConsumer xiConsumer) {
            if (mDatePrefixCache == null) {
                InitialiseDatePrefixCache(mLCID);
            }
            ArrayList list = mDatePrefixCache[xiConsumer] as ArrayList;
            if (list != null && list.Count > 0) {
                return (DatePrefix)list[0];
            }
            else {
                return new DatePrefix("", eDatePrefixType.Null);
            }
        }

        /// <summary>
        /// Calulates the week number
        /// </summary>
        /// <param name="xiCurrentDate">Date to calculate week number for</param>
        /// <returns>The number of the week within the year</returns>
        public static int WeekNumber(DateTime xiCurrentDate) {
            int weekNumber = 0;
            DateTime weekStart = WeekOneStartDate(xiCurrentDate.Year);

            // Counts whole weeks from the start of week one of the date's own calendar year. That
            // start can fall up to six days after 1 January. An early-January date before it gives
            // a negative day count of at most 6, which integer division truncates to 0, so the
            // date still counts as week 1.
            weekNumber = (xiCurrentDate - weekStart).Days / 7 + 1;
            // For week 53 or later, the date a week later is checked against the next year's
            // numbering. If that date is already in week 2 or beyond, this date is week 1 of the
            // next year; otherwise it stays 53. If the date a week later is still in the same
            // year, the call recurses until it crosses into the next year.
            if (weekNumber > 52) {
                if (WeekNumber(xiCurrentDate.AddDays(7)) > 1) {
                    weekNumber = 1;
                }
            }
            return weekNumber;
        }

        /// <summary>
        /// Calculates the start date for the first week
        /// </summary>
        /// <param name="xiYear">Year to calculate the start date for</param>
        /// <returns>The start date for the 1st week of the year</returns>
        private static DateTime WeekOneStartDate(int xiYear) {
            DateTime firstDay = new DateTime(xiYear, 1, 1);	// create date for 1st Jan

            // move firstDay forward to the first Thursday of the year
            while (firstDay.DayOfWeek != DayOfWeek.Thursday) {
                firstDay = firstDay.AddDays(1);
            }

            // now set firstDay to the first working day of the same week as that Thursday
            int diff = ((int)FirstDayInWorkingWeek - 4);
            
            // Friday (5) or Saturday (6) would land after the Thursday, so the offset is moved
            // back a week. For example, Monday gives 1-4=-3 and Saturday gives 2-7=-5, so the
            // start always falls 0 to 6 days before the first Thursday.
            if (diff > 0) {
                diff = diff - 7;
            }
            
            // The result can fall in the previous December.
            firstDay = firstDay.AddDays(diff);
            return firstDay;
        }
        /// <summary>
        /// Uses only the year parts, counted inclusively, so two dates in the same calendar year
        /// give 1 whatever their months.
        /// </summary>
        public static int YearNumber(DateTime xiStartDate, DateTime xiDate) {
            int yearNumber = 0;
            yearNumber = xiDate.Year - xiStartDate.Year + 1;
            return yearNumber;
        }
        /// <summary>
        /// Read as the start year by the YearNumber prefix. Until it is set, it holds
        /// DateTime.MinValue (year 1), so the number equals the date's year.
        /// </summary>
        public static DateTime WeekOneDate {
            get {
                return mWeekOneDate;
            }
            set {
                mWeekOneDate = value;
            }
        }
        public static DateTime GlobalMaxDate {
            get {
                return new DateTime(3000, 1, 1);
            }
        }
        public static DateTime GlobalMinDate {
            get {
                return new DateTime(1900, 1, 1);
            }
        }
        /// <summary>
        /// Read by WeekOneStartDate; until it is set, it is Sunday, the enum's zero value.
        /// </summary>
        public static DayOfWeek FirstDayInWorkingWeek {
            get {
                return mFirstDayInWorkingWeek;
            }
            set {
                mFirstDayInWorkingWeek = value;
            }
        }

        /// <summary>
        /// Both caches map an eDateFormatConsumer to an ArrayList of TalraBexDateFormat or
        /// DatePrefix entries, with the default first, and stay null until first use.
        /// </summary>
        private static Hashtable mDateFormatCache;
        private static Hashtable mDatePrefixCache;
        private static DateTime mWeekOneDate;
        private static DayOfWeek mFirstDayInWorkingWeek;
        /// <summary>
        /// Captured once when the type initialises, and used only by the default getters' lazy
        /// loads.
        /// </summary>
        private static int mLCID = CultureInfo.CurrentCulture.LCID;
    }
}
