/*
 * Holds the saved layout of one data grid: each column's width ratio, visibility, colours and
 * chooser flags, the column sort specifications, Infragistics filter conditions, fonts and a date
 * format. Replacing the columns, sort specifications, filters, fonts, date format or
 * timeline-colour flag raises a change event through ChangeEventFire with the old and new values.
 * The control type given to the constructor picks, by reflection, a position property on each row
 * item and the project or activity group property that yields the rows. When SortOrder changes,
 * that collection is sorted with the new comparers and each item's position property receives 0,
 * 1, 2 and so on. ChangeControlSortOrder builds such comparers from the user's chosen properties
 * plus fixed tie-break properties for the control type. When Columns is set with visible widths
 * that do not total 1, StretchVisibleColumns rescales them.
 */
namespace TalraBex.DataModel.UIState
{
	using System;
	using System.Xml.Serialization; 
	using System.Collections;  
	using System.Reflection;
	using TalraBex.DataModel.Objects;
	using TalraBex.DataModel.Comparers;
	using Utils.Trace;
	using Language;
	using ConfigLibrary; 
	using Infragistics.Win.UltraWinGrid; 
	using System.Drawing;
	using TalraBex.Common;
	using TalraBex.Common.Exceptions;

    /// <summary>
    /// Marked for binary serialization and named GridControlState in XML. The two reflection fields
    /// are left out of binary serialization, so after deserialization InitialiseUDSOProperties has
    /// to run again before ResetCurrentUserDefinedSortOrder can renumber anything.
    /// </summary>
    [Serializable()]
    [XmlType("GridControlState")]
	public class GridControlState : ControlState 
	{
		#region Enumerations
        /// <summary>
        /// Identifies a grid column in layouts, sort specifications and filters; ColumnTitle and
        /// ColumnChooserTitle turn each member into display text.
        /// </summary>
        public enum eColumnName
        {
            Null,                      // 0  - This denotes that the element is not actually a grid
            UserDefinedSortOrder,      // 1
            ActivityGroup,             // 2
            ActivityGroupTitle,        // 3
            Deliverables,              // 4
            SuccessMetrics,            // 5  
            KeyIssues,                 // 6
            Objectives,                // 7
            SubGroup,                  // 8
            EventType,                 // 9
            Description,               // 10
            Responsible,               // 11
            IssueResponsible,          // 12
            Contacts,                  // 13
            DueDate,                   // 14
            Status,                    // 15
            Performance,               // 16
            Priority,                  // 17
            Comment,                   // 18
            Involved,                  // 19
            CreationDate,              // 20
            ActivityGroupBudget,       // 21
            EventBudget,               // 22
            ActionListSortOrder,       // 23
            IssueName,                 // 24
            DateRaised,                // 25
            Impact,                    // 26
            IssueStatus,               // 27
            ActionPointDescription,    // 28
            ActionPointResponsible,    // 29
            IssueId,                   // 30
            BaselineDueDate,           // 31 
            Slippage,                  // 32
            Completion,                // 33
            BaselineStartDate,         // 34
            StartDate,                 // 35
            BaselineEndDate,           // 36
            EndDate,                   // 37
            ContactName,               // 38
            ProjectRole,               // 39
            Department,                // 40
            Company,                   // 41
            JobTitle,                  // 42
            OfficePhone,               // 43
            MobilePhone,               // 44
            Email,                     // 45
            ProjectTeam,               // 46
            NominalAllocation,         // 47
            SteeringCommittee,         // 48
            Stakeholder,               // 49
            ProjectManager,            // 50
            ProjectSponsor,            // 51
            HomePhone,                 // 52
            BusinessFax,               // 53
            BusinessAddress,           // 54
            IssueLogSpacer,            // 55
            IssueDescription,          // 56
            ActivityGroupFreeText,     // 57
            ActivityGroupTimelineOrder,// 58
            ActionStatus,              // 59
            PostalAddress,             // 60
            Additional1,               // 61
            Additional2,               // 62
            Additional3,               // 63
            WorkedHours,               // 64 - hours columns the converter lists; no grid has them
            TimeSpentToDate,           // 65
            RemainingHours,            // 66
            /// <summary>
            /// Both aliases share value 3 with ActivityGroupTitle, so they cannot be told apart at
            /// run time. A switch can hold only one case for the value, ColumnTitle returns the
            /// activity group title text for all three, and ColumnSort accepts either alias for a
            /// Timeline sort.
            /// </summary>
            ActivityGroupName = ActivityGroupTitle, // 3 - the converter's name for the activity group title column
            Name = ActivityGroupTitle, // 3 - the converter's name for the title column it sorts by
        }
        /// <summary>
        /// Only ColumnSort's first constructor can produce None or Timeline, and it allows Timeline
        /// only on the activity group columns.
        /// </summary>
        public enum eSortOrder
        {
            Ascending,
            Descending,
            None,
            Timeline,
        }

        #endregion Enumerations

        #region Subordinate Classes

        /// <summary>
        /// Layout of one grid column: its width as a fraction of the grid, visibility, background
        /// and text colours, and whether it may be filtered, sorted, listed in the column chooser
        /// or disabled there. New instances are filterable and sortable with empty colours unless
        /// the constructor says otherwise.
        /// </summary>
        [Serializable()]
        public class ColumnLayoutData
        {
            #region Initialise

            /// <summary>
            /// Constructor.
            /// </summary>
            public ColumnLayoutData()
            {
                // Every field keeps its declared default: width ratio 0, hidden, empty colours,
                // sortable and filterable, not excluded from the chooser and not disabled there.
                Trace.Write(eTraceLevel.Low, "Entry: ColumnLayoutData.ColumnLayoutData()");

                Trace.Write(eTraceLevel.Low, "Exit: ColumnLayoutData.ColumnLayoutData()");
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="xiColumnName"></param>
            /// <param name="xiColumnWidthRatio"></param>
            /// <param name="xiVisible"></param>
            /// <param name="xiColumnColour"></param>
            /// <param name="xiColumnTextColour"></param>
            /// <param name="xiFilterableColumn"></param>
            /// <param name="xiSortableColumn"></param>
            /// <param name="xiExcludeFromColumnChooser"></param>
            public ColumnLayoutData(eColumnName xiColumnName,
                                    float xiColumnWidthRatio,
                                    bool xiVisible,
                                    Color xiColumnColour,
                                    Color xiColumnTextColour,
                                    bool xiFilterableColumn,
                                    bool xiSortableColumn,
                                    bool xiExcludeFromColumnChooser)
            {
                Trace.Write(eTraceLevel.Low, "Entry: ColumnLayoutData.ColumnLayoutData()");

                // DisableInColumnChooser is not a parameter of this constructor, so it stays
                // false.
                mColumnName = xiColumnName;
                mColumnWidthRatio = xiColumnWidthRatio;
                mVisible = xiVisible;
                mColumnColour = xiColumnColour;
                mColumnTextColour = xiColumnTextColour;
                mFilterableColumn = xiFilterableColumn;
                mSortableColumn = xiSortableColumn;
                mExcludeFromColumnChooser = xiExcludeFromColumnChooser;

                Trace.Write(eTraceLevel.Low, "Exit: ColumnLayoutData.ColumnLayoutData()");
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="xiColumnLayoutData"></param>
            public ColumnLayoutData(ColumnLayoutData xiColumnLayoutData)
            {
                Trace.Write(eTraceLevel.Low, "Entry: ColumnLayoutData.ColumnLayoutData()");

                // Copies all nine fields, including DisableInColumnChooser. Color is a value type,
                // so the copy shares no mutable state with the source. A null source throws
                // NullReferenceException on the first property read.
                mColumnName = xiColumnLayoutData.ColumnName;
                mColumnWidthRatio = xiColumnLayoutData.ColumnWidthRatio;
                mVisible = xiColumnLayoutData.Visible;
                mColumnColour = xiColumnLayoutData.ColumnColour;
                mColumnTextColour = xiColumnLayoutData.ColumnTextColour;
                mFilterableColumn = xiColumnLayoutData.FilterableColumn;
                mSortableColumn = xiColumnLayoutData.SortableColumn;
                mExcludeFromColumnChooser = xiColumnLayoutData.ExcludeFromColumnChooser;
                mDisableInColumnChooser = xiColumnLayoutData.DisableInColumnChooser;

                Trace.Write(eTraceLevel.Low, "Exit: ColumnLayoutData.ColumnLayoutData()");
            }
            #endregion Initialise
            #region Properties
            /// <summary>
            /// Gets and sets
            /// </summary>
            public eColumnName ColumnName
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property ColumnName");
                    return mColumnName;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ColumnName");
                    mColumnName = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public float ColumnWidthRatio
            {
                // A fraction of the grid width. StretchVisibleColumns rewrites it on visible
                // columns so they total 1, never going below the owning state's
                // MinColumnWidthRatio.
                get
                {

                    Trace.Write(eTraceLevel.Medium, "Get the property ColumnWidthRatio");
                    return mColumnWidthRatio;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ColumnWidthRatio");
                    mColumnWidthRatio = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public bool Visible
            {
                // Only visible columns count toward TotalColumnWidth and get rescaled by
                // StretchVisibleColumns; hidden columns keep whatever ratio they had.
                get
                {

                    Trace.Write(eTraceLevel.Medium, "Get the property Visible");
                    return mVisible;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property Visible");
                    mVisible = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public Color ColumnColour
            {
                get
                {

                    Trace.Write(eTraceLevel.Medium, "Get the property ColumnColour");
                    return mColumnColour;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ColumnColour");
                    mColumnColour = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public Color ColumnTextColour
            {
                get
                {

                    Trace.Write(eTraceLevel.Medium, "Get the property ColumnTextColour");
                    return mColumnTextColour;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ColumnTextColour");
                    mColumnTextColour = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public bool SortableColumn
            {
                // This flag, FilterableColumn and ExcludeFromColumnChooser are the three that
                // ColumnsCompatible compares.
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property SortableColumn");
                    return mSortableColumn;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property SortableColumn");
                    mSortableColumn = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public bool FilterableColumn
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property FilterableColumn");
                    return mFilterableColumn;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property FilterableColumn");
                    mFilterableColumn = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public bool ExcludeFromColumnChooser
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property ExcludeFromColumnChooser");
                    return mExcludeFromColumnChooser;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ExcludeFromColumnChooser");
                    mExcludeFromColumnChooser = value;
                }
            }
            /// <summary>
            /// Gets and sets
            /// </summary>
            public bool DisableInColumnChooser
            {
                // Unlike the other properties it writes no trace output, and ColumnsCompatible
                // does not compare it.
                get { return mDisableInColumnChooser; }
                set { mDisableInColumnChooser = value; }
            }
            #endregion Properties
            
            #region Fields Unserialised

            /// <summary>
            /// Comparing members of 2 ColumnLayoutData[] to see if they are compatible
            /// </summary>
            public static bool ColumnsCompatible(ColumnLayoutData[] xiFirstColumns, ColumnLayoutData[] xiSecondColumns)
            {

                // Two null arrays count as compatible. A single null array, or arrays of different
                // length, do not.
                if (xiFirstColumns == null && xiSecondColumns == null)
                {
                    return true;
                }
                else if (xiFirstColumns == null || xiSecondColumns == null)
                {
                    return false;
                }
                else if (xiFirstColumns.Length != xiSecondColumns.Length)
                {
                    return false;
                }
                else
                {
                    // For each column of the first array, the first column of the second array
                    // with the same name decides the result. If the sortable, filterable and
                    // chooser-exclusion flags all match, that column is accepted. Any difference
                    // returns false at once, and so does a name with no match. Width, visibility,
                    // colours and DisableInColumnChooser are not compared. So a sortable
                    // Description against a non-sortable Description gives false, while the same
                    // column at a different width still gives true.
                    foreach (ColumnLayoutData FirstCLD in xiFirstColumns)
                    {

                        bool FoundOne = false;
                        foreach (ColumnLayoutData SecondCLD in xiSecondColumns)
                        {
                            if (FirstCLD.ColumnName == SecondCLD.ColumnName)
                            {
                                if (FirstCLD.SortableColumn == SecondCLD.SortableColumn
                                    && FirstCLD.FilterableColumn == SecondCLD.FilterableColumn
                                    && FirstCLD.ExcludeFromColumnChooser == SecondCLD.ExcludeFromColumnChooser)
                                {
                                    FoundOne = true;
                                    break;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        if (FoundOne == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion Fields Unserialised

            #region Fields
            /// <summary>
            /// Field
            /// </summary>
            protected eColumnName mColumnName;
            /// <summary>
            /// Field
            /// </summary>
            protected float mColumnWidthRatio;
            /// <summary>
            /// Field
            /// </summary>
            protected bool mVisible;
            /// <summary>
            /// Field
            /// </summary>
            protected Color mColumnColour = Color.Empty;
            /// <summary>
            /// Field
            /// </summary>
            protected Color mColumnTextColour = Color.Empty;
            /// <summary>
            /// Field
            /// </summary>
            protected bool mFilterableColumn = true;
            /// <summary>
            /// Field
            /// </summary>
            protected bool mSortableColumn = true;
            /// <summary>
            /// Field
            /// </summary>
            protected bool mExcludeFromColumnChooser = false;
            /// <summary>
            /// Field
            /// </summary>
            private bool mDisableInColumnChooser = false;

            #endregion
        }
        /// <summary>
        /// Column sort specification
        /// </summary>
        [Serializable()]
        public struct ColumnSort
        {
            /// <summary>
            /// Name and SortOrder define the sort. SortAscending mirrors them but is kept in step
            /// only by the constructors: a default instance has Name Null, SortOrder Ascending
            /// (value 0) and SortAscending false.
            /// </summary>
            public eColumnName Name;
            public eSortOrder SortOrder;

            public bool SortAscending;
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="xiName"></param>
            /// <param name="xiSortOrder"></param>
            public ColumnSort(eColumnName xiName, eSortOrder xiSortOrder)
            {
                // A Timeline sort is accepted only on ActivityGroup or ActivityGroupTitle, and so
                // also on that column's two aliases. Any other column throws
                // InvalidParameterException with minor severity before any field is set.
                if (xiSortOrder == eSortOrder.Timeline && xiName != eColumnName.ActivityGroup && xiName != eColumnName.ActivityGroupTitle)
                {
                    throw new InvalidParameterException(eExceptionSeverity.Minor, "Attempted to create a timeline sort on a non AG column");
                }
                Name = xiName;
                SortOrder = xiSortOrder;
                // True only for Ascending; Descending, None and Timeline all give false.
                SortAscending = (xiSortOrder == eSortOrder.Ascending);
            }
            /// <summary>
            /// Produces only Ascending or Descending, so it never throws and never yields None or
            /// Timeline.
            /// </summary>
            public ColumnSort(eColumnName xiName, bool xiAscending)
            {
                Name = xiName;
                if (xiAscending)
                {
                    SortOrder = eSortOrder.Ascending;
                }
                else
                {
                    SortOrder = eSortOrder.Descending;
                }
                SortAscending = xiAscending;
            }
        }

        #endregion Subordinate Classes

        /// <summary>
        /// Constructor.
        /// </summary>
        public GridControlState(eControlType xiControlType)
        {
            Trace.Write(eTraceLevel.Low, "Entry: GridControlState.GridControlState()");
            // mControlType is the base-class field that InitialiseUDSOProperties and
            // GetAdditionalControlStateSortOrder switch on, so it must be set before the
            // reflection lookups.
            mControlType = xiControlType;
            InitialiseUDSOProperties();
            Trace.Write(eTraceLevel.Low, "Entry: GridControlState.GridControlState()");
        }

        /// <summary>
        /// Chooses, for each control type, the item property that receives each row's position and
        /// the container property that yields the rows. The rows are the events of the project or
        /// of an activity group, the project's activity groups, its contacts or its action points.
        /// The position property is looked up as public or non-public; the collection property is
        /// looked up as public only. Any other control type leaves both fields as they were, which
        /// is null on a new instance. Because the method is public it can be called again, for
        /// example after deserialization has left both fields null.
        /// </summary>
        public void InitialiseUDSOProperties()
        {
            switch (mControlType)
            {
                case eControlType.ActionList:
                    mGridCurrentSortOrderInfo = typeof(Event).GetProperty("ActionListCurrentUDSONoEventsOrUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    mInterfaceCollectionInfo = typeof(Project).GetProperty("Events");
                    break;
                case eControlType.ActivityGroupDetail:
                case eControlType.ActivityGroupDetailGrid:
                    mGridCurrentSortOrderInfo = typeof(Event).GetProperty("ActivityGroupDetailCurrentUDSONoEventsOrUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    mInterfaceCollectionInfo = typeof(ActivityGroup).GetProperty("Events");
                    break;
                case eControlType.ActivityGroupSummary:
                    mGridCurrentSortOrderInfo = typeof(ActivityGroup).GetProperty("ActivityGroupSummaryCurrentUDSONoEventsOrUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    mInterfaceCollectionInfo = typeof(Project).GetProperty("ActivityGroups");
                    break;
                case eControlType.ContactList:
                    mGridCurrentSortOrderInfo = typeof(Contact).GetProperty("ContactListCurrentUDSONoEventsOrUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    mInterfaceCollectionInfo = typeof(Project).GetProperty("Contacts");
                    break;
                case eControlType.IssueLog:
                    mGridCurrentSortOrderInfo = typeof(ActionPoint).GetProperty("IssueLogCurrentUDSONoEventsOrUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    mInterfaceCollectionInfo = typeof(Project).GetProperty("ActionPoints");
                    break;
            }
            // Debug.Assert acts only in debug builds. In release builds a failed lookup leaves the
            // field null, and ResetCurrentUserDefinedSortOrder then does nothing.
            System.Diagnostics.Debug.Assert(mGridCurrentSortOrderInfo != null, "Couldn't initialise GridControlState.mGridCurrentSortOrderInfo for a " + mControlType.ToString());
            System.Diagnostics.Debug.Assert(mInterfaceCollectionInfo != null, "Couldn't initialise GridControlState.mInterfaceCollectionInfo for a " + mControlType.ToString());


        }

        #region Properties

        /// <summary>
        /// Gets and sets
        /// </summary>
        public float MinRowHeightRatio
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property MinRowHeight");
                return mMinRowHeightRatio;
            }
            set
            {
                Trace.Write(eTraceLevel.High, "Set the property MaxRowHeight");
                mMinRowHeightRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public float MaxRowHeightRatio
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property MaxRowHeightRatio");
                return mMaxRowHeightRatio;
            }
            set
            {
                Trace.Write(eTraceLevel.High, "Set the property MaxRowHeightRatio");
                mMaxRowHeightRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public float MinColumnWidthRatio
        {
            // The floor for each visible column's ratio in StretchVisibleColumns; it starts at
            // 0.01.
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property MinColumnWidthRatio");
                return mMinColumnWidthRatio;
            }
            set
            {
                Trace.Write(eTraceLevel.Low, "Set the property MinWidthColumnRatio");
                mMinColumnWidthRatio = value;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public ColumnLayoutData[] Columns
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property Columns");
                return mColumns;
            }
            set
            {
                Trace.Write(eTraceLevel.High, "Set the property Columns");
                // value must not be null, because TotalColumnWidth enumerates mColumns right after
                // the assignment.
                ColumnLayoutData[] Old = mColumns;
                mColumns = value;
                // This is an exact float comparison, so a total that is 1 only up to rounding is
                // still stretched. StretchVisibleColumns changes the ratios on the
                // ColumnLayoutData objects inside value and returns that same array.
                if (TotalColumnWidth != 1)
                {
                    mColumns = StretchVisibleColumns(mColumns);
                }
                // Observers receive the previous array and the new, possibly stretched, one. If
                // the caller reused ColumnLayoutData objects from the old array, the old array now
                // shows the new widths as well.
                ChangeEventFire("Columns", Old, mColumns);
            }
        }

        /// <summary>
        /// Adds the width ratios of visible columns only; with visible 0.3 and 0.5 and a hidden 0.2
        /// it returns 0.8. mColumns starts null, and enumerating null throws, so Columns must have
        /// been set first.
        /// </summary>
        public float TotalColumnWidth
        {
            get
            {
                float Result = 0.0f;
                foreach (ColumnLayoutData LayoutData in mColumns)
                {
                    if (LayoutData.Visible)
                    {
                        Result += LayoutData.ColumnWidthRatio;
                    }
                }
                return Result;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public bool ColourColumns
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property ColourColumns");
                return mColourColumns;
            }
            // Unlike the column, sort, filter, font, date and timeline-colour setters,
            // ColourColumns and ColourRows raise no change event.
            set
            {
                Trace.Write(eTraceLevel.High, "Set the property ColourColumns");
                mColourColumns = value;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public bool ColourRows
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property ColourRows");
                return mColourRows;
            }
            set
            {
                Trace.Write(eTraceLevel.High, "Set the property ColourRows");
                mColourRows = value;
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public bool UseTimelineColours
        {
            get { return mUseTimelineColours; }
            set
            {
                bool Old = mUseTimelineColours;
                mUseTimelineColours = value;
                ChangeEventFire("UseTimelineColours", Old, value);
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public virtual ColumnSort[] ColumnSortOrder
        {
            get
            {
                return mColumnSortOrder;
            }
            // Stores the column sort specifications only. It neither rebuilds SortOrder nor
            // renumbers rows; renumbering happens only through the SortOrder setter.
            set
            {
                ColumnSort[] Old = mColumnSortOrder;
                mColumnSortOrder = value;
                ChangeEventFire("ColumnSortOrder", Old, value);
            }
        }

        /// <summary>
        /// Returns the tie-break properties that ChangeControlSortOrder appends after the user's
        /// chosen ones. Event grids get due date, description text and creation date; the activity
        /// group summary gets start and creation dates; contacts get name, company and id; the
        /// issue log gets issue name, date raised and id. The lookups use default binding, so only
        /// public properties are found, and a missing one becomes a null element. Other control
        /// types get an empty array and add no tie-breaks.
        /// </summary>
        public PropertyInfo[] GetAdditionalControlStateSortOrder()
        {
            switch (mControlType)
            {
                case eControlType.ActionList:
                case eControlType.ActivityGroupDetail:
                case eControlType.ActivityGroupDetailGrid:
                    return new PropertyInfo[]{typeof(Event).GetProperty("DueDate"), 
		                                      typeof(Event).GetProperty("DescriptionText"),
                                              typeof(Event).GetProperty("CreationDate")};

                case eControlType.ActivityGroupSummary:
                    return new PropertyInfo[] {typeof(ActivityGroup).GetProperty("StartDate"),
                                              typeof(ActivityGroup).GetProperty("CreationDate")}; 
                                                
                case eControlType.ContactList:
                    return new PropertyInfo[] {typeof(Contact).GetProperty("Name"), 
                                              typeof(Contact).GetProperty("Company"),
                                              typeof(Contact).GetProperty("Id")};

                case eControlType.IssueLog:
                     return new PropertyInfo[] { typeof(ActionPoint).GetProperty("IssueName"),
                                                typeof(ActionPoint).GetProperty("IssueDateRaised"),
                                                typeof(ActionPoint).GetProperty("Id")};

                default:
                    return new PropertyInfo[0];
            }
        }

        /// <summary>
        /// Builds a single GenericPropertyComparer over the caller's properties followed by the
        /// tie-break properties, and wraps it in one TalraBexCollectionComparer with relationship
        /// Null and a null third argument. xiNewOrder must not be null, because its Length and
        /// CopyTo are used directly.
        /// </summary>
        public virtual TalraBexCollectionComparer[] ChangeControlSortOrder(eControlType xiControlType,
                                                                           Type xiItemType,
                                                                           PropertyInfo[] xiNewOrder,
                                                                           bool xiSortAscending)
        {
            PropertyInfo[] additionalUDSOProperties = GetAdditionalControlStateSortOrder();
            // For an ActionList with xiNewOrder [P], the array has length 1 + 3 = 4 and holds [P,
            // DueDate, DescriptionText, CreationDate], with the user's properties first.
            PropertyInfo[] newFinalOrder = new PropertyInfo[xiNewOrder.Length + additionalUDSOProperties.Length];
            xiNewOrder.CopyTo(newFinalOrder, 0);
            additionalUDSOProperties.CopyTo(newFinalOrder, xiNewOrder.Length);
            
            GenericPropertyComparer gpc = new GenericPropertyComparer(xiItemType,
                                                                      newFinalOrder,
                                                                      xiSortAscending, true);
            return new TalraBexCollectionComparer[]{new TalraBexCollectionComparer(eRelationship.Null, gpc, null)};
        }

        /// <summary>
        /// Gets and sets column filters
        /// This stores the Infragistics column filter conditions on a per project, per UI basis
        /// </summary>
        public virtual GridBaseFilter[] ColumnFilters
        {
            get
            {
                Trace.Write(eTraceLevel.Medium, "Get the property ColumnFilters");
                return mColumnFilters;
            }
            // Replacing the array fires a change event with the old and new arrays; no filter is
            // applied to any grid here.
            set
            {
                Trace.Write(eTraceLevel.High, "Set the propertyColumnFilters");
                GridBaseFilter[] Old = mColumnFilters;
                mColumnFilters = value;
                ChangeEventFire("ColumnFilters", Old, value);
            }
        }


       
        /// <summary>
        /// Got to overload the SortOrder setter
        /// </summary>
        public override TalraBexCollectionComparer[] SortOrder
        {
            get
            {
                return base.SortOrder;
            }
            set
            {
                // The previous comparers are read from mSortOrder before the base setter runs.
                // ResetCurrentUserDefinedSortOrder runs only afterwards, because it sorts through
                // the SortOrder getter and must see the new comparers.
                TalraBexCollectionComparer[] oldOrder = mSortOrder;

                base.SortOrder = value;

                // Rows are renumbered when comparers appear where there were none, when the number
                // of comparers changes, or when any pair at the same index differs by
                // GenericPropertyComparer.Equals. Setting null, or replacing null with null,
                // renumbers nothing.
                if (oldOrder == null || value == null)
                {
                    if (value != null)
                    {
                        ResetCurrentUserDefinedSortOrder();
                    }

                }
                else if (oldOrder.Length != value.Length)
                {
                    ResetCurrentUserDefinedSortOrder();
                }
                else
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Each Comparer is cast to GenericPropertyComparer, so a comparer of
                        // another type throws InvalidCastException here. The first unequal pair
                        // triggers one reset and ends the loop.
                        if (!((GenericPropertyComparer)oldOrder[i].Comparer).Equals((GenericPropertyComparer)value[i].Comparer))
                        {
                            ResetCurrentUserDefinedSortOrder();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Both are null when the control type had no case in InitialiseUDSOProperties, or when the
        /// instance was deserialized and not re-initialised.
        /// </summary>
        public PropertyInfo GridCurrentSortOrderInfo { get { return mGridCurrentSortOrderInfo; } }
        public PropertyInfo InterfaceCollectionInfo { get { return mInterfaceCollectionInfo; } }

        /// <summary>
        /// Reads the row collection, sorts it with each SortOrder comparer in turn, and writes
        /// positions 0, 1, 2 and so on into each item through mGridCurrentSortOrderInfo. For three
        /// events the comparers put in the order C, A, B, C gets 0, A gets 1 and B gets 2. Nothing
        /// is written when either reflection field is null, when there is no current project, or
        /// when the collection property returns null or something that is not a
        /// TalraBexCollectionBase.
        /// </summary>
        public void ResetCurrentUserDefinedSortOrder()
        {
            if (mInterfaceCollectionInfo != null && mGridCurrentSortOrderInfo != null)
            {
                TalraBexCollectionBase ects = null;
                // An activity group detail state reads its rows from its own ActivityGroup when
                // one is set, and otherwise from the current project's PPActivityGroup; both paths
                // still need a current project.
                if (this is ActivityGroupDetailControlState)
                {
                    if (Interface.Instance.CurrentProject != null)
                    {
                        ActivityGroupDetailControlState AGDCS = this as ActivityGroupDetailControlState;
                        TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO parentAG = Interface.Instance.CurrentProject.PPActivityGroup;
                        if (AGDCS != null && AGDCS.ActivityGroup != null)
                        {
                            parentAG = AGDCS.ActivityGroup;
                        }

                        // mInterfaceCollectionInfo is read from the chosen activity group rather
                        // than from the project, so the rows are that group's events.
                        ects = mInterfaceCollectionInfo.GetValue(parentAG, null) as TalraBexCollectionBase;
                    }
                }
                else
                {
                    if (Interface.Instance.CurrentProject != null)
                    {
                        ects = mInterfaceCollectionInfo.GetValue(Interface.Instance.CurrentProject, null) as TalraBexCollectionBase;

                    }
                    else
                    {
                        ects = null;
                    }
                }
                // No events or Tasks
                if (ects != null)
                {
                    int i = 0;

                    TalraBexCollectionBase result = ects;
                    // A null SortOrder only asserts in debug builds; the items are then numbered
                    // in the collection's own order.
                    if(SortOrder == null)
                    {
                        System.Diagnostics.Debug.Assert(false, "SortOrder is null in ResetCurrentUserDefinedSortOrder" );
                    }
                    else
                    {
                        // Each Sort result is passed to the next comparer, so with several
                        // comparers the last one applied decides the final order.
                        // ChangeControlSortOrder produces a single comparer.
                        foreach(TalraBexCollectionComparer comparer in  SortOrder)
                        {
                            result = result.Sort(comparer);
                        }
                    }
                    // Every item must be a ProjectDataObjectBase, or the foreach cast throws. The
                    // position property receives a boxed int, so its type must accept Int32.
                    foreach (ProjectDataObjectBase des in result)
                    {
                        mGridCurrentSortOrderInfo.SetValue(des, i++, null);
                    }
                    result = null;
                }
            }
        }

       
        /// <summary>
        /// Gets and sets date format that is will be applied to all DateTime columns.
        /// </summary>
        public virtual TalraBexDateFormat DateFormat
        {
            get
            {
                return mDateFormat;
            }
            // Starts as the system date format when the instance is constructed; replacing it
            // fires a change event.
            set
            {
                TalraBexDateFormat old = mDateFormat;
                mDateFormat = value;
                ChangeEventFire("DateFormat", old, value);
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public virtual Font GridHeaderFont
        {
            get
            {
                // While UseProjectCustomFontForGridHeaderFont is true, or no font is stored, every
                // read builds a new Font from the CustomSettings default family at the grid header
                // size and stores it, replacing any font set earlier. The getter therefore changes
                // state, and a font assigned while the flag stays true is never returned.
                if (UseProjectCustomFontForGridHeaderFont || mGridHeaderFont == null)
                {
                    mGridHeaderFont = new Font(CustomSettings.Font.DefaultFontName,
                                                                        CustomSettings.Font.GridColumnHeaderFontSize);
                }
                return mGridHeaderFont;
            }
            set
            {
                // The flag is decided before the new font is stored: it is true when no font was
                // stored yet or the new font deep-equals the stored one, and false otherwise. With
                // the default stored, assigning an equal font keeps the defaults, while assigning
                // a bold variant turns the flag off so the getter returns the bold font. Assigning
                // the first font while the field is still null sets the flag true, so the next
                // read replaces that font with the default.
                mUseProjectCustomFontForGridHeaderFont = mGridHeaderFont == null || TalraBexFont.DeepEquals(new TalraBexFont(mGridHeaderFont), new TalraBexFont(value));
                Font old = mGridHeaderFont;
                mGridHeaderFont = value;
                ChangeEventFire("GridHeaderFont", old, value);
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public virtual bool UseProjectCustomFontForGridHeaderFont
        {
            get
            {
                return mUseProjectCustomFontForGridHeaderFont;
            }
            // Setting the flag directly fires no change event and takes effect on the next
            // GridHeaderFont read.
            set
            {
                mUseProjectCustomFontForGridHeaderFont = value;
            }
        }


        /// <summary>
        /// Gets and sets
        /// </summary>
        public override Font ControlFont
        {
            get
            {
                // Follows the same rule as GridHeaderFont, but the rebuilt font uses the default
                // family at size 10 and is governed by UseProjectCustomFontForControlFont.
                if (this.UseProjectCustomFontForControlFont || mControlFont == null)
                {
                    mControlFont = new Font(CustomSettings.Font.DefaultFontName,
                                                                 10);
                }
                return mControlFont;
            }
            set
            {
                // Same flag rule as the GridHeaderFont setter: true when no control font was
                // stored or the new one deep-equals it, false otherwise.
                mUseProjectCustomFontForControlFont = mControlFont == null || TalraBexFont.DeepEquals(new TalraBexFont(mControlFont), new TalraBexFont(value));
                Font old = mControlFont;
                mControlFont = value;
                this.ChangeEventFire("ControlFont", old, value);
            }
        }

        /// <summary>
        /// Gets and sets
        /// </summary>
        public virtual bool UseProjectCustomFontForControlFont
        {
            get
            {
                return mUseProjectCustomFontForControlFont;
            }
            set
            {
                mUseProjectCustomFontForControlFont = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// This sizes the column ratios to 1 based on changes to visibility
        /// </summary>
        /// <param name="xiColumnLayoutData"></param>
        /// <returns></returns>
        public ColumnLayoutData[] StretchVisibleColumns(ColumnLayoutData[] xiColumnLayoutData)
        {
            // Rescales visible width ratios so they total 1 while no visible column drops below
            // MinColumnWidthRatio. It changes the ColumnLayoutData objects in place and returns
            // the same array in its original order; hidden columns keep their ratios. A null input
            // throws from the ArrayList constructor.
            Trace.Write(eTraceLevel.Low, "Entry: GridControlState.StrechVisibleColumns()");

            /*
             * create a sorted array clone to allow the calculation
             */
            ArrayList sortedArray = new ArrayList(xiColumnLayoutData);
            // A selection sort into clonedArray by ascending width, keeping the first of equal
            // widths. Because the narrowest columns are handled first, any width they gain from
            // the floor comes out of the wider columns that follow. Hidden columns are sorted too
            // but skipped later.
            ArrayList clonedArray = new ArrayList();

            while (sortedArray.Count > 0)
            {
                // locate smallest element
                ColumnLayoutData min = null;
                foreach (ColumnLayoutData iterator in sortedArray)
                {
                    if (min == null)
                    {
                        min = iterator;
                        continue;
                    }
                    else if (iterator.ColumnWidthRatio < min.ColumnWidthRatio)
                    {
                        min = iterator;
                    }
                }
                // this after 'foreach' loop
                sortedArray.Remove(min);
                clonedArray.Add(min);
            }
            ArrayList clonedArray2 = clonedArray;
            if (clonedArray2 != null)
            {
                // total starts as the sum of the visible widths; when it is 0, no column is
                // changed.
                float total = 0.0f;
                foreach (ColumnLayoutData iterator in clonedArray2)
                {
                    if (iterator.Visible)
                    {
                        total += iterator.ColumnWidthRatio;
                    }
                }

                // Without the floor the result is plain proportional scaling: visible widths 0.1
                // and 0.3 (total 0.4) become 0.25 and 0.75.
                float remaining = 1.0f;
                if (total > 0.0f)
                {
                    // Each visible column receives a share of what remains, in proportion to its
                    // width among the visible columns not yet handled. total then drops by the
                    // width the column had, and remaining drops by the width it got. With a floor
                    // of 0.01 and visible widths 0.001 and 0.999, the first gets 0.001*1/1 =
                    // 0.001, raised to 0.01, leaving remaining 0.99 and total 0.999. The second
                    // gets 0.999*0.99/0.999 = 0.99, so the pair totals 1.
                    for (int i = 0; i < clonedArray2.Count; i++)
                    {
                        ColumnLayoutData iterator = clonedArray2[i] as ColumnLayoutData;
                        if (iterator.Visible)
                        {
                            // calc sizing
                            float newRatio = (iterator.ColumnWidthRatio * remaining) / total;
                            total -= iterator.ColumnWidthRatio;
                            // The floor can push the sum above 1. When MinColumnWidthRatio times
                            // the number of visible columns exceeds 1, remaining goes negative and
                            // every later column is raised to the floor.
                            if (newRatio < this.MinColumnWidthRatio)
                            {
                                newRatio = this.MinColumnWidthRatio;
                            }
                            remaining -= newRatio;

                            iterator.ColumnWidthRatio = newRatio;
                        }
                    }
                }
            }
            Trace.Write(eTraceLevel.Low, "Exit: GridControlState.StrechVisibleColumns()");

            return xiColumnLayoutData;
        }

        #region Retrieve user friendly grid column titles

        /// <summary>
        /// This method returns a user friendly title for the column input
        /// </summary>
        /// <param name="xiColumnName">The column name to retrieve the title of</param>
        /// <returns>The user friendly title of the column</returns>
        public static string ColumnTitle(eColumnName xiColumnName)
        {
            // Maps a column to display text from StringCache, using one key per column. SubGroup
            // returns null because its case assigns nothing. Null, Contacts, the three baseline
            // dates, Slippage, IssueLogSpacer, PostalAddress, WorkedHours, TimeSpentToDate and
            // RemainingHours reach the default and return an empty string. ActivityGroupName and
            // Name get the activity group title text because they share its value.
            Trace.Write(eTraceLevel.Low, "Entry: GridControlState.ColumnTitle()");
            string ReturnString = null;

            switch (xiColumnName)
            {
                case eColumnName.UserDefinedSortOrder:
                    ReturnString = StringCache.Instance["GridUserDefinedSortOrderColumnTag"];
                    break;

                // ActionListSortOrder takes the action list's title key rather than a key of its
                // own.
                case eColumnName.ActionListSortOrder:
                    ReturnString = StringCache.Instance["ActionListTitle"];
                    break;

                case eColumnName.ActivityGroup:
                    ReturnString = StringCache.Instance["GridActivityGroupTag"];
                    break;

                case eColumnName.SubGroup:
                    break;

                case eColumnName.EventType:
                    ReturnString = StringCache.Instance["GridEventTypeColumnTag"];
                    break;

                case eColumnName.Description:
                    ReturnString = StringCache.Instance["GridDescriptionColumnTag"];
                    break;

                case eColumnName.Responsible:
                    ReturnString = StringCache.Instance["GridResponsibleColumnTag"];
                    break;
                case eColumnName.IssueResponsible:
                    ReturnString = StringCache.Instance["IssueLogGridResponsibleColumnTag"];
                    break;

                case eColumnName.DueDate:
                    ReturnString = StringCache.Instance["GridDueDateColumnTag"];
                    break;

                case eColumnName.Status:
                    ReturnString = StringCache.Instance["GridStatusAndColourColumnTag"];
                    break;

                case eColumnName.Performance:
                    ReturnString = StringCache.Instance["GridPerformanceColumnTag"];
                    break;
                case eColumnName.Priority:
                    ReturnString = StringCache.Instance["GridPriorityColumnTag"];
                    break;
                case eColumnName.Comment:
                    ReturnString = StringCache.Instance["GridCommentColumnTag"];
                    break;
                case eColumnName.Involved:
                    ReturnString = StringCache.Instance["GridInvolvedColumnTag"];
                    break;
                case eColumnName.CreationDate:
                    ReturnString = StringCache.Instance["GridCreationDateTag"];
                    break;
                case eColumnName.ActivityGroupTitle:
                    ReturnString = StringCache.Instance["GridActivityGroupTitleTag"];
                    break;
                case eColumnName.Deliverables:
                    ReturnString = StringCache.Instance["GridDeliverablesTag"]; ;
                    break;
                case eColumnName.KeyIssues:
                    ReturnString = StringCache.Instance["GridKeyIssuesTag"];
                    break;
                case eColumnName.Objectives:
                    ReturnString = StringCache.Instance["ObjectivesTag"];
                    break;
                case eColumnName.SuccessMetrics:
                    ReturnString = StringCache.Instance["SuccessMetricsTag"];
                    break;
                case eColumnName.ActivityGroupBudget:
                    ReturnString = StringCache.Instance["GridActivityGroupBudgetTag"];
                    break;
                case eColumnName.EventBudget:
                    ReturnString = StringCache.Instance["GridEventBudgetTag"];
                    break;
                case eColumnName.ActivityGroupFreeText:
                    ReturnString = StringCache.Instance["GridActivityGroupFreeTextTag"];
                    break;
                case eColumnName.ActivityGroupTimelineOrder:
                    ReturnString = StringCache.Instance["GridActivityGroupTimelineOrderTag"];
                    break;
                case eColumnName.IssueName:
                    ReturnString = StringCache.Instance["GridIssueNameTag"];
                    break;
                case eColumnName.IssueId:
                    ReturnString = StringCache.Instance["GridIssueIdTag"];
                    break;
                case eColumnName.IssueDescription:
                    ReturnString = StringCache.Instance["GridIssueDescriptionTag"];
                    break;
                case eColumnName.Impact:
                    ReturnString = StringCache.Instance["GridImpactTag"];
                    break;
                case eColumnName.IssueStatus:
                    ReturnString = StringCache.Instance["GridIssueStatusTag"];
                    break;
                case eColumnName.ActionPointDescription:
                    ReturnString = StringCache.Instance["GridActionPointDescriptionTag"];
                    break;
                case eColumnName.ActionPointResponsible:
                    ReturnString = StringCache.Instance["GridActionPointResponsibleTag"];
                    break;
                case eColumnName.DateRaised:
                    ReturnString = StringCache.Instance["GridDateRaisedTag"];
                    break;
                case eColumnName.StartDate:
                    ReturnString = StringCache.Instance["GridStartDateTag"];
                    break;
                case eColumnName.EndDate:
                    ReturnString = StringCache.Instance["GridEndDateTag"];
                    break;
                case eColumnName.ContactName:
                    ReturnString = StringCache.Instance["GridContactNameTag"];
                    break;
                case eColumnName.ProjectRole:
                    ReturnString = StringCache.Instance["GridProjectRoleTag"];
                    break;
                case eColumnName.Department:
                    ReturnString = StringCache.Instance["GridDepartmentTag"];
                    break;
                case eColumnName.Company:
                    ReturnString = StringCache.Instance["GridCompanyTag"];
                    break;
                case eColumnName.JobTitle:
                    ReturnString = StringCache.Instance["GridJobTitleTag"];
                    break;
                case eColumnName.OfficePhone:
                    ReturnString = StringCache.Instance["GridOfficePhoneTag"];
                    break;
                case eColumnName.MobilePhone:
                    ReturnString = StringCache.Instance["GridMobilePhoneTag"];
                    break;
                case eColumnName.Email:
                    ReturnString = StringCache.Instance["GridEmailTag"];
                    break;
                case eColumnName.ProjectTeam:
                    ReturnString = StringCache.Instance["GridProjectTeamTag"];
                    break;
                case eColumnName.NominalAllocation:
                    ReturnString = StringCache.Instance["GridNominalAllocationTag"];
                    break;
                case eColumnName.SteeringCommittee:
                    ReturnString = StringCache.Instance["GridSteeringCommitteeTag"];
                    break;
                case eColumnName.Stakeholder:
                    ReturnString = StringCache.Instance["GridStakeholderTag"];
                    break;
                case eColumnName.ProjectManager:
                    ReturnString = StringCache.Instance["GridProjectManagerTag"];
                    break;
                case eColumnName.ProjectSponsor:
                    ReturnString = StringCache.Instance["GridProjectSponsorTag"];
                    break;
                case eColumnName.HomePhone:
                    ReturnString = StringCache.Instance["GridHomePhoneTag"];
                    break;
                case eColumnName.BusinessFax:
                    ReturnString = StringCache.Instance["GridBusinessFaxTag"];
                    break;
                case eColumnName.BusinessAddress:
                    ReturnString = StringCache.Instance["GridBusinessAddressTag"];
                    break;
                case eColumnName.Completion:
                    ReturnString = StringCache.Instance["GridCompletionTag"];
                    break;
                case eColumnName.ActionStatus:
                    ReturnString = StringCache.Instance["GridActionStatusTag"];
                    break;
                case eColumnName.Additional1:
                    ReturnString = StringCache.Instance["GridAdditional1Tag"];
                    break;
                case eColumnName.Additional2:
                    ReturnString = StringCache.Instance["GridAdditional2Tag"];
                    break;
                case eColumnName.Additional3:
                    ReturnString = StringCache.Instance["GridAdditional3Tag"];
                    break;
                default:
                    ReturnString = "";
                    break;
            }
            Trace.Write(eTraceLevel.Low, "Exit: GridControlState.ColumnTitle()");

            return ReturnString;
        }

        /// <summary>
        /// Priority, Performance and Completion have separate column chooser keys. Every other
        /// column takes ColumnTitle's result, including null for SubGroup and an empty string for
        /// the columns ColumnTitle does not list.
        /// </summary>
        public static string ColumnChooserTitle(eColumnName xiColumnName)
        {
            string rst = null;
            switch (xiColumnName)
            {
                case eColumnName.Priority:
                    rst = StringCache.Instance["GridPriorityColumnChooserTag"];
                    break;
                case eColumnName.Performance:
                    rst = StringCache.Instance["GridPerformanceColumnChooserTag"];
                    break;
                case eColumnName.Completion:
                    rst = StringCache.Instance["GridCompletionColumnChooserTag"];
                    break;
                default:
                    rst = ColumnTitle(xiColumnName);
                    break;
            }
            return rst;
        }
        #endregion Retrieve user friendly grid column titles

        #region Column Filters

        /// <summary>
        /// One column's saved filter: the Infragistics logical operator that joins its conditions,
        /// the column it applies to, and the conditions themselves. It only holds data and applies
        /// nothing, and FilterConditions is null until set.
        /// </summary>
        [Serializable()]
        public class GridBaseFilter
        {
            #region Properties

            /// <summary>
            /// Gets and sets
            /// </summary>
            public FilterLogicalOperator LogicalOperator
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property LogicalOperator");
                    return mLogicalOperator;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property LogicalOperator");
                    mLogicalOperator = value;
                }
            }

            /// <summary>
            /// Gets and sets
            /// </summary>
            public eColumnName ColumnName
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property ColumnName");
                    return mColumnName;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ColumnName");
                    mColumnName = value;
                }
            }
            /// <summary>
            /// Gets and sets
            /// </summary>
            public GridBaseFilterCondition[] FilterConditions
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property FilterConditions");
                    return mFilterConditions;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property FilterConditions");
                    mFilterConditions = value;
                }
            }
            #endregion
            #region Fields

            /// <summary>
            /// This field holds the logical operator combining the conditions.
            /// </summary>
            protected FilterLogicalOperator mLogicalOperator;
            /// <summary>
            /// This field
            /// </summary>
            protected eColumnName mColumnName;

            /// <summary>
            /// Field
            /// </summary>
            protected GridBaseFilterCondition[] mFilterConditions;  

            #endregion Fields
        }
        #endregion

        #region GridBaseFilterCondition
        /// <summary>
        /// One saved filter condition: an Infragistics comparison operator and the value compared
        /// against. ComparisonValue is typed object, so the value is kept with whatever type the
        /// caller supplied.
        /// </summary>
        [Serializable()]
        public class GridBaseFilterCondition
        {
            #region Properties

            /// <summary>
            /// Gets and sets
            /// </summary>
            public FilterComparisionOperator ComparisonOperator
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property ComparisonOperator");
                    return mComparisonOperator;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ComparisonValue");
                    mComparisonOperator = value;
                }
            }
            /// <summary>
            /// Gets and sets
            /// </summary>
            public object ComparisonValue
            {
                get
                {
                    Trace.Write(eTraceLevel.Medium, "Get the property ComparisonValue");
                    return mComparisonValue;
                }
                set
                {
                    Trace.Write(eTraceLevel.High, "Set the property ComparisonValue");
                    mComparisonValue = value;
                }
            }
            #endregion 
            #region Fields

            /// <summary>
            /// This field holds the comparison operator.
            /// </summary>
            protected FilterComparisionOperator mComparisonOperator;
            /// <summary>
            /// This field
            /// </summary>
            protected object mComparisonValue;

            #endregion Fields

        }

        #endregion

        #region Fields

        /// <summary>
        /// Null until the GridHeaderFont getter first builds the default or a font is assigned.
        /// </summary>
        private Font mGridHeaderFont;
        protected float mMinRowHeightRatio;
        protected float mMaxRowHeightRatio;
        /// <summary>
        /// Set only by InitialiseUDSOProperties; ResetCurrentUserDefinedSortOrder does nothing
        /// while this field or mGridCurrentSortOrderInfo is null.
        /// </summary>
        [NonSerialized()]
        private PropertyInfo mInterfaceCollectionInfo = null;
        [NonSerialized()]
        private PropertyInfo mGridCurrentSortOrderInfo = null;
        /// <summary>
        /// Both flags start true, so both fonts follow the CustomSettings defaults until a font
        /// different from the stored one is assigned.
        /// </summary>
        private bool mUseProjectCustomFontForGridHeaderFont = true;
        private bool mUseProjectCustomFontForControlFont = true;
        /// <summary>
        /// Read by StretchVisibleColumns as the smallest ratio a visible column may receive.
        /// </summary>
        protected float mMinColumnWidthRatio = 0.01f;
        /// <summary>
        /// Null until Columns is set; TotalColumnWidth, and therefore the Columns setter, depend on
        /// it being non-null.
        /// </summary>
        protected ColumnLayoutData[] mColumns = null;
        protected ColumnSort[] mColumnSortOrder = null;
        protected bool mColourColumns = false;
        protected bool mColourRows = false;
        protected bool mUseTimelineColours = false;
        protected int mActiveRowObjectId = -1;
        protected eColumnName mActiveColumn = eColumnName.Null;
        protected GridBaseFilter[] mColumnFilters = null;
        /// <summary>
        /// Evaluated when the instance is constructed, taking the system's date format as the
        /// starting DateFormat.
        /// </summary>
        protected TalraBexDateFormat mDateFormat = TalraBex.Common.DateFormat.GetSystemDateFormat();

        #endregion Fields
    }
}
