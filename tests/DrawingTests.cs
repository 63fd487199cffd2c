/*
 * Draws with the drawing helpers and checks the pixels that result. Inked counts pixels with any
 * alpha; the palette test uses that count to tell whether text and a symbol were drawn. The
 * performance test instead copies the label's area from the screen, so the form has to be shown
 * and its messages handled first. The font test compares the family, size and style of a font
 * built from separate flags with one made from a stored font.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
				// Drawn again with no text, the image has only the symbol, so the drop in inked
				// pixels is the text.
				lItem.Text = "";
				int lSymbolOnly = Inked(lItem.BitmapImage());
				Assert.True(lWithText > lSymbolOnly, lItem.GetType().Name);
				Assert.True(lSymbolOnly > 0 || lItem is ContactDetails, lItem.GetType().Name);
			}

			// A copy of an item that shows its dates draws them as well.
			MeetingDetails lDated = new MeetingDetails(false) { ShowDates = true };
			// The original is drawn before it is cloned, and the clone then draws a bitmap of its
			// own.
			lDated.BitmapImage();
			Assert.True(Inked(((ItemDrawDetailsBase)lDated.Clone()).BitmapImage()) > 0);
		}

		[Fact]
		public void PerformanceGraphicsPaintsASquareOfEachValuesColourLeftToRight()
		{
			// No border, at the screen origin, so the label's pixels can be copied from the
			// screen.
			using (Form lForm = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = Point.Empty })
			{
				Label lLabel = new Label { Size = new Size(100, 20) };
				lForm.Controls.Add(lLabel);
				lForm.Show();
				// Lets the form paint before the label is drawn on.
				Application.DoEvents();
				PerformanceGraphics.RenderImagesToLabel(lLabel, PerformanceGraphics.CurrentImageType);

				// A label 20 high gives squares 19 wide, 25 apart; the icons over them are blank placeholders.
				Bitmap lPainted = new Bitmap(lLabel.Width, lLabel.Height);
				using (Graphics lGraphics = Graphics.FromImage(lPainted))
				{
					lGraphics.CopyFromScreen(lLabel.PointToScreen(Point.Empty), Point.Empty, lPainted.Size);
				}
				Color[] lColours = { PerformanceGraphics.NoneColour, PerformanceGraphics.GoodColour, PerformanceGraphics.NeutralColour, PerformanceGraphics.BadColour };
				// For i from 0 to 3 this samples x = 9, 34, 59 and 84 at y = 9, each inside its
				// 19-pixel square, in the order none, good, neutral, bad.
				Assert.Equal(lColours.Select(c => c.ToArgb()), Enumerable.Range(0, 4).Select(i => lPainted.GetPixel(9 + 25 * i, 9).ToArgb()));
			}
		}

		[Fact]
		public void FontHelperAndTalraBexFontMakeTheFontOfTheirProperties()
		{
			string lFamily = FontFamily.GenericSansSerif.Name;
			// The true flags in first and third place are expected to give Bold and Underline.
			Font lFont = FontHelper.FontFromProperties(lFamily, 12f, true, false, true, false);
			Font lStored = new TalraBexFont { FamilyName = lFamily, Size = 9f, Style = FontStyle.Italic }.Font;

			Assert.Equal(new object[] { lFamily, 12f, FontStyle.Bold | FontStyle.Underline }, new object[] { lFont.Name, lFont.Size, lFont.Style });
			Assert.Equal(new object[] { lFamily, 9f, FontStyle.Italic }, new object[] { lStored.Name, lStored.Size, lStored.Style });
		}

		private static int Inked(Image xiImage)
		{
			Bitmap lBitmap = (Bitmap)xiImage;
			// Visits pixels row by row, with x = i % Width and y = i / Width; in a 10 by 5 bitmap,
			// i = 23 is x 3, y 2.
			return Enumerable.Range(0, lBitmap.Width * lBitmap.Height).Count(i => lBitmap.GetPixel(i % lBitmap.Width, i / lBitmap.Width).A > 0);
		}
	}
}
