/*
 * Models one dated project item (an action, meeting or milestone) with its status, colour,
 * priority, dates, bullets, responsible contact, email-export records and UDSO ordering values.
 * Most setters store the new value and then call ChangeEventFire with the old and new values;
 * links to other objects go through UpdateRelationship. The event type and status are kept
 * consistent: the EventType setter resets an invalid status, but not while a project is loading,
 * so UpdateStatusAfterLoad must be called once loading ends. Changing DueDate reports the affected
 * date range to the current project. The UDSO setters renumber sibling events through UpdateUDSOs,
 * and an activity-group-detail value set before the event has a sub activity group is cached and
 * applied when one is assigned.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Xml.Serialization;

using TalraBex.ConfigLibrary;
using TalraBex.Language;
using TalraBex.Common;
using TalraBex.Common.Exceptions;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;
using TalraBex.Common.Email;

namespace TalraBex.DataModel.Objects
{
	#region class Event

	/// <summary>
	/// Serializable data object; fields marked NonSerialized start at their default values after
	/// deserialization rather than at the values the constructor sets.
	/// </summary>
	[System.Serializable]
	public class Event : ProjectDataObjectBase, IEventRO
	{
		/// <summary>
		/// The `new` modifier gives Event its own static cache, separate from the base class field.
		/// It is shared by every Event instance and reached through the RelationshipCache override.
		/// </summary>
		protected new static HybridDictionary mRelationshipCache;
		/// <summary>
		/// A static, non-serialized handler shared by all events. It is raised only when
		/// CreateEventFire is called, not by the constructor.
		/// </summary>
		[NonSerialized] protected static ObjectCreatedEventHandler mOnObjectCreated = null;

		/// <summary>
		/// The DueDate setter stores only the date part and raises it to at least GlobalMinDate.
		/// DueDateString and DueDateUTC write this field directly, with no change event.
		/// </summary>
		protected DateTime mDueDate;
		/// <summary>
		/// Same storage rules as mDueDate. GlobalMinDate here means that no baseline is set, which
		/// Slippage and BaselineDueDateString rely on.
		/// </summary>
		protected DateTime mBaselineDueDate;
		protected eStatus mStatus;
		protected eColour mStatusColour;
		protected ePriority mPriority;
		protected ePerformance mPerformance;
		/// <summary>
		/// The value Null means the type has not yet been set; the EventType setter does not reset
		/// the status when it changes from Null.
		/// </summary>
		protected eEventType mEventType;
		protected bool mMultiDay;
		protected bool mIncludeOnStatusReports;
		protected DateTime mCreationDate;
		protected DateTime mModifiedDate;

		/// <summary>
		/// The resolved contact object. While it is null, ResponsibleContact falls back to the sub
		/// activity group's contact and ResponsibleContactId falls back to mResponsibleContactId.
		/// </summary>
		protected Contact mResponsibleContact;
		protected int mResponsibleContactId;

		protected string mInvolved;
		protected string mComment;
		protected string mBudget;
		protected BulletCollection mBullets;

		/// <summary>
		/// Keyed by the email-integration user identifier; each entry holds that user's exported
		/// item entry id. CurrentUserEntryID reads it.
		/// </summary>
		protected TalraBexNameValueCollection mExportEntryIDs;
		/// <summary>
		/// The user identifiers this event has been exported for. ExportedToOutlook checks whether
		/// the current user is among them.
		/// </summary>
		protected string[] mAddressesExportedTo;
	
		[NonSerialized] protected SubActivityGroup mSubActivityGroup;

		protected bool mTimelineHidden;
		protected bool mActionListHidden;
		protected bool mActionListOverTimeHidden;
		protected bool mActivityGroupDetailHidden;
		protected bool mDeselectedInLastReport;

		/// <summary>
		/// The UDSO fields for the activity-group-detail view. The current value starts at mId. The
		/// cached value holds a value that was requested while there was no sub activity group;
		/// int.MaxValue means none is pending.
		/// </summary>
		[NonSerialized] protected int mActivityGroupDetailCurrentUDSO;
		protected int mActivityGroupDetailCachedUDSO = int.MaxValue;
		protected int mActivityGroupDetailSavedUDSO;
		/// <summary>
		/// The action-list UDSO fields. They are not serialized, so they are set again by the
		/// constructor or by callers.
		/// </summary>
		[NonSerialized] protected int mActionListCurrentUDSO;
		[NonSerialized] protected int mActionListSavedUDSO;

		protected string mAdditional1;
		protected string mAdditional2;
		protected string mAdditional3;

		/// <summary>
		/// Constructor, initialise lists and strings to empty, give the object a unique id
		/// </summary>
		public Event() : this(Guid.Empty)
		{}

		/// <summary>
		/// Constructor.  Initialises some event defaults.
		/// </summary>
		/// <param name="xiGuid">Id of the object being loaded</param>
		public Event(Guid xiGuid) : base( xiGuid )
		{
			// Tracing brackets the constructor body, matching the trace written on exit.
			Trace.Write(eTraceLevel.INFORMATION, "Entering Event() Constructor");

			// Increment this Class's instance counter (refer to destructor)
			mInstanceCount++;

			// The collection is bound to this event through the BulletHasParent relationship, so
			// the Description property can find and re-parent bullets within it.
			mBullets = new BulletCollection(eRelationship.BulletHasParent, this);
			// This runs after the base constructor, so it uses the mId that the base has already
			// set. Each new event therefore starts ordered by its id.
			mActionListCurrentUDSO = mId;
			// int.MaxValue marks "no saved order yet" for both saved UDSO values.
			mActionListSavedUDSO   = int.MaxValue;
			mActivityGroupDetailCurrentUDSO = mId;
			mActivityGroupDetailSavedUDSO   = int.MaxValue;

			// Set the event's priority, status etc to the default
			mPriority		= ePriority.PriorityThree;
			mPerformance	= ePerformance.None;
			mStatus			= eStatus.NotStarted;
			mStatusColour	= eColour.Green;

			// Local wall-clock time of construction. Loading may overwrite it later through the
			// CreationDate setter.
			mCreationDate = System.DateTime.Now;

			// Initialise the arraylist which records what Outlook storeids/entryidss the event has been
			// exported to
			mAddressesExportedTo = new string[0];
			mExportEntryIDs = new TalraBexNameValueCollection();

			Trace.Write(eTraceLevel.INFORMATION, "Exiting Event() Constructor");
		}

		#region Post-load update

		/// <summary>
		/// Update the event status after load if required
		/// </summary>
		public void UpdateStatusAfterLoad()
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.UpdateStatusAfterLoad()");

			// Only a status that is invalid for the type is converted. For example, a loaded
			// Milestone with Completed becomes Achieved, and a Meeting with InProgress becomes
			// Scheduled. If no mapping exists, CorrespondingStatusForEventType returns Null and
			// the status is left as it was. The write goes straight to mStatus, so no change event
			// fires.
			if (!StatusValidForEventType(mStatus, mEventType))
			{
				eStatus correspondingStatus = CorrespondingStatusForEventType(mStatus, mEventType);
				if (correspondingStatus != eStatus.Null)
				{
					mStatus = correspondingStatus;
				}
			}

			Trace.Write(eTraceLevel.INFORMATION, "Exit : Event.UpdateStatusAfterLoad()");
		}

		#endregion

		#region Relationship Cached Properties

		/// <summary>
		/// Routes the base class's cache access to the Event-only static field, so relationship
		/// lookups for events never share the base dictionary.
		/// </summary>
		protected override HybridDictionary RelationshipCache
		{
			get
			{
				return Event.mRelationshipCache;
			}
			set
			{
				Event.mRelationshipCache = value;
			}
		}

		#endregion

		#region Properties

        /// <summary>
        /// Exposes mBullets under the BulletHasParent relationship attribute. Paste ignores it, and
        /// it writes the field with no change event.
        /// </summary>
        [Obsolete, ContextSpecificPaste(ePasteContext.Ignore, typeof(Event)), Relationship(eRelationship.BulletHasParent, false)]
		protected BulletCollection BulletsInternal
		{
			get { Trace.Write(eTraceLevel.VERYHIGH, "Get the property BulletsInternal"); return mBullets; }
			set { Trace.Write(eTraceLevel.VERBOSE, "Set the property BulletsInternal"); mBullets = value; }
		}

		/// <summary>
		/// Read-only reference: callers change the collection's contents, never replace it.
		/// </summary>
		public BulletCollection Bullets
		{
			get { Trace.Write(eTraceLevel.VERYHIGH, "Get the property Bullets"); return mBullets; }
		}

		public string Comment
		{
			get { return mComment; }
			// Every simple setter in this class follows the same pattern: capture the old value,
			// assign, then call ChangeEventFire with the old and new values. No equality check is
			// made first.
			set { string before = mComment; mComment = value; ChangeEventFire("Comment", before, value); }
		}
	
		public string Additional1
		{
			get { return mAdditional1; }
			set { string before = mAdditional1; mAdditional1 = value; ChangeEventFire("Additional1", before, value); }
		}

		public string Additional2
		{
			get { return mAdditional2; }
			set { string before = mAdditional2; mAdditional2 = value; ChangeEventFire("Additional2", before, value); }
		}

		public string Additional3
		{
			get { return mAdditional3; }
			set { string before = mAdditional3; mAdditional3 = value; ChangeEventFire("Additional3", before, value); }
		}

		public string Budget
		{
			get { return mBudget; }
			set { string before = mBudget; mBudget = value; ChangeEventFire("Budget", before, value); }
		}

		/// <summary>
		/// The getter always returns -1. The setter takes a Windows file time. Negative values are
		/// ignored, and 0 clears the date to GlobalMinDate. There is no change event and no project
		/// notification.
		/// </summary>
		public long DueDateUTC
		{
			// For now, always use local time
			get { return -1; }
			set
			{
				if (value >= 0)
				{
					if (value == 0)
					{
						mDueDate = DateFormat.GlobalMinDate;
					}
					else
					{
						// Convert from UTC timestamp to a local DateTime object
						// and floor the DateTime to a configured granularity,
						// subject to the "hour rule" so that synchronised events
						// after midday are treated as being due on the next day.
						DateTime localDueDate = DateTime.FromFileTimeUtc(value);
						// FromFileTimeUtc returns a UTC-kind DateTime, so this hour test uses UTC
						// clock values. For example, 13:00 has Hour 13, which is greater than 12,
						// so the next day is stored. At 12:59 Hour is 12, so the same day is kept.
						if (localDueDate.Hour > 12)
						{
							mDueDate = localDueDate.AddDays(1).Date;
						}
						else
						{
							mDueDate = localDueDate.Date;
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the base class string conversions and bypasses the DueDate setter: no truncation,
		/// clamping, project notification or change event.
		/// </summary>
		public string DueDateString
		{
			get { return StringFromDateTime(mDueDate); }
			set { mDueDate = DateTimeFromString(value); }
		}

        [ContextSpecificPaste(ePasteContext.DueDate, typeof(Event))]
		public DateTime DueDate
		{
            get { return mDueDate; }
			set
			{
				DateTime before = mDueDate;

				// Any value at or before GlobalMinDate is clamped to it. Otherwise the time of day
				// is dropped, so 5 Mar 15:30 is stored as 5 Mar.
				if (value <= DateFormat.GlobalMinDate)
				{
					mDueDate = DateFormat.GlobalMinDate.Date;
				}
				else
				{
					mDueDate = value.Date;
				}

                // The project is told only when one is open, it is not loading, and the new value
                // is a real date. Clearing the date therefore sends no notification.
                if (Interface.Instance.CurrentProject != null &&
                    !Interface.Instance.LoadingProjectFlag &&
                    value > DateFormat.GlobalMinDate)
                {
                    // If the date moved earlier, or there was no previous date, the range passed
                    // is (old, new). Otherwise the range end is one day past the new date. For
                    // example, moving from 10 Mar to 15 Mar passes (10 Mar, 16 Mar), and an
                    // unchanged 10 Mar passes (10 Mar, 11 Mar).
                    if (mDueDate < before || before <= DateFormat.GlobalMinDate)
                    {
                        Interface.Instance.CurrentProject.ChildObjectDatesChanged(before, mDueDate);
                    }
                    else
                    {
                        Interface.Instance.CurrentProject.ChildObjectDatesChanged(before, mDueDate.AddDays(1));
                    }
                }

				// Fires with the stored, truncated value even when the project notification was
				// skipped.
				ChangeEventFire("DueDate", before, mDueDate);
			}
		}

        /// <summary>
        /// Backs the EventHasResponsibleContact relationship. It writes the field with no change
        /// event, and paste ignores it.
        /// </summary>
        [Obsolete, ContextSpecificPaste(ePasteContext.Ignore, typeof(Event)), Relationship(eRelationship.EventHasResponsibleContact, false)]
        protected Contact ResponsibleContactInternal
		{
			get { return mResponsibleContact; }
			set { mResponsibleContact = value; }
		}

        [XmlIgnore, PasteToExistingObject(true)]
		public Contact ResponsibleContact
		{
            get
            {
                // Falls back to the sub activity group's contact, cast to Contact, when this event
                // has none of its own. It returns null only when neither exists.
                return mResponsibleContact != null ?
                    mResponsibleContact :
                    this.SubActivityGroup != null ?
                        (Contact)this.SubActivityGroup.ResponsibleContact :
                        null;
            }

            // The setter goes through UpdateRelationship rather than writing mResponsibleContact,
            // so relationship bookkeeping stays in step. The getter may still return an inherited
            // contact afterwards.
            set { UpdateRelationship(eRelationship.EventHasResponsibleContact, value); }
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public int ResponsibleContactId
		{
			get
			{
				// Prefers the live contact's Id. The setter changes only the stored id, which the
				// getter ignores while a contact object is attached.
				return mResponsibleContact != null ?
					mResponsibleContact.Id :
					mResponsibleContactId;
			}
			set
			{
				mResponsibleContactId = value;
			}
		}

		public string Involved
		{
			get { return mInvolved; }
			set { string before = mInvolved; mInvolved = value; ChangeEventFire("Involved", before, value); }
		}

        [ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public DateTime BaselineDueDate
		{
			get { return mBaselineDueDate; }
			set
			{
				DateTime before = mBaselineDueDate;

				// Same clamping and truncation as DueDate, but no project is notified.
				if (value <= DateFormat.GlobalMinDate)
				{
					mBaselineDueDate = DateFormat.GlobalMinDate.Date;
				}
				else
				{
					mBaselineDueDate = value.Date;
				}

				ChangeEventFire("BaselineDueDate", before, mBaselineDueDate);
			}
		}

		/// <summary>
		/// Same file-time conversion and UTC hour rule as DueDateUTC: -1 from the getter, negatives
		/// ignored, and 0 clears to GlobalMinDate.
		/// </summary>
		public long BaselineDueDateUTC
		{
			// For now, always use local time
			get { return -1; }
			set
			{
				if (value >= 0)
				{
					if (value == 0)
					{
						mBaselineDueDate = DateFormat.GlobalMinDate;
					}
					else
					{
						// Convert from UTC timestamp to a local DateTime object
						// and floor the DateTime to a configured granularity,
						// subject to the "hour rule" so that synchronised events
						// after midday are treated as being due on the next day.
						DateTime localBaselineDueDate = DateTime.FromFileTimeUtc(value);
						if (localBaselineDueDate.Hour > 12)
						{
							mBaselineDueDate = localBaselineDueDate.AddDays(1).Date;
						}
						else
						{
							mBaselineDueDate = localBaselineDueDate.Date;
						}
					}
				}
			}
		}
	
		public string BaselineDueDateString
		{
			// Returns "" only for dates strictly before GlobalMinDate. A baseline cleared to
			// exactly GlobalMinDate is therefore still formatted.
			get { return mBaselineDueDate < TalraBex.Common.DateFormat.GlobalMinDate ?
				"" : StringFromDateTime(mBaselineDueDate); }
			// A null or empty string clears the baseline to GlobalMinDate. Any other string is
			// parsed by the base class helper, with no change event.
			set { if ((value == null) || value.Equals("")) { mBaselineDueDate = TalraBex.Common.DateFormat.GlobalMinDate; } else { mBaselineDueDate = DateTimeFromString(value); } }
		}

		public eStatus Status
		{
			get { return mStatus; }
			// This setter does not check the value against the event type; only EventType and
			// UpdateStatusAfterLoad enforce validity.
			set { eStatus before = mStatus; mStatus = value; ChangeEventFire("Status", before, value); }
		}

		[XmlIgnore]
		public EventStatus StatusText
		{
			// Wraps the status through EventStatus.GetEventStatus. The setter goes through Status,
			// so a change event still fires.
			get { return EventStatus.GetEventStatus(mStatus); }
			set { this.Status = value.Status; }
		}

		public ePriority Priority
		{
			get { return mPriority; }
			set { ePriority before = mPriority; mPriority = value; ChangeEventFire("Priority", before, value); }
		}

		public ePerformance Performance
		{
			get { return mPerformance; }
			set { ePerformance before = mPerformance; mPerformance = value; ChangeEventFire("Performance", before, value); }
		}

		[XmlIgnore]
		public StatusAndColour StatusAndColour
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Get the property StatusAndColour");
				// Builds a new pair on every read, so changing the returned object does not change
				// the event.
				return new StatusAndColour(mStatus, mStatusColour);
			}
			set	// Uses its members to set the member variables, hence no change event.
			{
				// Two separate change events fire, first for Status and then for StatusColour.
				this.Status = value.Status;
				this.StatusColour = value.StatusColour;
			}
		}

        [ContextSpecificPaste(ePasteContext.Hidden, typeof(Event))]
		public bool TimelineHidden
		{
			get { return mTimelineHidden; }
			set { bool before = mTimelineHidden; mTimelineHidden = value; ChangeEventFire("TimelineHidden", before, value); }
		}

		[XmlIgnore]
		public ActivityGroupTimelineOrder TimelineRowOrder
		{
			get
			{
				// There are three cases. In a ProjectProcess group, the order is (int.MinValue,
				// DueDate). In any other group, the group's own TimelineRowOrder is used. With no
				// group, the order is (int.MaxValue, DueDate).
				return mSubActivityGroup != null && 
					mSubActivityGroup.ActivityGroup != null &&
					mSubActivityGroup.ActivityGroup.Type == eActivityGroupType.ProjectProcess ?
					new ActivityGroupTimelineOrder(
					int.MinValue, DueDate) :
					mSubActivityGroup != null && mSubActivityGroup.ActivityGroup != null ?
					mSubActivityGroup.ActivityGroup.TimelineRowOrder :
					new ActivityGroupTimelineOrder(
					int.MaxValue, DueDate);
			}
		}

		public eColour StatusColour
		{
			get { return mStatusColour; }
			set { eColour before = mStatusColour; mStatusColour = value; ChangeEventFire("StatusColour", before, value); }
		}

		public eEventType EventType
		{
			get { return mEventType; }
			set
			{
				eEventType before = mEventType;
				mEventType = value;
				
				// The status is reset only on a real change from a set type, outside loading, when
				// the current status is invalid for the new type. For example, an Action with
				// InProgress changed to Milestone becomes NotYetAchieved. The default status is
				// used rather than the corresponding one, so a Completed Action also becomes
				// NotYetAchieved.
				if (before != value && before != eEventType.Null && !Interface.Instance.LoadingProjectFlag &&
					!StatusValidForEventType(mStatus, value))
				{
					// Writes the field directly, so only the EventType change event fires, not a
					// Status event.
					mStatus = DefaultEventStatusForEventType(value).Status;
				}
				
				ChangeEventFire("EventType", before, value);
			}
		}

		public bool MultiDay
		{
			get { return mMultiDay; }
			set { bool before = mMultiDay; mMultiDay = value; ChangeEventFire("MultiDay", before, value); }
		}

		public bool IncludeOnStatusReports
		{
			get { return mIncludeOnStatusReports; }
			set { bool before = mIncludeOnStatusReports; mIncludeOnStatusReports = value; ChangeEventFire("IncludeOnStatusReports", before, value); }
		}

		public DateTime CreationDate
		{
			get
			{
				Trace.Write(eTraceLevel.VERYHIGH, "Get the property CreationDate");
				return mCreationDate;
			}
			set
			{
				Trace.Write(eTraceLevel.VERBOSE, "Set the property CreationDate");
				DateTime before = mCreationDate;
				mCreationDate = value;
				ChangeEventFire("CreationDate", before, value);
			}
		}

		public DateTime ModifiedDate
		{
			get { return this.mModifiedDate; }
			set { DateTime before = mModifiedDate; this.mModifiedDate = value; ChangeEventFire("ModifiedDate", before, value); }
		}

		[XmlIgnore]
        [ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public bool ExportedToOutlook
		{
			get
			{
				// True only if the current email-integration user identifier is in the array; a
				// null array gives false.
				bool outcome = false;
				if(mAddressesExportedTo != null)
				{
					foreach(string id in mAddressesExportedTo)
					{
						if(id == EmailIntegrationManager.Instance.UserIdentifier)
						{
							outcome = true;
							break;
						}
					}
				}
				return outcome;
			}
		}

		/// <summary>
		/// The Outlook Store IDs that the event has been exported to
		/// </summary>
        [ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public string[] AddressesExportedTo
		{
			get { return mAddressesExportedTo; }
			set
			{ 
				// A shorter new array is taken to mean the current user was removed, so that
				// user's exported item is deleted by entry id before the new array is stored.
				// While an array is stored, value must not be null, because its Length is read.
				if(mAddressesExportedTo != null)
				{
					if(mAddressesExportedTo.Length > value.Length)
					{
						// If we are removing one, has to be the current user
						// remove from outlook
						EmailIntegrationManager.Instance.DeleteItemByID(this.CurrentUserEntryID);
					}
				}
				string[] before = mAddressesExportedTo;
				mAddressesExportedTo = value;
				ChangeEventFire("AddressesExportedTo", before, value);
			}
		}

		/// <summary>
		/// The Outlook Entry IDs that the event has been exported to
		/// </summary>
        [ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public TalraBexNameValueCollection ExportEntryIDs
		{
			get { return mExportEntryIDs; }
			// The change event is raised under a name other than this property's own, so listeners
			// must match that name.
			set { TalraBexNameValueCollection before = mExportEntryIDs;
				mExportEntryIDs = value; ChangeEventFire("OutlookExportEntryID", before, value); }
		}

		/// <summary>Returns the entry ID for this user if the event
		/// has been exported.  Returns null if this event hasn't been
		/// exported by this user.
		/// </summary>
		public string CurrentUserEntryID
		{
			get
			{
				// Null when the collection is null or holds no entry for the current user.
				string outcome = null;
				if(mExportEntryIDs != null)
				{
					if(mExportEntryIDs.ContainsKey(EmailIntegrationManager.Instance.UserIdentifier))
					{
						outcome = mExportEntryIDs[EmailIntegrationManager.Instance.UserIdentifier];
					}
				}
				return outcome;
			}
		}

		/// <summary>
		/// Note that you would expect this property to be ePasteContext.Groups,
		/// but as the Event is being *re-pasted as subevent of an activity
		/// group, we need to overwrite the old activity, rather than using
		/// the new one.  This property has a spurious relationship to prevent
		/// SubActivityGroup members from being deleted when the Event
		/// containing them is copied.
		/// </summary>
        [Obsolete, ContextSpecificPaste(ePasteContext.Ignore, typeof(Event)), Relationship(eRelationship.EventHasSubActivityGroup, true)]
		protected SubActivityGroup SubActivityGroupInternal
		{
			get { return mSubActivityGroup; }
			set { mSubActivityGroup = value; }
		}

		[XmlIgnore]
		public Bullet Description
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATION, "Get the property Description");
				// Picks the Description-type bullets from mBullets. It asserts there is at most
				// one, then returns the first or null.
				Bullet returnBullet = null;
				IBulletCollectionRO tempBullets =
					Bullet.SubsetFromCollection(mBullets, eBulletType.Description);
				
				System.Diagnostics.Debug.Assert(tempBullets.Count <= 1);
				if (tempBullets.Count > 0)
				{
					returnBullet = tempBullets[0] as Bullet;
				}
				return returnBullet;
			}
			set
			{
				Trace.Write(eTraceLevel.INFORMATION, "Set the property Description");
				// Find all existing descriptions and null them
				ArrayList theBullets = new ArrayList(mBullets);
				foreach (Bullet tempBullet in theBullets)
				{
					if (tempBullet.Type == eBulletType.Description && tempBullet != value)
					{
						tempBullet.UpdateRelationship(eRelationship.BulletHasParent, null);
					}
				}

				// Add the description
				if (value != null)
				{
					// The passed bullet is kept if it is already the description, because the loop
					// skips it.
					System.Diagnostics.Debug.Assert(value.Type == eBulletType.Description, "The Event description property has been set to a Bullet which does not have type eBulletType.Description");
					// Update without insertion
					value.UpdateRelationship(eRelationship.BulletHasParent, this, true);
				}
			}
		}

		[XmlIgnore, ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public string DescriptionText
		{
			// Null when there is no Description bullet.
			get { return Description != null ? Description.Text : null; }
			set
			{
				// Never creates a bullet. A null value throws ArgumentNullException, and a missing
				// description throws DataModelException, checked in that order.
				if(Description != null && value != null)
				{
					Description.Text = value;
				}
				else
				{
					if(value == null)
					{
						throw new ArgumentNullException("value", "Can't set the text on a bullet to be null");
					}
					else
					{
						throw new DataModelException(eExceptionSeverity.Error, "Tried to set the text on a bullet, but the bullet was null");
					}
				}				
			}
		}

		[XmlIgnore]
        [ContextSpecificPaste(ePasteContext.Parent, typeof(Event))]
		public SubActivityGroup SubActivityGroup
		{
			get { return mSubActivityGroup; }
			set
			{
				// Captured before UpdateRelationship, so the cached UDSO is applied only when the
				// event gains its first group, not when it moves between groups.
				bool noSAG = (mSubActivityGroup == null);
				
				UpdateRelationship(eRelationship.EventHasSubActivityGroup, value);

				// If we have just placed this event in a subactivity group,
				// and that subactivity group is currently on display, and
				// the ActivityGroupDetailCurrentUDSO is dirty, sort out the UDSOs
				// using the cached value.
				if (noSAG
					&& mActivityGroupDetailCachedUDSO != mActivityGroupDetailCurrentUDSO
					&& this.SubActivityGroup != null
					&& this.SubActivityGroup.Events != null)
				{
                    // Renumbers the group's events around this one, moving from the current value
                    // to the cached value. The field is found by reflection, so its name string
                    // must match the field declaration.
                    mActivityGroupDetailCurrentUDSO = UpdateUDSOs(
						this.SubActivityGroup.Events,
                        this,
						mActivityGroupDetailCachedUDSO,
						mActivityGroupDetailCurrentUDSO,
						typeof (Event).GetField(
							"mActivityGroupDetailCurrentUDSO",
							System.Reflection.BindingFlags.Instance |
							System.Reflection.BindingFlags.NonPublic |
							System.Reflection.BindingFlags.Public),
						"ActivityGroupDetailCurrentUDSO");

					// mId is passed as the old value of this change event.
					ChangeEventFire(
						"ActivityGroupDetailCurrentUDSO",
						mId,
						mActivityGroupDetailCurrentUDSO);
				}
			}
		}

		[ContextSpecificPaste(ePasteContext.ActionListUDSO, typeof(Event))]
		[XmlIgnore]
		public int ActionListCurrentUDSO
		{
			get { return mActionListCurrentUDSO; }
			set
			{
				int before = mActionListCurrentUDSO;
				
				// Renumbers all events in the current project and stores the result UpdateUDSOs
				// returns. This requires Interface.Instance.CurrentProject to be non-null.
				mActionListCurrentUDSO = UpdateUDSOs(
					Interface.Instance.CurrentProject.Events,
                    this,
					value,
					before,
					typeof (Event).GetField(
						"mActionListCurrentUDSO",
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Public),
					"ActionListCurrentUDSO");

				ChangeEventFire("ActionListCurrentUDSO", before, mActionListCurrentUDSO);
			}
		}

		[XmlIgnore, ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public int ActionListCurrentUDSONoUpdate
		{
			// Stores and fires the change event without renumbering any other event.
			get { return mActionListCurrentUDSO; }
			set { int before = mActionListCurrentUDSO; mActionListCurrentUDSO = value; ChangeEventFire("ActionListCurrentUDSO", before, value); }
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public int ActionListCurrentUDSONoEventsOrUpdate
		{
			// Bare store: no renumbering and no change event.
			get { return mActionListCurrentUDSO; }
			set { mActionListCurrentUDSO = value; }
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public int ActionListSavedUDSO
		{
			get { return mActionListSavedUDSO; }
			set { mActionListSavedUDSO = value; }
		}

		[ContextSpecificPaste(ePasteContext.AGDUDSO, typeof(Event))]
		[XmlIgnore]
		public int ActivityGroupDetailCurrentUDSO
		{
			get { return mActivityGroupDetailCurrentUDSO; }
			set
			{
				int before = mActivityGroupDetailCurrentUDSO;

				// With a group, the value is applied by renumbering the group's events and a
				// change event fires. Without one, the value is only cached; the current value
				// stays the same until the SubActivityGroup setter applies it.
				if (this.SubActivityGroup != null &&
					this.SubActivityGroup.Events != null)
				{
                    mActivityGroupDetailCurrentUDSO = UpdateUDSOs(
						this.SubActivityGroup.Events,
                        this,
						value,
						before,
						typeof (Event).GetField(
							"mActivityGroupDetailCurrentUDSO",
							System.Reflection.BindingFlags.Instance |
							System.Reflection.BindingFlags.NonPublic |
							System.Reflection.BindingFlags.Public),
						"ActivityGroupDetailCurrentUDSO");

					ChangeEventFire(
						"ActivityGroupDetailCurrentUDSO",
						before,
						mActivityGroupDetailCurrentUDSO);
				}
				else
				{
					mActivityGroupDetailCachedUDSO =
						value;
				}
			}
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		[XmlIgnore]
		public int ActivityGroupDetailCurrentUDSONoUpdate
		{
			get { return mActivityGroupDetailCurrentUDSO; }
			set
			{
				int before = mActivityGroupDetailCurrentUDSO;
				// Stores and fires the change event without renumbering the group.
				mActivityGroupDetailCurrentUDSO = value;
				ChangeEventFire(
					"ActivityGroupDetailCurrentUDSO",
					before,
					value);
			}
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public int ActivityGroupDetailCurrentUDSONoEventsOrUpdate
		{
			get { return mActivityGroupDetailCurrentUDSO; }
			// Bare store: no renumbering and no change event.
			set { mActivityGroupDetailCurrentUDSO = value; }
		}

        [ContextSpecificPaste(ePasteContext.AGDSavedOrder, typeof(Event))]
		public int ActivityGroupDetailSavedUDSO
		{
			get { return mActivityGroupDetailSavedUDSO; }
			set { mActivityGroupDetailSavedUDSO = value; }
		}
	
		#endregion

		#region IReadOnly implementation

		IBulletRO IEventRO.Description
		{
			// These explicit read-only members return the same data as their public counterparts.
			get { Trace.Write(eTraceLevel.VERYHIGH, "Get the property Description"); return this.Description; }
		}

		IContactRO IEventRO.ResponsibleContact
		{
			get { return this.ResponsibleContact; }
		}

		string IEventRO.Budget
		{
			get { Trace.Write(eTraceLevel.INFORMATION, "Get the property Budget"); return mBudget; }
		}

		#endregion

		#region Properties without backing store


		[ContextSpecificPaste(ePasteContext.Hidden, typeof(Event))]
		public bool ActionListHidden
		{
			get { return mActionListHidden; }
			set { bool before = mActionListHidden; mActionListHidden = value; ChangeEventFire("ActionListHidden", before, value); }
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Event))]
		public bool DeselectedInLastReport
		{
			get { return mDeselectedInLastReport; }
			set { bool before = mDeselectedInLastReport; mDeselectedInLastReport = value; ChangeEventFire("DeselectedInLastReport", before, value); }
		}

		[ContextSpecificPaste(ePasteContext.Hidden, typeof(Event))]
		public bool ActivityGroupDetailHidden
		{
			get { return mActivityGroupDetailHidden; }
			set { bool before = mActivityGroupDetailHidden; mActivityGroupDetailHidden = value; ChangeEventFire("ActivityGroupDetailHidden", before, value); }
		}

		[ContextSpecificPaste(ePasteContext.Hidden, typeof(Event))]
		public bool ActionListOverTimeHidden
		{
			get { return mActionListOverTimeHidden; }
			set { bool before = mActionListOverTimeHidden; mActionListOverTimeHidden = value; ChangeEventFire("ActionListOverTimeHidden", before, value); }
		}

		[XmlIgnore]
		ISubActivityGroupRO IEventRO.SubActivityGroup
		{
			get { return mSubActivityGroup; }
		}

		#endregion

		#region Overrides

		public override string ToString()
		{
			// Never returns null; an event with no description shows as "".
			return DescriptionText != null ? DescriptionText : "";
		}

		#endregion

		#region Event Firing

		/// <summary>
		/// OnCreation event is fired by DataObjectBase constructor.  This
		/// and the OnChange event enable the UDSO generation to be controlled
		/// (see Project's LoadEventCreateEventFire and LoadEventChangeEventFire
		/// methods).  As we don't wish to reorder events at creation, we need
		/// to call fire the event explicitly.
		/// </summary>
		internal void CreateEventFire()
		{
			// Raises the shared static handler with this event as sender, only if one is attached.
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		[XmlIgnore]
		public new static ObjectCreatedEventHandler OnObjectCreated
		{
			set { mOnObjectCreated = value; }
			get { return mOnObjectCreated; }
		}

		#endregion
	
		#region Static methods
	
		public static string TextFromEventType(eEventType xiType)
		{
			// Returns "" for any other type, including Null. EventNameFromType instead maps Null
			// to its own tag and returns null otherwise.
			string theString = "";
			switch (xiType)
			{
				case eEventType.Action:
					theString = StringCache.Instance["ActionTag"];
					break;
				case eEventType.Milestone:
					theString = StringCache.Instance["MilestoneTag"];

					break;
				case eEventType.Meeting:
					theString = StringCache.Instance["MeetingTag"];
					break;
			}
			return theString;
		}

		public static string TextFromStatus(eStatus xiStatus)
		{
			// Unlisted statuses, including Null, give null.
			string outcome = null;
			switch (xiStatus)
			{
				case eStatus.NotStarted:
					outcome = StringCache.Instance["StatusNotStartedText"];
					break;
				case eStatus.InProgress:
					outcome = StringCache.Instance["StatusInProgressText"];
					break;
				case eStatus.Completed:
					outcome = StringCache.Instance["StatusCompletedText"];
					break;
				case eStatus.Deferred:
					outcome = StringCache.Instance["StatusDeferredText"];
					break;
				case eStatus.Waiting:
					outcome = StringCache.Instance["StatusWaitingText"];
					break;
				case eStatus.Unscheduled:
					outcome = StringCache.Instance["StatusUnscheduledText"];
					break;
				case eStatus.Scheduled:
					outcome = StringCache.Instance["StatusWaitingText"];
					break;
				case eStatus.CompletedMinuted:
					outcome = StringCache.Instance["StatusCompletedMinutedText"];
					break;
				case eStatus.NotYetAchieved:
					outcome = StringCache.Instance["StatusNotAchievedText"];
					break;
				case eStatus.Achieved:
					outcome = StringCache.Instance["StatusAchievedText"];
					break;
			}

			return outcome;
		}

		public static Color ColorFromEnum(eColour xiColour)
		{
			Color returnColour;
			switch (xiColour)
			{
				case eColour.Green:
					// The colours come from CustomSettings. Any other enum value gives Color.Empty
					// and a trace line.
					returnColour = CustomSettings.Colours.ProjectStatusGreen;
					break;
				case eColour.Orange:
					returnColour = CustomSettings.Colours.ProjectStatusOrange;
					break;
				case eColour.Red:
					returnColour = CustomSettings.Colours.ProjectStatusRed;
					break;
				default:
					Trace.Write(eTraceLevel.INFORMATION, "The colour enum has not been recognised (in ProjectStatusColour)");
					returnColour = Color.Empty;
					break;
			}

			return returnColour;
		}

		public static string EventNameFromType(eEventType xiEventType)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.EventNameFromType()");
			string eventName = null;

			switch (xiEventType)
			{
				case eEventType.Action :
					eventName = StringCache.Instance["ActionTag"];
					break;
				case eEventType.Meeting :
					eventName = StringCache.Instance["MeetingTag"];
					break;
				case eEventType.Milestone :
					eventName = StringCache.Instance["MilestoneTag"];
					break;
				case eEventType.Null :
					eventName = StringCache.Instance["NullTag"];
					break;
			}

			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.EventNameFromType()");
			return eventName;
		}

		public static eEventType EventTypeFromString(string xiEventName)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.EventTypeFromString()");
			// Exact, case-sensitive matches against the localized tags. A null string, or any
			// other text including the Null tag, gives eEventType.Null.
			eEventType outcome = eEventType.Null;

			if (xiEventName != null)
			{
				if (xiEventName.Equals(StringCache.Instance["ActionTag"]))
				{
					outcome = eEventType.Action;
				}
				else if (xiEventName.Equals(StringCache.Instance["MeetingTag"]))
				{
					outcome = eEventType.Meeting;
				}
				else if (xiEventName.Equals(StringCache.Instance["MilestoneTag"]))
				{
					outcome = eEventType.Milestone;
				}
			}

			Trace.Write(eTraceLevel.INFORMATION, "Exit: Event.EventTypeFromString()");
			return outcome;
		}

		public int Slippage
		{
			get
			{
				// Whole days from baseline to due date, and 0 when no baseline is set. For
				// example, baseline 1 Mar and due 5 Mar gives 4, and an earlier due date gives a
				// negative value.
				return BaselineDueDate > TalraBex.Common.DateFormat.GlobalMinDate ?
					(mDueDate - mBaselineDueDate).Days :
					0;
			}
		}

		private eStatus CorrespondingStatusForEventType(eStatus xiStatus, eEventType xiEventType)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.CorrespondingStatusForEventType()");
			eStatus convertedStatus = eStatus.Null;
			// Maps an Action-style status onto its counterpart for the type. For example,
			// Completed becomes Achieved for a Milestone and CompletedMinuted for a Meeting. Every
			// other combination, such as Deferred or an Action type with InProgress, gives Null.
			switch (xiStatus)
			{
				case eStatus.Null :
				case eStatus.NotStarted:
					if (xiEventType == eEventType.Action)
					{
						convertedStatus = eStatus.NotStarted;
					}
					else if(xiEventType == eEventType.Milestone)
					{
						convertedStatus = eStatus.NotYetAchieved;
					}
					else if (xiEventType == eEventType.Meeting)
					{
						convertedStatus = eStatus.Unscheduled;
					}
					break;
				case eStatus.InProgress:
					if (xiEventType == eEventType.Milestone)
					{
						convertedStatus = eStatus.NotYetAchieved;
					}
					else if (xiEventType == eEventType.Meeting)
					{
						convertedStatus = eStatus.Scheduled;
					}
					break;
				case eStatus.Completed:
					if (xiEventType == eEventType.Milestone)
					{
						convertedStatus = eStatus.Achieved;
					}
					else if (xiEventType == eEventType.Meeting)
					{
						convertedStatus = eStatus.CompletedMinuted;
					}
					break;
			}
			Trace.Write(eTraceLevel.INFORMATION, "Exit : Event.CorrespondingStatusForEventType()");
			return convertedStatus;
		}

		private bool StatusValidForEventType(eStatus xiStatus, eEventType xiEventType)
		{
			Trace.Write(eTraceLevel.INFORMATION, "Entry: Event.StatusValidForEventType()");
			bool validType = false;
			// Each type accepts only its own statuses, and a Null type accepts none.
			if (xiEventType == eEventType.Action)
			{
				switch (xiStatus)
				{
					case eStatus.NotStarted :
					case eStatus.InProgress :
					case eStatus.Completed :
					case eStatus.Deferred :
					case eStatus.Waiting :
						validType = true;
						break;
					default :
						validType = false;
						break;
				}
			}
			else if (xiEventType == eEventType.Meeting)
			{
				switch (xiStatus)
				{
					case eStatus.Unscheduled :
					case eStatus.Scheduled :
					case eStatus.CompletedMinuted :
						validType = true;
						break;
					default :
						validType = false;
						break;
				}
			}
			else if (xiEventType == eEventType.Milestone)
			{
				switch (xiStatus)
				{
					case eStatus.NotYetAchieved :
					case eStatus.Achieved :
						validType = true;
						break;
					default :
						validType = false;
						break;
				}
			}
			Trace.Write(eTraceLevel.INFORMATION, "Exit: Event.StatusValidForEventType()");
			return validType;
		}

		public static EventStatus DefaultEventStatusForEventType(eEventType xiEventType)
		{
			// Each known type has one starting status. An enum value outside the four listed
			// throws a plain Exception.
			switch (xiEventType)
			{
				case eEventType.Action:
					return EventStatus.NotStarted;
					
				case eEventType.Milestone:
					return EventStatus.NotYetAchieved;
					
				case eEventType.Meeting:
					return EventStatus.Unscheduled;

				case eEventType.Null:
					return EventStatus.Null;

				default:
					throw new Exception("Asked for the default event status for event type: " +
						xiEventType.ToString() +
						" where it doesn't exist");
			}
		}
		#endregion

		#region IComparable Implementation : : IComparable

		public override int CompareTo(object obj)
		{
			// A null or non-Event argument fails this test and throws ArgumentException.
			if (obj is Event)
			{
				// Either event may lack a description. An event with none sorts before one that
				// has one.
				return string.Compare(this.DescriptionText, ((Event)obj).DescriptionText);
			}
			else
			{
				throw new System.ArgumentException("Object is not an Event");
			}
		}
		#endregion

		#region variables for debug purpose only
		/// <summary>
		/// Public static counter shared by all instances; only the constructor shown changes it.
		/// </summary>
		public static int mInstanceCount = 0;
		#endregion
	}
	#endregion
}
