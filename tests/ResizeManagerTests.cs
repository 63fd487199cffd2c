/*
 * Checks ResizeManager's scaling for a 1200 by 900 data screen. Margins are 1.5% at the top, 3.5%
 * at the bottom and 1.5% at each side, and the height that is left, divided by 768, gives the
 * factor. For 900 high, 13 and 31 come off, leaving 856, so the factor is about 1.115.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalraBex.ResizeLib;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class ResizeManagerTests
	{
		[Fact]
		public void FontSizeAndSlideScaleByTheFactorOfTheDataScreen()
		{
			ResizeManager.SetDataScreenSize(new Size(1200, 900));
			ResizeManager.DataScreen_Resize(new Control(), new SlideSizeChangedEventArgs(new Size(1200, 900)));

			Size lScreen = ResizeManager.DataScreenSize;
			int lTop = (int)(lScreen.Height * 0.015f), lBottom = (int)(lScreen.Height * 0.035f), lSide = (int)(lScreen.Width * 0.015f);
			float lFactor = (lScreen.Height - lTop - lBottom) / 768f;

			using (Font lFont = new Font(FontFamily.GenericSansSerif, 10f))
			using (Font lScaled = ResizeManager.GetFont(lFont))
			{
				Assert.Equal(10f * lFactor, lScaled.Size, 3);
			}
			Assert.Equal(100f * lFactor, ResizeManager.GetSize(100f), 3);
			// For 1200 by 900 the slide is 1200 − 36 − 22 = 1142 wide and 856 high.
			Assert.Equal(new Size(lScreen.Width - 2 * lSide - (int)(20f * lFactor), lScreen.Height - lTop - lBottom), ResizeManager.SlideSize);
		}
	}
}
