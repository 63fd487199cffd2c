/*
 * Holds the saved display settings of a timeline control, built on ControlState, given an XML type
 * name and marked [Serializable]. Most setters keep the old value, store the new one and pass both
 * to ChangeEventFire under a name string so listeners learn of each edit. A few members store
 * silently: the ARGB colour mirrors, ShowReviewModeDatesBox, LastStandardActivityGroupRowHeight
 * and ProjectProcessSuppressPromptShown. The StartDate and EndDate setters keep the window ordered
 * and capped, and ViewPeriod, ExtensionPeriod, TimelineDuration and DefaultTimescale all work from
 * that window. Fonts come from CustomSettings.Font: the timescale font is cached by
 * RefreshTimescaleFont, while the label and bullet fonts are rebuilt on every read.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.ResizeLib;
using TalraBex.Language;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
    #region Class: TimelineControlState

    /// <summary>
    /// Represents the UI state of the Timeline control
    /// </summary>
    [XmlType("TimelineControlState")]
    [Serializable]
    public class TimelineControlState : ControlState
    {
        #region Instance variables

        // FontSize of the timesclae row font data
        protected float mTimescaleFontSize = 10;

        // Current timeline view
        protected eTimelineViewMode mTimelineViewMode;

        // Timescale to use on the timeline
        protected eTimeScaleRowType[] mTimescaleRows;

        // Prefix settings
        protected eShowProjectProcess mShowProjectProcess = eShowProjectProcess.FirstPageOnly;
        /// <summary>
        /// One prefix and one format for each of the five timescale units (day, week, month,
        /// quarter, year); the matching property pairs further down only store and announce them.
        /// </summary>
        protected DatePrefix mTimescaleDayDatePrefix;
        protected TalraBexDateFormat mTimescaleDayDateFormat;
        protected DatePrefix mTimescaleWeekDatePrefix;
        protected TalraBexDateFormat mTimescaleWeekDateFormat;
        protected DatePrefix mTimescaleMonthDatePrefix;
        protected TalraBexDateFormat mTimescaleMonthDateFormat;
        protected DatePrefix mTimescaleQuarterDatePrefix;
        protected TalraBexDateFormat mTimescaleQuarterDateFormat;
        protected DatePrefix mTimescaleYearDatePrefix;
        protected TalraBexDateFormat mTimescaleYearDateFormat;
        protected bool mUseDefaultTimescale;

        // used to track whether user has shown project process
        protected bool mProjectProcessSuppressPromptShown = false;

        // Timeline View Characteristics
        protected int mRows;
        /// <summary>
        /// Row caps, each set to 2 in the constructor; the interlaced caps and the normal caps are
        /// separate values and are changed independently.
        /// </summary>
        protected int mMaximumInterlacedMeetingRows;
        protected int mMaximumInterlacedMilestoneRows;
        protected int mMaximumMeetingRows;
        protected float mMeetingRowHeight;
        protected int mMaximumMilestoneRows;
        protected float mMilestoneRowHeight;
        protected float mGutterRowHeight;
        protected float mLabelRowHeight;
        protected float mInterlacedBulletTextHeight;
        protected float mEventWidthRatio;
        protected float mBulletRowHeight;
        protected float mMinBulletHeight;
        protected float mMinActivityGroupRowHeight;
        protected float mMinActivityGroupRowHeightInterlaced;
        protected float mLastStandardActivityGroupRowHeight;

        // General View Options
        protected bool mHighlightNonWorkingDays;
        /// <summary>
        /// Meetings and milestones are shown by default; unlike the two date flags below, these
        /// keep their initializer values through construction.
        /// </summary>
        protected bool mShowProjectMeetings = true;
        protected bool mShowProjectMilestones = true;
        protected bool mShowMeetingDates = false; // These are set in the constructor below, so should stay false here.
        protected bool mShowMilestoneDates = false;
        /// <summary>
        /// Colours are held as Color here, but XML sees them only through the matching ARGB int
        /// properties, because the Color properties are marked XmlIgnore.
        /// </summary>
        protected System.Drawing.Color mShadeTodayColour;
        protected System.Drawing.Color mVerticalGridLineColour;
        protected System.Drawing.Color mHorizontalGridLineColour;
        protected eTimelineGridLineStyle mVerticalGridLineStyle;
        protected eTimelineGridLineStyle mHorizontalGridLineStyle;

        /// <summary>
        /// Defaults to 6, and the constructor assigns the same value again.
        /// </summary>
        protected int mActivityGroupRowsOnFirstPage = 6;

        /// <summary>
        /// Starts at eExtendPage.First and is exposed as PagesToExtend, whose change event still
        /// uses this field's name.
        /// </summary>
        protected eExtendPage mExtendAllPagesToBottom = eExtendPage.First;

        // Auto Sizing
        protected float mActivityGroupMinText;
        /// <summary>
        /// Text size limits come in min/max pairs; in this class only the label row pair is read,
        /// by LabelRowFont, and the others are only stored and announced.
        /// </summary>
        protected float mActivityGroupMaxText;
        protected float mMeetingMinText;
        protected float mMeetingMaxText;
        protected float mMilestoneMinText;
        protected float mMilestoneMaxText;
        protected float mLabelRowMaxText;
        protected float mLabelRowMinText;
        protected bool mShowBaselineEventText;
        protected bool mShowBaselineAGText;
        /// <summary>
        /// Declared with no access modifier, so unlike the other fields it is private and not
        /// visible to subclasses; it starts as true.
        /// </summary>
        bool mShowReviewModeDatesBox=true;

        // Progress Balls
        protected bool mProgressBallsEnabled;
        protected bool mProgressBallsColourByPerformance;

        // Time Scale Font
        protected Font mTimescaleRowFont;

        // Start/End date members
        protected System.DateTime mStartDate;
        /// <summary>
        /// Window bounds. The constructor sets an eight-week span, and both date setters keep the
        /// start no later than the end.
        /// </summary>
        protected System.DateTime mEndDate;

        // Legend Data
        protected LegendData mLegendData = new LegendData();
        protected bool mShowTimelineLegend;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TimelineControlState(eControlType xiControlType)
        {
            Trace.Write(eTraceLevel.HIGH, "Entry: TimelineControlState(eControlType)");
            // Base ControlState placement for this control: origin at 0,0, a width ratio of 1.0
            // and a height ratio of 0.83.
            this.mControlType = xiControlType;
            this.mHeightRatio = 0.83f;
            this.mWidthRatio = 1.0f;
            this.mLeftRatio = 0.0f;
            this.mTopRatio = 0.0f;

            // Get start of week (preferably Monday)
            mStartDate = System.DateTime.Today;
            // Snaps today back to the first day of its week: the offset is the week-start day
            // minus today's DayOfWeek as integers. A project that is open supplies
            // FirstDayInWorkingWeek; otherwise Monday is used.
            if (Interface.Instance.CurrentProject != null)
            {
                mStartDate = mStartDate.AddDays((int)Interface.Instance.CurrentProject.FirstDayInWorkingWeek - (int)mStartDate.DayOfWeek);
            }
            else
            {
                // Example: today Wednesday (3) and Monday (1) gives -2, two days back. Today
                // Sunday (0) gives +1, which is tomorrow, and the check below corrects that.
                mStartDate = mStartDate.AddDays(DayOfWeek.Monday - mStartDate.DayOfWeek);
            }
            // Ensure that we've not rounded to the next week
            if (mStartDate > System.DateTime.Today)
            {
                // A positive offset lands after today, so one week is taken off. In the Sunday
                // case, tomorrow's Monday becomes the Monday six days ago, and the start is never
                // after today.
                mStartDate = mStartDate.AddDays(-7);
            }

            // The initial window is 8 weeks (56 days). It is written to the fields directly, so
            // neither setter's clamp, cap or change event runs here; ViewPeriod maps 56 days (8
            // weeks) to FirstTimePeriod.
            mEndDate = mStartDate.AddDays(8 * 7);

            // These override the false field initializers, so a newly built state shows both
            // meeting and milestone dates.
            mShowMeetingDates = true;
            mShowMilestoneDates = true;

            // Builds mTimescaleRowFont from the field's starting size of 10 and the configured
            // default font name.
            RefreshTimescaleFont();

            // Activity group text may range from 8 to 12. Meetings and milestones have min equal
            // to max (9), and so does the label row (11).
            mActivityGroupMinText = 8;
            mActivityGroupMaxText = 12;
            mMeetingMaxText = 9;
            mMeetingMinText = 9;
            mMilestoneMaxText = 9;
            mMilestoneMinText = 9;
            mLabelRowMaxText = 11;
            mLabelRowMinText = 11;
            mInterlacedBulletTextHeight = 9;
            mMaximumInterlacedMeetingRows = 2;
            mMaximumInterlacedMilestoneRows = 2;
            mMaximumMeetingRows = 2;
            mMaximumMilestoneRows = 2;
            // Heights and the event width are small fractions; LabelRowHeight, at least, is a
            // fraction of slide height, since LabelRowFont multiplies it by
            // ResizeManager.SlideSize.Height.
            mGutterRowHeight = 0.15f;
            mLabelRowHeight = 0.03f;
            mMeetingRowHeight = 0.062f;
            mMilestoneRowHeight = 0.062f;
            mEventWidthRatio = 0.075f;
            mBulletRowHeight = 0.12f;
            mMinActivityGroupRowHeight = 0.034f;
            mMinActivityGroupRowHeightInterlaced = 0.034f;

            // The control font uses the configured default name and timeline size, with
            // FontHelper.Style deciding the actual style for a regular request on that font.
            string vFont = CustomSettings.Font.DefaultFontName;
            float vSize = CustomSettings.Font.TimelineFontSize;
            this.mControlFont = new Font(vFont, vSize, FontHelper.Style(vFont, FontStyle.Regular));

            // Repeats the field initializer's value of 6.
            mActivityGroupRowsOnFirstPage = 6;
            mTimelineViewMode = eTimelineViewMode.Standard;
            // Assigned through the property, so this literal array is sorted in place into
            // descending enum order and a TimescaleRows change event is raised during
            // construction.
            TimescaleRows = new eTimeScaleRowType[] { eTimeScaleRowType.Weekly, eTimeScaleRowType.Monthly };

            Trace.Write(eTraceLevel.HIGH, "Exit:  TimelineControlState(eControlType)");
        }

        /// <summary>
        /// Rebuilds the cached timescale row font from mTimescaleFontSize. Setting
        /// TimescaleFontSize alone does not, so callers must run this afterwards for the new size
        /// to reach TimescaleRowFont; the field is written directly, so no TimescaleFont event
        /// fires.
        /// </summary>
        public void RefreshTimescaleFont()
        {
            // A zero size is reset to 10 first, because System.Drawing.Font rejects an em size of
            // zero.
            if (mTimescaleFontSize == 0)
                mTimescaleFontSize = 10f;
            this.mTimescaleRowFont = new Font(CustomSettings.Font.DefaultFontName, mTimescaleFontSize, FontHelper.Style(CustomSettings.Font.DefaultFontName, System.Drawing.FontStyle.Regular));
        }

        #endregion // Constructors

        #region TimeWindow related

        /// <summary>
        /// Obtains the time scale increment of the timeline based on the current
        /// view length.
        /// </summary>
        public eTimelineViewPeriodTimeChange ViewPeriod
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property ViewPeriod");

                eTimelineViewPeriodTimeChange TimePeriod;
                // Whole weeks come from whole days divided by 7 with integer division, then fall
                // into buckets: under 13 weeks, under 26, under 52, else the fourth period.
                // Example: 90 days is 12 weeks (first), 91 days is 13 (second), 182 days is 26
                // (third), and 364 days is 52 (fourth).
                TimeSpan vDateRange = this.EndDate - this.StartDate;
                // Less than 13 weeks shown
                if (((vDateRange.Days) / 7) < 13)
                    TimePeriod = eTimelineViewPeriodTimeChange.FirstTimePeriod;
                // Less than 26 weeks shown
                else if (((vDateRange.Days) / 7) < 26)
                    TimePeriod = eTimelineViewPeriodTimeChange.SecondTimePeriod;
                // Less than 52 weeks shown
                else if (((vDateRange.Days) / 7) < 52)
                    TimePeriod = eTimelineViewPeriodTimeChange.ThirdTimePeriod;
                else
                    TimePeriod = eTimelineViewPeriodTimeChange.FourthTimePeriod;

                return TimePeriod;
            }
        }

        /// <summary>
        /// Gets the timespan by which the current Timeline can be moved.
        /// </summary>
        public System.TimeSpan ExtensionPeriod
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property ExtensionPeriod");
                // The Zero start value would remain only if ViewPeriod returned something outside
                // the four cases, which its code above does not.
                TimeSpan vExtendTime=TimeSpan.Zero;

                // The step doubles with each wider period: 7, 14, 28 and 56 days. Example: the
                // initial 56-day window (8 weeks, first period) moves by 7 days.
                switch (this.ViewPeriod)
                {
                    case eTimelineViewPeriodTimeChange.FirstTimePeriod:
                        vExtendTime = new TimeSpan(7, 0, 0, 0);
                        break;
                    case eTimelineViewPeriodTimeChange.SecondTimePeriod:
                        vExtendTime = new TimeSpan(14, 0, 0, 0);
                        break;
                    case eTimelineViewPeriodTimeChange.ThirdTimePeriod:
                        vExtendTime = new TimeSpan(28, 0, 0, 0);
                        break;
                    case eTimelineViewPeriodTimeChange.FourthTimePeriod:
                        vExtendTime = new TimeSpan(56, 0, 0, 0);
                        break;
                }
                return vExtendTime;
            }
        }

        /// <summary>
        /// The start date of the Timeline
        /// </summary>
        public DateTime StartDate
        {
            get { return this.mStartDate; }
            set
            {
                // The old value is taken before any clamping, so the event reports what was
                // actually replaced.
                System.DateTime vOldStartDate = this.mStartDate;
                // Any value at or before DateFormat.GlobalMinDate is clamped to GlobalMinDate
                // itself.
                if (value <= DateFormat.GlobalMinDate)
                    this.mStartDate = DateFormat.GlobalMinDate;
                else
                    this.mStartDate = value;

                // Make sure that the end date is at least a day after the new start date.
                if (this.mStartDate > this.mEndDate)  // If the new Start Date is later than the End Date...
                {
                    // Then make the End Date the new Start Date + 1 day, minus 1 millisecond.
                    // The StartDate doesn't really signify time, it only signifies Date.
                    this.mEndDate = this.mStartDate.AddDays(1).AddMilliseconds(-1);
                }

                // Only a StartDate event fires. An end date pushed forward above is written to the
                // field, so no EndDate event is raised for it. Example: a start at midnight of day
                // D beyond the end gives an end of D 23:59:59.999, with TimelineDuration 0. The
                // maximum-duration cap is applied only in the EndDate setter.
                ChangeEventFire("StartDate", vOldStartDate, this.mStartDate);
            }
        }

        /// <summary>
        /// The end date of the timeline
        /// </summary>
        public DateTime EndDate
        {
            get { return this.mEndDate; }
            set
            {
                DateTime vOldEndDate = this.mEndDate;
                // Same GlobalMinDate clamp as StartDate, applied before the ordering check below.
                if (value <= DateFormat.GlobalMinDate)
                    this.mEndDate = DateFormat.GlobalMinDate;
                else
                    this.mEndDate = value;

                // Make sure that the end date is at least a day after the new start date.
                if (this.mStartDate > this.mEndDate)
                    this.mEndDate = this.mStartDate.AddDays(1).AddMilliseconds(-1);

                // Ensure that the timeline is no larger than TimelineMaxDuration days
                if (mStartDate > DateFormat.GlobalMinDate && mEndDate > DateFormat.GlobalMinDate 
                    && (mEndDate.Subtract(this.mStartDate).Days > CustomSettings.Timeline.MaximumTimelineDuration))
                {
                    // Trims an over-long window to start plus MaximumTimelineDuration days minus 1
                    // ms. The check compares whole Days, so a span of exactly the maximum is left
                    // alone, while a longer one ends with Days one below the maximum. Example:
                    // with a maximum of 365, a 400-day request becomes 364 days 23:59:59.999. The
                    // cap is skipped while either date sits at GlobalMinDate.
                    this.mEndDate = this.mStartDate.AddDays(CustomSettings.Timeline.MaximumTimelineDuration).AddMilliseconds(-1);
                }
                // A single event reports the final end after clamping, ordering and capping, not
                // the raw value passed in.
                ChangeEventFire("EndDate", vOldEndDate, this.mEndDate);
            }
        }

        /// <summary>
        /// Returns the number of days being viewed in the timeline.
        /// </summary>
        public int TimelineDuration
        {
            get
            {
                // Counts whole days only, because TimeSpan.Days truncates. The initial window
                // gives 56; a start-plus-one-day-minus-1 ms window gives 0.
                TimeSpan vTimelineTimeSpan = mEndDate.Subtract(mStartDate);
                return (vTimelineTimeSpan.Days);
            }
        }

        /// <summary>
        /// Returns an array of eTimescaleRow enumerators representing the default
        /// settings for the timescale
        /// </summary>
        /// <returns></returns>
        public eTimeScaleRowType[] DefaultTimescale()
        {
            // Picks two rows by span in whole days: over 3650 gives years/quarters, over 365
            // years/months, over 90 quarters/months, over 30 months/weeks, else weeks/days. Bounds
            // are exclusive, so exactly 365 days gives quarters/months and 56 days gives
            // months/weeks. Each call returns a new array, which can be handed to TimescaleRows
            // (sorted in place) without sharing.
            TimeSpan vDateSpan = EndDate.Subtract(StartDate);
            if (vDateSpan.Days > 3650)
            {
                return new eTimeScaleRowType[] { eTimeScaleRowType.Yearly, eTimeScaleRowType.Quarterly };
            }
            else if (vDateSpan.Days > 365)
            {
                return new eTimeScaleRowType[] { eTimeScaleRowType.Yearly, eTimeScaleRowType.Monthly };
            }
            else if (vDateSpan.Days > 90)
            {
                return new eTimeScaleRowType[] { eTimeScaleRowType.Quarterly, eTimeScaleRowType.Monthly };
            }
            else if (vDateSpan.Days > 30)
            {
                return new eTimeScaleRowType[] { eTimeScaleRowType.Monthly, eTimeScaleRowType.Weekly };
            }
            else
            {
                return new eTimeScaleRowType[] { eTimeScaleRowType.Weekly, eTimeScaleRowType.Daily };
            }
        }

        #endregion // TimeWindow related

        #region Properties

        /// <summary>
        /// Gets/Sets mTimescaleFontSize
        /// </summary>
        public float TimescaleFontSize
        {
            get { return this.mTimescaleFontSize; }
            // Stores the size only. RefreshTimescaleFont must run afterwards to rebuild
            // TimescaleRowFont, and a stored 0 becomes 10 during that refresh.
            set
            {
                float vOldFontSize = this.mTimescaleFontSize;
                this.mTimescaleFontSize = value;
                ChangeEventFire("TimescaleFontSize", vOldFontSize, this.mTimescaleFontSize);
            }
        }

        /// <summary>
        /// Gets/Sets mLastStandardActivityGroupRowHeight
        /// </summary>
        public float LastStandardActivityGroupRowHeight
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property LastStandardActivityGroupRowHeight");
                return this.mLastStandardActivityGroupRowHeight;
            }
            // Stored without a change event, unlike most settings in this class.
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property LastStandardActivityGroupRowHeight");
                this.mLastStandardActivityGroupRowHeight = value;
            }
        }

        /// <summary>
        /// Gets/Sets mActivityGroupRowsOnFirstPage. The number of Activity Group level 3 tasks or 
        /// milestones on the first page when the timeline is paginated
        /// </summary>
        public int ActivityGroupRowsOnFirstPage
        {
            get { return this.mActivityGroupRowsOnFirstPage; }
            set
            {
                int vOldActivityGroupRowsOnFirstPage = this.mActivityGroupRowsOnFirstPage;
                this.mActivityGroupRowsOnFirstPage = value;
                ChangeEventFire("ActivityGroupRowsOnFirstPage", vOldActivityGroupRowsOnFirstPage, value);
            }
        }

        /// <summary>
        /// Gets/Sets mExtendAllPagesToBottom, an extendpage that tells the Timeline to extend all pages (for each AG) to the bottom of the page.
        /// For a enum constructor use "None", "First", "All"
        /// </summary>
        public eExtendPage PagesToExtend
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property PagesToExtend");
                return this.mExtendAllPagesToBottom;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property PagesToExtend");
                eExtendPage vOldPagesToExtend = this.mExtendAllPagesToBottom;
                this.mExtendAllPagesToBottom = value;
                // Listeners receive this change under the name "ExtendAllPagesToBottom", the
                // field's name, not "PagesToExtend".
                ChangeEventFire("ExtendAllPagesToBottom", vOldPagesToExtend, value);
            }
        }

        /// <summary>
        /// Gets/Sets whether the project meetings are displayed in the timeline
        /// </summary>
        public bool ShowProjectMeetings
        {
            get { return this.mShowProjectMeetings; }
            set
            {
                bool vOldShowProjectMeetings = this.mShowProjectMeetings;
                this.mShowProjectMeetings = value;
                ChangeEventFire("ShowProjectMeetings", vOldShowProjectMeetings, value);
            }
        }

        /// <summary>
        /// Gets/Sets whether the project milestones are displayed in the timeline
        /// </summary>
        public bool ShowProjectMilestones
        {
            get { return this.mShowProjectMilestones; }
            set
            {
                bool vOldShowProjectMilestones = this.mShowProjectMilestones;
                this.mShowProjectMilestones = value;
                ChangeEventFire("ShowProjectMilestones", vOldShowProjectMilestones, value);
            }
        }

        /// <summary>
        /// Gets/Sets the state of showing the project process in the timeline
        /// </summary>
        public eShowProjectProcess ShowProjectProcess
        {
            get { return this.mShowProjectProcess; }
            set
            {
                eShowProjectProcess vOldShowProjectProcess = this.mShowProjectProcess;
                this.mShowProjectProcess = value;
                ChangeEventFire("ShowProjectProcess", vOldShowProjectProcess, value);
            }
        }

        /// <summary>
        /// Excluded from XML and raises no event; it starts false from its initializer and is not
        /// written out with the rest of the state.
        /// </summary>
        [XmlIgnore]
        public bool ProjectProcessSuppressPromptShown
        {
            get { return this.mProjectProcessSuppressPromptShown; }
            set { this.mProjectProcessSuppressPromptShown = value; }
        }

        /// <summary>
        /// Gets/Sets whether the meeting dates are shown
        /// </summary>
        public bool ShowMeetingDates
        {
            get { return this.mShowMeetingDates; }
            set
            {
                bool vOldShowMeetingDates = this.mShowMeetingDates;
                this.mShowMeetingDates = value;
                ChangeEventFire("ShowMeetingDates", vOldShowMeetingDates, value);
            }
        }

        /// <summary>
        /// Gets/Sets whether the milestone dates are shown
        /// </summary>
        public bool ShowMilestoneDates
        {
            get { return this.mShowMilestoneDates; }
            set
            {
                bool vOldShowMilestoneDates = this.mShowMilestoneDates;
                this.mShowMilestoneDates = value;
                ChangeEventFire("ShowMilestoneDates", vOldShowMilestoneDates, value);
            }
        }

        /// <summary>
        /// Gets/sets mMaximumInterlacedMeetingRows
        /// </summary>
        public int MaximumInterlacedMeetingRows
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MaximumInterlacedMeetingRows");
                return this.mMaximumInterlacedMeetingRows;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property MaximumInterlacedMeetingRows");
                int vOldMaximumInterlacedMeetingRows = this.mMaximumInterlacedMeetingRows;
                this.mMaximumInterlacedMeetingRows = value;
                ChangeEventFire("MaximumInterlacedMeetingRows", vOldMaximumInterlacedMeetingRows, value);
            }
        }

        /// <summary>
        /// Gets/sets mMaximumInterlacedMilestoneRows
        /// </summary>
        public int MaximumInterlacedMilestoneRows
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MaximumInterlacedMilestoneRows");
                return this.mMaximumInterlacedMilestoneRows;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property MaximumInterlacedMilestoneRows");
                int vOldMaximumInterlacedMilestoneRows = this.mMaximumInterlacedMilestoneRows;
                this.mMaximumInterlacedMilestoneRows = value;
                ChangeEventFire("MaximumInterlacedMilestoneRows", vOldMaximumInterlacedMilestoneRows, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMaximumMeetingRows
        /// </summary>
        public int MaximumMeetingRows
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MaximumMeetingRows");
                return this.mMaximumMeetingRows;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property MaximumMeetingRows");
                int vOldMaximumMeetingRows = this.mMaximumMeetingRows;
                this.mMaximumMeetingRows = value;
                ChangeEventFire("MaximumMeetingRows", vOldMaximumMeetingRows, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMaximumMilestoneRows
        /// </summary>
        public int MaximumMilestoneRows
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MaximumMilestoneRows");
                return this.mMaximumMilestoneRows;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property MaximumMilestoneRows");
                int vOldMaximumMilestoneRows = this.mMaximumMilestoneRows;
                this.mMaximumMilestoneRows = value;
                ChangeEventFire("MaximumMilestoneRows", vOldMaximumMilestoneRows, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMeetingRowHeight
        /// </summary>
        public float MeetingRowHeight
        {
            get
            {
                Trace.Write(eTraceLevel.MEDIUM, "Get the property MeetingRowHeight");
                return this.mMeetingRowHeight;
            }
            set
            {
                Trace.Write(eTraceLevel.VERBOSE, "Set the property MeetingRowHeight");
                float vOldMeetingRowHeight = this.mMeetingRowHeight;
                this.mMeetingRowHeight = value;
                ChangeEventFire("MeetingRowHeight", vOldMeetingRowHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMilestoneRowHeight
        /// </summary>
        public float MilestoneRowHeight
        {
            get { return this.mMilestoneRowHeight; }
            set
            {
                float vOldMilestoneRowHeight = this.mMilestoneRowHeight;
                this.mMilestoneRowHeight = value;
                ChangeEventFire("MilestoneRowHeight", vOldMilestoneRowHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mLabelRowHeight
        /// </summary>
        public float LabelRowHeight
        {
            get { return this.mLabelRowHeight; }
            set
            {
                float vOldLabelRowHeight = this.mLabelRowHeight;
                this.mLabelRowHeight = value;
                ChangeEventFire("LabelRowHeight", vOldLabelRowHeight, value);
            }
        }

        /// <summary>
        /// Font used for interlaced bullets
        /// </summary>
        public Font InterlacedBulletFont
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property InterlacedBulletFont");
                string vName = CustomSettings.Font.DefaultFontName;
                // Each read returns a distinct Font built from the default font name and
                // mInterlacedBulletTextHeight, which is 9 after construction.
                return new Font(vName, this.mInterlacedBulletTextHeight, FontHelper.Style(vName, FontStyle.Regular));
            }
        }

        /// <summary>
        /// Gets/Sets mInterlacedBulletTextHeight
        /// </summary>
        public float InterlacedBulletTextHeight
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property InterlacedBulletTextHeight");
                return this.mInterlacedBulletTextHeight;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property InterlacedBulletTextHeight");
                float vOldInterlacedBulletTextHeight = this.mInterlacedBulletTextHeight;
                this.mInterlacedBulletTextHeight = value;
                // Reported under the name "Interlaced", not the property name, so listeners must
                // match that string.
                ChangeEventFire("Interlaced", vOldInterlacedBulletTextHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mGutterRowHeight
        /// </summary>
        public float GutterRowHeight
        {
            get { return this.mGutterRowHeight; }
            set
            {
                float vOldGutterRowHeight = this.mGutterRowHeight;
                this.mGutterRowHeight = value;
                ChangeEventFire("GutterRowHeight", vOldGutterRowHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMinActivityGroupRowHeight
        /// </summary>
        public float MinActivityGroupRowHeight
        {
            get { return this.mMinActivityGroupRowHeight; }
            set
            {
                float vOldMinActivityGroupRowHeight = this.mMinActivityGroupRowHeight;
                this.mMinActivityGroupRowHeight = value;
                ChangeEventFire("MinActivityGroupRowHeight", vOldMinActivityGroupRowHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMinActivityGroupRowHeightInterlaced
        /// </summary>
        public float MinActivityGroupRowHeightInterlaced
        {
            get { return this.mMinActivityGroupRowHeightInterlaced; }
            set
            {
                float vOldMinActivityGroupRowHeightInterlaced = this.mMinActivityGroupRowHeightInterlaced;
                this.mMinActivityGroupRowHeightInterlaced = value;
                ChangeEventFire("MinActivityGroupRowHeightInterlaced", vOldMinActivityGroupRowHeightInterlaced, value);
            }
        }

        /// <summary>
        /// Gets/Sets mBulletRowHeight
        /// </summary>
        public float BulletRowHeight
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property BulletRowHeight");
                return this.mBulletRowHeight;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property BulletRowHeight");
                float vOldBulletRowHeight = mBulletRowHeight;
                this.mBulletRowHeight = value;
                ChangeEventFire("BulletRowHeight", vOldBulletRowHeight, value);
            }
        }

        /// <summary>
        /// Gets/Sets mEventWidthRatio
        /// </summary>
        public float EventWidthRatio
        {
            get { return this.mEventWidthRatio; }
            set
            {
                float vOldEventWidthRatio = this.mEventWidthRatio;
                this.mEventWidthRatio = value;
                ChangeEventFire("EventWidthRatio", vOldEventWidthRatio, value);
            }
        }

        /// <summary>
        /// Gets/Sets the timeline view mode
        /// </summary>
        public eTimelineViewMode TimelineMode
        {
            get { return mTimelineViewMode; }
            set
            {
                eTimelineViewMode vOldView = mTimelineViewMode;
                mTimelineViewMode = value;
                // Reported as "TimelineViewMode", not "TimelineMode".
                ChangeEventFire("TimelineViewMode", vOldView, value);
            }
        }

        /// <summary>
        /// Show the Date Box in Review mode or not
        /// </summary>
        public bool ShowReviewModeDatesBox
        {
            get
            {
                return mShowReviewModeDatesBox;
            }
            // Stored without a change event; the private backing field starts true.
            set
            {
                mShowReviewModeDatesBox = value;
            }
        }
        /// <summary>
        /// Gets/Sets mHighlightNonWorkingDays
        /// </summary>
        public bool HighlightNonWorkingDays
        {
            get { return this.mHighlightNonWorkingDays; }
            set
            {
                bool mOldHighlightNonWorkingDays = this.mHighlightNonWorkingDays;
                this.mHighlightNonWorkingDays = value;
                ChangeEventFire("HighlightNonWorkingDays", mOldHighlightNonWorkingDays, value);
            }
        }

        /// <summary>
        /// Gets/Sets mShadeTodayColour
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color ShadeTodayColour
        {
            get { return this.mShadeTodayColour; }
            set
            {
                System.Drawing.Color vOldShadeTodayColour = this.mShadeTodayColour;
                this.mShadeTodayColour = value;
                // The Color property is XmlIgnore; the value reaches XML through
                // ShadeTodayColourArgb below.
                ChangeEventFire("ShadeTodayColour", vOldShadeTodayColour, this.mShadeTodayColour);
            }
        }
        /// <summary>
        /// XML-visible mirror of ShadeTodayColour as one packed 32-bit ARGB int. Example: opaque
        /// red reads as unchecked 0xFFFF0000, which is -65536.
        /// </summary>
        public int ShadeTodayColourArgb
        {
            get { return this.mShadeTodayColour.ToArgb(); }
            // Restores the colour on load by writing the field directly, so no ShadeTodayColour
            // event fires. Color.FromArgb yields an unnamed colour, so after a round trip it does
            // not compare equal to a named colour such as Color.Red.
            set { this.mShadeTodayColour = Color.FromArgb(value); }
        }

        /// <summary>
        /// Gets/Sets mVerticalGridLineColour
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color VerticalGridLineColour
        {
            get { return this.mVerticalGridLineColour; }
            set
            {
                System.Drawing.Color vOldVerticalGridLineColour = this.mVerticalGridLineColour;
                mVerticalGridLineColour = value;
                ChangeEventFire("VerticalGridLineColour", vOldVerticalGridLineColour, this.mVerticalGridLineColour);
            }
        }
        /// <summary>
        /// Same ARGB mirror for the vertical grid line colour; setting it is silent.
        /// </summary>
        public int VerticalGridLineColourArgb
        {
            get { return this.mVerticalGridLineColour.ToArgb(); }
            set { this.mVerticalGridLineColour = Color.FromArgb(value); }
        }

        /// <summary>
        /// Gets/Sets mHorizontalGridLineColour
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color HorizontalGridLineColour
        {
            get { return this.mHorizontalGridLineColour; }
            set
            {
                System.Drawing.Color vOldHorizontalGridLineColour = this.mHorizontalGridLineColour;
                this.mHorizontalGridLineColour = value;
                ChangeEventFire("HorizontalGridLineColour", vOldHorizontalGridLineColour, this.mHorizontalGridLineColour);
            }
        }
        /// <summary>
        /// Same ARGB mirror for the horizontal grid line colour; setting it is silent.
        /// </summary>
        public int HorizontalGridLineColourArgb
        {
            get { return this.mHorizontalGridLineColour.ToArgb(); }
            set { this.mHorizontalGridLineColour = Color.FromArgb(value); }
        }

        /// <summary>
        /// Gets/Sets mVerticalGridLineStyle
        /// </summary>
        public eTimelineGridLineStyle VerticalGridLineStyle
        {
            get { return mVerticalGridLineStyle; }
            set
            {
                eTimelineGridLineStyle vOldVerticalGridLineStyle = this.mVerticalGridLineStyle;
                this.mVerticalGridLineStyle = value;
                ChangeEventFire("VerticalGridLineStyle", vOldVerticalGridLineStyle, this.mVerticalGridLineStyle);
            }
        }

        /// <summary>
        /// Gets/Sets mHorizontalGridLineStyle
        /// </summary>
        public eTimelineGridLineStyle HorizontalGridLineStyle
        {
            get { return this.mHorizontalGridLineStyle; }
            set
            {
                eTimelineGridLineStyle vOldHorizontalGridLineStyle = this.mHorizontalGridLineStyle;
                this.mHorizontalGridLineStyle = value;
                ChangeEventFire("HorizontalGridLineStyle", vOldHorizontalGridLineStyle, this.mHorizontalGridLineStyle);
            }
        }

        /// <summary>
        /// Gets the font used in the label rows
        /// </summary>
        public Font LabelRowFont
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property LabelRow");

                // Recomputed on every read. Slide height times LabelRowHeight gives a height
                // budget, 0.6 of that is the candidate size, and the candidate is then clamped by
                // the scaled max and min label text sizes and finally floored at 6.
                float vMaxLabelHeight = ResizeManager.SlideSize.Height * (this.LabelRowHeight);
                //Widening and shifting the labels to left with a proportion.  Calculated based on the size of slide... 
                //No logic to it.
                float vMaxLabelWidth = vMaxLabelHeight * 0.6f;

                //Scaling label font size according to pagesize (Letter or ALetter or A4 or A3) and Deck Mode
                vMaxLabelWidth = Math.Min(vMaxLabelWidth, ResizeManager.GetSize(this.mLabelRowMaxText));
                // The min clamp runs last, so if GetSize of the min exceeded GetSize of the max,
                // the min would win. With both defaults at 11, the result is GetSize(11) whatever
                // the slide height, unless that is under 6.
                vMaxLabelWidth = Math.Max(vMaxLabelWidth, ResizeManager.GetSize(this.mLabelRowMinText));
                // The floor applies after the scaled clamps. Example: a clamped value of 5.5
                // yields a 6-point font.
                if (vMaxLabelWidth < 6)
                    vMaxLabelWidth = 6;

                // A new bold Font is returned on each read, with FontHelper.Style resolving the
                // style for the default font name.
                return new Font(CustomSettings.Font.DefaultFontName, vMaxLabelWidth, FontHelper.Style(CustomSettings.Font.DefaultFontName, FontStyle.Bold));
            }
        }

        /// <summary>
        /// Gets/Sets mActivityGroupMinText
        /// </summary>
        public float ActivityGroupMinText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property ActivityGroupMinText");
                return this.mActivityGroupMinText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property ActivityGroupMinText");
                float vOldActivityGroupMinText = this.mActivityGroupMinText;
                this.mActivityGroupMinText = value;
                // Like the other meeting, milestone and activity group min/max sizes, this is only
                // stored and announced here; no member of this class reads it.
                ChangeEventFire("ActivityGroupMinText", vOldActivityGroupMinText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mActivityGroupMaxText
        /// </summary>
        public float ActivityGroupMaxText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property ActivityGroupMaxText");
                return this.mActivityGroupMaxText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property ActivityGroupMaxText");
                float vOldActivityGroupMaxText = this.mActivityGroupMaxText;
                this.mActivityGroupMaxText = value;
                ChangeEventFire("ActivityGroupMaxText", vOldActivityGroupMaxText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMeetingMinText
        /// </summary>
        public float MeetingMinText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MeetingMinText");
                return this.mMeetingMinText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property MeetingMinText");
                float vOldMeetingMinText = this.mMeetingMinText;
                this.mMeetingMinText = value;
                ChangeEventFire("MeetingMinText", vOldMeetingMinText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMeetingMaxText
        /// </summary>
        public float MeetingMaxText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MeetingMaxText");
                return this.mMeetingMaxText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property MeetingMaxText");
                float vOldMeetingMaxText = this.mMeetingMaxText;
                this.mMeetingMaxText = value;
                ChangeEventFire("MeetingMaxText", vOldMeetingMaxText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMilestoneMaxText
        /// </summary>
        public float MilestoneMaxText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MilestoneMaxText");
                return this.mMilestoneMaxText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property MilestoneMaxText");
                float vOldMilestoneMaxText = this.mMilestoneMaxText;
                this.mMilestoneMaxText = value;
                ChangeEventFire("MilestoneMaxText", vOldMilestoneMaxText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mMilestoneMinText
        /// </summary>
        public float MilestoneMinText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property MilestoneMinText");
                return this.mMilestoneMinText;
            }
            set
            {
                Trace.Write(eTraceLevel.HIGH, "Set the property MilestoneMinText");
                float vOldMilestoneMinText = this.mMilestoneMinText;
                this.mMilestoneMinText = value;
                ChangeEventFire("MilestoneMinText", vOldMilestoneMinText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mLabelRowMaxText
        /// </summary>
        public float LabelRowMaxText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property LabelRowMaxText");
                return this.mLabelRowMaxText;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property LabelRowMaxText");
                float vOldLabelRowMaxText = this.mLabelRowMaxText;
                this.mLabelRowMaxText = value;
                ChangeEventFire("LabelRowMaxText", vOldLabelRowMaxText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mLabelRowMinText
        /// </summary>
        public float LabelRowMinText
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property LabelRowMinText");
                return this.mLabelRowMinText;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property LabelRowMinText");
                float vOldLabelRowMinText = this.mLabelRowMinText;
                this.mLabelRowMinText = value;
                ChangeEventFire("LabelRowMinText", vOldLabelRowMinText, value);
            }
        }

        /// <summary>
        /// Gets/Sets mTimescaleRowFont
        /// </summary>
        public Font TimescaleRowFont
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property TimescaleFont");
                return this.mTimescaleRowFont;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property TimescaleFont");

                Font vOldTimescaleFont = this.mTimescaleRowFont;
                this.mTimescaleRowFont = value;
                // Reported as "TimescaleFont". RefreshTimescaleFont replaces this font by writing
                // the field directly, which bypasses the event.
                ChangeEventFire("TimescaleFont", vOldTimescaleFont, value);
            }
        }

        /// <summary>
        /// Gets the timeline label text colour
        /// </summary>
        public System.Drawing.Color LabelTextColour
        {
            // Not stored in this state: read from CustomSettings.Colours on every access, so it
            // follows the settings rather than being saved.
            get { return CustomSettings.Colours.TimelineLabelText; }
        }

        /// <summary>
        /// Gets/Sets mLegendData
        /// </summary>
        public LegendData LegendData
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property LegendData");
                return this.mLegendData;
            }
            set
            {
                Trace.Write(eTraceLevel.MEDIUM, "Set the property LegendData");
                // The field starts as a new LegendData, so it is non-null until a caller assigns
                // null through this setter.
                LegendData vOldLegendData = this.mLegendData;
                this.mLegendData = value;
                ChangeEventFire("LegendData", vOldLegendData, value);
            }
        }
        /// <summary>
        /// Gets/Sets mShowTimelineLegend
        /// </summary>
        public bool ShowTimelineLegend
        {
            get
            {
                Trace.Write(eTraceLevel.VERBOSE, "Get the property ShowTimelineLegend");
                return this.mShowTimelineLegend;
            }
            set
            {
                Trace.Write(eTraceLevel.VERBOSE, "Set the property ShowTimelineLegend");

                bool vOldShowTimelineLegend = this.mShowTimelineLegend;
                this.mShowTimelineLegend = value;
                ChangeEventFire("ShowTimelineLegend", vOldShowTimelineLegend, value);
            }
        }

        /// <summary>
        /// Gets/Sets mShowBaselineEventText
        /// </summary>
        public bool ShowBaselineEventText
        {
            get { return this.mShowBaselineEventText; }
            set
            {
                bool vOldShowBaselineEventText = this.mShowBaselineEventText;
                this.mShowBaselineEventText = value;
                ChangeEventFire("ShowBaselineEventText", vOldShowBaselineEventText, this.mShowBaselineEventText);
            }
        }

        /// <summary>
        /// Gets/Sets mShowBaselineAGText
        /// </summary>
        public bool ShowBaselineAGText
        {
            get { return this.mShowBaselineAGText; }
            set
            {
                bool vOldShowBaselineAGText = this.mShowBaselineAGText;
                this.mShowBaselineAGText = value;
                ChangeEventFire("ShowBaselineAGText", vOldShowBaselineAGText, this.mShowBaselineAGText);
            }
        }

        /// <summary>
        /// Gets/Sets whether the progress balls are enabled
        /// </summary>
        public bool ProgressBallsEnabled
        {
            get { return this.mProgressBallsEnabled; }
            set
            {
                bool vOldProgressBallsEnabled = this.mProgressBallsEnabled;
                this.mProgressBallsEnabled = value;
                ChangeEventFire("ProgressBallsEnabled", vOldProgressBallsEnabled, this.mProgressBallsEnabled);
            }
        }

        /// <summary>
        /// Gets/Sets mProgressBallsColourByPerformance
        /// </summary>
        /// <value></value>
        public bool ProgressBallsColourByPerformance
        {
            get { return this.mProgressBallsColourByPerformance; }
            set {
                bool vOldProgressBallsColourByPerformance = this.mProgressBallsColourByPerformance;
                this.mProgressBallsColourByPerformance = value;
                ChangeEventFire("ProgressBallsColourByPerformance", vOldProgressBallsColourByPerformance, this.mProgressBallsColourByPerformance);
            }
        }

        /// <summary>
        /// Gets the timescale datepref (i.e year, months, days, quarter)
        /// </summary>
        public eTimeScaleRowType[] TimescaleRows
        {
            get { return this.mTimescaleRows; }

            set
            {
                eTimeScaleRowType[] vOldTimescaleRows = this.mTimescaleRows;
                // The incoming array itself is kept and reordered, so the caller's array is
                // rearranged too. It must be non-null, since its Length is read with no check.
                this.mTimescaleRows = value;
                // Sorts into descending enum order by swapping any adjacent ascending pair. Equal
                // neighbours are never swapped, so duplicates stay; empty and one-element arrays
                // skip the loop entirely.
                for (int i = 0; i < (this.mTimescaleRows.Length - 1); i++)
                {
                    if (this.mTimescaleRows[i] < this.mTimescaleRows[i + 1])
                    {
                        eTimeScaleRowType temp = this.mTimescaleRows[i];
                        this.mTimescaleRows[i] = this.mTimescaleRows[i + 1];
                        this.mTimescaleRows[i + 1] = temp;
                        // Setting i to -1 makes the loop's i++ restart the scan at index 0 after
                        // each swap, so the loop ends only after a full pass finds no ascending
                        // pair. Trace: {a, b} with a < b becomes {b, a}, and the rescan finds
                        // nothing.
                        i = -1;
                    };
                }
                // Because value is the stored array, the event's new value is already sorted. The
                // old value is the previous array object, which is unchanged.
                ChangeEventFire("TimescaleRows", vOldTimescaleRows, value);
            }
        }

        /// <summary>
        /// Each of the ten prefix and format properties below only stores and announces its value
        /// under its own name; nothing in this class reads them.
        /// </summary>
        public DatePrefix TimescaleDayDatePrefix
        {
            get { return this.mTimescaleDayDatePrefix; }

            set
            {
                DatePrefix vOldTimescaleDayDatePrefix = this.mTimescaleDayDatePrefix;
                this.mTimescaleDayDatePrefix = value;
                ChangeEventFire("TimescaleDayDatePrefix", vOldTimescaleDayDatePrefix, value);
            }
        }

        public TalraBexDateFormat TimescaleDayDateFormat
        {
            get { return this.mTimescaleDayDateFormat; }

            set
            {
                TalraBexDateFormat vOldTimescaleDayDateFormat = this.mTimescaleDayDateFormat;
                this.mTimescaleDayDateFormat = value;
                ChangeEventFire("TimescaleDayDateFormat", vOldTimescaleDayDateFormat, value);
            }
        }

        public DatePrefix TimescaleWeekDatePrefix
        {
            get { return this.mTimescaleWeekDatePrefix; }

            set
            {
                DatePrefix vOldTimescaleWeekDatePrefix = this.mTimescaleWeekDatePrefix;
                this.mTimescaleWeekDatePrefix = value;
                ChangeEventFire("TimescaleWeekDatePrefix", vOldTimescaleWeekDatePrefix, value);
            }
        }

        public TalraBexDateFormat TimescaleWeekDateFormat
        {
            get { return this.mTimescaleWeekDateFormat; }

            set
            {
                TalraBexDateFormat vOldTimescaleWeekDateFormat = this.mTimescaleWeekDateFormat;
                this.mTimescaleWeekDateFormat = value;
                ChangeEventFire("TimescaleWeekDateFormat", vOldTimescaleWeekDateFormat, value);
            }
        }

        public DatePrefix TimescaleMonthDatePrefix
        {
            get { return this.mTimescaleMonthDatePrefix; }

            set
            {
                DatePrefix vOldTimescaleMonthDatePrefix = this.mTimescaleMonthDatePrefix;
                this.mTimescaleMonthDatePrefix = value;
                ChangeEventFire("TimescaleMonthDatePrefix", vOldTimescaleMonthDatePrefix, value);
            }
        }

        public TalraBexDateFormat TimescaleMonthDateFormat
        {
            get { return this.mTimescaleMonthDateFormat; }

            set
            {
                TalraBexDateFormat vOldTimescaleMonthDateFormat = this.mTimescaleMonthDateFormat;
                this.mTimescaleMonthDateFormat = value;
                ChangeEventFire("TimescaleMonthDateFormat", vOldTimescaleMonthDateFormat, value);
            }
        }

        public DatePrefix TimescaleQuarterDatePrefix
        {
            get { return this.mTimescaleQuarterDatePrefix; }

            set
            {
                DatePrefix vOldTimescaleQuarterDatePrefix = this.mTimescaleQuarterDatePrefix;
                this.mTimescaleQuarterDatePrefix = value;
                ChangeEventFire("TimescaleQuarterDatePrefix", vOldTimescaleQuarterDatePrefix, value);
            }
        }

        public TalraBexDateFormat TimescaleQuarterDateFormat
        {
            get { return this.mTimescaleQuarterDateFormat; }

            set
            {
                TalraBexDateFormat vOldTimescaleQuarterDateFormat = this.mTimescaleQuarterDateFormat;
                this.mTimescaleQuarterDateFormat = value;
                ChangeEventFire("TimescaleQuarterDateFormat", vOldTimescaleQuarterDateFormat, value);
            }
        }

        public DatePrefix TimescaleYearDatePrefix
        {
            get { return this.mTimescaleYearDatePrefix; }

            set
            {
                DatePrefix vOldTimescaleYearDatePrefix = this.mTimescaleYearDatePrefix;
                this.mTimescaleYearDatePrefix = value;
                ChangeEventFire("TimescaleYearDatePrefix", vOldTimescaleYearDatePrefix, value);
            }
        }

        public TalraBexDateFormat TimescaleYearDateFormat
        {
            get { return this.mTimescaleYearDateFormat; }

            set
            {
                TalraBexDateFormat vOldTimescaleYearDateFormat = mTimescaleYearDateFormat;
                this.mTimescaleYearDateFormat = value;
                ChangeEventFire("TimescaleYearDateFormat", vOldTimescaleYearDateFormat, value);
            }
        }

		/// <summary>
		/// Virtual, so subclasses may change its behaviour. In this class, setting it neither calls
		/// DefaultTimescale nor changes TimescaleRows; it only stores and announces the flag.
		/// </summary>
		public virtual bool UseDefaultTimescale
		{
			get { return this.mUseDefaultTimescale; }
            set 
			{
				bool vOldUseDefaultTimescale = mUseDefaultTimescale;
				this.mUseDefaultTimescale = value;
				ChangeEventFire("UseDefaultTimescale", vOldUseDefaultTimescale, value);
			}
		}

        #endregion // Properties

    }
    #endregion Class: TimelineControlState

}
