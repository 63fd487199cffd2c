using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Drawing;
using System.Diagnostics;
using TalraBex.Utils.Trace;
using TalraBex.Common;
using TalraBex.Common.Email;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Collections;
using Trace = TalraBex.Utils.Trace.Trace;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Represents an ActivityGroup - a category that a set of subactivitygroups can belong to.
	/// </summary>
	[Serializable()]
	[XmlType("ActivityGroup")]
	public class ActivityGroup : ProjectDataObjectBase, IActivityGroupRO
	{
		#region Member Vars

		/// <summary>
		/// Relationship Cache
		/// </summary>
		[NonSerialized()]
		protected static HybridDictionary mRelationshipCache;

		#region Property member vars

		private string		mTitle;
		private eActivityGroupType mType;
		private Common.eStatus		mStatus;
		private eColour		mStatusColour;
		private ePerformance mPerformance;
		private int			mCompletion;
		private string		mComment;
		private DateTime	mStartDate;
		private DateTime	mEndDate;
		private DateTime	mBaselineStartDate;
		private DateTime	mBaselineEndDate;
		[NonSerialized()]
		private TimelineRow mTimelineRow;
		[NonSerialized()]
		private TimelineRow mTimelineReviewRow;
		[NonSerialized()]
		private TimelineRow mTimelineGanttRow;
		/// <summary>
		/// Row ids are kept so a pasted group can be linked back to its rows once they exist. The
		/// row objects themselves are not serialized.
		/// </summary>
		[NonSerialized()]
		private int			mTimelineRowId;	//Used for paste
		[NonSerialized()]
		private int			mTimelineReviewRowId;	//Used for paste
		[NonSerialized()]
		private int			mTimelineGanttRowId;	//Used for paste
		private int			mNetworkDiagramRow;
		private Color		mColour = CustomSettings.Colours.DefaultNewActivityGroup;
		private DateTime	mCreationDate;
		private DateTime	mModifiedDate;
		protected TalraBexNameValueCollection mExportStartEntryIDs;
		protected string[] mAddressesStartExportedTo;
		protected TalraBexNameValueCollection mExportEndEntryIDs;
        protected string[] mAddressesEndExportedTo;

		private bool mTimelineHidden;
		private int mTimelineHiddenRowPosition;
		private bool mActionListHidden;
		private bool mActionListOverTimeHidden;
		private bool mActivityGroupSummaryHidden;
		private bool mDeselectedInLastReport;
		private Contact mResponsibleContact;

		#endregion

		#region Member vars for relationships

		[NonSerialized()]
		private ContactCollection mAssociatedContacts;
		/// <summary>
		/// Contact ids for paste are read only when mAssociatedContacts is null; see
		/// AssociatedContactIds.
		/// </summary>
		[NonSerialized()]
		private int[] mAssociatedContactIds;	// For use during paste
		[NonSerialized()]
		private int mResponsibleContactId;	// For use during paste
		/// <summary>
		/// Sub-groups and bullets are serialized with the group, unlike contacts and timeline rows,
		/// which are restored by id.
		/// </summary>
		private SubActivityGroupCollection mSubActivityGroups;
		private BulletCollection mBullets;

		#endregion

		#region Backward Relationships

		[NonSerialized()]
        private ProjectDataObjectBase mParent = null;

		#endregion

		#region UDSO

		/// <summary>
		/// Flag indicating that the object has been created
		/// </summary>
		[NonSerialized]
		protected static ObjectCreatedEventHandler mOnObjectCreated = null;
		
		//UDSOs

        protected int mActionListOverTimeSavedUDSO = 0;
        protected int mActionListOverTimeCurrentUDSO = 0;
		[NonSerialized()]
		protected int mActivityGroupSummaryCurrentUDSO = 0;
		[NonSerialized()]
		protected int mActivityGroupSummarySavedUDSO = 0;

		#endregion

		#endregion

		/// <summary>
		/// Class constructor.
		/// </summary>
		public ActivityGroup() : this(Guid.Empty)
		{
		}

        /// <summary>
		/// Class constructor that takes a guid.
        /// </summary>
        public ActivityGroup(Guid xiGuid) : base(xiGuid)
        {
            Trace.Write( eTraceLevel.TRACE_FULL, "Entering ActivityGroup() Constructor" );
            // Must call this first before any event fires occur
            mSubActivityGroups = new SubActivityGroupCollection( eRelationship.SubActivityGroupHasActivityGroup, this );
            mBullets = new BulletCollection( eRelationship.BulletHasParent, this );
            // We have to do this so that when they get updated by the fire
            // event on loading up, we don't ackwardly re-save the data
            mBullets.MaintainItemSortOrders = true;

            // Both current sequence counters start at this object's id, which the base constructor
            // has already assigned.
            mActionListOverTimeCurrentUDSO = mId;
            // Saved counters start at Int32.MaxValue, above any current value, until a real saved
            // value is assigned.
            mActionListOverTimeSavedUDSO = Int32.MaxValue;
            
            mActivityGroupSummaryCurrentUDSO = mId;
            mActivityGroupSummarySavedUDSO = Int32.MaxValue;

			// A new group starts not started, with no performance rating and a green status
			// colour.
			mPerformance = ePerformance.None;
			mStatus = Common.eStatus.NotStarted;
			mStatusColour = eColour.Green;

            Trace.Write( eTraceLevel.TRACE_FULL, "Exiting ActivityGroup() Constructor" );
        }

		#region Static Property

		/// <summary>
		/// This method must be overridden so that the correct static relationship cache is returned
		/// </summary>
		/// <returns>the correct HybridDictionary for this type of ProjectDataObjectBase</returns>
		/// <remarks>
		/// Without the use of templates or virtual members, static structures are not inheritted into
		/// the object instances of the derived classes.
		/// </remarks>
		protected override HybridDictionary RelationshipCache
		{
			// The cache lives in a static field, so every ActivityGroup instance shares one
			// relationship cache.
			get
			{
				return mRelationshipCache;
			}
			set
			{
				mRelationshipCache = value;
			}
		}

		#endregion

		/// <summary>
		/// Clone the object
		/// </summary>
		public override ProjectDataObjectBase Clone()
		{
			Trace.Write( eTraceLevel.TRACE_FULL, "Entering Clone() method" );

			// default = shadow copy
			ProjectDataObjectBase returnObject = (ProjectDataObjectBase)this.MemberwiseClone();

			Trace.Write( eTraceLevel.TRACE_FULL, "Exiting Clone() method" );

			return returnObject;
		}

		#region Relationships

		#region One to One

		/// <summary>
		/// Specific contact which is responsible for dealing with this issue
		/// </summary>
        [Relationship(eRelationship.ActivityGroupHasResponsibleContact, false)]
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		protected Contact ResponsibleContactInternal
		{
			get
			{
				return mResponsibleContact;
			}
			set
			{
				mResponsibleContact = value;
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Hidden, typeof(ActivityGroup))]
		public bool TimelineHidden
		{
			get { return this.mTimelineHidden; }
			set {
                // Don't allow this to happen for project process.
                if ( !value || this.mType != eActivityGroupType.ProjectProcess )
                {
				    bool lOldValue = mTimelineHidden;
				    mTimelineHidden = value;
				    ChangeEventFire( "TimelineHidden", lOldValue, value );
                }
            }
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int TimelineHiddenRowPosition
		{
			get { return this.mTimelineHiddenRowPosition; }
			set 
			{
				int lOldValue = mTimelineHiddenRowPosition;
				mTimelineHiddenRowPosition = value;
				ChangeEventFire( "TimelineHiddenRowPosition", lOldValue, value );
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Hidden, typeof(ActivityGroup))]
		public bool ActionListHidden
		{
			get { return this.mActionListHidden; }
			set 
			{
				bool lOldValue = mActionListHidden;
				mActionListHidden = value;
				ChangeEventFire( "ActionListHidden", lOldValue, value );
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Hidden, typeof(ActivityGroup))]
		public bool ActionListOverTimeHidden
		{
			get { return this.mActionListOverTimeHidden; }
			set 
			{
				bool lOldValue = mActionListOverTimeHidden;
				mActionListOverTimeHidden = value;
				ChangeEventFire( "ActionListOverTimeHidden", lOldValue, value );
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Hidden, typeof(ActivityGroup))]
		public bool ActivityGroupSummaryHidden
		{
			get { return this.mActivityGroupSummaryHidden; }
			set 
			{
				bool lOldValue = mActivityGroupSummaryHidden;
				mActivityGroupSummaryHidden = value;
				ChangeEventFire( "ActivityGroupSummaryHidden", lOldValue, value );
			}
		}


		

		#endregion

		#region One to Many

		/// <summary>
		/// Sub activitygroups that belong to this activitygroup.
		/// </summary>
		[Relationship(eRelationship.SubActivityGroupHasActivityGroup, false)]
		protected SubActivityGroupCollection SubActivityGroupsInternal
		{
			get
			{
				return mSubActivityGroups;
			}
			set
			{
				mSubActivityGroups = value;
			}
		}

		[Relationship(eRelationship.BulletHasParent, false)]
		protected BulletCollection BulletsInternal
		{
			get
			{
				return mBullets;
			}
			set
			{
				mBullets = value;
			}
		}

		/// <summary>
		/// Contacts supporting this issue
		/// </summary>
		[Relationship(eRelationship.ActivityGroupHasContacts, false)]
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		protected ContactCollection AssociatedContactsInternal
		{
			get
			{
				return mAssociatedContacts;
			}
			set
			{
				mAssociatedContacts = value;
			}
		}

		#endregion

		#endregion

		#region Properties

		public string Title
		{
			get
			{ 
				return this.mTitle;
			}
			set
			{
                                        
                string lOldValue = mTitle;
				mTitle = value;
				ChangeEventFire( "Title", lOldValue, value );
			}
		}

		public eActivityGroupType Type
		{
			get
			{ 
				return this.mType;
			}
			set
			{
                eActivityGroupType lOldValue = mType;
				mType = value;
				ChangeEventFire( "Type", lOldValue, value );
			}
		}
		public Common.eStatus Status
		{
			get
			{ 
				return this.mStatus;
			}
			set
			{
            
      
				Common.eStatus lOldValue = mStatus;
				mStatus = value;
				ChangeEventFire( "Status", lOldValue, value );
			}
		}

		public eColour StatusColour
		{
			get
			{ 
				return this.mStatusColour;
			}
			set
			{
				eColour lOldValue = mStatusColour;
				mStatusColour = value;
				ChangeEventFire( "StatusColour", lOldValue, value );
			}
		}

		public int Completion
		{
			get
			{ 
				return this.mCompletion;
			}
			set
			{
				int lOldValue = mCompletion;
				mCompletion = value;
                ChangeEventFire( "Completion", lOldValue, value );
			}
		}

		/// <summary>
		/// Comment, explanation or background to the issue
		/// </summary>
		public string Comment
		{
			get
			{ 
				return this.mComment;
			}
			set
			{
				string lOldValue = mComment;
				mComment = value;
                ChangeEventFire( "Comment", lOldValue, value );
			}
		}

		/// <summary>
		/// Date the activity should start
		/// </summary>
		public DateTime StartDate
		{
			get
			{ 
				return this.mStartDate;
			}
			set
			{
				DateTime lOldValue = mStartDate;
				DateTime lNewValue = value;
				
                // Dates at or below GlobalMinDate are clamped to its date part, and any other
                // value loses its time of day. A start is stored as midnight, so 5 March 14:30
                // becomes 5 March 00:00.
                if( value <= DateFormat.GlobalMinDate )
                {
					mStartDate = DateFormat.GlobalMinDate.Date;
                }
                else
                {
                    mStartDate = value.Date;
                }

                // The project is told about date changes only outside project loading and never
                // for ProjectProcess groups. The test uses the incoming value, so clearing the
                // date to the minimum does not notify the project.
                if ( Interface.Instance != null
                    && !Interface.Instance.LoadingProjectFlag
                    && this.Type != eActivityGroupType.ProjectProcess
                    && value > DateFormat.GlobalMinDate )
                {
                    // The project gets the old stored value and the new clamped one, not the raw
                    // value passed in.
                    Interface.Instance.CurrentProject.ChildObjectDatesChanged(lOldValue, mStartDate);
                }

                // The event carries the stored value, so listeners see the clamped or truncated
                // date rather than the argument.
                ChangeEventFire( "StartDate", lOldValue, mStartDate );
			}
        }

        /// <summary>
        /// StartDate as a long file time
        /// </summary>
        public long StartDateUTC
        {
            // The getter always returns -1. This property only feeds a file-time value in, and the
            // date is read through StartDate or StartDateString.
            get{ return -1; }
            set
            {
                // Negative values are ignored and 0 means no date. These setters write the field
                // directly and raise no change event.
                if( value >= 0 )
                {
                    if( value == 0 )
                    {
                        mStartDate = DateFormat.GlobalMinDate;
                    }
                    else
                    {
                        DateTime lDate = DateTime.FromFileTimeUtc( value );
                        // The UTC time is rounded to a whole day, and only hours 13 to 23 move it
                        // forward. 13:00 on 2 March gives 3 March, while 12:59 on 2 March stays 2
                        // March.
                        if( lDate.Hour > 12 )
                        {
                            mStartDate = lDate.AddDays(1).Date;
                        }
                        else
                        {
                            mStartDate = lDate.Date;
                        }
                    }
                }
            }
        }

        public string StartDateString
        {
            get 
            {
                return ProjectDataObjectBase.StringFromDateTime( this.mStartDate ); 
            }
            set
            {
                this.mStartDate = ProjectDataObjectBase.DateTimeFromString( value );
            }
        }

		public DateTime EndDate
		{
			get
			{ 
				return this.mEndDate;
			}
			set
			{
                DateTime lOldValue = mEndDate;
				
                if( value <= DateFormat.GlobalMinDate )
                {
					mEndDate = DateFormat.GlobalMinDate;
				}
				else
				{
					// An end date is stored as the last millisecond of its day, so 5 March becomes
					// 5 March 23:59:59.999. This lets the whole end day count in comparisons and
					// in Duration.
					this.mEndDate = value.Date.AddDays(1).AddMilliseconds(-1) ;
				}

                if ( Interface.Instance != null
                    && !Interface.Instance.LoadingProjectFlag
                    && this.Type != eActivityGroupType.ProjectProcess
                    && value > DateFormat.GlobalMinDate )
                {
                    Interface.Instance.CurrentProject.ChildObjectDatesChanged(lOldValue, mEndDate);
                }

                ChangeEventFire( "EndDate", lOldValue, this.mEndDate );
			}
        }

        public long EndDateUTC
        {
            get{ return -1; }
            set
            {
                if( value >= 0 )
                {
                    if( value == 0 )
                    {
                        mEndDate = DateFormat.GlobalMinDate;
                    }
                    else
                    {
                        DateTime lDate = DateTime.FromFileTimeUtc( value );
                        // Unlike the start rounding, hours 0 to 11 fall back to the end of the
                        // previous day. 08:00 on 2 March gives 1 March 23:59:59.999, and 15:00 on
                        // 2 March gives 2 March 23:59:59.999.
                        if( lDate.Hour < 12 )
                        {
                            this.mEndDate = lDate.Date.AddMilliseconds(-1);
                        }
                        else
                        {
                            this.mEndDate = lDate.Date.AddDays(1).AddMilliseconds(-1);
                        }
                    }
                }
            }
        }

		public string EndDateString
		{
			get 
			{
				return ProjectDataObjectBase.StringFromDateTime( this.mEndDate ); 
			}
			set
			{
				// One day minus one millisecond is added to the parsed value. A midnight value
				// becomes the end of that same day, matching what the EndDate setter stores. This
				// setter raises no event and does no clamping.
				this.mEndDate = ProjectDataObjectBase.DateTimeFromString(value).AddDays(1).AddMilliseconds(-1);
			}
		}
        
		/// <summary>
		/// Duration counts both ends of the range. Start 1 March and end 3 March 23:59:59.999
		/// differ by 2 days 23:59:59.999; Days gives 2, plus 1 gives 3. It is 0 when either date is
		/// at or below GlobalMinDate.
		/// </summary>
		[XmlIgnore] public int Duration
		{
			get
			{
				if( mEndDate <= DateFormat.GlobalMinDate
                    || mStartDate <= DateFormat.GlobalMinDate )
				{
					return 0;
				}
				else
					return ( this.EndDate.Subtract( this.mStartDate ).Days + 1 );
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public DateTime BaselineStartDate
		{
			get
			{ 
				return this.mBaselineStartDate;
			}
			set
			{
				DateTime lOldValue = mBaselineStartDate;

                // The baseline start is only truncated to its date. The project is not told,
                // because baselines do not go through ChildObjectDatesChanged.
                mBaselineStartDate = value.Date;

				ChangeEventFire( "BaselineStartDate", lOldValue, mBaselineStartDate );
			}
        }

        public long BaselineStartDateUTC
        {
            get{ return -1; }
            set
            {
                if( value >= 0 )
                {
                    if( value == 0 )
                    {
                        mBaselineStartDate = DateFormat.GlobalMinDate;
                    }
                    else
                    {
                        DateTime lDate = DateTime.FromFileTimeUtc( value );
                        // This uses the same day rounding as StartDateUTC: only hours above 12
                        // move the date forward.
                        if( lDate.Hour > 12 )
                        {
                            mBaselineStartDate = lDate.AddDays(1).Date;
                        }
                        else
                        {
                            mBaselineStartDate = lDate.Date;
                        }
                    }
                }
            }
        }

		public string BaselineStartDateString
		{
			get 
			{
				// Only a value strictly below GlobalMinDate is shown as empty. A value equal to
				// GlobalMinDate is formatted like any other date.
				if( mBaselineStartDate < DateFormat.GlobalMinDate )
				{
					return "";
				}
				else
				{
					return ProjectDataObjectBase.StringFromDateTime( this.mBaselineStartDate );
				}
			}
			set
			{
                // Both null and "" set the field to GlobalMinDate, meaning no baseline.
                if( value == null || value.Equals( "" ) )
                {
					mBaselineStartDate = DateFormat.GlobalMinDate;
				}
				else
				{
					mBaselineStartDate = ProjectDataObjectBase.DateTimeFromString( value );
				}
			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public DateTime BaselineEndDate
		{
			get
			{ 
				return this.mBaselineEndDate;
			}
			set
			{
				DateTime lOldValue = mBaselineEndDate;
				
				if( value <= DateFormat.GlobalMinDate )
				{
					mBaselineEndDate = DateFormat.GlobalMinDate;
				}
				else
				{
					// The baseline end is stored as the last millisecond of its day, like EndDate.
					mBaselineEndDate = value.Date.AddDays(1).AddMilliseconds(-1);
				}

				ChangeEventFire( "BaselineEndDate", lOldValue, mBaselineEndDate );
			}
        }

        public long BaselineEndDateUTC
        {
            get{ return -1; }
            set
            {
                if( value >= 0 )
                {
                    if( value == 0 )
                    {
                        mBaselineEndDate = DateFormat.GlobalMinDate;
                    }
                    else
                    {
                        DateTime lDate = DateTime.FromFileTimeUtc( value );
                        // This uses the same rounding as EndDateUTC: hours before 12 go to the end
                        // of the previous day.
                        if( lDate.Hour < 12 )
                        {
                            this.mBaselineEndDate = lDate.Date.AddMilliseconds(-1);
                        }
                        else
                        {
                            this.mBaselineEndDate = lDate.Date.AddDays(1).AddMilliseconds(-1);
                        }
                    }
                }
            }
        }

		public string BaselineEndDateString
		{
			get 
			{
				if( mBaselineEndDate < DateFormat.GlobalMinDate )
				{
					return "";
				}
				else
				{
					return ProjectDataObjectBase.StringFromDateTime( this.mBaselineEndDate );
				}
			}
			set
			{
                if( value == null || value.Equals( "" ) )
                {
					mBaselineEndDate = DateFormat.GlobalMinDate;
				}
				else
				{
					// As with EndDateString, the parsed value is moved to the end of its day.
					this.mBaselineEndDate = ProjectDataObjectBase.DateTimeFromString( value ).AddDays(1).AddMilliseconds(-1);
				}
			}
		}

		/// <summary>
		/// The main Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the Timelinerow that is displayed at the thick end of the arrow,
		/// irrespective of whether it has children.
		/// </remarks>
		[XmlIgnore]
        [ContextSpecificPasteAttribute(ePasteContext.TimelineRow, typeof(ActivityGroup))]
        public TimelineRow TimelineRow
		{
			get { return this.mTimelineRow; }
			set 
			{
				// The main row must never be a review timeline row. The review row setter asserts
				// the opposite. Both checks run only in debug builds.
				Debug.Assert( value == null || value.Type != eTimelineRowType.ReviewTimeline );

				// The field is set through the relationship machinery, so the reverse link on the
				// row is kept in step. The cached id is then read back from mTimelineRow, and
				// clearing the row sets it to 0.
				this.UpdateRelationship( eRelationship.ActivityGroupHasMainTimelineRow, value );
				mTimelineRowId = mTimelineRow!=null?mTimelineRow.Id:0;
			}
        }

		/// <summary>
		/// Used for Timeline row sorting
		/// </summary>
		/// <remarks>Similar to a model-view violation, as this has no direct relation with
		/// the Data model</remarks>
		[XmlIgnore]
		public ActivityGroupTimelineOrder TimelineRowOrder
		{
			get 
			{
				if( this.mTimelineRow != null )
				{
					// Groups without a main row get sort order Int32.MaxValue. In ascending order
					// they go after every group that has a row, and ties are broken by start date.
					return new ActivityGroupTimelineOrder( this.mTimelineRow.SortOrder, this.mStartDate );
				}
				else
					return new ActivityGroupTimelineOrder( Int32.MaxValue, this.mStartDate );
			}
		}
		
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int TimelineRowId 
		{ 
			get
			{
				// The attached row's id always wins. The stored id is used only while no row is
				// attached, for example between paste and re-linking.
				if( mTimelineRow != null )
				{
					return mTimelineRow.Id;
				}
				else
				{
					return mTimelineRowId;
				}
			}
			set{ this.mTimelineRowId = value; }
		}

		/// <summary>
		/// The gantt timelinerow for this activity
		/// </summary>
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		[XmlIgnore]
		public TimelineRow TimelineGanttRow
		{
			get { return this.mTimelineGanttRow; }
			set 
			{
				this.UpdateRelationship( eRelationship.ActivityGroupHasGanttTimelineRow, value );
				// After the relationship update, the id is copied from the field so it follows the
				// stored row; null gives 0.
				mTimelineGanttRowId = mTimelineGanttRow!=null?mTimelineGanttRow.Id:0;
			}
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int TimelineGanttRowId
		{ 
			get
			{
				if( mTimelineGanttRow != null )
				{
					return mTimelineGanttRow.Id;
				}
				else
				{
					return mTimelineGanttRowId;
				}
			}
			set{ this.mTimelineGanttRowId = value; }
		}

		/// <summary>
		/// The review timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the text row in the review.
		/// </remarks>
		[ContextSpecificPasteAttribute(ePasteContext.TimelineReviewRow, typeof(ActivityGroup))]
		[XmlIgnore]
		public TimelineRow TimelineReviewRow
		{
			get { return this.mTimelineReviewRow; }
			set 
			{
				// A review row must have type ReviewTimeline; null is allowed to detach.
				Debug.Assert( value == null || value.Type == eTimelineRowType.ReviewTimeline );

				this.UpdateRelationship( eRelationship.ActivityGroupHasReviewTimelineRow, value );
				mTimelineReviewRowId = mTimelineReviewRow!=null?mTimelineReviewRow.Id:0;
			}
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int TimelineReviewRowId
		{ 
			get
			{
				if( mTimelineReviewRow != null )
				{
					return mTimelineReviewRow.Id;
				}
				else
				{
					return mTimelineReviewRowId;
				}
			}
			set{ this.mTimelineReviewRowId = value; }
		}

		/// <summary>
		/// The parent of this activitygroup - normally an SubActivityGroup. Used for backward navigation.
		/// </summary>
		[XmlIgnore]
        [ContextSpecificPasteAttribute(ePasteContext.Parent, typeof(ActivityGroup))]
		public ProjectDataObjectBase Parent
		{
			get { return this.mParent; }
			set 
			{
				// Parent is changed only through UpdateRelationship so both sides of
				// ActivityGroupHasParent are updated. mParent is never written here directly.
				this.UpdateRelationship( eRelationship.ActivityGroupHasParent, value );
			}
		}

		#region Internal access properties, used by the relationship classes

        /// <summary>
        /// The parent of this activitygroup - normally an SubActivityGroup. Used for backward navigation.
        /// </summary>
        [Obsolete]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
        [Relationship(eRelationship.ActivityGroupHasParent,true)]
        protected ProjectDataObjectBase ParentInternal
        {
            get
            {
                return this.mParent;
            }
            set
            {
                this.mParent = value;
            }
        }
		
		/// <summary>
		/// The main Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the Timelinerow that is displayed at the thick end of the arrow,
		/// irrespective of whether it has children.
		/// </remarks>
        [Relationship( eRelationship.ActivityGroupHasMainTimelineRow, false )]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		[Obsolete]
        protected TimelineRow TimelineRowInternal
		{
			get
			{
				return this.mTimelineRow;
			}
			set
			{
				this.mTimelineRow = value;
			}
        }

		/// <summary>
		/// The gantt Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the Timelinerow that is displayed at the thick end of the arrow,
		/// irrespective of whether it has children.
		/// </remarks>
        [Relationship( eRelationship.ActivityGroupHasGanttTimelineRow, false )]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
        protected TimelineRow TimelineGanttRowInternal
		{
			get
			{
				return this.mTimelineGanttRow;
			}
			set
			{
				this.mTimelineGanttRow = value;
			}
        }

		/// <summary>
		/// The review Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the text Timelinerow
		/// </remarks>
        [Relationship( eRelationship.ActivityGroupHasReviewTimelineRow, false )]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
        protected TimelineRow TimelineReviewRowInternal
		{
			get
			{
				return this.mTimelineReviewRow;
			}
			set
			{
				this.mTimelineReviewRow = value;
			}
        }

		#endregion

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int NetworkDiagramRow
		{
			get
			{ 
				return this.mNetworkDiagramRow;
			}
			set
			{
				int lOldValue = mNetworkDiagramRow;
				mNetworkDiagramRow = value;
                ChangeEventFire( "NetworkDiagramRow", lOldValue, value );
			}
		}

		[XmlIgnore]
		public Color Colour
		{
			get
			{ 
				return this.mColour;
			} 
            set
            {
				Color lOldValue = this.mColour;
				mColour = value;
				ChangeEventFire( "Colour", lOldValue, this.mColour );
            } 
        }

		public int ColourArgb 
		{ 
			get{ return this.mColour.ToArgb(); }
			// Colour is XmlIgnore, so colour is persisted through this ARGB integer. The setter
			// writes the field directly with no change event. The result is an unnamed Color even
			// if the saved colour was a named one.
			set{ this.mColour = Color.FromArgb( value ); }
		}

		public DateTime CreationDate
		{
			get
			{ 
				return this.mCreationDate;
			}
			set
			{
				DateTime lOldValue = mCreationDate;
				mCreationDate = value;
				ChangeEventFire( "CreationDate", lOldValue, value );
			}
        }

		public DateTime ModifiedDate
		{
			get
			{ 
				return this.mModifiedDate;
			}
			set
			{
				DateTime lOldValue = mModifiedDate;
				mModifiedDate = value;
				ChangeEventFire( "ModifiedDate", lOldValue, value );
			}
        }

		[XmlIgnore]
		public bool ExportedStartToOutlook
		{
			get
			{
				bool isExported = false;
				// This is true only when the current user's identifier is in the address list; a
				// null list gives false.
				if(mAddressesStartExportedTo!=null)
				{
					foreach(string s in mAddressesStartExportedTo)
					{
						if (s == EmailIntegrationManager.Instance.UserIdentifier)
						{
							isExported = true;
							break;
						}
					}
				}
				return isExported;
			} 
		}

		[XmlIgnore]
		public bool ExportedEndToOutlook
		{
			get
			{
				bool isExported = false;
				if(mAddressesEndExportedTo!=null)
				{
					foreach(string s in mAddressesEndExportedTo)
					{
						if (s == EmailIntegrationManager.Instance.UserIdentifier)
						{
							isExported = true;
							break;
						}
					}
				}
				return isExported;
			} 
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public string[] AddressesStartExportedTo
		{
			get
			{ 
				return this.mAddressesStartExportedTo;
			} 
			set
			{
				// When the new list is shorter than the old one, the calendar item held under the
				// current user's entry id is deleted. This happens before the list is replaced and
				// before the event fires.
				if ( this.mAddressesStartExportedTo!=null && mAddressesStartExportedTo.Length>value.Length)
				{
					EmailIntegrationManager.Instance.DeleteItemByID(CurrentUserStartEntryID);
				}
				
				string[] lOldAddresses = this.mAddressesStartExportedTo;

				this.mAddressesStartExportedTo = value;

				ChangeEventFire( "AddressesStartExportedTo", lOldAddresses, value );

			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public string[] AddressesEndExportedTo
		{
			get
			{ 
				return this.mAddressesEndExportedTo;
			} 
			set
			{
				// This follows the same rule as the start list: a shrinking list deletes the
				// current user's end item first.
				if ( this.mAddressesEndExportedTo!=null && mAddressesEndExportedTo.Length>value.Length)
				{
					EmailIntegrationManager.Instance.DeleteItemByID(CurrentUserEndEntryID);
				}


				string[] lOldAddresses = this.mAddressesEndExportedTo;

				this.mAddressesEndExportedTo = value;

				ChangeEventFire( "AddressesEndExportedTo", lOldAddresses, value );

			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public TalraBexNameValueCollection ExportStartEntryIDs
		{
			get
			{ 
				return this.mExportStartEntryIDs;
			} 
			set
			{
				TalraBexNameValueCollection lOld = this.mExportStartEntryIDs;

				this.mExportStartEntryIDs = value;

				ChangeEventFire( "ExportStartEntryIDs", lOld, value );

			}
		}

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public TalraBexNameValueCollection ExportEndEntryIDs
		{
			get
			{ 
				return this.mExportEndEntryIDs;
			} 
			set
			{
				TalraBexNameValueCollection lOld = this.mExportEndEntryIDs;

				this.mExportEndEntryIDs = value;

				ChangeEventFire( "ExportEndEntryIDs", lOld, value );

			}
		}

		[XmlIgnore]
		public string CurrentUserStartEntryID
		{
			get
			{ 
				string result = null;

				// This returns null when there is no id map or when the current user has no entry
				// in it.
				if (mExportStartEntryIDs != null)
				{
					if (mExportStartEntryIDs.ContainsKey(EmailIntegrationManager.Instance.UserIdentifier))
					{
						result = mExportStartEntryIDs[EmailIntegrationManager.Instance.UserIdentifier];
					}
				}

				return result;
			} 
		}

		[XmlIgnore]
		public string CurrentUserEndEntryID
		{
			get
			{ 
				string result = null;

				if (mExportEndEntryIDs != null)
				{
					if (mExportEndEntryIDs.ContainsKey(EmailIntegrationManager.Instance.UserIdentifier))
					{
						result = mExportEndEntryIDs[EmailIntegrationManager.Instance.UserIdentifier];
					}
				}

				return result;
			} 
		}

		/// <summary>
		/// Specific contact which is responsible for dealing with this issue
		/// </summary>
		/// <remarks>
		/// Populated using the graphical user interface editor.  This was
		/// modified to select a given activity in order to navigate to an arbitrary
		/// node - hence the PasteToExistingObject attribute
        /// </remarks>
		[PasteToExistingObject(true)]
		[XmlIgnore]
		public Contact ResponsibleContact
		{
			get
			{ 
				return mResponsibleContact;
			}
			set
			{
                // The contact is linked through the relationship so the reverse side stays in
                // step. The getter returns whatever the relationship stored.
                this.UpdateRelationship( eRelationship.ActivityGroupHasResponsibleContact, value );
			}
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int ResponsibleContactId 
		{ 
			get
			{
				// The live contact's id takes priority. The stored id is used only when no contact
				// is attached.
				if( mResponsibleContact != null )
				{
					return mResponsibleContact.Id;
				}
				else
				{
					return mResponsibleContactId;
				}
			}
			set{ this.mResponsibleContactId = value; }
		}

		/// <summary>
		/// Sub activity groups that form part of this ActivityGroup
		/// </summary>
		public SubActivityGroupCollection SubActivityGroups
		{
			get
			{ 
				return this.mSubActivityGroups;
			}
        }

		/// <summary>
		/// Contacts supporting this issue
		/// </summary>
		[XmlIgnore]
		public ContactCollection AssociatedContacts
		{
			get
			{ 
				return this.mAssociatedContacts;
			}
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int[] AssociatedContactIds 
		{ 
			get
			{
				int [] result;
				// When the contacts collection exists, ids are read from it in collection order.
				// Otherwise the stored ids are returned unchanged, which may be null.
				if (mAssociatedContacts != null)
				{
					result = new int[mAssociatedContacts.Count];
					int i = 0;
					foreach(Contact c in this.mAssociatedContacts)
					{
						result[i++] = c.Id;
					}
				}
				else
				{
					result = mAssociatedContactIds;
				}
					return result;
		}
			set{ this.mAssociatedContactIds = value; }
        }

		/// <summary>
		/// Important comments that form part of this ActivityGroup
		/// </summary>
		public BulletCollection Bullets
		{
			get
			{ 
				return this.mBullets;
			}
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public bool DeselectedInLastReport
		{
			get
			{ 
				return this.mDeselectedInLastReport;
			}
			set
			{
				bool lOldValue = this.mDeselectedInLastReport;
				this.mDeselectedInLastReport = value;
				ChangeEventFire( "DeselectedInLastReport", lOldValue, value );
			}
        }

		public ePerformance Performance
		{
			get
			{
				return mPerformance;
			}
			set
			{
				ePerformance lOldPerformance = mPerformance;
				mPerformance = value;
				ChangeEventFire( "Performance", lOldPerformance, value );
			}
		}

		#endregion

		#region Private Properties (ro Interface

		#region Relationships

		/// <summary>
		/// The main Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the Timelinerow that is displayed at the thick end of the arrow,
		/// irrespective of whether it has children.
		/// </remarks>
		[XmlIgnore]
		ITimelineRowRO IActivityGroupRO.TimelineRow
		{
			get
			{
				return this.mTimelineRow;
			}
        }

		[XmlIgnore]
		IBulletCollectionRO IActivityGroupRO.Bullets
		{
			get
			{ 
				return this.mBullets;
			}
        }

		/// <summary>
		/// Free text bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO CommentBullets
		{
			get
			{ 
                // This returns the same free-text subset as FreeTextBullets.
                return Bullet.SubsetFromCollection( mBullets, eBulletType.FreeText );
			}
        }

		/// <summary>
		/// The gantt Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the Timelinerow that is displayed at the thick end of the arrow,
		/// irrespective of whether it has children.
		/// </remarks>
		[XmlIgnore]
		ITimelineRowRO IActivityGroupRO.TimelineGanttRow
		{
			get
			{
				return this.mTimelineGanttRow;
			}
        }

		/// <summary>
		/// The review Timelinerow for this activity
		/// </summary>
		/// <remarks>
		/// This is the review Timelinerow (i.e the text bit in the big box)
		/// </remarks>
		[XmlIgnore]
		ITimelineRowRO IActivityGroupRO.TimelineReviewRow
		{
			get
			{
				return this.mTimelineReviewRow;
			}
        }

		/// <summary>
		/// Specific contact which is responsible for dealing with this issue
		/// </summary>
		[XmlIgnore]
		IContactRO IActivityGroupRO.ResponsibleContact
		{
			get
			{
				return this.ResponsibleContact;
			}
        }

		[XmlIgnore]
		ISubActivityGroupCollectionRO IActivityGroupRO.SubActivityGroups
		{
			get
			{ 
				return this.mSubActivityGroups;
			}
        }

		#endregion

		#region Bullets

		/// <summary>
		/// Project objective bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO ProjectObjectiveBullets
		{
			get
			{ 
                return Bullet.SubsetFromCollection( mBullets, eBulletType.ProjectObjective );
			}
        }

		/// <summary>
		/// Key issue bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO KeyIssueBullets
		{
			get
			{ 
                return Bullet.SubsetFromCollection( mBullets, eBulletType.KeyIssue );
			}
        }

		/// <summary>
		/// Deliverable bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO DeliverableBullets
		{
			get
			{ 
                return Bullet.SubsetFromCollection( mBullets, eBulletType.Deliverable );
            }
        }

		/// <summary>
		/// Success metric bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO SuccessMetricBullets
		{
			get
			{ 
                return Bullet.SubsetFromCollection( mBullets, eBulletType.SuccessMetric );
			}
        }

		/// <summary>
		/// Budget bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO BudgetBullets
		{
			get
			{ 
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Get the property BudgetBullets" );

                return Bullet.SubsetFromCollection( mBullets, eBulletType.Budget );
			}
        }

		/// <summary>
		/// Free text bullets from this ActivityGroup
		/// </summary>
		[XmlIgnore]
		public IBulletCollectionRO FreeTextBullets
		{
			get
			{ 
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Get the property FreeTextBullets" );

                return Bullet.SubsetFromCollection( mBullets, eBulletType.FreeText );
			}
        }

		#endregion

		/// <summary>
		/// Contacts supporting this issue
		/// </summary>
		[XmlIgnore]
		IContactCollectionRO IActivityGroupRO.AssociatedContacts
		{
			get
			{ 
				return this.mAssociatedContacts;
			}
        }

		#endregion

		#region Methods

        /// <summary>
        /// Assemble a collection of Event objects
		/// </summary>
		/// <remarks>This is done on the fly and is possibly problematic</remarks>
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
        [XmlIgnore]
        public IEventCollectionRO Events
        {
            get
            {
                // A new collection is built on every read from the sub-groups' events. Changes to
                // the result do not reach the sub-groups, and each read costs a full pass.
                EventCollection coll = new EventCollection();

                foreach( SubActivityGroup sag in this.mSubActivityGroups )
                {
                    coll.AddRange( sag.Events );
                }

                return coll;
            }

        }

        /// <summary>
        /// Assemble a collection of Meeting objects
        /// </summary>
        [XmlIgnore]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
        public IEventCollectionRO Meetings
        {
            get
            {
                EventCollection coll = new EventCollection();

                foreach( SubActivityGroup sag in this.mSubActivityGroups )
                {
                    // Only Meeting events are kept; Milestones below keeps only Milestone events
                    // in the same way.
                    foreach( IEventRO ie in sag.Events )
                        if( ie.EventType == eEventType.Meeting )
                            coll.Add( ie );

                }

                return coll;
            }
        }

		/// <summary>
		/// Assemble a collection of Milestone objects
		/// </summary>
		[XmlIgnore]
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public IEventCollectionRO Milestones
		{
			get
			{
				EventCollection coll = new EventCollection();

				foreach( SubActivityGroup sag in this.mSubActivityGroups )
				{
					foreach( IEventRO ie in sag.Events )
						if( ie.EventType == eEventType.Milestone )
							coll.Add( ie );

				}

				return coll;
			}
		}

		/// <summary>
		/// Overridden ToString for screen display
		/// </summary>
		/// <returns>The title of the ActivityGroup</returns>
		public override string ToString() 
		{
			Trace.Write( eTraceLevel.TRACE_ENTRY, "Entry: ActivityGroup.ToString()" );

			Trace.Write( eTraceLevel.TRACE_ENTRY, "Exit: ActivityGroup.ToString()" );

			// The display text is just the title, so it is null when no title is set.
			return this.Title;
		}

		#endregion

		#region UDSO

		/// <summary>
		/// Creation Event for this object defined as a hook for later UDSO updating.
		/// </summary>
		/// <remarks>
		/// This can be used by consumer classes to easily update UDSO counts dependant upon
		/// the existence of specific object types.
		/// </remarks>
		internal void CreateEventFire()
		{
			// The handler is static, so every registered listener is called for every
			// ActivityGroup that fires creation.
			if (OnObjectCreated!=null)
			{
				OnObjectCreated(this,new DataObjectCreatedEventArgs(this));
			}
		}

		[XmlIgnore]
		public static ObjectCreatedEventHandler OnObjectCreated
		{
			get
			{
				return mOnObjectCreated;
			}
			set
			{
				mOnObjectCreated = value;
			}
		}

		/// <summary>
		/// Used by AGS
		/// </summary>
		/// <remarks>
		/// All adds change the object sequence count
		/// </remarks>
		[XmlIgnore]
		[ContextSpecificPasteAttribute(ePasteContext.AGSUDSO, typeof(ActivityGroup))]
		public int ActivityGroupSummaryCurrentUDSO
		{
			get
			{
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Get the property ActivityGroupSummaryCurrentUDSO" );

				return this.mActivityGroupSummaryCurrentUDSO;
			}
            set
            {
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Set the property ActivityGroupsSummaryCurrrentUDSO" );

                int lOldValue = this.mActivityGroupSummaryCurrentUDSO;
				// UpdateUDSOs finds the field by its name through reflection. Renaming
				// mActivityGroupSummaryCurrentUDSO without updating this string makes GetField
				// return null. The stored value is what UpdateUDSOs returns, not necessarily the
				// argument.
				this.mActivityGroupSummaryCurrentUDSO = ProjectDataObjectBase.UpdateUDSOs
					(Interface.Instance.CurrentProject.ActivityGroups,
					this,
					value,
					lOldValue,
					typeof(ActivityGroup).GetField("mActivityGroupSummaryCurrentUDSO", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public),
					"ActivityGroupSummaryCurrentUDSO");

                ChangeEventFire( "ActivityGroupSummaryCurrentUDSO", lOldValue, this.mActivityGroupSummaryCurrentUDSO );
            }
        }

		/// <summary>
		/// Used by AGS
		/// </summary>
		/// <remarks>
		/// Noupdate does not update the object sequence count - used for initial load.
		/// </remarks>
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int ActivityGroupSummaryCurrentUDSONoUpdate
		{
			get
			{
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Get the property ActivityGroupSummaryCurrentUDSONoUpdate" );

				return this.mActivityGroupSummaryCurrentUDSO;
			}
            set
            {
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Set the property ActivityGroupSummaryCurrentUDSONoUpdate" );

                int lOldValue = this.mActivityGroupSummaryCurrentUDSO;
				this.mActivityGroupSummaryCurrentUDSO = value;
                // This stores the value as given without changing other objects' counts. It raises
                // the event under the same name as the updating setter, so listeners cannot tell
                // the two apart.
                ChangeEventFire( "ActivityGroupSummaryCurrentUDSO", lOldValue, value );
            }
        }

		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		private int ActivityGroupSummaryCurrentUDSONoEventsOrUpdate
		{
			get
			{
				return this.mActivityGroupSummaryCurrentUDSO;
			}
			set
			{
				// This writes the field with neither the sequence update nor a change event.
				this.mActivityGroupSummaryCurrentUDSO = value;
			}
		}

		/// <summary>
		/// Used by the AGS
		/// </summary>
		/// <remarks>
		/// Saved sequence number is used for colouring in change rows in the report.  This is independant of
		/// the actual object sequence id.
		/// </remarks>
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int ActivityGroupSummarySavedUDSO
		{
			get
			{
				Trace.Write( eTraceLevel.TRACE_PROPERTIES, "Get the property ActivityGroupSummarySavedUDSO" );

				return this.mActivityGroupSummarySavedUDSO;
			}
            set
            {
                int lOldValue = this.mActivityGroupSummarySavedUDSO;
				this.mActivityGroupSummarySavedUDSO = value;
                ChangeEventFire( "ActivityGroupSummarySavedUDSO", lOldValue, value );
            }
        }

		/// <summary>
		/// Used by ALOT
		/// </summary>
		/// <remarks>
		/// All adds change the object sequence count
		/// </remarks>
		[XmlIgnore]
		[ContextSpecificPasteAttribute(ePasteContext.ALOTUDSO, typeof(ActivityGroup))]
		public int ActionListOverTimeCurrentUDSO
		{
			get
			{
				return this.mActionListOverTimeCurrentUDSO;
			}
            set
            {
                int lOldValue = this.mActionListOverTimeCurrentUDSO;
				// As above, the field name string must match mActionListOverTimeCurrentUDSO for
				// the reflection lookup.
				this.mActionListOverTimeCurrentUDSO = ProjectDataObjectBase.UpdateUDSOs
					(Interface.Instance.CurrentProject.ActivityGroups,
					 this,
					 value,
					 lOldValue,
					 typeof(ActivityGroup).GetField("mActionListOverTimeCurrentUDSO", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public),
					 "ActionListOverTimeCurrentUDSO");

                ChangeEventFire( "ActionListOverTimeCurrentUDSO", lOldValue, this.mActionListOverTimeCurrentUDSO );
            }
        }

		/// <summary>
		/// Used by ALOT
		/// </summary>
		/// <remarks>
		/// No update does not change the object sequence count
		/// </remarks>
		[XmlIgnore]
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int ActionListOverTimeCurrentUDSONoUpdate
		{
			get
			{
				return this.mActionListOverTimeCurrentUDSO;
			}
            set
            {
                int lOldValue = this.mActionListOverTimeCurrentUDSO;
				this.mActionListOverTimeCurrentUDSO = value;
                // This stores the value with no sequence update, and the event uses the updating
                // setter's name.
                ChangeEventFire( "ActionListOverTimeCurrentUDSO", lOldValue, value );
            }
        }

		/// <summary>
		/// Used by ALOT
		/// </summary>
		/// <remarks>
		/// Saved sequence number is used for colouring in change rows in the report.  This is independant of
		/// the actual object sequence id.
		/// </remarks>
		[ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(ActivityGroup))]
		public int ActionListOverTimeSavedUDSO
		{
			get
			{
				return this.mActionListOverTimeSavedUDSO;
			}
            set
            {
                int lOldValue = this.mActionListOverTimeSavedUDSO;
				this.mActionListOverTimeSavedUDSO = value;
				// Setting the saved value also resets the current counter to it, with no sequence
				// update and no separate event for the current counter.
				// ActivityGroupSummarySavedUDSO does not do this.
				this.mActionListOverTimeCurrentUDSO = value;
				ChangeEventFire( "ActionListOverTimeSavedUDSO", lOldValue, value );
            }
        }

		#endregion

		#region Comparer

		/// <summary>
		/// Type-sorted comparer.
		/// </summary>
		/// <param name="obj">The object that will be compared against this one</param>
		/// <returns>An integer that is less than, equal to or greatrer than zero</returns>
		public override int CompareTo(object obj)
		{
			// Groups sort by title only. Two groups with the same title compare equal, and any
			// other argument type throws ArgumentException.
			if( obj is ActivityGroup )
				return this.Title.CompareTo(((ActivityGroup)obj).Title);
			else
				throw new ArgumentException("Object is not an ActivityGroup");
		}

      #endregion

      #region Debug

      [NonSerialized()]
      public static int mInstanceCount = 0;

      #endregion
  }
}
