using System;
using System.Drawing;
using System.Windows.Forms;

using TalraBex.Common;
using TalraBex.DataModel.Filters;
using TalraBex.Utils.Trace;
using TalraBex.ConfigLibrary;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Represents the state of the object.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("ActionListOverTimeControlState")]
	public class ActionListOverTimeControlState : ControlState
	{
		#region Member Variables
		private DateTime mTimescaleStartDate;
		private DateTime mTimescaleEndDate;
		private DatePrefix mTimescale1WeekDatePrefix;
		private TalraBexDateFormat mTimescale1WeekDateFormat;
		private DatePrefix mTimescale4WeekDatePrefix;
		private TalraBexDateFormat mTimescale4WeekDateFormat;
		private TalraBexDateFormat mEventDateFormat;
		private bool mShadeNonWorkingDay;
		private bool mSyncTimescaleWithTimeline;
		
		private bool mUseTimelineColours = false;
		protected float mActivityGroupMinText;
		protected float mActivityGroupMaxText;
		private bool mShowActivityGroupArrows = true;
		private eALoTSortOrder mCurrentSort = eALoTSortOrder.Timeline;
		private DayOfWeek mWeekendStartDay = DayOfWeek.Saturday;
		private eTimeScaleType mTimescaleType = eTimeScaleType.FourWeek;
		private eColumn mGroupBy = eColumn.ActivityGroup;
		private Font mEventFont = null;
		private Font mRowHeaderFont = null;
		private bool mUseProjectDefaultFontForRowHeaderFont = true;
		private bool mUseProjectDefaultFontForEventFont = true;
		#endregion

		/// <summary>
		///  Contructs an ActionListOverTimeControlState object with the specified controlType. 
		/// </summary>
		/// <param name="xiControlType">Control type</param>
		public ActionListOverTimeControlState
			( eControlType xiControlType )
		{
			Trace.Write( eTraceLevel.INFO, "Entry: ActionListOverTimeControlState.ActionListOverTimeControlState()" );

			mControlType = xiControlType;
			mActivityGroupMinText = 8.0f;
			mActivityGroupMaxText = 12.0f;
			mTimescaleStartDate = DateTime.Today;
			mTimescaleEndDate = mTimescaleStartDate.AddDays( 55.0 );

			// Initialise font settings
			mEventFont = new Font("Arial", 10);
			mRowHeaderFont = new Font("Arial", 12);

			Trace.Write( eTraceLevel.INFO, "Exit : ActionListOverTimeControlState.ActionListOverTimeControlState()" );
		}

		#region Properties
		public eColumn GroupBy
		{
			get
			{
				return mGroupBy;
			}
			set
			{
				eColumn old = mGroupBy;
				mGroupBy = value;
				ChangeEventFire( "GroupBy", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the Maximum font size of the column header text 
		/// </summary>
		public float ActivityGroupMaxText
		{
			get
			{
				Trace.Write( eTraceLevel.VERBOSE, "Get the property ActivityGroupMaxText" );
				return ( mActivityGroupMaxText );
			}
			set
			{
				Trace.Write( eTraceLevel.DEBUG, "Set the property ActivityGroupMaxText" );
				float old = mActivityGroupMaxText;
				mActivityGroupMaxText = value;
				ChangeEventFire( "ActivityGroupMaxText", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the Minimum font size of the column header text 
		/// </summary>
		public float ActivityGroupMinText
		{
			get
			{
				Trace.Write( eTraceLevel.VERBOSE, "Get the property ActivityGroupMinText" );
				return ( mActivityGroupMinText );
			}
			set
			{
				Trace.Write( eTraceLevel.DEBUG, "Set the property ActivityGroupMinText" );
				float old = mActivityGroupMinText;
				mActivityGroupMinText = value;
				ChangeEventFire( "ActivityGroupMinText", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the Timescale type.
		/// </summary>
		public eTimeScaleType TimeScaleType
		{
			get
			{
				return ( mTimescaleType );
			}
			set
			{
				eTimeScaleType old = mTimescaleType;
				mTimescaleType = value;
				ChangeEventFire( "TimeScaleType", old, value );
			}
		}

		/// <summary>
		/// Converts a start and end date to a week aligned start and end date, limiting
		/// the range allowed for the timescale type.
		/// </summary>
		public static void TruncateDates
			(ref DateTime xiStartDate, ref DateTime xiEndDate, eTimeScaleType xiTimescaleType,
			DayOfWeek xiWeekendStartDay, DayOfWeek xiWorkingWeekStart)
		{

			DateTime StartDate = xiStartDate;
			DateTime EndDate = xiEndDate;
			DayOfWeek startDayOfWeek = xiWorkingWeekStart;

			if (xiTimescaleType == eTimeScaleType.OneWeek)
			{
				if (xiWeekendStartDay == DayOfWeek.Friday)
				{
					startDayOfWeek = DayOfWeek.Sunday;
				}
				else
				{
					startDayOfWeek = DayOfWeek.Monday;
				}
			}

			int diff;

			if( StartDate.DayOfWeek != startDayOfWeek )
			{
				// Move back to the first day of the week.
				diff = ( int )( startDayOfWeek - StartDate.DayOfWeek );
				StartDate = StartDate.AddDays( diff );
				if( StartDate > xiStartDate )
				{
					StartDate = StartDate.AddDays( -7 );
				}
			}
			// The end day is the day before the start day, e.g. Monday gives Sunday. For a Sunday
			// start (0), -1 % 7 is -1 in C#, which is not a valid DayOfWeek value, so the end date
			// is then moved to match no weekday.
			DayOfWeek endDayOfWeek = ( DayOfWeek )( ( ( int )startDayOfWeek - 1 ) % 7 );

			if( EndDate.DayOfWeek != endDayOfWeek )
			{
				// Move forward to the last day of the week.
				diff = ( int )( endDayOfWeek - EndDate.DayOfWeek );
				// Wrap into 0..6 so the end date only ever moves forward, to the end of its week.
				if( diff < 0 )
				{
					diff += 7;
				}
				EndDate = EndDate.AddDays( diff );
			}
			
			// Today is aligned back to the start of its week in the same way as the start date.
			DateTime now = DateTime.Today;
			if (now.DayOfWeek != startDayOfWeek)
			{
				diff = (int)(startDayOfWeek - now.DayOfWeek);
				now = now.AddDays(diff);
				if (now > DateTime.Today)
				{
					now = now.AddDays(-7);
				}
			}

			// Week views are capped at 12 weeks (84 days inclusive). The window keeps the start if
			// today's week is before it, begins at today's week if that leaves 12 full weeks
			// before the end, and otherwise ends at the end date.
			if ((xiTimescaleType == eTimeScaleType.OneWeek) || (xiTimescaleType == eTimeScaleType.SevenDayWeek))
			{
				if (EndDate > StartDate.AddDays(12*7))
				{
					if (now < StartDate)
					{
						EndDate = StartDate.AddDays(83);
					}
					else if (now < EndDate.AddDays(-84))
					{
						StartDate = now;
						EndDate = StartDate.AddDays(83);
					}
					else
					{
						StartDate = EndDate.AddDays(-83);
					}
				}
			}
			else if (xiTimescaleType == eTimeScaleType.FourWeek)
			{
				// Four-week views are capped at 13 blocks of 28 days, i.e. 364 days inclusive,
				// always keeping the start date.
				if (EndDate > StartDate.AddDays(52*7))
				{
					EndDate = StartDate.AddDays((13*4*7)-1);
				}
			}

			xiStartDate = StartDate;
			xiEndDate = EndDate;
		}

		/// <summary>
		/// Gets/Sets the font of an event.
		/// </summary>
		public Font EventFont
		{
			get
			{
				// While the project default is in use a new default-named font is built on every
				// get, overwriting any stored font.
				if (this.UseProjectDefaultFontForEventFont
					|| mEventFont == null)
				{
					mEventFont = new Font(CustomSettings.Font.DefaultFontName, 10);
				}
				return mEventFont;
			}
			set 
			{
				// The flag stays on only when the new font equals the current one (or none was
				// set), so assigning a different font switches off the project default.
				this.mUseProjectDefaultFontForEventFont
					= (mEventFont == null)
					|| (TalraBexFont.DeepEquals(new TalraBexFont(mEventFont), new TalraBexFont(value)));

				Font old = mEventFont;
				mEventFont = value;
				ChangeEventFire( "EventFont", old, value );
			}
		}
		public bool UseProjectDefaultFontForEventFont 
		{
			get
			{
				return mUseProjectDefaultFontForEventFont;
			}
			set
			{
				mUseProjectDefaultFontForEventFont = value;
			}
		}
		public bool ShowActivityGroupArrows
		{
			get
			{
				return mShowActivityGroupArrows;
			}
			set
			{
				bool old = mShowActivityGroupArrows;
				mShowActivityGroupArrows = value;
				ChangeEventFire( "ShowActivityGroupArrows", old, value );
			}
		}

		/// <summary>
		/// State info.
		/// </summary>
		public bool UseTimelineColours
		{
			get
			{
				return mUseTimelineColours;
			}
			set
			{
				bool old = mUseTimelineColours;
				mUseTimelineColours = value;
				ChangeEventFire( "UseTimelineColours", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the sort order.
		/// </summary>
		public eALoTSortOrder SortOrderType
		{
			get
			{
				return mCurrentSort;
			}
			set
			{
				eALoTSortOrder old = mCurrentSort;
				mCurrentSort = value;
				ChangeEventFire( "SortOrderType", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the start date for the timescale.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DateTime TimescaleStartDate
		{
			get
			{
				if (mTimescaleType == eTimeScaleType.OneWeek)
				{
					DayOfWeek startDayOfWeek;
					if (mWeekendStartDay == DayOfWeek.Friday)
					{
						startDayOfWeek = DayOfWeek.Sunday;
					}
					else
					{
						startDayOfWeek = DayOfWeek.Monday;
					}
					// OneWeek start is snapped to the week start on each read; the stored value is
					// left unchanged.
					return Interface.Instance.CurrentProject.StartDateOfWeek(mTimescaleStartDate, startDayOfWeek);
				}
				return mTimescaleStartDate;
			}
			set
			{
				DateTime old = mTimescaleStartDate;
				// Dates at or below the global minimum are clamped to it, but the change event
				// reports the unclamped value.
				if( value <= DateFormat.GlobalMinDate )
					mTimescaleStartDate = DateFormat.GlobalMinDate;
				else
					mTimescaleStartDate = value;
				ChangeEventFire( "TimescaleStartDate", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the end date for the timescale.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DateTime TimescaleEndDate
		{
			get
			{
				// FourWeek end is rounded up so the span from the start fills whole 28-day blocks:
				// with 30 days between start and end, 30 % 28 = 2 and 25 days are added, giving 55
				// days, the end of the second block.
				if (mTimescaleType == eTimeScaleType.FourWeek)
				{
					DateTime eDate = mTimescaleEndDate;

					// Always return the end of the week for which the passed datetime is.

					int days = eDate.Subtract(TimescaleStartDate).Days;

					if (days % 28 < 27)
					{
						int extra;

						// An exact multiple of 28 days means the end is the first day of a new
						// block, so it steps back one day to the end of the previous block.
						if (days > 0 && (days % 28 == 0))
						{
							extra = - 1;
						}
						else
						{
							// Days to the end of one 4-week block.
							extra = 27 - (eDate.Subtract(TimescaleStartDate).Days % 28);
						}

						// Return the date at the end of the current 4-week block.
						return eDate.AddDays(extra);
					}
					
					// date is at a block end already (end of 4-week period.)
					return eDate;
				}
				else if (mTimescaleType == eTimeScaleType.OneWeek)
				{
					DayOfWeek startDayOfWeek;
					if (mWeekendStartDay == DayOfWeek.Friday)
					{
						startDayOfWeek = DayOfWeek.Sunday;
					}
					else
					{
						startDayOfWeek = DayOfWeek.Monday;
					}
					// OneWeek end is the last day (start + 6) of the week holding the stored end.
					return Interface.Instance.CurrentProject.StartDateOfWeek(
						mTimescaleEndDate, startDayOfWeek ).AddDays( 6 );
				}
				return mTimescaleEndDate;
			}
			set
			{
				DateTime old = mTimescaleEndDate;
				if( value <= DateFormat.GlobalMinDate )
					mTimescaleEndDate = DateFormat.GlobalMinDate;
				else
					mTimescaleEndDate = value;

				ChangeEventFire( "TimescaleEndDate", old, value );
			}
		}

		/// <summary>
		/// Raw stored start date without week snapping; this and TimescaleEndDateStored are the
		/// serialized forms, since the snapping properties are XmlIgnore. It raises the same change
		/// name as TimescaleStartDate.
		/// </summary>
		public DateTime TimescaleStartDateStored
		{
			get
			{
				return mTimescaleStartDate;
			}
			set
			{
				DateTime old = mTimescaleStartDate;
				if( value <= DateFormat.GlobalMinDate )
					mTimescaleStartDate = DateFormat.GlobalMinDate;
				else
					mTimescaleStartDate = value;

				ChangeEventFire( "TimescaleStartDate", old, value );
			}
		}

		public DateTime TimescaleEndDateStored
		{
			get
			{
				return mTimescaleEndDate;
			}
			set
			{
				DateTime old = mTimescaleEndDate;
				if( value <= DateFormat.GlobalMinDate )
					mTimescaleEndDate = DateFormat.GlobalMinDate;
				else
					mTimescaleEndDate = value;

				ChangeEventFire( "TimescaleEndDate", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the flag value whether to sysnchronise the timescale timeline dates
		/// with that used by the timeline view.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool SyncTimescaleWithTimeline
		{
			// Always false and the setter discards the value, so syncing with the timeline never
			// happens through this property.
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Gets/Sets the format of the event dates.
		/// </summary>
		public TalraBexDateFormat EventDateFormat
		{
			get
			{
				return mEventDateFormat;
			}
			set
			{
				TalraBexDateFormat old = mEventDateFormat;
				mEventDateFormat = value;
				ChangeEventFire( "EventDateFormat", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the timescale date format for one week types.
		/// </summary>
		public TalraBexDateFormat Timescale1WeekDateFormat
		{
			get
			{
				return mTimescale1WeekDateFormat;
			}
			set
			{
				TalraBexDateFormat old = mTimescale1WeekDateFormat;
				mTimescale1WeekDateFormat = value;
				ChangeEventFire( "Timescale1WeekDateFormat", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the timescale date prefix for one week types.
		/// </summary>
		public DatePrefix Timescale1WeekDatePrefix
		{
			get
			{
				return mTimescale1WeekDatePrefix;
			}
			set
			{
				DatePrefix old = mTimescale1WeekDatePrefix;
				mTimescale1WeekDatePrefix = value;
				ChangeEventFire( "Timescale1WeekDatePrefix", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the timescale date format for four week types.
		/// </summary>
		public TalraBexDateFormat Timescale4WeekDateFormat
		{
			get
			{
				return mTimescale4WeekDateFormat;
			}
			set
			{
				TalraBexDateFormat old = mTimescale4WeekDateFormat;
				mTimescale4WeekDateFormat = value;
				ChangeEventFire( "Timescale4WeekDateFormat", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the timescale date prefix for four week types.
		/// </summary>
		public DatePrefix Timescale4WeekDatePrefix
		{
			get
			{
				return mTimescale4WeekDatePrefix;
			}
			set
			{
				DatePrefix old = mTimescale4WeekDatePrefix;
				mTimescale4WeekDatePrefix = value;
				ChangeEventFire( "Timescale4WeekDatePrefix", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets the start day of the weekend.
		/// </summary>
		public DayOfWeek WeekendStartDay
		{
			get
			{
				return mWeekendStartDay;
			}
			set
			{
				DayOfWeek old = mWeekendStartDay;
				mWeekendStartDay = value;
				ChangeEventFire( "WeekendStartDay", old, value );
			}
		}

		/// <summary>
		/// Gets/Sets if non-working days should be shaded.
		/// </summary>
		public bool ShadeNonWorkingDay
		{
			get
			{
				return mShadeNonWorkingDay;
			}
			set
			{
				bool old = mShadeNonWorkingDay;
				mShadeNonWorkingDay = value;
				ChangeEventFire( "ShadeNonWorkingDay", old, value );
			}
		}

		/// <summary>
		/// Gets the number of pages horizontally to display when it is printed out.
		/// </summary>
		public int WidthInPages
		{
			get
			{
				// Uses the adjusted dates; the day difference excludes the end day, so an aligned
				// 55-day FourWeek range gives 54 days and ceil(54/28) = 2 pages.
				double numDays = (TimescaleEndDate - TimescaleStartDate).Days;

				// Determine the width required for the contents
				if (mTimescaleType == eTimeScaleType.FourWeek)
				{
					return (int) System.Math.Ceiling(numDays / 28);
				}
				return (int) System.Math.Ceiling(numDays / 7);
			}
		}

		/// <summary>
		/// Gets/Sets the font of the row header.
		/// </summary>
		public Font RowHeaderFont
		{
			get
			{
				// Same default-font behaviour as EventFont, at size 12.
				if (this.UseProjectDefaultFontForRowHeaderFont
					|| mRowHeaderFont == null)
				{
					mRowHeaderFont = new Font(CustomSettings.Font.DefaultFontName, 12);
				}
				return mRowHeaderFont;
			}
			set 
			{
				this.mUseProjectDefaultFontForRowHeaderFont
					= (mRowHeaderFont == null)
					|| (TalraBexFont.DeepEquals(new TalraBexFont(mRowHeaderFont), new TalraBexFont(value)));

				Font old = mRowHeaderFont;
				mRowHeaderFont = value;
				ChangeEventFire( "RowHeaderFont", old, value );
			}
		}
		public bool UseProjectDefaultFontForRowHeaderFont 
		{
			get
			{
				return mUseProjectDefaultFontForRowHeaderFont;
			}
			set
			{
				mUseProjectDefaultFontForRowHeaderFont = value;
			}
		}
		#endregion

		/// <summary>
		/// Gets the start date of the timeline if it is currently in use.
		/// </summary>
		private DateTime GetTimelineStartDate()
		{
			// Assumes the timeline view state and its timeline control state exist whenever a
			// project is open; falls back to the stored date with no project.
			if (Interface.Instance.CurrentProject != null)
			{
				TimelineViewState tlvs = Interface.Instance.CurrentProject.ViewState(eViewType.Timeline) as TimelineViewState;
				TimelineControlState tlState
					= (TimelineControlState) tlvs.GetControlState(eControlType.TimelineViewTimeline);
				return tlState.StartDate;
			}
			return mTimescaleStartDate;
		}

		/// <summary>
		/// Gets the end date of the timeline if it is currently in use.
		/// </summary>
		private DateTime GetTimelineEndDate()
		{
			if (Interface.Instance.CurrentProject != null)
			{
				TimelineViewState tlvs = Interface.Instance.CurrentProject.ViewState(eViewType.Timeline) as TimelineViewState;
				TimelineControlState tlState
					= (TimelineControlState) tlvs.GetControlState(eControlType.TimelineViewTimeline);
				return tlState.EndDate;
			}
			return mTimescaleEndDate;
		}
	}
}
