/*
 * Supplies the defaults for a view that lists activity groups in a grid beneath a page header.
 * InitialiseEmptyControlStates adds a header state and a grid state only when the view has none of
 * that control type, so states already held are kept. DefaultGridControlState builds the grid from
 * DefaultColumnLayoutData, sets its layout ratios and fonts from CustomSettings, then calls
 * SetDefaultGridSortOrder so rows start in timeline order. HeaderSizeUpdated keeps the grid's
 * height in step when the header size changes.
 */
using System;
using TalraBex.Common;
using TalraBex.Utils.Trace;
using TalraBex.Language;
using System.Drawing;
using TalraBex.ConfigLibrary;
using System.Xml.Serialization;
using TalraBex.DataModel.Objects;
using System.Reflection;

namespace TalraBex.DataModel.UIState
{
    /// <summary>
    /// The XmlType attribute below fixes the type name XmlSerializer writes, so a class rename
    /// would not change the serialized name.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// This class represents the configuration/control states for a 
    /// act group projects summary view - this view shows a list of
    /// activity groups and their key linked bullets in a simple misl style
    /// list
    /// </summary>
    [XmlType("ActivityGroupSummaryViewState")]
    public class ActivityGroupSummaryViewState : ViewState
    {
        #region Methods

        /// <summary>
        /// Constructor for this view
        /// </summary>
        /// <param name="xiGuid">The guid of the view</param>
        /// <param name="xiType">The type of the view</param>
        /// <param name="xiName">A name for the view</param>
        public ActivityGroupSummaryViewState(Guid xiGuid, eViewType xiType, string xiName)
            : base(xiGuid, xiType, xiName)
        {
            // The constructor only passes its arguments to the base class; no control states are
            // created here, they come from InitialiseEmptyControlStates.
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ActivityGroupSummaryViewState.ActivityGroupSummaryViewState()");
            Trace.Write(eTraceLevel.MethodEntry, "Exit: ActivityGroupSummaryViewState.ActivityGroupSummaryViewState()");
        }

        /// <summary>
        /// Adds in any control states which should contain default values
        /// but do not contain them
        /// </summary>
        public override void InitialiseEmptyControlStates()
        {
            // No matching exit trace is written by this method.
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ActivityGroupSummaryViewState.InitialiseEmptyControlStates()");

            // Each check is keyed on control type, so calling this more than once adds each
            // default state at most once and leaves existing states untouched.
            if (!mControlStates.ContainsKey(eControlType.PageHeader))
            {
                AddControlState(GetStandardHeaderControlState());
            }
            
            //add in default column states for the gid tree
            if (!mControlStates.ContainsKey(eControlType.ActivityGroupSummary))
            {
                // The key checked above is the same eControlType.ActivityGroupSummary that
                // DefaultGridControlState gives its new GridControlState, so the check and the
                // added state agree.
                AddControlState(DefaultGridControlState());
            }

        }
        /// <summary>
        /// Returns a new Control State with default entries for a standard grid
        /// suitable for an normal project's activity summary view
        /// </summary>
        /// <returns>A GridControlState</returns>
        protected override GridControlState DefaultGridControlState()
        {
            //constuct a new grid control stare
            GridControlState lGridControlState = new GridControlState(eControlType.ActivityGroupSummary);

            //set the new layout
            lGridControlState.Columns = DefaultColumnLayoutData();

            // The grid starts at the top-left corner (0, 0), spans the full width and 0.83 of the
            // height; HeaderSizeUpdated later shifts HeightRatio when the header changes size.
            lGridControlState.HeightRatio = 0.83f;
            lGridControlState.WidthRatio = 1.0f;
            lGridControlState.LeftRatio = 0f;
            lGridControlState.TopRatio = 0f;
            // 0.04 matches the narrowest non-zero default column width, the performance column.
            lGridControlState.MinColumnWidthRatio = 0.04f;
            lGridControlState.ColourColumns = true;
            lGridControlState.ColourRows = false;

                //set a font
            string fontName = (string)CustomSettings.Font.DefaultFontName;
            // The body font uses the action-list size setting, while the column header font below
            // has its own ActivityGroupSummaryColumnHeaderFontSize setting.
            float fontSize = (float)CustomSettings.Font.ActionListFontSize;

            // The style comes from FontHelper.Style for this font name rather than
            // FontStyle.Regular being passed straight in.
            lGridControlState.ControlFont = new Font(fontName, fontSize, TalraBex.Common.FontHelper.Style(fontName, FontStyle.Regular));

                //set font colours
            lGridControlState.ControlFontColour = (Color)CustomSettings.Colours.GridTextColour;

                //default sort order
            SetDefaultGridSortOrder(lGridControlState);

            // This header font uses the Font(string, float) constructor, which gives the regular
            // style, and is set after the sort order.
            lGridControlState.GridHeaderFont = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.ActivityGroupSummaryColumnHeaderFontSize);
            return lGridControlState;
        }

        /// <summary>
        /// Returns default ColumnLayoutData items ready for use in a GridControlState
        /// </summary>
        /// <returns>Array of default ColumnLayoutData</returns>
        public override GridControlState.ColumnLayoutData[] DefaultColumnLayoutData()
        {
            //Tree
            GridControlState.ColumnLayoutData actGroupTitle = new GridControlState.ColumnLayoutData();
            // The title column is visible and flagged DisableInColumnChooser while still not
            // excluded from the chooser.
            actGroupTitle.ColumnName = GridControlState.eColumnName.ActivityGroupTitle;
            actGroupTitle.ColumnWidthRatio = 0.18f;
            actGroupTitle.Visible = true;
            actGroupTitle.DisableInColumnChooser = true;
            actGroupTitle.ExcludeFromColumnChooser = false;

            // The timeline-order column has zero width and is hidden and excluded from the
            // chooser; it is the column named by the default ColumnSort in
            // SetDefaultGridSortOrder.
            GridControlState.ColumnLayoutData timelineOrder = new GridControlState.ColumnLayoutData();
            timelineOrder.ColumnName = GridControlState.eColumnName.ActivityGroupTimelineOrder;
            timelineOrder.ColumnWidthRatio = 0f;
            timelineOrder.Visible = false;
            timelineOrder.ExcludeFromColumnChooser = true;
            timelineOrder.FilterableColumn = false;
            timelineOrder.DisableInColumnChooser = true;

            // Objectives, deliverables, success metrics and key issues all get 0.18 of the width
            // and are neither sortable nor filterable.
            GridControlState.ColumnLayoutData objectives = new GridControlState.ColumnLayoutData();
            objectives.ColumnName = GridControlState.eColumnName.Objectives;
            objectives.ColumnWidthRatio = 0.18f;
            objectives.Visible = true;
            objectives.SortableColumn = false;
            objectives.FilterableColumn = false;

            GridControlState.ColumnLayoutData deliverables = new GridControlState.ColumnLayoutData();
            deliverables.ColumnName = GridControlState.eColumnName.Deliverables;
            deliverables.ColumnWidthRatio = 0.18f;
            deliverables.Visible = true;
            deliverables.SortableColumn = false;
            deliverables.FilterableColumn = false;

            GridControlState.ColumnLayoutData successMetrics = new GridControlState.ColumnLayoutData();
            successMetrics.ColumnName = GridControlState.eColumnName.SuccessMetrics;
            successMetrics.ColumnWidthRatio = 0.18f;
            successMetrics.Visible = true;
            successMetrics.SortableColumn = false;
            successMetrics.FilterableColumn = false;

            GridControlState.ColumnLayoutData keyIssues = new GridControlState.ColumnLayoutData();
            keyIssues.ColumnName = GridControlState.eColumnName.KeyIssues;
            keyIssues.ColumnWidthRatio = 0.18f;
            keyIssues.Visible = true;
            keyIssues.SortableColumn = false;
            keyIssues.FilterableColumn = false;

            // Budget shares the bullet columns' settings but starts hidden.
            GridControlState.ColumnLayoutData actGroupBudget = new GridControlState.ColumnLayoutData();
            actGroupBudget.ColumnName = GridControlState.eColumnName.ActivityGroupBudget;
            actGroupBudget.ColumnWidthRatio = 0.18f;
            actGroupBudget.Visible = false;
            actGroupBudget.SortableColumn = false;
            actGroupBudget.FilterableColumn = false;

            // Responsible sets no sortable or filterable flag, so those keep whatever
            // ColumnLayoutData defaults to.
            GridControlState.ColumnLayoutData responsible = new GridControlState.ColumnLayoutData();
            responsible.ColumnName = GridControlState.eColumnName.Responsible;
            responsible.ColumnWidthRatio = 0.12f;
            responsible.Visible = false;

            // This variable holds the ActivityGroupFreeText column, hidden by default.
            GridControlState.ColumnLayoutData minibox = new GridControlState.ColumnLayoutData();
            minibox.ColumnName = GridControlState.eColumnName.ActivityGroupFreeText;
            minibox.ColumnWidthRatio = 0.18f;
            minibox.Visible = false;
            minibox.SortableColumn = false;
            minibox.FilterableColumn = false;
            //Status
            GridControlState.ColumnLayoutData status = new GridControlState.ColumnLayoutData();
            // Visible widths add to the full grid: five columns at 0.18 give 0.90, plus status at
            // 0.1 gives 1.0.
            status.ColumnName = GridControlState.eColumnName.Status;
            status.ColumnWidthRatio = 0.1f;
            status.Visible = true;
            //KPI Columns
            GridControlState.ColumnLayoutData performance = new GridControlState.ColumnLayoutData();
            // The KPI columns are hidden and narrow: 0.04 for performance, 0.06 for completion.
            performance.ColumnName = GridControlState.eColumnName.Performance;
            performance.ColumnWidthRatio = 0.04f;
            performance.Visible = false;

            GridControlState.ColumnLayoutData completion = new GridControlState.ColumnLayoutData();
            completion.ColumnName = GridControlState.eColumnName.Completion;
            completion.ColumnWidthRatio = 0.06f;
            completion.Visible = false;

            // Excluded from the chooser and hidden, yet still given a 0.05 width.
            GridControlState.ColumnLayoutData UserDefinedSortOrder = new GridControlState.ColumnLayoutData();
            UserDefinedSortOrder.ColumnName = GridControlState.eColumnName.UserDefinedSortOrder;
            UserDefinedSortOrder.ColumnWidthRatio = 0.05f;
            UserDefinedSortOrder.Visible = false;
            UserDefinedSortOrder.ExcludeFromColumnChooser = true;

            // Creation date gets zero width as well as being hidden.
            GridControlState.ColumnLayoutData creationDate = new GridControlState.ColumnLayoutData();
            creationDate.ColumnName = GridControlState.eColumnName.CreationDate;
            creationDate.ColumnWidthRatio = 0f;
            creationDate.Visible = false;

            // Start and end dates are hidden but keep a 0.1 width each.
            GridControlState.ColumnLayoutData startDate = new GridControlState.ColumnLayoutData();
            startDate.ColumnName = GridControlState.eColumnName.StartDate;
            startDate.ColumnWidthRatio = 0.1f;
            startDate.Visible = false;

            GridControlState.ColumnLayoutData endDate = new GridControlState.ColumnLayoutData();
            endDate.ColumnName = GridControlState.eColumnName.EndDate;
            endDate.ColumnWidthRatio = 0.1f;
            endDate.Visible = false;

            // The array order differs from the order the columns were built in: key issues come
            // before deliverables, the free-text column before status, and responsible after
            // status.
            return new GridControlState.ColumnLayoutData[]{  
                                                            actGroupTitle
                                                            , timelineOrder
                                                            , objectives
                                                            , keyIssues
                                                            , deliverables
                                                            , successMetrics
                                                            , actGroupBudget
                                                            , minibox
                                                            , status
                                                            , responsible
                                                            , performance
                                                            , completion
                                                            , UserDefinedSortOrder
                                                            , creationDate
                                                            , startDate
                                                            , endDate
                                                            };
        }

        /// <summary>
        /// Sets the default sort order for the grid
        /// </summary>
        /// <param name="xbGridControlState">The grid - assumed to be in a ready 
        /// state to have values set</param>
        protected override void SetDefaultGridSortOrder(GridControlState xbGridControlState)
        {
            //Tree column order
            xbGridControlState.SortOrder = xbGridControlState.ChangeControlSortOrder(eControlType.ActivityGroupSummary, typeof(ActivityGroup), new PropertyInfo[] { typeof(ActivityGroup).GetProperty("TimelineRowOrder") }, true);

            // Alongside the property-based SortOrder set above, the grid gets a column sort list
            // naming the hidden ActivityGroupTimelineOrder column, ascending.
            GridControlState.ColumnSort[] columnSortOrder = { new GridControlState.ColumnSort(GridControlState.eColumnName.ActivityGroupTimelineOrder, GridControlState.eSortOrder.Ascending) };
            // Assigning a new array replaces any column sort order the state held before.
            xbGridControlState.ColumnSortOrder = columnSortOrder;
        }

        /// <summary>
        /// Handler whent the header size changes
        /// </summary>
        /// <param name="xiOldValue">Old header size</param>
        /// <param name="xiNewValue">New header size</param>
        protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
        {
            // GetControlState may give back null or a state that is not a GridControlState; in
            // both cases the cast yields null and nothing changes.
            GridControlState agcs = GetControlState(eControlType.ActivityGroupSummary) as GridControlState;
            if (agcs != null)
            {
                // The grid absorbs the header's change: for a header going from 0.10 to 0.15,
                // HeightRatio goes from 0.83 to 0.83 + 0.10 - 0.15 = 0.78, with no lower or upper
                // limit applied.
                agcs.HeightRatio += xiOldValue - xiNewValue;
            }
        }
        #endregion
    }
} 
