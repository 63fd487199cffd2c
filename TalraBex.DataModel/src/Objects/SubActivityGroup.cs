using System;
using Infragistics.Win.UltraWinGrid;
using TalraBex.Common;
using TalraBex.Common.Exceptions;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;
using System.Collections.Specialized;
using TalraBex.DataModel.Collections.ReadOnly;

namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// Defines a contiguous period of time spanning several events with the same titles for an activity
    /// group.
    /// </summary>
    [Serializable()]
    public class SubActivityGroup : ProjectDataObjectBase, ISubActivityGroupRO
    {
        /// <summary>
        /// This field is static, so all SubActivityGroup instances share one relationship cache
        /// through the RelationshipCache override.
        /// </summary>
        protected static HybridDictionary mRelationshipCache;

        /// <summary>
        /// Event fired when a new SubActivityGroup has been created.
        /// </summary>
        [NonSerialized] protected static ObjectCreatedEventHandler mOnObjectCreated;

        /// <summary>
        /// Starts as an empty string rather than null, so Title can be read before it is ever set.
        /// </summary>
        private string mTitle = "";

        /// <summary>
        /// End date.
        /// </summary>
        private DateTime mEndDate;

        /// <summary>
        /// Defines the beginning of a contiguous span of events with the same title/initial(s) for an activity group.
        /// </summary>
        private DateTime mStartDate;

        /// <summary>
        /// Baseline start date.
        /// </summary>
        private DateTime mBaselineStartDate;

        /// <summary>
        /// Baseline end date.
        /// </summary>
        private DateTime mBaselineEndDate;

        /// <summary>
        /// Defines whether the SubActivityGroup is a Draft or Commited.
        /// </summary>
        private eSubActivityGroupType mType;

        /// <summary>
        /// Stores the value of the parent activity group.
        /// </summary>
        [NonSerialized] private ActivityGroup mActivityGroup = null;

        /// <summary>
        /// Stores the responsible contact, which defaults to the activity group's.
        /// </summary>
        [NonSerialized] private Contact mResponsibleContact;

        /// <summary>
        /// The id of the ResponsibleContact, used for reconciliation. Only for internal use.
        /// </summary>
        [NonSerialized] private int mResponsibleContactId;

        /// <summary>
        /// Stores the child event collection
        /// </summary>
        private EventCollection mEvents;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SubActivityGroup() : this(Guid.Empty)
        {
        }

        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="xiGuid">Global identifier.</param>
        public SubActivityGroup(Guid xiGuid) : base(xiGuid)
        {
            Trace.Write(eTraceLevel.L5, "Entering SubActivityGroup() Constructor");
            // The events collection is created here, tied to this object through
            // EventHasSubActivityGroup, so Events is non-null after construction.
            mEvents = new EventCollection(eRelationship.EventHasSubActivityGroup, this);
            Trace.Write(eTraceLevel.L5, "Exiting SubActivityGroup() Constructor");
        }

        /// <summary>
        /// Gets the relationship cache for lookups.
        /// </summary>
        protected override HybridDictionary RelationshipCache
        {
            get { return mRelationshipCache; }
            set { mRelationshipCache = value; }
        }

        /// <summary>
        /// Gets/sets the ActivityGroup object that this sub abang belongs to.
        /// This is used for Xml serialisation.
        /// </summary>
        [Obsolete]
        [RelationshipAttribute(eRelationship.SubActivityGroupHasActivityGroup, true)]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        protected ActivityGroup ActivityGroupInternal
        {
            // Reads and writes the field directly. Unlike the public ActivityGroup setter, this
            // goes through neither UpdateRelationship nor a change event.
            get { return mActivityGroup; }
            set { mActivityGroup = value; }
        }

        /// <summary>
        /// Gets/sets the Contact object that this sub abang belongs to.
        /// This is used for Xml serialisation.
        /// </summary>
        [Obsolete]
        [RelationshipAttribute(eRelationship.SubActivityGroupHasResponsibleContact,false)]
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        protected Contact ResponsibleContactInternal
        {
            get { return mResponsibleContact; }
            set { mResponsibleContact = value; }
        }

        /// <summary>
        /// Gets/Sets the EventCollection
        /// This is for xml serialisation.
        /// </summary>
        [Obsolete]
        [RelationshipAttribute(eRelationship.EventHasSubActivityGroup, false)]
        protected EventCollection EventsInternal
        {
            get { return mEvents; }
            set { mEvents = value; }
        }

        /// <summary>
        /// Invokes OnObjectCreated
        /// </summary>
        internal void CreateEventFire()
        {
            // The handler is static, so subscribers hear about every SubActivityGroup created. It
            // is null until someone subscribes.
            if (OnObjectCreated != null)
            {
                OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
            }
        }

        /// <summary>
        /// Event fired when a new SubActivityGroup has been created.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public new static ObjectCreatedEventHandler OnObjectCreated
        {
            get { return mOnObjectCreated; }
            set { mOnObjectCreated = value; }
        }

        /// <summary>
        /// Gets/Sets the title of the SubActivityGroup; ie, the common title or initial(s) of the first and last events.
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set
            {
                string lOldValue = mTitle;
                mTitle = value;
                // The change event fires on every assignment, even when the new title equals the
                // old one.
                ChangeEventFire("Title", lOldValue, value);
            }
        }

        /// <summary>
        /// Start date.
        /// </summary>
        public DateTime StartDate
        {
            get { return mStartDate; }
            set
            {
                DateTime lOldValue = mStartDate;
                // Only the date part is stored, so 14:30 on a given day is kept as midnight of
                // that day. The event reports the truncated value, not the raw one. The same
                // applies to the other three date setters.
                mStartDate = value.Date;
                ChangeEventFire("StartDate", lOldValue, mStartDate);
            }
        }

        /// <summary>
        /// End date.
        /// </summary>
        public DateTime EndDate
        {
            get { return mEndDate; }
            set
            {
                DateTime lOldValue = mEndDate;
                mEndDate = value.Date;
                ChangeEventFire("EndDate", lOldValue, mEndDate);
            }
        }

        /// <summary>
        /// Baseline start date.
        /// </summary>
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        public DateTime BaselineStartDate
        {
            get { return mBaselineStartDate; }
            set
            {
                DateTime lOldValue = mBaselineStartDate;
                mBaselineStartDate = value.Date;
                ChangeEventFire("BaselineStartDate", lOldValue, mBaselineStartDate);
            }
        }

        /// <summary>
        /// Baseline end date.
        /// </summary>
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        public DateTime BaselineEndDate
        {
            get { return mBaselineEndDate; }
            set
            {
                DateTime lOldValue = mBaselineEndDate;
                mBaselineEndDate = value.Date;
                ChangeEventFire("BaselineEndDate", lOldValue, mBaselineEndDate);
            }
        }

        /// <summary>
        /// Gets/Sets the ActivityGroup object that the SubActivityGroup belongs to.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [ContextSpecificPasteAttribute(ePasteContext.Parent, typeof(SubActivityGroup))]
        public ActivityGroup ActivityGroup
        {
            get { return mActivityGroup; }
            // The setter never assigns mActivityGroup itself; it goes through UpdateRelationship.
            // The getter reports whatever that leaves in the field.
            set { UpdateRelationship(eRelationship.SubActivityGroupHasActivityGroup, value); }
        }

        /// <summary>
        /// Gets the collection of Events associated with this object.
        /// </summary>
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        public EventCollection Events
        {
            get { return mEvents; }
        }

        /// <summary>
        /// Overrides Object and returns the title of the parent activity group.
        /// </summary>
        /// <returns>Returns the activity group title, or an empty string if there is none</returns>
        public override string ToString()
        {
            Trace.Write(eTraceLevel.L5, "Entry: SubActivityGroup.ToString()");
            if (ActivityGroup != null)
            {
                Trace.Write(eTraceLevel.L5, "Exit : SubActivityGroup.ToString()");
                // Returns the parent activity group's title, not this object's own Title.
                return ActivityGroup.Title;
            }
            else
            {
                Trace.Write(eTraceLevel.L5, "Exit : SubActivityGroup.ToString()");
                return "";
            }
        }

        /// <summary>
        /// Gets/Sets the Type of the SubActivityGroup.
        /// </summary>
        public eSubActivityGroupType Type
        {
            get
            {
                Trace.Write(eTraceLevel.L7, "Get the property Type");
                return mType;
            }
            set
            {
                // Unlike Title and the dates, changing Type raises no change event.
                Trace.Write(eTraceLevel.L6, "Get the property Type");
                mType = value;
            }
        }

        /// <summary>
        /// Gets the contact responsible for an SubActivityGroup, which defaults to its parents contact
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IContactRO ResponsibleContact
        {
            get
            {
                // Resolution order: this object's own contact, then the parent activity group's
                // contact, then null when neither is set.
                return (mResponsibleContact != null)
                           ? mResponsibleContact
                           : ActivityGroup != null ? ActivityGroup.ResponsibleContact : null;
            }
        }

        /// <summary>
        /// The id of the responsible contact. Only used internally.
        /// </summary>
        [ContextSpecificPasteAttribute(ePasteContext.Ignore, typeof(SubActivityGroup))]
        public int ResponsibleContactId
        {
            // Once a contact object is attached, its Id takes precedence. The stored id is
            // returned only while no contact is attached.
            get { return mResponsibleContact != null ? mResponsibleContact.Id : mResponsibleContactId; }
            set { mResponsibleContactId = value; }
        }

        /// <summary>
        /// Gets the read only interface of ActivityGroup
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        IActivityGroupRO ISubActivityGroupRO.ActivityGroup
        {
            get { return mActivityGroup; }
        }

        IEventCollectionRO ISubActivityGroupRO.Events
        {
            get { return mEvents; }
        }

        /// <summary>
        /// Used to sort a list of SubActivityGroup into the correct order
        /// </summary>
        /// <param name="obj">obj to compare to</param>
        /// <returns>-1 if the current SubActivityGroup is less than the passed SubActivityGroup, 0 if equal, 1 if greater than</returns>
        public override int CompareTo(object obj)
        {
            if (obj is SubActivityGroup)
            {
                // Both objects must have a parent activity group, otherwise ordering throws.
                // Ordering depends only on the parents, so two entries under the same parent
                // compare as whatever ActivityGroup.CompareTo returns for equal parents.
                if (this.ActivityGroup == null || ((SubActivityGroup) obj).ActivityGroup == null)
                {
                    throw new DataModelCorruptException(eExceptionSeverity.Non_Fatal, "SubActivityGroup does not have an activity group");
                }
                
                return this.ActivityGroup.CompareTo(((SubActivityGroup)obj).ActivityGroup);
            }
            else
            {
                // A null argument also lands here, because the is test is false for null.
                throw new ArgumentException("Object is not an SubActivityGroup");
            }
        }
    }
}
