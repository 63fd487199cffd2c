/*
 * Supplies the default layout for an issue log view. InitialiseEmptyControlStates fills in
 * whichever of the page header and issue log grid states are missing from the base class's
 * mControlStates dictionary, which is keyed by eControlType. DefaultGridControlState builds the
 * grid, taking its columns from DefaultColumnLayoutData and its sort order from
 * SetDefaultGridSortOrder. HeaderSizeUpdated then keeps the grid's height in step whenever the
 * header's height ratio changes, so the header and grid keep sharing the same vertical space.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid;
using TalraBex.ConfigLibrary;
using TalraBex.Common;
using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;
using static TalraBex.DataModel.UIState.ControlStateBase;
using static TalraBex.DataModel.UIState.GridControlState;

namespace TalraBex.DataModel.UIState
{
    /// <summary>
    /// Issue Log View State
    /// </summary>
    [Serializable]
    [XmlType("IssueLogViewState")]
    public class IssueLogViewState : ViewState
    {

        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiGuid">Guid</param>
        /// <param name="xiType">View Type</param>
        /// <param name="xiName">View Name</param>
        public IssueLogViewState(Guid xiGuid, eViewType xiType, string xiName) :
            base(xiGuid, xiType, xiName)
        {
            // Only traces entry and exit; the guid, view type and name are all handled by the base
            // ViewState constructor.
            Trace.Write(eTraceLevel.L5, "Entry: IssueLogViewState.IssueLogViewState()");
            Trace.Write(eTraceLevel.L5, "Exit : IssueLogViewState.IssueLogViewState()");
        }
        #endregion constructors

        /// <summary>
        /// Checks if the page header and grid control state is present and populates it as required
        /// </summary>
        public override void InitialiseEmptyControlStates()
        {
            // Records whether the header was created in this call, so only a freshly added header
            // is reshaped below; a header loaded with the view keeps its saved height and bullets.
            bool pageHeaderSelected = false;

            if (!mControlStates.ContainsKey(eControlType.PageHeader))
            {
                // Uses the base class's standard header layout when the loaded view has no header
                // state.
                AddControlState(GetStandardHeaderControlState());

                pageHeaderSelected = true;
            }

            // Each state is added only if its key is absent, so calling this again on a complete
            // view changes nothing.
            if (!mControlStates.ContainsKey(eControlType.IssueLog))
            {
                // The header is shrunk only when both states were missing; a new header paired
                // with an existing grid keeps its standard height.
                if (pageHeaderSelected)
                {
                    //Set the height ratio to 0.05 as no bullets or titles have been selected
                    ((PageHeaderControlState) mControlStates[eControlType.PageHeader]).HeightRatio = 0.05f;

                    ((PageHeaderControlState) mControlStates[eControlType.PageHeader]).ClearBulletSelection();
                }

                // This default grid has a height ratio of 0.95, so with the 0.05 header set just
                // above the two heights add up to 1.0.
                AddControlState(DefaultGridControlState());
            }
        }

        /// <summary>
        /// Returns the DefaultControlState created
        /// </summary>
        /// <returns>DefaultControlState</returns>
        protected override GridControlState DefaultGridControlState()
        {
            // Builds a grid spanning the full width (left 0.0, width 1.0) at 0.95 of the height,
            // with coloured rows but not coloured columns.
            GridControlState lDefaultGridState = new GridControlState(eControlType.IssueLog);
            lDefaultGridState.Columns = DefaultColumnLayoutData();
            lDefaultGridState.HeightRatio = 0.95f;
            lDefaultGridState.WidthRatio = 1.0f;
            lDefaultGridState.LeftRatio = 0.0f;
            lDefaultGridState.TopRatio = 0.0f;
            lDefaultGridState.ColourColumns = false;
            lDefaultGridState.ColourRows = true;
            // Columns may not be narrowed below 0.01 of the width.
            lDefaultGridState.MinColumnWidthRatio = 0.01f;
            // Takes the default font name and the action list font size from CustomSettings;
            // FontHelper.Style chooses the style to use for that font, given Regular.
            string defaultFont = CustomSettings.Font.DefaultFontName;
            float defaultFontSize = CustomSettings.Font.ActionListFontSize;
            lDefaultGridState.ControlFont = new Font(defaultFont, defaultFontSize, FontHelper.Style(defaultFont, FontStyle.Regular));
            lDefaultGridState.ControlFontColour = CustomSettings.Colours.GridTextColour;
            // The sort order is set through the overridable method so that it matches the default
            // sort that SetDefaultGridSortOrder applies.
            SetDefaultGridSortOrder(lDefaultGridState);
            lDefaultGridState.DateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.IssueLogGridStates);
            return lDefaultGridState;
        }

        /// <summary>
        /// Returns the Default Column Layout information for Issue Log
        /// </summary>
        /// <returns>Array with all the DefaultColumnLayoutData objects</returns>
        public override ColumnLayoutData[] DefaultColumnLayoutData()
        {
            // The issue name column can't be toggled in the column chooser. DisableInColumnChooser
            // is left unset on the date raised, issue description and spacer columns, so those
            // three keep the ColumnLayoutData default.
            ColumnLayoutData columnIssueName = new ColumnLayoutData();
            columnIssueName.ColumnName = eColumnName.IssueName;
            columnIssueName.ColumnWidthRatio = 0.09f;
            columnIssueName.Visible = true;
            columnIssueName.DisableInColumnChooser = true;
            columnIssueName.ExcludeFromColumnChooser = false;

            ColumnLayoutData columnDateRaised = new ColumnLayoutData();
            columnDateRaised.ColumnName = eColumnName.DateRaised;
            columnDateRaised.ColumnWidthRatio = 0.10f;
            columnDateRaised.Visible = true;
            columnDateRaised.ExcludeFromColumnChooser = false;

            ColumnLayoutData columnIssueDescription = new ColumnLayoutData();
            columnIssueDescription.ColumnName = eColumnName.IssueDescription;
            columnIssueDescription.ColumnWidthRatio = 0.14f;
            columnIssueDescription.Visible = true;
            columnIssueDescription.ExcludeFromColumnChooser = false;
            // Description columns are marked unsortable; SortableColumn is set only to false here,
            // so the columns that don't set it keep the class default.
            columnIssueDescription.SortableColumn = false;

            ColumnLayoutData columnImpact = new ColumnLayoutData();
            columnImpact.ColumnName = eColumnName.Impact;
            columnImpact.ColumnWidthRatio = 0.06f;
            columnImpact.Visible = true;
            columnImpact.DisableInColumnChooser = false;
            columnImpact.ExcludeFromColumnChooser = false;

            ColumnLayoutData columnResponsible = new ColumnLayoutData();
            columnResponsible.ColumnName = eColumnName.Responsible;
            columnResponsible.ColumnWidthRatio = 0.09f;
            columnResponsible.Visible = true;
            columnResponsible.DisableInColumnChooser = false;
            columnResponsible.ExcludeFromColumnChooser = false;

            ColumnLayoutData columnIssueStatus = new ColumnLayoutData();
            columnIssueStatus.ColumnName = eColumnName.IssueStatus;
            columnIssueStatus.ColumnWidthRatio = 0.10f;
            columnIssueStatus.Visible = true;
            columnIssueStatus.DisableInColumnChooser = false;
            columnIssueStatus.ExcludeFromColumnChooser = false;

            // The 0.01 wide spacer sits between the issue columns and the action point columns.
            ColumnLayoutData columnSpacer = new ColumnLayoutData();
            columnSpacer.ColumnName = eColumnName.IssueLogSpacer;
            columnSpacer.ColumnWidthRatio = 0.010f;
            columnSpacer.Visible = true;
            columnSpacer.ExcludeFromColumnChooser = true; //Ensure the spacer cannot be seen/edited by the User

            // The four action point columns that follow (description, responsible, due date and
            // status) can't be toggled in the column chooser, and none of them can be sorted.
            ColumnLayoutData columnActionDescription = new ColumnLayoutData();
            columnActionDescription.ColumnName = eColumnName.ActionPointDescription;
            columnActionDescription.ColumnWidthRatio = 0.15f;
            columnActionDescription.Visible = true;
            columnActionDescription.DisableInColumnChooser = true;
            columnActionDescription.ExcludeFromColumnChooser = false;
            columnActionDescription.SortableColumn = false;

            ColumnLayoutData columnActionResponsible = new ColumnLayoutData();
            columnActionResponsible.ColumnName = eColumnName.ActionPointResponsible;
            columnActionResponsible.ColumnWidthRatio = 0.09f;
            columnActionResponsible.Visible = true;
            columnActionResponsible.DisableInColumnChooser = true;
            columnActionResponsible.ExcludeFromColumnChooser = false;
            columnActionResponsible.SortableColumn = false;

            ColumnLayoutData columnDueDate = new ColumnLayoutData();
            columnDueDate.ColumnName = eColumnName.DueDate;
            columnDueDate.ColumnWidthRatio = 0.07f;
            columnDueDate.Visible = true;
            columnDueDate.DisableInColumnChooser = true;
            columnDueDate.ExcludeFromColumnChooser = false;
            columnDueDate.SortableColumn = false;

            ColumnLayoutData columnActionStatus = new ColumnLayoutData();
            columnActionStatus.ColumnName = eColumnName.ActionStatus;
            columnActionStatus.ColumnWidthRatio = 0.10f;
            columnActionStatus.Visible = true;
            columnActionStatus.DisableInColumnChooser = true;
            columnActionStatus.ExcludeFromColumnChooser = false;
            columnActionStatus.SortableColumn = false;

            ColumnLayoutData columnPerformance = new ColumnLayoutData();
            columnPerformance.ColumnName = eColumnName.Performance;
            columnPerformance.ColumnWidthRatio = 0.04f;
            columnPerformance.Visible = true;
            columnPerformance.DisableInColumnChooser = false;
            columnPerformance.ExcludeFromColumnChooser = false;
            columnPerformance.SortableColumn = false;

            // The issue id is carried in the layout but has zero width, is hidden and is excluded
            // from the chooser, so the user never sees it or gets it offered.
            ColumnLayoutData columnIssueId = new ColumnLayoutData();
            columnIssueId.ColumnName = eColumnName.IssueId;
            columnIssueId.ColumnWidthRatio = 0.00f;
            columnIssueId.Visible = false;
            columnIssueId.ExcludeFromColumnChooser = true;
            columnIssueId.SortableColumn = false;

            // The array order is the column order; the explicit length of 13 must match the number
            // of initialisers or the code will not compile.
            return new ColumnLayoutData[13] {columnIssueName, columnDateRaised, columnIssueDescription, columnImpact, 
                                             columnResponsible, columnIssueStatus, columnSpacer, columnActionDescription, 
                                             columnActionResponsible, columnDueDate, columnActionStatus, columnPerformance, 
                                             columnIssueId};
        }

        /// <summary>
        /// Sets the default grid sort order on the specified control state.
        /// </summary>
        /// <param name="xbGridControlState">The grid control state.</param>
        protected override void SetDefaultGridSortOrder(GridControlState xbGridControlState)
        {
            // Builds the grid sort from the IssueName property of ActionPoint, found by
            // reflection. If that property were renamed, GetProperty would return null here rather
            // than fail at compile time.
            xbGridControlState.SortOrder =
                xbGridControlState.ChangeControlSortOrder(
                    eControlType.IssueLog,
                    typeof(ActionPoint),
                    new[] { typeof(ActionPoint).GetProperty("IssueName") },
                    true
                    );
            // Sets the column sort to issue name ascending so the displayed column sort agrees
            // with the object sort above, matching the issue name column's place as the first
            // column.
            xbGridControlState.ColumnSortOrder = new[] { new ColumnSort(eColumnName.IssueName, eSortOrder.Ascending) };
        }

        /// <summary>
        /// This method allows derived classes to handle header size changes. It modifies the 
        /// other control sizes and bullet/title positions accordingly.
        /// </summary>
        /// <param name="xiOldValue">The old size value</param>
        /// <param name="xiNewValue">The new size value</param>
        protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
        {
            // The as cast gives null when the stored state is not a GridControlState, and the
            // adjustment is then skipped.
            GridControlState lGridControlState = GetControlState(eControlType.IssueLog) as GridControlState;

            if (lGridControlState != null)
            {
                // The grid takes up or gives back exactly what the header changes by. For example,
                // if the header grows from 0.05 to 0.10, the grid goes from 0.95 to 0.90; if the
                // header shrinks back, the grid regains the 0.05.
                lGridControlState.HeightRatio += (xiOldValue - xiNewValue);
            }
        }
    }
}
