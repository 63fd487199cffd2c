using System.Drawing;
using System.Linq;
using TalraBex.Common;
using TalraBex.Utils.DrawItems;
using Xunit;

namespace TalraBex.Tests
{
	public class DrawingTests
	{
		[Fact]
		public void PaletteItemsDrawTheirSymbolAndText()
		{
			// The contact's symbol is a blank placeholder icon, so only its text can show.
			foreach (ItemDrawDetailsBase lItem in new ItemDrawDetailsBase[] { new MeetingDetails(false), new MilestoneDetails(false), new ContactDetails(false) })
			{
				int lWithText = Inked(lItem.BitmapImage());
				lItem.Text = "";
				int lSymbolOnly = Inked(lItem.BitmapImage());
				Assert.True(lWithText > lSymbolOnly, lItem.GetType().Name);
				Assert.True(lSymbolOnly > 0 || lItem is ContactDetails, lItem.GetType().Name);
			}
		}

		[Fact]
		public void PerformanceGraphicsGivesTheIconOfEachValueFromTheChosenSet()
		{
			Assert.Equal(PerformanceGraphics.ePerformanceImageType.Thumbs, PerformanceGraphics.CurrentImageType);
			Image[] lImages = { PerformanceGraphics.NoneImage, PerformanceGraphics.GoodImage, PerformanceGraphics.NeutralImage, PerformanceGraphics.BadImage };

			Assert.Equal(4, lImages.Where(i => i != null).Distinct().Count());
		}

		[Fact]
		public void FontHelperAndTalraBexFontMakeTheFontOfTheirProperties()
		{
			string lFamily = FontFamily.GenericSansSerif.Name;
			Font lFont = FontHelper.FontFromProperties(lFamily, 12f, true, false, true, false);
			Font lStored = new TalraBexFont { FamilyName = lFamily, Size = 9f, Style = FontStyle.Italic }.Font;

			Assert.Equal(new object[] { lFamily, 12f, FontStyle.Bold | FontStyle.Underline }, new object[] { lFont.Name, lFont.Size, lFont.Style });
			Assert.Equal(new object[] { lFamily, 9f, FontStyle.Italic }, new object[] { lStored.Name, lStored.Size, lStored.Style });
		}

		private static int Inked(Image xiImage)
		{
			Bitmap lBitmap = (Bitmap)xiImage;
			return Enumerable.Range(0, lBitmap.Width * lBitmap.Height).Count(i => lBitmap.GetPixel(i % lBitmap.Width, i / lBitmap.Width).A > 0);
		}
	}
}
