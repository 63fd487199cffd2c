/*
 * Checks three helpers from the common library: date formatting with each consumer's prefix and
 * format, reading a contact from a vCard file, and filtering and stable sorting of a collection.
 * The date test changes the static first working day and puts it back in a finally block. Being in
 * the Global collection, it runs one at a time with the other tests of that collection, so they do
 * not see the change midway. Item and BySize give the filter and sort tests plain objects with a
 * property to match and a key to order by.
 */
using System;
using System.Collections;
using System.IO;
using TalraBex.Common;
using TalraBex.Common.Email;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class CommonTests
	{
		[Fact]
		public void DatesTakeTheConsumersDefaultFormatAndPrefixIncludingQuartersAndWeekNumbers()
		{
			// Kept so the finally block can restore the static setting for later tests.
			DayOfWeek lOldFirstDay = DateFormat.FirstDayInWorkingWeek;
			DateFormat.FirstDayInWorkingWeek = DayOfWeek.Monday;
			try
			{
				DateFormat.ResetCaches(2057);
				// 4 March 2024 is a Monday, 63 days after Monday 1 January, so with weeks starting
				// Monday it is its own week-commencing date and falls in week 10.
				DateTime lDate = new DateTime(2024, 3, 4);
				Assert.Equal("w/c 04 Mar", DateFormat.GetFormattedDate(lDate,
					DateFormat.GetDefaultPrefix(eDateFormatConsumer.WEEK_TIMESCALE), DateFormat.GetDefaultFormat(eDateFormatConsumer.WEEK_TIMESCALE)));
				// 15 August lies in July to September, the third calendar quarter.
				Assert.Equal("Q3 2024", DateFormat.GetFormattedDate(new DateTime(2024, 8, 15),
					DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartGroupUnits), DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartGroupUnits)));

				// If more than one offered prefix has the week-number type, the last one found is
				// used.
				DatePrefix lWeekNumber = null;
				foreach (DatePrefix lPrefix in DateFormat.GetDatePrefixes(2057, eDateFormatConsumer.TimescaleRowWeek))
				{
					if (lPrefix.Type == eDatePrefixType.WeekNumber) lWeekNumber = lPrefix;
				}
				// With a null format, the expected text is the prefix alone, with no date after
				// it.
				Assert.Equal("Wk 10", DateFormat.GetFormattedDate(lDate, lWeekNumber, null));
				// The Monday of 30 December 2024 is in week 1 of 2025.
				Assert.Equal(1, DateFormat.WeekNumber(new DateTime(2024, 12, 30)));
			}
			finally
			{
				DateFormat.FirstDayInWorkingWeek = lOldFirstDay;
			}
		}

		[Fact]
		public void AVCardGivesTheContactsNameCompanyPhonesEmailAndAddress()
		{
			string lFile = Path.GetTempFileName();
			// The file holds two cards, and every expected value is Ann Lee's, so the second card
			// must not replace the first. In the address, =0D=0A is an encoded line break and a
			// trailing = joins the next line.
			File.WriteAllText(lFile, "BEGIN:VCARD\r\nVERSION:2.1\r\nFN:Ann Lee\r\nORG:Acme Ltd;Sales\r\nTITLE:Buyer\r\n" +
				"TEL;WORK;VOICE:0113 111\r\nTEL;WORK;FAX:0113 222\r\nTEL;CELL;VOICE:07700 333\r\n" +
				"ADR;WORK;ENCODING=QUOTED-PRINTABLE:;;1 High St=0D=0A=\r\nSuite 2;Leeds;;LS1 1AA\r\n" +
				"EMAIL;PREF;INTERNET:ann@acme.example\r\nEND:VCARD\r\nBEGIN:VCARD\r\nFN:Bob Roe\r\nTITLE:Driver\r\nEND:VCARD\r\n");
			try
			{
				VCardParser lParser = new VCardParser(lFile);
				lParser.Parse();
				ContactImport lContact = lParser.Contact;
				Assert.Equal(new[] { "Ann Lee", "Acme Ltd", "Sales", "Buyer", "0113 111", "0113 222", "07700 333", "ann@acme.example" },
					new[] { lContact.Name, lContact.Company, lContact.Department, lContact.JobTitle, lContact.OfficePhone, lContact.BusinessFax, lContact.MobilePhone, lContact.EmailAddress });
				// The decoded line break stays inside the street part, and the postcode comes on a
				// line of its own.
				Assert.Equal("1 High St\r\nSuite 2;Leeds\r\nLS1 1AA", lContact.BusinessAddress);
			}
			finally
			{
				// Runs even if parsing throws, so the temporary file never outlives the test.
				File.Delete(lFile);
			}
		}

		public class Item
		{
			public Item(string xiKind, int xiSize) { Kind = xiKind; Size = xiSize; }
			public string Kind { get; set; }
			public int Size { get; set; }
		}

		private class BySize : IComparer
		{
			/// <summary>
			/// Only Size is compared, so items of equal size compare as 0 and their order is left
			/// to the sort.
			/// </summary>
			public int Compare(object x, object y) { return ((Item)x).Size.CompareTo(((Item)y).Size); }
		}

		[Fact]
		public void FiltersPickByPropertyAndRangeAndStableSortKeepsEqualItemsInOrder()
		{
			Item lA3 = new Item("a", 3), lB1 = new Item("b", 1), lA1 = new Item("a", 1), lB3 = new Item("b", 3), lA5 = new Item("a", 5);
			FilterableCollection lItems = new FilterableCollection();
			foreach (Item lItem in new[] { lA3, lB1, lA1, lB3, lA5 }) lItems.Add(lItem);

			FilterableCollection lKindA = lItems.Filter(new TalraBexPropertyFilter("a", "Kind", typeof(Item)));
			// The filter keeps the items in the order they were added.
			Assert.Equal(new object[] { lA3, lA1, lA5 }, new ArrayList(lKindA).ToArray());
			// Both ends of the range count: sizes 1 and 3 pass, and only the size 5 item is left
			// out.
			FilterableCollection lSmall = lItems.Filter(new TalraBexPropertyRangeFilter(1, 3, "Size", typeof(Item)));
			Assert.Equal(new object[] { lA3, lB1, lA1, lB3 }, new ArrayList(lSmall).ToArray());

			// Equal sizes keep their order of insertion: lB1 before lA1, and lA3 before lB3.
			Assert.Equal(new object[] { lB1, lA1, lA3, lB3, lA5 }, StableSort.Sort(lItems, new BySize()).ToArray());
		}
	}
}
