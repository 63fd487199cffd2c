using System;
using System.Drawing;

using TalraBex.Utils.Trace;

namespace TalraBex.ResizeLib
{
	/// <summary>
	/// Event arguments to <see cref="ResizeManager"/> resizing notification.
	/// </summary>
	public class SlideSizeChangedEventArgs : EventArgs
	{
		#region Class Members

		/// <summary>
		/// Size.Empty here makes DataScreen_Resize keep the current sizes.
		/// </summary>
		private Size mSlideSize;

		#endregion // Class Members

		#region Class Constructors

		/// <summary>
		/// Constructor for EventArgs passed with OnSlideSizeChanged.
		/// </summary>
		/// <param name="xiSlideSize">Dimensions of the slide.</param>
		/// 
		public SlideSizeChangedEventArgs(Size xiSlideSize) : base()
		{
			// Any size is stored as given, including empty or negative values. It is not checked
			// here.
			Trace.Write(eTraceLevel.INFORMATION, "Entry: SlideSizeChangedEventArgs.SlideSizeChangedEventArgs()");

			mSlideSize = xiSlideSize;

			Trace.Write(eTraceLevel.INFORMATION, "Exit : SlideSizeChangedEventArgs.SlideSizeChangedEventArgs()");
		}

		#endregion // Class Constructors
		#region SlideSizeChangedEventArgs Properties

		/// <summary>
		/// Get the new size of the slide.
		/// </summary>
		/// 
		public Size SlideSize
		{
			get
			{
				return mSlideSize;
			}
		}

		#endregion // SlideSizeChangedEventArgs Properties
	}
}
