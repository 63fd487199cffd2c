/*
 * Redirects a PrintDocument's output into in-memory bitmaps instead of a printer. Each page gets a
 * fresh 300-dpi bitmap, and its Graphics is returned to the document for drawing. OnEndPage stores
 * that bitmap, so afterwards Bitmaps yields one image per page in print order.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;

namespace TalraBex.Common
{
	public class SingleBitmapPrintController : PrintController
	{
		private int mWidth = 0;
		private int mHeight = 0;

		Bitmap mCurrentBitmap = null;
		ArrayList mBitmaps = new ArrayList();

		#region Constructors
		public SingleBitmapPrintController(int xiWidth)
		{
			mWidth = xiWidth;
			// Height is fixed at about 0.709 of the width; for example, a width of 1000 gives 709.
			mHeight = (int)((float) xiWidth * 0.7094017f);
		}
		#endregion

		public override System.Drawing.Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
		{
			Bitmap wCurrentBitmap = new Bitmap(mWidth,mHeight);
			wCurrentBitmap.SetResolution(300.0f,300.0f);
			Graphics wGraphics = Graphics.FromImage(wCurrentBitmap);
			wGraphics.PageUnit = GraphicsUnit.Display;
			wGraphics.PageScale = 2.0f;
			mCurrentBitmap = wCurrentBitmap;
			return wGraphics;
		}

		public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
		{
			base.OnEndPrint (document, e);
		}

		public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
		{
			base.OnEndPage (document, e);

			mBitmaps.Add(mCurrentBitmap);
		}

		public Bitmap[] Bitmaps
		{
			get
			{
				Bitmap[] wBitmaps = new Bitmap[mBitmaps.Count];
				mBitmaps.CopyTo(wBitmaps);
				return wBitmaps;
			}
		}
		
	}
}
