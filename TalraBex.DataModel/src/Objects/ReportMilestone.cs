using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// A milestone as a status report shows it: a copy of an event's values taken when the report
    /// was made, matched back to the event by PrimaryId. A shadow milestone is a second copy of a
    /// milestone, shown in the report's other milestone list, that follows the source's changes.
    /// </summary>
    [Serializable]
    public class ReportMilestone : ProjectDataObjectBase, IReportMilestoneRO
    {
        #region Members and accessor methods

        private string mActivityGroup;
        private string mDescription;
        private string mResponsibleContact;
        private DateTime mBaselineDueDate;
        private DateTime mDueDate;
        private string mComments;
        private bool mIsDueMilestone;
        private bool mIsShadowMilestone;

        /// <summary>
        /// Cache of relationships back to other objects, keyed on database id
        /// </summary>
        [NonSerialized]
        protected static HybridDictionary mRelationshipCache;

        /// <summary>
        /// Default constructor. Calls the GUID constructor for an empty GUID
        /// </summary>
        public ReportMilestone()
            : this(Guid.Empty)
        { }

        /// <summary>
        /// Int32.MinValue marks an object that has not yet been given the id of its event.
        /// </summary>
        private int mPrimaryId = Int32.MinValue;
        public int PrimaryId
        {
            get { return mPrimaryId; }
            set { mPrimaryId = value; }
        }

        public ReportMilestone(Guid xiGuid)
            : base(xiGuid)
        { }

        /// <summary>
        /// Title of the activity group the milestone's event belongs to.
        /// </summary>
        public string ActivityGroup
        {
            get { return mActivityGroup; }
            set
            {
                string lsOld = mActivityGroup;
                mActivityGroup = value;
                ChangeEventFire("ActivityGroup", lsOld, value);
            }
        }

        /// <summary>
        /// Description text of the milestone's event.
        /// </summary>
        public string Description
        {
            get { return mDescription; }
            set
            {
                string lsOld = mDescription;
                mDescription = value;
                ChangeEventFire("Description", lsOld, value);
            }
        }

        /// <summary>
        /// Name of the event's responsible contact.
        /// </summary>
        public string ResponsibleContact
        {
            get { return mResponsibleContact; }
            set
            {
                string lsOld = mResponsibleContact;
                mResponsibleContact = value;
                ChangeEventFire("ResponsibleContact", lsOld, value);
            }
        }

        public DateTime BaselineDueDate
        {
            get { return mBaselineDueDate; }
            set
            {
                DateTime oldValue = mBaselineDueDate;
                mBaselineDueDate = value;
                ChangeEventFire("BaselineDueDate", oldValue, value);
            }
        }

        public DateTime DueDate
        {
            get { return mDueDate; }
            set
            {
                DateTime oldValue = mDueDate;
                mDueDate = value;
                ChangeEventFire("DueDate", oldValue, value);
            }
        }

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

        /// <summary>
        /// True for a milestone in the report's due list, false for one in its future list.
        /// </summary>
        public bool IsDueMilestone
        {
            get { return mIsDueMilestone; }
            set { mIsDueMilestone = value; }
        }

        public bool IsShadowMilestone
        {
            get { return mIsShadowMilestone; }
            set { mIsShadowMilestone = value; }
        }
        #endregion

        #region Shadow milestones

        /// <summary>
        /// Handler that StatusReport.CreateShadowMilestone hooks to the source milestone: each
        /// change to one of the values the shadow copied is made on the shadow too.
        /// </summary>
        public void LinkedMilestoneChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
        {
            Trace.Write(eTraceLevel.Verbose, "Entry: ReportMilestone.LinkedMilestoneChanged()");
            switch (xiArgs.PropertyName)
            {
                case "ActivityGroup":
                    ActivityGroup = (string)xiArgs.NewValue;
                    break;
                case "Description":
                    Description = (string)xiArgs.NewValue;
                    break;
                case "ResponsibleContact":
                    ResponsibleContact = (string)xiArgs.NewValue;
                    break;
                case "BaselineDueDate":
                    BaselineDueDate = (DateTime)xiArgs.NewValue;
                    break;
                case "DueDate":
                    DueDate = (DateTime)xiArgs.NewValue;
                    break;
                case "Comments":
                    Comments = (string)xiArgs.NewValue;
                    break;
            }
            Trace.Write(eTraceLevel.Verbose, "Exit : ReportMilestone.LinkedMilestoneChanged()");
        }

        #endregion

        #region Relationship cache

        protected override HybridDictionary RelationshipCache
        { 
            get { return mRelationshipCache; } 
            set { mRelationshipCache = value; } 
        }
        #endregion

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Milestones are ordered by due date. Any other type, including null, throws.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is ReportMilestone)
            {
                return this.DueDate.CompareTo(((ReportMilestone)obj).DueDate);
            }
            throw new ArgumentException("Object is not a ReportMilestone");
        }
    }
}
