using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TalraBex.Language;
using TalraBex.Utils.Trace;
using Trace = TalraBex.Utils.Trace.Trace;

namespace TalraBex.Common
{
	public class StaticHelpers
	{
		[System.Runtime.InteropServices.DllImport("User32")]
		private static extern int GetGuiResources( IntPtr hProcess, int uiFlags );

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="GetDC")]
		private static extern IntPtr GetDC(IntPtr hWnd);

		[System.Runtime.InteropServices.DllImport("Gdi32", EntryPoint="GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="ReleaseDC")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[System.Runtime.InteropServices.DllImport("User32")]
		private static extern IntPtr GetDesktopWindow();

		public static int HandleCount
		{
			get
			{ 
				using( Process lProcess = Process.GetCurrentProcess() )
				{
					// Total GDI plus USER object count for this process, which is useful for
					// tracking handle leaks.
					return ( GetGuiResources( lProcess.Handle, 0 /* GR_GDIOBJECTS */ ) +
						GetGuiResources( lProcess.Handle, 1/* GR_USEROBJECTS */ ) );
				}
			}
		}

		/// <summary>
		/// Picks the ideal dialogue font at 9 pt if it is installed, and otherwise the fallback at
		/// 8.25 pt, then scales by the Windows font size setting. For example 9 * 1.25 = 11.25,
		/// which is truncated to 11.
		/// </summary>
		static StaticHelpers()
		{
			mDialogueFontName = "";
			mDialogueFontSize = 8.25f;
			string lFallback = StringCache.Instance[ "DialogueFallbackFontName" ];
			string lIdeal = StringCache.Instance[ "DialogueIdealFontName" ];
			float lFontSize = 8.25f;

			foreach( FontFamily lFamily in FontFamily.Families )
			{
				if( lFamily.Name == lIdeal )
				{
					lFallback = lFamily.Name;
					lFontSize = 9.0f;
					break;
				}
			}

			mDialogueFontName = lFallback;
			// The cast to int drops the fraction, so even the unscaled fallback becomes 8, not
			// 8.25.
			mDialogueFontSize = (int) ( lFontSize * GetFontSizeFactor() );

			mDialogueFont = new Font( mDialogueFontName, mDialogueFontSize );
			mDialogueTitleFont = new Font( mDialogueFontName, DialogueTitleFontSize );
			mDialogueWizardIntroFont = new Font( mDialogueFontName, DialogueWizardIntroFontSize );
		}

		/// <summary>
		/// Returns the number of dots per inch width of the display.
		/// </summary>
		/// <returns>The number of dots per inch width of the display.</returns>
		private static int GetScreenDPI()
		{
			IntPtr hwnd = GetDesktopWindow(); //desktop gives whole screen dpi, otherwise you can use form.Handle
			IntPtr hdc = GetDC(hwnd);
			int DPI = 96;

			if (hdc != IntPtr.Zero)
			{
				// Returns 96 when no device context can be obtained.
				DPI = GetDeviceCaps(hdc, 90); // 90 = LOGPIXELSX
				ReleaseDC(hwnd, hdc);
			}
			return DPI;
		}

		/// <summary>
		/// Returns the font size factor adjusted for the scaling set in display properties.
		/// </summary>
		/// <returns>The factor to multiply font sizes by.</returns>
		public static float GetFontSizeFactor()
		{
			// Any registry key or value that is missing throws inside the try and gives a factor
			// of 1. Only the named theme sizes scale the fonts; the DPI is not consulted here.
			try
			{
				RegistryKey lCurrentUserKey = Registry.CurrentUser;
				// Opened with write access although only reads follow; if access is denied, this
				// also falls back to 1.
				RegistryKey lSoftwareKey = lCurrentUserKey.OpenSubKey( "Software", true );
				RegistryKey lMSKey = lSoftwareKey.OpenSubKey("Microsoft");
				RegistryKey lWindowsKey = lMSKey.OpenSubKey("Windows");
				RegistryKey lCurrentVersionKey = lWindowsKey.OpenSubKey("CurrentVersion");
				RegistryKey lThemeKey = lCurrentVersionKey.OpenSubKey("ThemeManager");
				string lSizeName = ( String )lThemeKey.GetValue( "SizeName" );
				
				switch( lSizeName )
				{
					case "LargeFonts":
					{
						return 1.25f;
					}
					case "ExtraLargeFonts":
					{
						return 1.5f;
					}
				}
			}
			catch( Exception )
			{
				//Just fall back to using normal fonts.
			}

			return 1f;
		}

		/// <summary>
		/// Goes back to the most recent xiDayOfWeek on or before xiDate. For example, with Monday
		/// and a Wednesday date the difference is 2, so the result is the Monday two days earlier.
		/// A Wednesday target with a Monday date gives -2 + 7 = 5 days back.
		/// </summary>
		public static DateTime StartsOnDayBeforeDate( DayOfWeek xiDayOfWeek, DateTime xiDate )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: StaticHelper.StartsOnDayBeforeDate()" );
			// In this method starting of on a day before the date really means the last time that day of the
			// week happened or today if it is that day of the week.
			// A negative difference wraps round into the previous week.
			int lDaysDifference = (int) xiDate.DayOfWeek - (int) xiDayOfWeek;
			if( lDaysDifference < 0 )
			{
				lDaysDifference = 7 + lDaysDifference;
			}
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit: StaticHelper.StartsOnDayBeforeDate()" );
			return xiDate.AddDays( -lDaysDifference );
		}

		/// <summary>
		/// Goes forward to the next xiDayOfWeek on or after xiDate.
		/// </summary>
		public static DateTime StartsOnDayAfterDate( DayOfWeek xiDayOfWeek, DateTime xiDate )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: StaticHelper.StartsOnDayAfterDate()" );
			int lDaysDifference = (int) xiDayOfWeek - (int) xiDate.DayOfWeek;
			if( lDaysDifference < 0 )
			{
				lDaysDifference = 7 + lDaysDifference;
			}
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: StaticHelper.StartsOnDayAfterDate()" );
			return xiDate.AddDays( lDaysDifference );
		}

		public static string TruncateTextForLabel( string xiText, Label xiLabel )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: StaticHelpers.TruncateTextForLabel()" );
			string lReturnText = xiText;

			// Begin drawing the text.
			using( Graphics lGraph = xiLabel.FindForm().CreateGraphics() )
			{
				SizeF lTextSpace = lGraph.MeasureString( xiText, xiLabel.Font );
				if( (int) lTextSpace.Width > xiLabel.Width )
				{
					// The text is wider than the label it is being drawn to, so truncate it
					for( int i = 0; i < xiText.Length; ++i )
					{
						SizeF lBrokenTextSpace = lGraph.MeasureString( xiText.Substring( 0, i ) + "...", xiLabel.Font );
						if( (int) lBrokenTextSpace.Width > xiLabel.Width )
						{
							lReturnText = xiText.Substring( 0, Math.Max( i - 1, 0 ) ) + "...";
							break;
						}
					}
				}
			}
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : StaticHelpers.TruncateTextForLabel()" );
			return lReturnText;
		}

		/// <summary>
		/// Just does the compare on certain values in a set so it is not a guarantor of an exact match
		/// merely a good indicator of it.
		/// </summary>
		/// <param name="xiLeft">First array to compare.</param>
		/// <param name="xiRight">Second array to compare.</param>
		/// <returns>True if the arrays appear to be equal.</returns>
		public static bool ArrayEqualsApprox( Array xiLeft, Array xiRight )
		{
			if( ( xiLeft == null ) && ( xiRight == null ) )
			{
				return true;
			}
			if( ( xiLeft == null && xiRight != null ) || ( xiLeft != null && xiRight == null ) )
			{
				return false;
			}
			if( xiLeft.Length != xiRight.Length )
			{
				return false;
			}
			// Compares up to 8 randomly chosen positions, so the same pair can give different
			// results on different calls. Empty arrays of equal length are equal.
			Random lRand = new Random();
			for( int i = 0; i < 8 && xiLeft.Length > 0; ++i )
			{
				int lIndex = lRand.Next( xiLeft.Length );
				if( !Equals( xiLeft.GetValue( lIndex ), xiRight.GetValue( lIndex ) ) )
				{
					return false;
				}
			}
			return true;
		}

		public static string DialogueFontName
		{
			get
			{
				return mDialogueFontName;
			}
		}

		public static float DialogueFontSize
		{
			get
			{
				return mDialogueFontSize;
			}
		}

		public static float DialogueTitleFontSize
		{
			get
			{
				// With the integer-valued base size this adds 3 pt, for example 11 becomes 14.
				return (float) Math.Floor( mDialogueFontSize + 3 );
			}
		}

		public static float DialogueWizardIntroFontSize
		{
			get
			{
				return (float) Math.Floor( mDialogueFontSize + 2 );
			}
		}

		public static System.Drawing.Color CommandBoxCaptionFontColor
		{
			get
			{
				return System.Drawing.Color.FromArgb( 21, 28, 85 );
			}
		}

		public static Font DialogueFont
		{
			get
			{
				return mDialogueFont;
			}
		}

		public static Font DialogueTitleFont
		{
			get
			{
				return mDialogueTitleFont;
			}
		}

		public static Font DialogueWizardIntroFont
		{
			get
			{
				return mDialogueWizardIntroFont;
			}
		}

		private static string mDialogueFontName;
		private static float mDialogueFontSize;
		private static Font mDialogueFont;
		private static Font mDialogueTitleFont;
		private static Font mDialogueWizardIntroFont;
	}
}
