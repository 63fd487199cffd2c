/*
 * Sets up the default timeline view: a standard page header and one TimelineViewTimeline control
 * state with a legend, dashed gridlines and a date format for each timescale. Each is added only
 * when it is absent. HeaderSizeUpdated moves height between the header and the timeline.
 * CalculateEventDuration is a static helper that turns a timeline state's date span into an event
 * width.
 */
using System;
using System.Xml.Serialization;


using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.Utils.Trace;

using eObjectType = TalraBex.DataModel.Objects.eObjectType;
using ReadOnly = TalraBex.DataModel.Objects.ReadOnly;



namespace TalraBex.DataModel.UIState
{
	[Serializable]
	[XmlType("TimelineViewState")]
	public class TimelineViewState : ViewState
	{
		/// <summary>
		/// Passes only the Guid to the ViewState base, unlike the overload below, which also passes
		/// the view type and name.
		/// </summary>
		public TimelineViewState(Guid xiGuid) : base(xiGuid)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: TimelineViewState.TimelineViewState()");

			Trace.Write(eTraceLevel.VERYLOW, "Exit : TimelineViewState.TimelineViewState()");
		}

		public TimelineViewState(Guid xiGuid, eViewType xiType, String xiName):base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: TimelineViewState.TimelineViewState()");

			Trace.Write(eTraceLevel.VERYLOW, "Exit : TimelineViewState.TimelineViewState()");
		}

		public override void InitialiseEmptyControlStates()
		{
			// Keys already present are left alone, so calling this on a view state that already
			// holds its controls replaces nothing.
			if(!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				AddControlState(GetStandardHeaderControlState());
			}

			if(!mControlStates.ContainsKey(eControlType.TimelineViewTimeline))
			{
				TimelineControlState lControlState = new TimelineControlState(eControlType.TimelineViewTimeline);
				lControlState.UseDefaultTimescale = true;
				// Starts at 0.83 of the height. HeaderSizeUpdated adds to or subtracts from this
				// value as the page header changes size.
				lControlState.HeightRatio = 0.83f;
				lControlState.WidthRatio = 1f;
				lControlState.LeftRatio = 0f;
				lControlState.TopRatio = 0f;
				lControlState.ShowTimelineLegend = true;
				// Each new timeline gets its own LegendData, which starts with eight shown default
				// entries.
				lControlState.LegendData = new LegendData();
				lControlState.HighlightNonWorkingDays = true;
				lControlState.ShadeTodayColour = CustomSettings.Colours.TimelineTodayShading;
				lControlState.VerticalGridLineStyle = eTimelineGridLineStyle.Dashed;
				lControlState.HorizontalGridLineStyle = eTimelineGridLineStyle.Dashed;
				lControlState.VerticalGridLineColour = CustomSettings.Colours.TimelineRowLine;
				lControlState.HorizontalGridLineColour = CustomSettings.Colours.TimelineRowLine;
				lControlState.ShowBaselineAGText = true;
				lControlState.ShowBaselineEventText = true;
				lControlState.GutterRowHeight = 0.15f;

				lControlState.TimescaleDayDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.DAY_TIMESCALE);
				lControlState.TimescaleDayDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.DAY_TIMESCALE);
				lControlState.TimescaleWeekDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.WEEK_TIMESCALE);						
				lControlState.TimescaleWeekDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.WEEK_TIMESCALE);	
																															   
				lControlState.TimescaleMonthDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.MONTH_TIMESCALE);		
				lControlState.TimescaleMonthDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.MONTH_TIMESCALE);	
				lControlState.TimescaleQuarterDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.QUARTER_TIMESCALE);						
				lControlState.TimescaleQuarterDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.QUARTER_TIMESCALE);	
				lControlState.TimescaleYearDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.YEAR_TIMESCALE);			
				lControlState.TimescaleYearDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.YEAR_TIMESCALE);	

				AddControlState(lControlState);
			}
		}

		/// <summary>
		/// Example: a header shrinking from 0.17 to 0.12 adds 0.17 - 0.12 = 0.05, so a timeline at
		/// 0.83 becomes 0.88. The as cast skips the change when the timeline state is missing or of
		/// another type.
		/// </summary>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			TimelineControlState lControlState 
				= GetControlState(eControlType.TimelineViewTimeline) as TimelineControlState;

			if (lControlState != null)
			{
				lControlState.HeightRatio += xiOldValue - xiNewValue;
			}
		}

		/// <summary>
		/// The width is the StartDate-to-EndDate span in days, divided by the ratio, then
		/// multiplied by EventWidthRatio. For example, a 40-day span in an ActivityGroupDetail
		/// state gives 40 / 0.8 = 50, and with EventWidthRatio 0.1 the method returns 5. An EndDate
		/// earlier than StartDate gives a negative result.
		/// </summary>
		public static float CalculateEventDuration(TimelineControlState xiState)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: TimelineViewState.CalculateEventDuration()");

			// work out a suitable event bar height
			float lWidth = 0;

			float lRatio;
			// ActivityGroupDetail is the control type that ActivityGroupDetailViewState gives its
			// timeline, so timelines in that view use 0.8 and all others use 1.0.
			if (xiState.ControlType == eControlType.ActivityGroupDetail)
			{
				lRatio = 0.8f;
			}
			else
			{
				lRatio = 1.0f;
			}

			// TotalDays includes fractions of a day, so a 12-hour span counts as 0.5.
			float lDuration = (float)xiState.EndDate.Subtract(xiState.StartDate).TotalDays;
			float lDurationInPixels = lDuration;

			if (lRatio != 0)
			{
				lDurationInPixels /= lRatio;
			}

			lWidth = lDurationInPixels * xiState.EventWidthRatio;

			Trace.Write(eTraceLevel.VERYLOW, "Exit : TimelineViewState.CalculateEventDuration()");
			return lWidth;
		}
	}
}
