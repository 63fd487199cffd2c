using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Xml.Serialization;

using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Filters;

using TalraBex.Utils.Trace;
using Trace = TalraBex.Utils.Trace.Trace;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Summary description for TimelineRow.
	/// </summary>
	[Serializable]
	[XmlType("TimelineRow")]
	public class TimelineRow : ProjectDataObjectBase, ITimelineRowRO
	{
		/// <summary>
		/// Instance of the relationship cache used to store bi-directional relationships.
		/// </summary>
		protected static HybridDictionary mRelationshipCache;

		/// <summary>
		/// Event handler used to indicate when an object of this type is created.  Each object of this type sets this member and
		/// the delegate is a static member used by all instances.
		/// </summary>
		[NonSerialized]
		protected static DataObjectBase.ObjectCreatedEventHandler mOnObjectCreated = null;

		/// <summary>
		/// Event handler used to indicate when an object of this type is deleted.  Each object of this type sets this member and
		/// the delegate is a static member used by all instances.
		/// </summary>
		[NonSerialized]
		protected static DataObjectBase.ObjectCreatedEventHandler mOnObjectDeleted = null;

		// Properties
		private int mSortOrder;
		private eTimelineRowType mType;

		//Relationships
		private ProjectDataObjectBase mParent;

		/// <summary>
		/// Creates an empty row.
		/// </summary>
		public TimelineRow()
			: this(Guid.Empty)
		{
		}
		// Relationships
		protected ActivityGroupCollection mMainActivityGroups = null;
		protected ActivityGroupCollection mReviewActivityGroups = null;

		/// <summary>
		/// Constructor for the object.  Each object should only store constructor parameters as local data, and nothing else.
		/// </summary>
		/// <param name="xiGuid"> Guid for this row </param>
		public TimelineRow(Guid xiGuid)
			: base(xiGuid)
		{
			Trace.Write(eTraceLevel.Verbose, "Entering TimelineRow() Constructor");
			// Each row owns two collections tied to different relationship types, and
			// ActivityGroups chooses between them by Type.
			mMainActivityGroups = new ActivityGroupCollection(eRelationship.ActivityGroupHasMainTimelineRow, this);
			mReviewActivityGroups = new ActivityGroupCollection(eRelationship.ActivityGroupHasReviewTimelineRow, this);
			Trace.Write(eTraceLevel.Verbose, "Exiting TimelineRow() Constructor");
		}

		/// <summary>
		/// Virtual read only property to get or set the relationship cache.
		/// </summary>
		protected override HybridDictionary RelationshipCache
		{
			get
			{
				return mRelationshipCache;
			}
			set
			{
				mRelationshipCache = value;
			}
		}

		/// <summary>
		/// Moves a row to the bottom of the project.
		/// </summary>
		public void MoveRowToBottom()
		{
			// This writes the field directly, so unlike the SortOrder setter it raises no change
			// event. Afterwards HighestRowSortOrder returns int.MaxValue, and adding 1 to that
			// wraps to int.MinValue in unchecked code.
			mSortOrder = int.MaxValue;
		}

		/// <summary>
		/// Gets or sets the parent relationship.  Used only for serialisation, so is obsolete,
		/// but cannot be removed due to the presence or previous file versions.
		/// </summary>    
		[Relationship(eRelationship.TimelineRowHasParent, true)]
		[Obsolete]
		protected ProjectDataObjectBase ParentInternal
		{
			get
			{
				return mParent;
			}
			set
			{
				mParent = value;
			}
		}

		/// <summary>
		/// Gets or sets the sort order for this row
		/// </summary>
		public int SortOrder
		{
			get
			{
				return mSortOrder;
			}
			set
			{
				int lOldOrder = mSortOrder;
				mSortOrder = value;
				// A change event is raised only when Type is not eTimelineRowType.Null. The Type
				// setter, by contrast, always raises one.
				if (Type != eTimelineRowType.Null)
				{
					ChangeEventFire("SortOrder", lOldOrder, mSortOrder);
				}
			}
		}

		/// <summary>
		/// Gets or sets the type for this row
		/// </summary>
		public eTimelineRowType Type
		{
			get
			{
				return mType;
			}
			set
			{
				eTimelineRowType lOldType = mType;
				mType = value;
				ChangeEventFire("Type", lOldType, value);
			}
		}

		/// <summary>
		/// Gets or sets the parent for this object.
		/// </summary>
		[XmlIgnore]
		public ProjectDataObjectBase Parent
		{
			get
			{
				return mParent;
			}
			set
			{
				// mParent is not written here. The change goes through UpdateRelationship for
				// eRelationship.TimelineRowHasParent.
				UpdateRelationship(eRelationship.TimelineRowHasParent, value);
			}
		}

		/// <summary>
		/// Read only interface based exposure of the parent object
		/// </summary>
		[XmlIgnore]
		IProjectDataObjectBaseRO ITimelineRowRO.Parent
		{
			get
			{
				return mParent;
			}
		}

		/// <summary>
		/// Gets or sets the timeline activity group collection belonging to this object.  Used only by .NET Remoting, so is obsolete.
		/// </summary>
		[Relationship(eRelationship.ActivityGroupHasMainTimelineRow, false)]
		[Obsolete]
		protected ActivityGroupCollection MainTimelineActivityGroupsInternal
		{
			get
			{
				return mMainActivityGroups;
			}
		}

		/// <summary>
		/// Gets or sets the review activity group collection belonging to this object.  Used only by .NET Remoting, so is obsolete.
		/// </summary>
		[Relationship(eRelationship.ActivityGroupHasReviewTimelineRow, false)]
		[Obsolete]
		protected ActivityGroupCollection ReviewActivityGroupsInternal
		{
			get
			{
				return mReviewActivityGroups;
			}
		}

		/// <summary>
		/// Gets the timeline activity group collection belonging to this object.
		/// </summary>
		[XmlIgnore]
		public IActivityGroupCollectionRO ActivityGroups
		{
			get
			{
				// Only ReviewTimeline rows expose the review collection. Every other type,
				// including ProjectProcess and Null, gets the main collection.
				switch (Type)
				{
					case eTimelineRowType.ReviewTimeline:
						return mReviewActivityGroups;
				}
				return mMainActivityGroups;
			}
		}
		[XmlIgnore]
		IEventCollectionRO ITimelineRowRO.Events
		{
			get
			{
				// A new collection is built on every read, so adding to or removing from it never
				// changes the row. The cost grows with groups times sub-groups times events.
				EventCollection lEventsColl = new EventCollection();
				foreach (ActivityGroup lActGroup in ActivityGroups)
				{
					foreach (SubActivityGroup lSubActivityGroup in lActGroup.SubActivityGroups)
					{
						foreach (Event lEvent in lSubActivityGroup.Events)
						{
							lEventsColl.Add(lEvent);
						}
					}
				}
				return lEventsColl;
			}
		}
		[XmlIgnore]
		IEventCollectionRO ITimelineRowRO.Meetings
		{
			get
			{
				EventCollection lEventsColl = new EventCollection();
				foreach (ActivityGroup lActGroup in ActivityGroups)
				{
					foreach (SubActivityGroup lSubActivityGroup in lActGroup.SubActivityGroups)
					{
						foreach (Event lEvent in lSubActivityGroup.Events)
						{
							if (lEvent.EventType == eEventType.Meeting)
							{
								lEventsColl.Add(lEvent);
							}
						}
					}
				}
				return lEventsColl;
			}
		}
		[XmlIgnore]
		IEventCollectionRO ITimelineRowRO.Milestones
		{
			get
			{
				EventCollection lEventsColl = new EventCollection();
				foreach (ActivityGroup lActGroup in ActivityGroups)
				{
					foreach (SubActivityGroup lSubActivityGroup in lActGroup.SubActivityGroups)
					{
						foreach (Event lEvent in lSubActivityGroup.Events)
						{
							if (lEvent.EventType == eEventType.Milestone)
							{
								lEventsColl.Add(lEvent);
							}
						}
					}
				}
				return lEventsColl;
			}
		}

		/// <summary>
		/// Internal method used to fire the OnObjectCreated event handler.  This should *NOT* be called directly, as events are
		/// fired from the relevant UpdateRelationship method.
		/// </summary>
		internal void CreateEventFire()
		{
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		#region Overrides

		/// <summary>
		/// Overrides the base DestroeyEventFire method to deal with the OnObjectDeleted event handler.  Don't call this directly.
		/// </summary>
		protected override void DestroyEventFire()
		{
			if (OnObjectDeleted != null)
			{
				OnObjectDeleted(this, new DataObjectCreatedEventArgs(this));
			}
			base.DestroyEventFire();
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Static property used to get or set the static event handler used for this particular object type.
		/// </summary>
		[XmlIgnore]
		public static DataObjectBase.ObjectCreatedEventHandler OnObjectCreated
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
		/// Static property used to get or set the static event handler used for this particular object type.
		/// </summary>
		[XmlIgnore]
		public static DataObjectBase.ObjectCreatedEventHandler OnObjectDeleted
		{
			get
			{
				return mOnObjectDeleted;
			}
			set
			{
				mOnObjectDeleted = value;
			}
		}

		#endregion

		#region Static methods
		/// <summary>
		/// Gets the timeline row of the given event or activity group.
		/// </summary>
		/// <param name="xiObject"></param>
		/// <returns></returns>
		public static ITimelineRowRO TimelineRowFromObject(IProjectDataObjectBaseRO xiObject)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: lTimelineRowRO");
			ITimelineRowRO lRetVal = null;

			// An event resolves through its sub-group and then its activity group, and gives null
			// if either link is missing. An activity group gives its main TimelineRow, never its
			// review row. Any other object gives null.
			if (xiObject is IEventRO)
			{
				IEventRO lTmpEvent = xiObject as IEventRO;
				if (lTmpEvent.SubActivityGroup != null && lTmpEvent.SubActivityGroup.ActivityGroup != null)
				{
					lRetVal = lTmpEvent.SubActivityGroup.ActivityGroup.TimelineRow;
				}
			}
			else if (xiObject is IActivityGroupRO)
			{
				lRetVal = ((IActivityGroupRO)xiObject).TimelineRow;
			}
			Trace.Write(eTraceLevel.Verbose, "Exit: lTimelineRowRO");
			return lRetVal;
		}
		/// <summary>
		/// Finds the first row which is available to fit the given criteria
		/// </summary>
		/// <param name="xiActivityGroup">Activity Group to fit in</param>
		/// <param name="xiUnhiddenGroups"> Any hidden activity groups to treat as unhidden in the collisions detection </param>
		/// <param name="xiRowType">Row type to fit in. Should be eTimelineRowType.MainTimeline or eTimelineRowType.ReviewTimeline</param>
		/// <returns></returns>
		public static ITimelineRowRO FirstAvailableRow(IActivityGroupRO xiActivityGroup, IActivityGroupCollectionRO xiUnhiddenGroups, eTimelineRowType xiRowType)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: TimlineRow.FirstAvailableRow()");
			ITimelineRowRO lRetVal = null;

			DateTime lStart = xiActivityGroup.StartDate;
			DateTime lEnd = xiActivityGroup.EndDate;

			ITimelineRowRO lCurrentRow = null;

			if (xiRowType == eTimelineRowType.MainTimeline)
			{
				lCurrentRow = xiActivityGroup.TimelineRow;
			}
			else if (xiRowType == eTimelineRowType.ReviewTimeline)
			{
				lCurrentRow = xiActivityGroup.TimelineReviewRow;
			}
			else
			{
				// Debug.Assert only stops debug builds. Release builds return null here without
				// any message.
				Debug.Assert(false, "Tried to fit an activity group into a row that wasn't a main timeline row or a review row");
				return null;
			}

			lRetVal = FirstAvailableRow(lStart, lEnd, lCurrentRow, xiUnhiddenGroups, xiActivityGroup, xiRowType, null);

			Trace.Write(eTraceLevel.Verbose, "Exit: TimlineRow.FirstAvailableRow()");
			return lRetVal;
		}

		/// <summary>
		/// Finds the first row which is available to fit the given criteria
		/// </summary>
		/// <param name="xiStart">Start date to fit in</param>
		/// <param name="xiEnd">End date to fit in</param>
		/// <param name="xiCurrentRow">Row to start looking (usually the row that the activiy group is built into)</param>
		/// <param name="xiUnhiddenGroups"> Any hidden activity groups to treat as unhidden in the collisions detection</param>
		/// <param name="xiActivityGroup">Activity Group to exclude from collisions detection (usually the activity group object we are moving)</param>
		/// <param name="xiRowType">Row type to fit in. Should be eTimelineRowType.MainTimeline or eTimelineRowType.ReviewTimeline</param>
		/// <param name="xiRowsToIgnore">An array of timeline rows to be treated as not existing when determining if a row will fit</param>
		/// <returns></returns>
		public static ITimelineRowRO FirstAvailableRow(DateTime xiStart, DateTime xiEnd, ITimelineRowRO xiCurrentRow, IActivityGroupCollectionRO xiUnhiddenGroups,
			IActivityGroupRO xiActivityGroup, eTimelineRowType xiRowType, ITimelineRowRO[] xiRowsToIgnore)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: TimelineRow.FirstAvailableRow");

			ITimelineRowRO lRetVal = null;
			bool lNeedToCreateRow = false;
			//start at the current row, and descend to the lowest numbered row for the currently viewed timeline row, to find a free row
			ITimelineRowRO lTimelineRow = xiCurrentRow;

			ArrayList lIgnoreRows = new ArrayList();
			if (xiRowsToIgnore != null)
			{
				lIgnoreRows = new ArrayList(xiRowsToIgnore);
			}
			// With no current row, the search starts from the first row of the requested type, in
			// SortOrderComparer(false) order, that is not in the ignore list.
			if (lTimelineRow == null)
			{
				if (Interface.Instance.CurrentProject.TimelineRows.Count == 0)
				{
					// When a new row is needed, the method returns null and does not create a row.
					// Null is also returned when no existing row fits.
					lNeedToCreateRow = true;
				}
				else
				{
					ITimelineRowCollectionRO lRows = Interface.Instance.CurrentProject.TimelineRows.Sort(new SortOrderComparer(false));
					PropertyInfo lRowType = typeof(TimelineRow).GetProperty("Type");
					lRows = lRows.Filter(new TalraBexCollectionFilter(new GenericPropertyFilter(lRowType, xiRowType, GenericPropertyFilter.eFilterType.Equals)));
					if (lRows.Count == 0)
					{
						lNeedToCreateRow = true;
					}
					else
					{
						foreach (ITimelineRowRO lRow in lRows)
						{
							if (!lIgnoreRows.Contains(lRow))
							{
								lTimelineRow = lRow;
								break;
							}
						}
						if (lTimelineRow == null)
						{
							lNeedToCreateRow = true;
						}
					}
				}
			}
			// The current row comes from the caller and is not checked against xiRowsToIgnore.
			if (!lNeedToCreateRow)
			{
				// The starting row is accepted only if it fits and is also of the requested type.
				// Otherwise every row of that type is scanned.
				if (CheckOverlapForActivityGroup(lTimelineRow, xiStart, xiEnd, xiUnhiddenGroups, xiActivityGroup) && lTimelineRow.Type == xiRowType)
				{
					lRetVal = lTimelineRow;
				}
				else
				{
					//Check all the other rows, in order of sort order. It *should* have already been sorted on sort order,
					//on insertion into the collection. Do the checking, until all of the lower order rows are come across.
					eTimelineRowType lLookingForRowType = xiRowType;
					if (lTimelineRow.Type == eTimelineRowType.ProjectProcess)
					{
						lLookingForRowType = xiRowType;
					}

					int lCurrentOrder = lTimelineRow.SortOrder;
					foreach (ITimelineRowRO lRow in Interface.Instance.CurrentProject.TimelineRows)
					{
						if (lRow.Type == lLookingForRowType)
						{
							// The chosen row is the fitting row with the smallest sort order above
							// the current one. If there is none, it is the fitting row with the
							// largest sort order at or below the current one. For example, with
							// current order 5 and fitting rows 2, 7 and 9, the result is 7. With
							// only 2 and 4 fitting, it is 4.
							if (lRetVal == null || (lRow.SortOrder > lRetVal.SortOrder && lRetVal.SortOrder < lCurrentOrder)
								|| (lRow.SortOrder < lRetVal.SortOrder && lRow.SortOrder > lCurrentOrder))
							{
								if (!lIgnoreRows.Contains(lRow))
								{
									if (CheckOverlapForActivityGroup(lRow, xiStart, xiEnd, xiUnhiddenGroups, xiActivityGroup))
									{
										lRetVal = lRow;
									}
								}
							}
						}
					}
				}
			}
			Trace.Write(eTraceLevel.Verbose, "Exit : TimelineHelper.FirstAvailableRow()");
			return lRetVal;
		}

		/// <summary>
		/// Checks if a timeline row has any overlaps (if it has the activity groups in that row overlap the one with the given dates and
		/// no actual collision will occur if you try to move or save the activty group into the row)
		/// </summary>
		/// <param name="xiRow">Row to check for overlaps</param>
		/// <param name="xiStart">Start date of activity group to fit in</param>
		/// <param name="xiEnd">End date of activity group to fit in</param>
		/// <param name="xiUnhiddenGroups">Any hidden activity groups to treat as unhidden in the collisions detection</param>
		/// <param name="xiActivityGroup">Activity Group to exclude from collisions detection (usually the activity group object we are moving)</param>
		/// <returns></returns>
		public static bool CheckOverlapForActivityGroup(ITimelineRowRO xiRow, DateTime xiStart, DateTime xiEnd, IActivityGroupCollectionRO xiUnhiddenGroups, IActivityGroupRO xiActivityGroup)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: TimelineRow.CheckOverlapForActivityGroup()");
			bool lRetVal = true;
			foreach (IActivityGroupRO lActivityGroup in xiRow.ActivityGroups)
			{
				// Hidden groups are ignored unless they are listed in xiUnhiddenGroups. A row with
				// no visible groups always fits.
				if (lActivityGroup.TimelineHidden == false || (xiUnhiddenGroups != null && xiUnhiddenGroups.Contains(lActivityGroup)))
				{
					// Two groups collide unless the new one ends on or before the existing start,
					// or starts on or after the existing end, so touching edges are allowed. For
					// example, against an existing group from 10 to 20, a group from 20 to 25
					// fits, but one from 19 to 25 collides.
					if (lActivityGroup != xiActivityGroup && !(((xiStart < lActivityGroup.StartDate) && (xiEnd <= lActivityGroup.StartDate))
						|| ((xiEnd > lActivityGroup.EndDate) && (xiStart >= lActivityGroup.EndDate))))
					{
						lRetVal = false;
						break;
					}
				}

			}
			Trace.Write(eTraceLevel.Verbose, "Exit : TimelineRow.CheckOverlapForActivityGroup()");
			return lRetVal;
		}

		/// <summary>
		/// Determines the highest row number in the given project
		/// </summary>
		/// <param name="xiProject"></param>
		/// <returns></returns>
		public static int HighestRowSortOrder(IProjectRO xiProject)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: TimelineRow.HighestRowSortOrder()");
			ITimelineRowCollectionRO lRows = xiProject.TimelineRows;
			// The search starts at 0, so an empty project, or one where every sort order is
			// negative, gives 0.
			int lRetVal = 0;
			foreach (ITimelineRowRO lRow in lRows)
			{
				if (lRow.SortOrder > lRetVal)
				{
					lRetVal = lRow.SortOrder;
				}
			}
			Trace.Write(eTraceLevel.Verbose, "Exit: TimelineRow.HighestRowSortOrder()");
			return lRetVal;
		}
		/// <summary>
		/// Determines the highest row number in the current project
		/// </summary>
		/// <returns></returns>
		public static int HighestRowSortOrder()
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: TimelineRow.HighestRowSortOrder()");
			Trace.Write(eTraceLevel.Verbose, "Exit: TimelineRow.HighestRowSortOrder()");
			return HighestRowSortOrder(Interface.Instance.CurrentProject);
		}
		#endregion
		/// <summary>
		/// Rows are ordered by SortOrder alone, so rows with equal sort orders compare as equal. A
		/// null argument or any object that is not a TimelineRow throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is TimelineRow)
			{
				TimelineRow objCompare = (TimelineRow)obj;
				return this.SortOrder.CompareTo(objCompare.SortOrder);
			}
			else
			{
				throw new ArgumentException("Object is not an TimelineRow");
			}
		}

	}
}
