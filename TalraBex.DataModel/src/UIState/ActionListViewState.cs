using System;
using System.Drawing;
using System.Xml.Serialization;
using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
    /// <summary>
    /// Summary for the ActionListViewState class
    /// </summary>
    [Serializable]
    [XmlType("ActionListViewState")]
    public class ActionListViewState : ViewState
    {
        #region Constructors

        public ActionListViewState(Guid xiGuid, eViewType xiType, string xiName)
            : base(xiGuid, xiType, xiName)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: ActionListViewState.ActionListViewState()");
            Trace.Write(eTraceLevel.VERBOSE, "Exit : ActionListViewState.ActionListViewState()");
        }

        #endregion

        #region Art Methods

        /// <summary>
        /// The initialise empty control states method. This is what should be called when the user or program
        /// has requested a reset of a UI state to default.
        /// </summary>
        /// <remarks>
        /// This is the method where implementing classes should initialise themselves if a null object is passed to
        /// them from somewhere else. For instance if the object is serialized into the database but the collection
        /// of control states for that object is not saved then the control state for that object should be initialised
        /// within this method.
        /// </remarks>
        /// <example>
        /// This example shows how to call an initialise method of all the control states for a given object.
        /// <code>
        /// ProjectViewState lViewState = new ProjectViewState();
        /// lState.InitialiseEmptyControlStates();
        /// </code>
        /// </example>
        /// <seealso cref="ControlState.InitialiseEmptyControlState()"/>
        public override void InitialiseEmptyControlStates()
        {
            // ensure that there is a 'PageHeader' state available
            if (!mControlStates.ContainsKey(eControlType.PageHeader))
            {
                // The header is checked first so an older saved view that lacks only one of the
                // two states keeps the other one as it was.
                AddControlState(GetStandardHeaderControlState());
            }

            // ensure that there is an 'ActionList' state available
            if (!mControlStates.ContainsKey(eControlType.ActionList))
            {
                AddControlState(DefaultGridControlState());
            }
        }

        /// <summary>
        /// Returns a brand new grid control state - set up with default initial values
        /// </summary>
        /// <returns></returns>
        protected override GridControlState DefaultGridControlState()
        {
            // The control type given here is the key that InitialiseEmptyControlStates checks, so
            // it must stay ActionList or a second default state would be added on every reset.
            GridControlState lControlState = new GridControlState(eControlType.ActionList);
            lControlState.Columns = DefaultColumnLayoutData();
            // The grid takes 0.83 of the height below the header; HeaderSizeUpdated later moves
            // this ratio when the header is resized.
            lControlState.HeightRatio = 0.83f;
            lControlState.WidthRatio = 1.0f;
            lControlState.LeftRatio = 0.0f;
            lControlState.TopRatio = 0.0f;
            lControlState.ColourColumns = false;
            lControlState.ColourRows = true;

            String lsFontName = CustomSettings.Font.DefaultFontName;
            float liFontSize = CustomSettings.Font.ActionListFontSize;
            // FontHelper.Style picks the style for the named font from a requested Regular, so a
            // font without a regular face still gets a usable style.
            lControlState.ControlFont = new Font(lsFontName, liFontSize, FontHelper.Style(lsFontName, FontStyle.Regular)); ;
            lControlState.ControlFontColour = CustomSettings.Colours.GridTextColour;

            // Runs after the columns are assigned, because the column sort it sets names the
            // ActivityGroupTimelineOrder column from that layout.
            SetDefaultGridSortOrder(lControlState);

            // The date format is taken for the actions tab, not the project grid format used
            // elsewhere.
            lControlState.DateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.ActionsViewTab);

            return lControlState;
        }

        /// <summary>
        /// Return a layout of columns with standard defaults
        /// </summary>
        /// <returns>ColumnLayoutData[]</returns>
        /// <seealso cref="DefaultGridControlState()"/>
        public override GridControlState.ColumnLayoutData[] DefaultColumnLayoutData()
        {
            GridControlState.ColumnLayoutData lActivityGroup = new GridControlState.ColumnLayoutData();
            lActivityGroup.ColumnName = GridControlState.eColumnName.ActivityGroup;
            // Ratios are fractions of the grid width. The visible defaults sum to
            // 0.12+0.05+0.19+0.12+0.10+0.10+0.10+0.04+0.19 = 1.01, so the default layout fills the
            // width.
            lActivityGroup.ColumnWidthRatio = 0.12f;
            lActivityGroup.Visible = true;
            lActivityGroup.ExcludeFromColumnChooser = false;
            // Disabled in the column chooser, so the user can see this column listed but cannot
            // hide it.
            lActivityGroup.DisableInColumnChooser = true;

            GridControlState.ColumnLayoutData lActivityGroupTimelineOrder = new GridControlState.ColumnLayoutData();
            lActivityGroupTimelineOrder.ColumnName = GridControlState.eColumnName.ActivityGroupTimelineOrder;
            // Zero width and hidden: this column only exists so the grid can sort on it (see
            // SetDefaultGridSortOrder).
            lActivityGroupTimelineOrder.ColumnWidthRatio = 0.00f;
            lActivityGroupTimelineOrder.Visible = false;
            // Excluded from the column chooser so the user can never show this sort-only column.
            lActivityGroupTimelineOrder.ExcludeFromColumnChooser = true;
            lActivityGroupTimelineOrder.DisableInColumnChooser = true;

            GridControlState.ColumnLayoutData lEventType = new GridControlState.ColumnLayoutData();
            lEventType.ColumnName = GridControlState.eColumnName.EventType;
            lEventType.ColumnWidthRatio = 0.05f;
            lEventType.Visible = true;
            lEventType.ExcludeFromColumnChooser = false;
            lEventType.DisableInColumnChooser = true;

            GridControlState.ColumnLayoutData lDescription = new GridControlState.ColumnLayoutData();
            lDescription.ColumnName = GridControlState.eColumnName.Description;
            lDescription.ColumnWidthRatio = 0.19f;
            lDescription.Visible = true;
            lDescription.ExcludeFromColumnChooser = false;
            lDescription.DisableInColumnChooser = true;

            GridControlState.ColumnLayoutData lResponsible = new GridControlState.ColumnLayoutData();
            lResponsible.ColumnName = GridControlState.eColumnName.Responsible;
            lResponsible.ColumnWidthRatio = 0.12f;
            lResponsible.Visible = true;

            GridControlState.ColumnLayoutData lInvolved = new GridControlState.ColumnLayoutData();
            lInvolved.ColumnName = GridControlState.eColumnName.Involved;
            lInvolved.ColumnWidthRatio = 0.10f;
            lInvolved.Visible = true;

            GridControlState.ColumnLayoutData lDueDate = new GridControlState.ColumnLayoutData();
            lDueDate.ColumnName = GridControlState.eColumnName.DueDate;
            lDueDate.ColumnWidthRatio = 0.10f;
            lDueDate.Visible = true;

            GridControlState.ColumnLayoutData lStatus = new GridControlState.ColumnLayoutData();
            lStatus.ColumnName = GridControlState.eColumnName.Status;
            lStatus.ColumnWidthRatio = 0.10f;
            lStatus.Visible = true;

            GridControlState.ColumnLayoutData lPerformance = new GridControlState.ColumnLayoutData();
            lPerformance.ColumnName = GridControlState.eColumnName.Performance;
            lPerformance.ColumnWidthRatio = 0.04f;
            lPerformance.Visible = true;

            GridControlState.ColumnLayoutData lPriority = new GridControlState.ColumnLayoutData();
            lPriority.ColumnName = GridControlState.eColumnName.Priority;
            lPriority.ColumnWidthRatio = 0.04f;
            // Hidden columns keep a width ratio so they get a sensible size if the user turns them
            // on.
            lPriority.Visible = false;

            GridControlState.ColumnLayoutData lComment = new GridControlState.ColumnLayoutData();
            lComment.ColumnName = GridControlState.eColumnName.Comment;
            lComment.ColumnWidthRatio = 0.19f;
            lComment.Visible = true;

            GridControlState.ColumnLayoutData lEventBudget = new GridControlState.ColumnLayoutData();
            lEventBudget.ColumnName = GridControlState.eColumnName.EventBudget;
            lEventBudget.ColumnWidthRatio = 0.20f;
            lEventBudget.Visible = false;

            GridControlState.ColumnLayoutData lUserDefinedSortOrder = new GridControlState.ColumnLayoutData();
            lUserDefinedSortOrder.ColumnName = GridControlState.eColumnName.UserDefinedSortOrder;
            lUserDefinedSortOrder.ColumnWidthRatio = 0.05f;
            lUserDefinedSortOrder.Visible = false;
            lUserDefinedSortOrder.ExcludeFromColumnChooser = true;

            GridControlState.ColumnLayoutData lCreationDate = new GridControlState.ColumnLayoutData();
            lCreationDate.ColumnName = GridControlState.eColumnName.CreationDate;
            lCreationDate.ColumnWidthRatio = 0.00f;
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

            // The array order is the default display order, not the order the columns are built
            // in; the hidden timeline order column sits after the visible ones.
            return new GridControlState.ColumnLayoutData[]
                {
                    lActivityGroup, lEventType, lDescription, lResponsible, lInvolved,
                    lDueDate, lStatus, lPerformance, lPriority, lComment, lEventBudget,
                    lUserDefinedSortOrder, lCreationDate, lActivityGroupTimelineOrder,
                    lAdditional1, lAdditional2, lAdditional3
                };
        }

        /// <summary>
        /// Work out an appropriate default sort order
        /// </summary>
        /// <param name="xbGridControlState"></param>
        protected override void SetDefaultGridSortOrder(GridControlState xbGridControlState)
        {
            // sort by the timeline row order of the events
            xbGridControlState.SortOrder = xbGridControlState.ChangeControlSortOrder(eControlType.ActionList, typeof(Event),
                                                                                     new[]
                                                                                         {
                                                                                             typeof(Event).GetProperty(
                                                                                                 "TimelineRowOrder")
                                                                                         },
                                                                                     true);

            // The grid column sort mirrors the object sort above so both order rows by timeline
            // position ascending.
            xbGridControlState.ColumnSortOrder = new[]
                {
                    new GridControlState.ColumnSort(GridControlState.eColumnName.ActivityGroupTimelineOrder, GridControlState.eSortOrder.Ascending)
                };
        }
        
        /// <summary>
        /// When the user has resized the header persist a change in the grid height ratio. We need to overide this
        /// here because the header on the Action List is a sub-set of the standard header because it has no
        /// timeline component.
        /// </summary>
        /// <param name="xiOldValue"></param>
        /// <param name="xiNewValue"></param>
        protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
        {
            // Only the ActionList grid is adjusted, since this view's header has no timeline part
            // to resize.
            GridControlState lState = GetControlState(eControlType.ActionList) as GridControlState;

            if (lState != null)
            {
                // Whatever the header gains the grid loses. For example, a header going from 0.17
                // to 0.20 moves the grid from 0.83 to 0.80. No clamping is done, so the ratio can
                // leave the 0 to 1 range.
                lState.HeightRatio += xiOldValue - xiNewValue;
            }
        }

        #endregion
    }
}
