/*
 * Builds and keeps the default layout of the activity group detail view: a page header and one
 * ActivityGroupDetail grid control state, which itself owns a detail header and a timeline.
 * InitialiseEmptyControlStates adds only the control states that mControlStates lacks, so any
 * already present are kept. The grid default comes from DefaultGridControlState, which takes its
 * columns from DefaultColumnLayoutData and its sort from SetDefaultGridSortOrder.
 * HeaderSizeUpdated keeps the timeline's height in step with the page header. The ActivityGroup
 * property reads and writes the group shown, through the grid state.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;


using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.Utils.Trace;

using GridColumnName = TalraBex.DataModel.UIState.GridControlState.eColumnName;



namespace TalraBex.DataModel.UIState
{
	[Serializable]
	[XmlType("ActivityGroupDetailViewState")]
	public class ActivityGroupDetailViewState : ViewState
	{
		/// <summary>
		/// Adds nothing at construction beyond tracing. The control states come from
		/// InitialiseEmptyControlStates.
		/// </summary>
		public ActivityGroupDetailViewState(Guid xiGuid, eViewType xiType, String xiName):base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: ActivityGroupDetailViewState.ActivityGroupDetailViewState()");

			Trace.Write(eTraceLevel.VERYLOW, "Exit : ActivityGroupDetailViewState.ActivityGroupDetailViewState()");
		}

		public override void InitialiseEmptyControlStates()
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: ActivityGroupDetailViewState.InitialiseEmptyControlStates()");

			// Checked by key, so a view state that already holds a page header keeps it and this
			// call leaves it untouched.
			if(!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				// make sure there are no bullets selected by default
				PageHeaderControlState lHeader = GetStandardHeaderControlState();
				lHeader.ClearBulletSelection();

				// give some half-way reasonable dimensions to the header
				lHeader.HeightRatio = 0.05f;
				AddControlState(lHeader);
			}

			// The grid is stored under eControlType.ActivityGroupDetail. HeaderSizeUpdated and the
			// ActivityGroup property look it up under this same key.
			if(!mControlStates.ContainsKey(eControlType.ActivityGroupDetail))
			{
				AddControlState(DefaultGridControlState());
			}
		}

		/// <summary>
		/// Returns a new grid state on each call, taking the full width and 0.95 of the height,
		/// with rows coloured and columns not.
		/// </summary>
		protected override GridControlState DefaultGridControlState()
		{
			// get data to initialise control state and populate it
			ActivityGroupDetailControlState lControlState = new ActivityGroupDetailControlState(eControlType.ActivityGroupDetail);
			lControlState.Columns = DefaultColumnLayoutData();
			lControlState.HeightRatio = 0.95F;
			lControlState.WidthRatio = 1f;
			lControlState.LeftRatio = 0f;
			lControlState.TopRatio = 0f;
			lControlState.ColourColumns = false;
			lControlState.ColourRows = true;

			string lName = CustomSettings.Font.DefaultFontName;
			float lSize = CustomSettings.Font.ActivityGroupDetailFontSize;
			lControlState.ControlFont = new Font(lName, lSize, Common.FontHelper.Style(lName, FontStyle.Regular));
			lControlState.ControlFontColour = TalraBex.ConfigLibrary.CustomSettings.Colours.GridTextColour;
			
			// A virtual call. The override in this class sets both the object sort and the column
			// sort to DueDate.
			SetDefaultGridSortOrder(lControlState);
			
			// The timeline is created with the same ActivityGroupDetail control type as the grid.
			// TimelineViewState.CalculateEventDuration checks for that type to choose its 0.8
			// ratio.
			ActivityGroupDetailTimelineControlState lTimelineState = new ActivityGroupDetailTimelineControlState(eControlType.ActivityGroupDetail);
			// Starts at 0.35 of the height. HeaderSizeUpdated later adds to or subtracts from this
			// value whenever the page header's size changes.
			lTimelineState.HeightRatio = 0.35f;
			lTimelineState.WidthRatio = 1f;
			lTimelineState.LeftRatio = 0f;
			lTimelineState.TopRatio = 0f;
			lTimelineState.TimelineMode = eTimelineViewMode.InterlacedMeetingsMilestones;
			lTimelineState.ShowProjectProcess = eShowProjectProcess.FirstPageOnly;
			lTimelineState.ShowProjectMeetings = false;
			lTimelineState.ShowProjectMilestones = false;
			lTimelineState.ShowTimelineLegend = false;
			lTimelineState.HighlightNonWorkingDays = true;
			lTimelineState.ShadeTodayColour = CustomSettings.Colours.TimelineTodayShading;
			lTimelineState.VerticalGridLineStyle = eTimelineGridLineStyle.Dashed;
			lTimelineState.HorizontalGridLineStyle = eTimelineGridLineStyle.Dashed;
			lTimelineState.VerticalGridLineColour = CustomSettings.Colours.TimelineRowLine;
			lTimelineState.HorizontalGridLineColour = CustomSettings.Colours.TimelineRowLine;
			lTimelineState.AGDActivityGroupRowHeight = 0.06f;

			// Each timescale level, day through year, gets its default format and prefix from
			// DateFormat. This is the same set that TimelineViewState gives its own timeline.
			lTimelineState.TimescaleDayDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.DAY_TIMESCALE);
			lTimelineState.TimescaleDayDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.DAY_TIMESCALE);
			lTimelineState.TimescaleWeekDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.WEEK_TIMESCALE);
			lTimelineState.TimescaleWeekDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.WEEK_TIMESCALE);

			lTimelineState.TimescaleMonthDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.MONTH_TIMESCALE);
			lTimelineState.TimescaleMonthDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.MONTH_TIMESCALE);
			lTimelineState.TimescaleQuarterDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.QUARTER_TIMESCALE);
			lTimelineState.TimescaleQuarterDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.QUARTER_TIMESCALE);
			lTimelineState.TimescaleYearDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.YEAR_TIMESCALE);
			lTimelineState.TimescaleYearDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.YEAR_TIMESCALE);

			ActivityGroupDetailHeaderControlState lHeaderState = GetStandardDetailHeaderControlState();

			// The detail header and the timeline are held by the grid state rather than by the
			// view. Code such as HeaderSizeUpdated reaches the timeline through the grid's
			// TimelineControlState.
			lControlState.HeaderControlState = lHeaderState;
			lControlState.TimelineControlState = lTimelineState;
			// The grid's own date column format uses the AGDGRIDDATE consumer, separate from the
			// timescale formats.
			lControlState.DateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.AGDGRIDDATE);
			
			return lControlState;
		}

		#region Add a Grid Sort Order

		/// <summary>
		/// Sets two linked values. SortOrder is built by ChangeControlSortOrder from Event's
		/// DueDate property, passing true. ColumnSortOrder marks the DueDate column Ascending.
		/// GetProperty matches by name, so renaming Event.DueDate would put null into the property
		/// array.
		/// </summary>
		protected override void SetDefaultGridSortOrder(GridControlState xbGridControlState)
		{		
			// Add the sort order for the Activity Group Detail Grid 
			xbGridControlState.SortOrder = xbGridControlState.ChangeControlSortOrder(eControlType.ActivityGroupDetailGrid,
				typeof(Objects.Event),
				new System.Reflection.PropertyInfo[] {typeof(Objects.Event).GetProperty("DueDate")},
				true);
		
			xbGridControlState.ColumnSortOrder = new GridControlState.ColumnSort[] 
				{new GridControlState.ColumnSort(GridColumnName.DueDate, GridControlState.eSortOrder.Ascending)};
		}

		#endregion

		#region Add column definitions

		/// <summary>
		/// Returns new column objects on every call. Column order is set by the returned array, not
		/// by the order of declarations, and Priority comes before Performance in that array.
		/// </summary>
		public override GridControlState.ColumnLayoutData[] DefaultColumnLayoutData()
		{
			GridControlState.ColumnLayoutData lEventType = new GridControlState.ColumnLayoutData();
			lEventType.ColumnName = GridColumnName.EventType;
			lEventType.ColumnWidthRatio = 0.05f;
			lEventType.Visible = true;
			// EventType and Description are the only columns marked DisableInColumnChooser. They
			// still appear in the chooser, since ExcludeFromColumnChooser is false.
			lEventType.DisableInColumnChooser = true;
			lEventType.ExcludeFromColumnChooser = false;

			GridControlState.ColumnLayoutData lText = new GridControlState.ColumnLayoutData();
			lText.ColumnName = GridColumnName.Description;
			lText.ColumnWidthRatio = 0.22f;
			lText.Visible = true;
			lText.DisableInColumnChooser = true;
			lText.ExcludeFromColumnChooser = false;

			GridControlState.ColumnLayoutData lResponsible = new GridControlState.ColumnLayoutData();
			lResponsible.ColumnName = GridColumnName.Responsible;
			lResponsible.ColumnWidthRatio = 0.15f;
			lResponsible.Visible = true;

			GridControlState.ColumnLayoutData lInvolved = new GridControlState.ColumnLayoutData();
			lInvolved.ColumnName = GridColumnName.Involved;
			lInvolved.ColumnWidthRatio = 0.12f;
			lInvolved.Visible = true;

			GridControlState.ColumnLayoutData lDueDate = new GridControlState.ColumnLayoutData();
			lDueDate.ColumnName = GridColumnName.DueDate;
			lDueDate.ColumnWidthRatio = 0.12f;
			lDueDate.Visible = true;
			
			GridControlState.ColumnLayoutData lStatus = new GridControlState.ColumnLayoutData();
			lStatus.ColumnName = GridColumnName.Status;
			lStatus.ColumnWidthRatio = 0.1f;
			lStatus.Visible = true;

			GridControlState.ColumnLayoutData lPerformance = new GridControlState.ColumnLayoutData();
			lPerformance.ColumnName = GridColumnName.Performance;
			lPerformance.ColumnWidthRatio = 0.04f;
			lPerformance.Visible = true;
			
			GridControlState.ColumnLayoutData lPriority = new GridControlState.ColumnLayoutData();
			lPriority.ColumnName = GridColumnName.Priority;
			lPriority.ColumnWidthRatio = 0.04f;
			// Priority starts hidden, as do EventBudget, UserDefinedSortOrder, CreationDate and
			// the three Additional columns; the rest start visible.
			lPriority.Visible = false;

			GridControlState.ColumnLayoutData lComment = new GridControlState.ColumnLayoutData();
			lComment.ColumnName = GridColumnName.Comment;
			lComment.ColumnWidthRatio = 0.22f;
			lComment.Visible = true;

			GridControlState.ColumnLayoutData lBudget = new GridControlState.ColumnLayoutData();
			lBudget.ColumnName = GridColumnName.EventBudget;
			lBudget.ColumnWidthRatio = 0.2f;
			lBudget.Visible = false;

			GridControlState.ColumnLayoutData lUserSortOrder = new GridControlState.ColumnLayoutData();
			lUserSortOrder.ColumnName = GridColumnName.UserDefinedSortOrder;
			lUserSortOrder.ColumnWidthRatio = 0.05f;
			lUserSortOrder.Visible = false;
			// The only column left out of the column chooser entirely.
			lUserSortOrder.ExcludeFromColumnChooser = true;

			GridControlState.ColumnLayoutData lCreationDate = new GridControlState.ColumnLayoutData();
			lCreationDate.ColumnName = GridControlState.eColumnName.CreationDate;
			lCreationDate.ColumnName = GridControlState.eColumnName.CreationDate;
			// The only column given a width ratio of 0.
			lCreationDate.ColumnWidthRatio = 0.0f;
			lCreationDate.Visible = false;

			GridControlState.ColumnLayoutData lAdditional1 = new GridControlState.ColumnLayoutData();
			lAdditional1.ColumnName = GridControlState.eColumnName.Additional1;
			lAdditional1.ColumnWidthRatio = 0.19f;
			lAdditional1.Visible = false;

			GridControlState.ColumnLayoutData lAdditional2 = new GridControlState.ColumnLayoutData();
			lAdditional2.ColumnName = GridControlState.eColumnName.Additional2;
			lAdditional2.ColumnWidthRatio = 0.19f;
			lAdditional2.Visible = false;

			GridControlState.ColumnLayoutData lAdditional3 = new GridControlState.ColumnLayoutData();
			lAdditional3.ColumnName = GridControlState.eColumnName.Additional3;
			lAdditional3.ColumnWidthRatio = 0.19f;
			lAdditional3.Visible = false;

			return new GridControlState.ColumnLayoutData[]
				{lEventType, lText, lResponsible, lInvolved, lDueDate, 
				lStatus, lPriority, lPerformance, lComment, lBudget, lUserSortOrder,
				lCreationDate,
				lAdditional1, lAdditional2, lAdditional3};
		}

		#endregion

		/// <summary>
		/// Builds the header that sits inside the grid state, with boozballs off. It adds four
		/// bullet types at positions 0 to 3, each taking 0.25 of the width, then calls
		/// StretchBulletSelection once all four are in place.
		/// </summary>
		protected ActivityGroupDetailHeaderControlState GetStandardDetailHeaderControlState()
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: ActivityGroupDetailViewState.GetStandardDetailHeaderControlState()");

			ActivityGroupDetailHeaderControlState lHeaderState = new ActivityGroupDetailHeaderControlState();

			// Set properties that we want
			lHeaderState.HeightRatio = 0.12f;
			lHeaderState.WidthRatio = 1f;
			lHeaderState.TopRatio = 0f;
			lHeaderState.LeftRatio = 0f;
			lHeaderState.ShowBoozballs = false;
			
			//add properties we want
			lHeaderState.AddBulletSelection(0,new BulletSelectionItem(Objects.eBulletType.ProjectObjective,0.25f));
			lHeaderState.AddBulletSelection(1,new BulletSelectionItem(Objects.eBulletType.Deliverable,0.25f));
			lHeaderState.AddBulletSelection(2,new BulletSelectionItem(Objects.eBulletType.SuccessMetric,0.25f));
			lHeaderState.AddBulletSelection(3,new BulletSelectionItem(Objects.eBulletType.KeyIssue,0.25f));

			lHeaderState.StretchBulletSelection();

			return lHeaderState;
		}

		/// <summary>
		/// Takes whatever the page header gains from the timeline's height. For example, a header
		/// going from 0.05 to 0.10 gives 0.05 - 0.10 = -0.05, so a timeline at 0.35 becomes 0.30; a
		/// header that shrinks gives its height back the same way.
		/// </summary>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			TimelineControlState lControlState
				= ((ActivityGroupDetailControlState)GetControlState(eControlType.ActivityGroupDetail)).TimelineControlState;
			if (lControlState != null)
			{
				lControlState.HeightRatio += xiOldValue - xiNewValue;
			}
		}

		/// <summary>
		/// The group is stored on the grid control state, not on the view. The getter returns null,
		/// and the setter does nothing, when no ActivityGroupDetail state has been added yet. The
		/// getter also returns null when the state stored under that key is of another type.
		/// </summary>
		public Objects.ReadOnly.IActivityGroupRO ActivityGroup
		{
			get
			{
				Objects.ReadOnly.IActivityGroupRO lActivityGroup = null;

				ActivityGroupDetailControlState lState = GetControlState(eControlType.ActivityGroupDetail) as ActivityGroupDetailControlState;
				if (lState != null)
				{
					lActivityGroup = lState.ActivityGroup;
				}

				return lActivityGroup;
			}
			set
			{
				if (GetControlState(eControlType.ActivityGroupDetail) != null)
				{
					ActivityGroupDetailControlState lState = ((ActivityGroupDetailControlState)GetControlState(eControlType.ActivityGroupDetail));
					lState.ActivityGroup = value;
				}
			}
		}

	}
}
