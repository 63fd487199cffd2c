using System;
using System.Drawing;
using System.Windows.Forms;

using TalraBex.Utils.Trace;

namespace TalraBex.ResizeLib
{
	/// <summary>
	/// Scales slides, fonts and sizes to the current size of the data screen.
	/// </summary>
	public class ResizeManager
	{
		#region Class Members

		/// <summary>
		/// Member variable for singleton instance of this
		/// class.
		/// </summary>
		private static readonly ResizeManager	mInstance = new ResizeManager();
		/// <summary>
		/// Whether the screen is currently being resized.
		/// </summary>
		private static bool						mResizing = false;
		/// <summary>
		/// The height used for a A4 slide in landscape format.
		/// </summary>
		private static int						mA4LandscapeHeight = 768;
        /// <summary>
        /// To signal that some resizing has occured.
        /// </summary>
        public delegate void ResizeEventHandler(object xiSender, EventArgs xiArgs);

		/// <summary>
		/// Backing delegate for DataScreenResized. It is null while no handler is attached.
		/// </summary>
		private static ResizeEventHandler mResize;
		#endregion // Class Members
		
		#region Constructor and Singleton Property
		/// <summary>
		/// Private constructor to ensure singleton instance of this class.
		/// </summary>
		/// 
		private ResizeManager()
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.ResizeManager()");
			
			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.ResizeManager()");
		}

		/// <summary>
		/// Return the singleton instance of this class.
		/// </summary>
		/// 
		public static ResizeManager Instance
		{
			get
			{
				return mInstance;
			}
		}
		#endregion // Constructor and Singleton Property

		#region Public Methods

		/// <summary>
		/// All state is static and shared by the whole process. The singleton instance only carries
		/// StartResize, EndResize and Resize.
		/// </summary>
		private static Size	mDataScreenSize;
		private static Point	mLocation;

		private static int	mLeftMarginSize;
		private static int	mRightMarginSize;
		private static int	mTopMarginSize;
		private static int	mBottomMarginSize;

		/// <summary>
		/// Calculate the scale factor between current slide size and A4 size.
		/// </summary>
		/// 
		public static float ScaleFactor
		{
			get
			{
				// Slide height over the 768 reference height, e.g. (849 - 12 - 29) / 768 = 1.052.
				// This is 0 before any size is set and negative if the margins exceed the height.
				return ((float)(mDataScreenSize.Height - mTopMarginSize - mBottomMarginSize) / (float)mA4LandscapeHeight);
			}
		}

		/// <summary>
		/// Calculate the scale factor between the fixed slide size and A4 size.
		/// </summary>
		/// 
		public static float FixedScaleFactor
		{
			get
			{
				return ((float)FixedSlideSize.Height / (float)mA4LandscapeHeight);
			}
		}

		/// <summary>
		/// Get the size of the current data screen.
		/// </summary>
		/// 
		public static Size DataScreenSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.DataScreenSize");
			
				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.DataScreenSize");
				return mDataScreenSize;
			}
		}

		/// <summary>
		/// Get the location of the current data screen.
		/// </summary>
		/// 
		public static Point DataScreenLocation
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.DataScreenLocation()");
			
				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.DataScreenLocation()");
				return mLocation;
			}
		}
		
		/// <summary>
		/// Get the size of the current slide (taking into account the margins).
		/// </summary>
		/// 
		public static Size SlideSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.SlideSize");

				// calculate new slide dimentions
				int	slideWidth  = mDataScreenSize.Width  - mLeftMarginSize - mRightMarginSize - GutterRowSize.Width;
				int slideHeight = mDataScreenSize.Height - mTopMarginSize - mBottomMarginSize;

				// Negative values only occur when the margins and gutter exceed the screen. Any
				// such value is replaced by the fixed size just below.
				if(slideWidth < 0)
				{
					slideWidth = 0;
				}
				if(slideHeight < 0)
				{
					slideHeight = 0;
				}

				// A slide never gets smaller than FixedSlideSize (808x572). When either side is
				// too small, both sides are replaced so the fixed proportions stay.
				if(slideHeight <= FixedSlideSize.Height)
				{
					slideHeight = FixedSlideSize.Height;
					slideWidth  = FixedSlideSize.Width;
				}
				else if(slideWidth <= FixedSlideSize.Width)
				{
					slideHeight = FixedSlideSize.Height;
					slideWidth  = FixedSlideSize.Width;
				}

				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.SlideSize");
				return new Size(slideWidth, slideHeight);
			}
		}

		/// <summary>
		/// Get the fixed size of the slide.
		/// </summary>
		/// 
		public static Size FixedSlideSize
		{
			get
			{
				// 572 * √2 truncates to 808, giving 808x572.
				return new Size((int)((double)572 * System.Math.Sqrt(2)), 572);
			}
		}

		/// <summary>
		/// Get the size of the A4 page.
		/// </summary>
		/// 
		public static Size A4PageSize
		{
			get
			{
				// 768 * √2 truncates to 1086, giving 1086x768.
				return new Size((int)(mA4LandscapeHeight * System.Math.Sqrt(2)), mA4LandscapeHeight);
			}
		}

		// 
		// Gets the Size of the gutter, based on scale factor.
		// 
		public	static Size GutterRowSize
		{
			get
			{
				// A gutter 20 units wide at the 768 reference height, scaled and truncated, e.g.
				// 20 * 1.052 = 21.
				return new Size((int)(20f * ScaleFactor), mDataScreenSize.Height - mTopMarginSize - mBottomMarginSize);
			}
		}

		/// <summary>
		/// Get the current size of the A4 slide (without margins).
		/// </summary>
		/// 
		public static Size PageSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.PageSize");

				Size slideSize = SlideSize;
				// The gutter is added back even when SlideSize fell back to the fixed size, which
				// never had it subtracted.
				slideSize.Width = slideSize.Width + GutterRowSize.Width; // performing reverse operation given in slidesize

				Trace.Write(eTraceLevel.INFORMATION, "Exit: ResizeManager.PageSize");
				return slideSize;
			}
		}

		/// <summary>
		/// Get the size of the left margin on the current data screen.
		/// </summary>
		/// 
		public static int SlideLeftMargin
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.SlideLeftMargin");
			
				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.SlideLeftMargin");
				return mLeftMarginSize;
			}
		}

		/// <summary>
		/// Get the size of the top margin on the current data screen.
		/// </summary>
		/// 
		public static int SlideTopMargin
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.SlideTopMargin");
			
				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.SlideTopMargin");
				return mTopMarginSize;
			}
		}

		/// <summary>
		/// Get the size of the bottom margin on the current data screen.
		/// </summary>
		/// 
		public static int SlideBottomMargin
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.SlideBottomMargin");
			
				Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.SlideBottomMargin");
				return mBottomMarginSize;
			}
		}
		
		/// <summary>
		/// Set the initial size of the current data screen
		/// </summary>
		/// 
		public static void SetDataScreenSize(Size xiSize)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.SetDataScreenSize");

			// Only the first call has any effect. Later sizes must come through DataScreen_Resize.
			if (mDataScreenSize == Size.Empty)
			{
				UpdateSize(xiSize);
			}

			Trace.Write(eTraceLevel.INFORMATION, "Exit:  ResizeManager.SetDataScreenSize");
		}
		#endregion // Public Methods

		#region Protected Methods

		/// <summary>
		/// Calculate the permissible size of the data screen.
		/// </summary>
		/// 
		private static void UpdateSize(Size xiSize)
		{
			// Works out the screen size so the slide area keeps a 1:√2 shape. Height and the
			// vertical margins are set before the width because ScaleFactor, and with it the
			// gutter width added to the width, depends on them. Example for 1200x900 on a first
			// call (vertical margins still 0): gutter 23, slide 1141x900, the two values become
			// 807 and 1141, height 849, margins top 12 and bottom 29, width 1176 + 21 gutter =
			// 1197.
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.UpdateSize()");

			mDataScreenSize = xiSize;

			// Horizontal margins must be set from the incoming width before SlideSize is read
			// below. The vertical margins SlideSize uses here are still those of the previous
			// call.
			mLeftMarginSize = (int)((float)mDataScreenSize.Width * 0.015f);
			mRightMarginSize = (int)((float)mDataScreenSize.Width * 0.015f);

			int	slideWidth  = (int)Math.Round(SlideSize.Width  / Math.Sqrt(2.0), 0);
			int slideHeight = (int)Math.Round(SlideSize.Height * Math.Sqrt(2.0), 0);

			// Never below the fixed slide, so the screen cannot shrink under 572 / 0.95 = 602
			// high.
			if(slideWidth < FixedSlideSize.Height)
			{
				slideWidth = FixedSlideSize.Height;
			}
			if(slideHeight < FixedSlideSize.Width)
			{
				slideHeight = FixedSlideSize.Width;
			}

			// Whichever value is too large for a √2 ratio with the other is reduced to match it.
			// Only one branch runs.
			if(Math.Round(slideWidth * Math.Sqrt(2.0), 0) > slideHeight)
			{
				slideWidth = (int)Math.Round(slideHeight / Math.Sqrt(2.0), 0);
			}
			else if(Math.Round(slideHeight / Math.Sqrt(2.0), 0) > slideWidth)
			{
				slideHeight = (int)Math.Round(slideWidth * Math.Sqrt(2.0), 0);
			}
			// The slide takes 95% of the height. The top and bottom margins (1.5% + 3.5%) are then
			// taken from the result.
			int dataScreenHeight = (int)Math.Round(slideWidth / (double)0.95f, 0);

			mDataScreenSize.Height = dataScreenHeight;
		
			mTopMarginSize = (int)((float)mDataScreenSize.Height * 0.015f);
			mBottomMarginSize = (int)((float)mDataScreenSize.Height * 0.035f);

			// The slide takes 97% of the width, matching the two 1.5% side margins.
			int	dataScreenWidth = (int)Math.Round(slideHeight / (double)0.97f, 0);
			dataScreenWidth += (int)(20f * ScaleFactor); // add extra width for Gutter row (add factor of scaling)

			mDataScreenSize.Width = dataScreenWidth;

			mLeftMarginSize = (int)((float)mDataScreenSize.Width * 0.015f);
			mRightMarginSize = (int)((float)mDataScreenSize.Width * 0.015f);

			// An empty input size never raises the event.
			if(!xiSize.IsEmpty && !mResizing)
			{
				OnResize();
			}

			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.UpdateSize()");
		}

		#endregion // Protected Methods
		
		#region Static Scaling Methods

		/// <summary>
		/// Get the current size of the specified font.
		/// </summary>
		/// 
		/// <param name="xiFont">Font for which to return size.</param>
		/// 
		public static float GetFontSize(Font xiFont)
		{
			return GetFontSize(xiFont, false);
		}

		/// <summary>
		/// Get the current size of the specified font with fixed/dynamic scaling.
		/// </summary>
		/// 
		/// <param name="xiFont">Font for which to return size.</param>
		/// <param name="xiFixedSlideSize">If true, scales on a fixed size slide.</param>
		/// 
		public static float GetFontSize(Font xiFont, bool xiFixedSlideSize)
		{
			float font_size = 0;

			// The scaled font is created only to read its size and is disposed here. The caller's
			// font is left untouched.
			Font contantFont = GetFont(xiFont, xiFixedSlideSize);
			using(contantFont)
			{
				font_size = contantFont.Size;
			}

			return font_size;
		}
		
		/// <summary>
		/// Get the current point size of the specified font.
		/// </summary>
		/// 
		/// <param name="xiFont">Font for which to return size.</param>
		/// 
		public static float GetFontSizeInPoints(Font xiFont)
		{
			return GetFontSizeInPoints(xiFont, false);
		}

		/// <summary>
		/// Get the current point size of the specified font with fixed/dynamic scaling.
		/// </summary>
		/// 
		/// <param name="xiFont">Font for which to return size.</param>
		/// <param name="xiFixedSlideSize">If true, scales on a fixed size slide.</param>
		/// 
		public static float GetFontSizeInPoints(Font xiFont, bool xiFixedSlideSize)
		{
			float font_size = 0;

			Font contantFont = GetFont(xiFont, xiFixedSlideSize);
			using(contantFont)
			{
				font_size = contantFont.SizeInPoints;
			}

			return font_size;
		}
		
		/// <summary>
		/// Scales the font on the current slide.
		/// </summary>
		/// 
		/// <param name="xiFont">Font to resize.</param>
		/// 
		public static Font GetFont(Font xiFont)
		{
			return GetFont(xiFont, false);
		}
		
		/// <summary>
		/// Scales the font on the current or fixed slide.
		/// </summary>
		/// 
		/// <param name="xiFont">Font to resize.</param>
		/// <param name="xiFixedSlideSize">If true, scales on a fixed size slide.</param>
		/// 
		public static Font GetFont(Font xiFont, bool xiFixedSlideSize)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.GetFont()");

			float resizedFontSize = xiFont.Size;

			// With no screen height ScaleFactor would be 0 or less, and a Font cannot have a zero
			// or negative size, so the unscaled size is used instead.
			if (mDataScreenSize.Height > 0)
			{
				if(xiFixedSlideSize)
				{
					resizedFontSize *= FixedScaleFactor;
				}
				else
				{
					resizedFontSize *= ScaleFactor;
				}
			}
			Trace.Write(eTraceLevel.INFORMATION, "Exit: ResizeManager.GetFont()");

			// A new Font is returned on every call. The caller owns it and must dispose it.
			return new Font(xiFont.Name, resizedFontSize, xiFont.Style);
		}

		/// <summary>
		/// Scales the desired size on the current slide.
		/// </summary>
		/// 
		/// <param name="xiDesiredSize">Size to scale.</param>
		/// 
		public static float GetSize(float xiDesiredSize)
		{
			return GetSize(xiDesiredSize, false);
		}

		/// <summary>
		/// Scales the desired size on the current or fixed slide.
		/// </summary>
		/// 
		/// <param name="xiDesiredSize">Size to scale.</param>
		/// <param name="xiFixedSlideSize">If true, scales on a fixed size slide.</param>
		///
		public static float GetSize(float xiDesiredSize, bool xiFixedSlideSize)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.GetSize()");

			// Unlike GetFont, there is no guard for an unset screen here, so the result is 0 until
			// a size is known.
			float resized = 0;

			if(xiFixedSlideSize)
			{
				resized = xiDesiredSize * FixedScaleFactor;
			}
			else
			{
				resized = xiDesiredSize * ScaleFactor;
			}
			
			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.GetSize()");
			return resized;
		}

		/// <summary>
		/// Scales the desired size on the current slide.
		/// </summary>
		/// 
		/// <param name="xiDesiredSize">Size to scale.</param>
		/// 
		public static SizeF GetSize(SizeF xiDesiredSize)
		{
			return GetSize(xiDesiredSize, false);
		}

		/// <summary>
		/// Scales the desired size on the current or fixed slide.
		/// </summary>
		/// 
		/// <param name="xiDesiredSize">Size to scale.</param>
		/// <param name="xiFixedSlideSize">If true, scales on a fixed size slide.</param>
		/// 
		public static SizeF GetSize(SizeF xiDesiredSize, bool xiFixedSlideSize)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.GetSize()");

			float scaleFactor = 0;

			if(xiFixedSlideSize)
			{
				scaleFactor = FixedScaleFactor;
			}
			else
			{
				scaleFactor = ScaleFactor;
			}

			SizeF resized = new SizeF(xiDesiredSize.Width  * scaleFactor, 
									  xiDesiredSize.Height * scaleFactor);

			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.GetSize()");
			return resized;
		}
		#endregion // Static Scaling Methods

		#region ResizeManager EventHandlers

		#region Move EventHandler

		/// <summary>
		/// When data screen is moved, update the location of screen.
		/// </summary>
		/// 
		/// <param name="sender">Sender of this event</param>
		/// <param name="e">No additional event args passed.</param>
		/// 
		public static void DataScreen_Move(object sender, System.EventArgs e)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.Move()");

			// Assumes the sender is a Control. Any other sender throws InvalidCastException.
			mLocation = ((Control)sender).Location;

			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.Move()");
		}
		#endregion // Move EventHandler

		#region Resize EventHandler
		/// <summary>
		/// When data screen is resized, update the permissible data screen
		/// size and location.
		/// </summary>
		/// 
		/// <param name="sender">Sender of this event</param>
		/// <paramref name="e"/> Event args passed information 
		/// about the new slide size.
		/// 
		public static void DataScreen_Resize(object sender, SlideSizeChangedEventArgs e)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.Resize()");

			// An empty size leaves all sizes as they were, but the location is still updated.
			if (e.SlideSize != Size.Empty)
			{
				UpdateSize(e.SlideSize);
			}

			// update the location
			mLocation = ((Control)sender).Location;

			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.Resize()");
		}
		#endregion // Resize EventHandler

		#endregion // ResizeManager EventHandlers

		#region Event Source
		/// <summary>
		/// Event that gets fired when data screen is resized and margins available change.
		/// </summary>
		public static event ResizeEventHandler	DataScreenResized
		{
			// For a static event this lock is taken on the type, so adding and removing handlers
			// from several threads cannot lose a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                mResize += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                mResize -= value;
			}
		}
		
		/// <summary>
		/// Start the resizing process. No processing takes place during
		/// the resize, only once resizing is complete.
		/// </summary>
		/// 
		public void StartResize()
		{
			// This is a single flag, not a counter: nested Start calls are ended by the first
			// EndResize.
			mResizing = true;
		}

		/// <summary>
		/// End the resizing process - start processing the resizing changes
		/// that have occured since <see cref="StartResize"/> was called.
		/// </summary>
		/// 
		public void EndResize()
		{
			mResizing = false;

			// SlideSize is at least the fixed size once computed, so in practice this always
			// raises the event.
			if(SlideSize.Width > 0)
			{
				OnResize();
			}
		}

		/// <summary>
		/// Call to resize all screens, regardless of whether
		/// screen sizes have been changed.
		/// </summary>
		/// 
		public void Resize()
		{
			// Raises the event even while a resize is in progress, which is not the case for
			// UpdateSize.
			OnResize();
		}

		private static void OnResize()
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: ResizeManager.OnResize()");

			// Handlers get a null sender and must read the new sizes from the static properties.
			if (mResize != null)
			{
                mResize(null, new EventArgs());
			}
			
			Trace.Write(eTraceLevel.INFORMATION, "Exit : ResizeManager.OnResize()");
		}

		#endregion // Event Source
	}
}
