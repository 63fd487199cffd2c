using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Xml.Serialization;
using TalraBex.Common;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.ConfigLibrary;
using TalraBex.Language;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// Represents an activity group object. These are user-creatable special case data objects
    /// that are used to group a number of {@link Event}objects.
    /// </summary>
    [Serializable]
    public class ReportActivityGroup : ProjectDataObjectBase, IReportActivityGroupRO
    {

        #region Members and accessor methods

        private string mTitle;
        private string mResponsibleContact;
        private int mCompletion;
        private DateTime mBaselineStartDate;
        private DateTime mStartDate;
        private DateTime mBaselineEndDate;
        private DateTime mEndDate;
        private eStatus mStatus;
        private ePerformance mPerformance;
        private eColour mStatusColour;
        private string mComments;

        /// <summary>
        /// Cache of relationships back to other objects, keyed on database id
        /// </summary>
        [NonSerialized]
        protected static HybridDictionary mRelationshipCache;

        /// <summary>
        /// Default constructor. Calls the GUID constructor for an empty GUID
        /// </summary>
        /// <seealso cref="ReportActivityGroup(Guid)"/>
        public ReportActivityGroup()
            : this(Guid.Empty)
        { }

        /// <summary>
        /// Int32.MinValue marks an object that has not yet been given a database id.
        /// </summary>
        private int mPrimaryId = Int32.MinValue;
        public int PrimaryId
        {
            get { return mPrimaryId; }
            set { mPrimaryId = value; }
        }

        /// <summary>
        /// Standard activity group GUID constructor to create an activity group with a given GUID.
        /// </summary>
        /// <param name="xiGuid">The objects guid</param>
        public ReportActivityGroup(Guid xiGuid)
            : base(xiGuid)
        { }

        /// <summary>
        /// Gets and sets the object's title
        /// </summary>
        public string Title 
        {
            get { return mTitle; }
            set
            {
                string lsOld = mTitle;
                mTitle = value;
                // Every tracked setter fires even when the new value equals the old one, so
                // listeners get a notification for each assignment.
                ChangeEventFire("Title", lsOld, value);
            }
        }
        
        /// <summary>
        /// Gets the object's responsible contacts. This is the name of the contact that has been set
        /// as the responsible contact on the first Event in the group.
        /// </summary>
        public string ResponsibleContact
        {
            get { return mResponsibleContact; }
            // Unlike the other members this setter fires no change event, so listeners are not
            // told of new responsible contacts.
            set { mResponsibleContact = value; }
        }

        /// <summary>
        /// Gets and sets the object's completion. This is how much of the activity group has been completed
        /// at this point in time.
        /// </summary>
        public int Completion
        {
            get { return mCompletion; }
            set
            {
                int oldValue = mCompletion;
                mCompletion = value;
                ChangeEventFire("Completion", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's baselined start date.
        /// This is the date that the activity group is <b>meant to</b> start on.
        /// </summary>
        public DateTime BaselineStartDate
        {
            get { return mBaselineStartDate; }
            set
            {
                DateTime oldValue = mBaselineStartDate;
                mBaselineStartDate = value;
                ChangeEventFire("BaselineStartDate", oldValue, value);
            }
        }

        [XmlIgnore]
        public string BaselineStartDateString
        {
            get
            {
                // Dates at or before GlobalMinDate count as not baselined and show the localised
                // not-set tag instead of a date.
                if (mBaselineStartDate > DateFormat.GlobalMinDate)
                    return mBaselineStartDate.ToString(Interface.Instance.CurrentProject.PSRGridDateFormat);

                return StringCache.Instance["StatusReportBaselineNotSetTag"];
            }
        }

        /// <summary>
        /// Gets and sets the object's start date.
        /// This is the date that the activity group started on.
        /// </summary>
        public DateTime StartDate
        {
            get { return mStartDate; }
            set
            {
                DateTime oldValue = mStartDate;
                mStartDate = value;
                ChangeEventFire("StartDate", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's baselined end date.
        /// This is the date that the activity group is <b>meant to</b> end on.
        /// </summary>
        public DateTime BaselineEndDate
        {
            get { return mBaselineEndDate; }
            set
            {
                DateTime oldValue = mBaselineEndDate;
                mBaselineEndDate = value;
                ChangeEventFire("BaselineEndDate", oldValue, value);
            }
        }

        [XmlIgnore]
        public string BaselineEndDateString
        {
            get
            {
                if (mBaselineEndDate > DateFormat.GlobalMinDate)
                    return mBaselineEndDate.ToString(Interface.Instance.CurrentProject.PSRGridDateFormat);

                return StringCache.Instance["StatusReportBaselineNotSetTag"];
            }
        }

        /// <summary>
        /// Gets and sets the object's end date.
        /// This is the date that the activity group ended on.
        /// </summary>
        public DateTime EndDate
        {
            get { return mEndDate; }
            set
            {
                DateTime oldValue = mEndDate;
                mEndDate = value;
                ChangeEventFire("EndDate", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's status.
        /// </summary>
        public eStatus Status
        {
            get { return mStatus; }
            set
            {
                eStatus oldValue = mStatus;
                mStatus = value;
                ChangeEventFire("Status", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's performance value.
        /// </summary>
        public ePerformance Performance
        {
            get { return mPerformance; }
            set
            {
                ePerformance oldValue = mPerformance;
                mPerformance = value;
                ChangeEventFire("Performance", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's status colour.
        /// </summary>
        public eColour StatusColour
        {
            get { return mStatusColour; }
            set
            {
                eColour oldValue = mStatusColour;
                mStatusColour = value;
                ChangeEventFire("StatusColour", oldValue, value);
            }
        }

        /// <summary>
        /// Gets and sets the object's comments.
        /// </summary>
        public string Comments
        {
            get { return mComments; }
            set
            {
                string lsOld = mComments;
                mComments = value;
                ChangeEventFire("Comments", lsOld, value);
            }
        }
        #endregion

        #region IRelatable Interface

        public PropertyInfo GetMatchingProperty(eRelationship xiRelationship)
        {
            return null;
        }

        /// <summary>
        /// Gets the global relationship cache from the object.
        /// </summary>
        /// <seealso cref="ProjectDataObjectBase.RelationshipCache"/>
        protected override HybridDictionary RelationshipCache
        { 
            get { return mRelationshipCache; } 
            set { mRelationshipCache = value; } 
        }
        #endregion

        #region Additional properties

        /// <summary>
        /// Returns a status locator object that encapsulates the status and colour of the item
        /// </summary>
        /// <returns></returns>
        [XmlIgnore]
        public StatusAndColour StatusAndColour
        {
            get 
            { 
                Trace.Write(eTraceLevel.VERBOSE, "Get the property StatusAndColour");
                return new StatusAndColour(mStatus, mStatusColour); 
            } 
            set
            {
                // Status and colour are set through their properties, so this fires two separate
                // change events, status first.
                Status = value.Status;
                StatusColour = value.StatusColour;
            }
        }
        #endregion


        /// <summary>
        /// Standard ToString method.
        /// </summary>
        /// <returns>The title of the object</returns>
        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Standard CompareTo method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            if (obj is ReportActivityGroup)
            {
                // Sorts by title only. A null title on this object throws a
                // NullReferenceException; a null title on the other object sorts before this one.
                return this.Title.CompareTo(((ReportActivityGroup)obj).Title);
            }
            // Only other ReportActivityGroup objects can be compared; anything else, including
            // null, throws.
            throw new ArgumentException("Object is not an ReportActivityGroup");
        }

    }
}
