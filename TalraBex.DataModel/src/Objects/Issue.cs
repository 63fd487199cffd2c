using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// An entry of the issue log. Its bullets describe it and its action points say what is being
	/// done about it; the issue log lists the action points, which read the issue through their
	/// Issue-prefixed members.
	/// </summary>
	[Serializable]
	[XmlType("Issue")]
	public class Issue : ProjectDataObjectBase, IIssueRO
	{
		#region Member Vars

		/// <summary>
		/// Static: one relationship cache is shared by all Issue instances.
		/// </summary>
		[NonSerialized]
		protected static HybridDictionary mRelationshipCache;

		[NonSerialized]
		protected static ObjectCreatedEventHandler mOnObjectCreated = null;

		private string mName = "";
		private DateTime mDateRaised;
		private eIssueImpact mImpact;
		private eIssueStatus mStatus;
		private bool mIssueLogHidden;

		/// <summary>
		/// The contact is restored from the saved id after loading, as for events and groups.
		/// </summary>
		[NonSerialized]
		private Contact mResponsibleContact;
		private int mResponsibleContactId;

		/// <summary>
		/// Found by name through reflection by UpdateUDSOs.
		/// </summary>
		[NonSerialized]
		protected int mIssueLogCurrentUDSO;
		protected int mIssueLogSavedUDSO;

		private BulletCollection mBullets;
		private ActionPointCollection mActionPoints;

		[NonSerialized]
		private Project mProject;

		#endregion

		#region Constructors

		public Issue() : this(Guid.Empty)
		{
		}

		public Issue(Guid xiGuid) : base(xiGuid)
		{
			Trace.Write(eTraceLevel.Verbose, "Entering Issue() Constructor");
			mBullets = new BulletCollection(eRelationship.BulletHasParent, this);
			mBullets.MaintainItemSortOrders = true;
			mActionPoints = new ActionPointCollection(eRelationship.ActionPointHasIssue, this);

			// As for events and groups: the current order starts at the id and the saved order
			// above any current one.
			mIssueLogCurrentUDSO = mId;
			mIssueLogSavedUDSO = Int32.MaxValue;
			mDateRaised = DateTime.Now;
			Trace.Write(eTraceLevel.Verbose, "Exiting Issue() Constructor");
		}

		#endregion

		protected override HybridDictionary RelationshipCache
		{
			get { return mRelationshipCache; }
			set { mRelationshipCache = value; }
		}

		#region Properties

		public string Name
		{
			get { return mName; }
			set { string lOldValue = mName; mName = value; ChangeEventFire("Name", lOldValue, value); }
		}

		public DateTime DateRaised
		{
			get { return mDateRaised; }
			set { DateTime lOldValue = mDateRaised; mDateRaised = value; ChangeEventFire("DateRaised", lOldValue, value); }
		}

		public eIssueImpact Impact
		{
			get { return mImpact; }
			set { eIssueImpact lOldValue = mImpact; mImpact = value; ChangeEventFire("Impact", lOldValue, value); }
		}

		public eIssueStatus Status
		{
			get { return mStatus; }
			set { eIssueStatus lOldValue = mStatus; mStatus = value; ChangeEventFire("Status", lOldValue, value); }
		}

		[ContextSpecificPaste(ePasteContext.Hidden, typeof(Issue))]
		public bool IssueLogHidden
		{
			get { return mIssueLogHidden; }
			set { bool lOldValue = mIssueLogHidden; mIssueLogHidden = value; ChangeEventFire("IssueLogHidden", lOldValue, value); }
		}

		[XmlIgnore]
		[PasteToExistingObject(true)]
		public Contact ResponsibleContact
		{
			get { return mResponsibleContact; }
			set
			{
				Contact lOldValue = mResponsibleContact;
				mResponsibleContact = value;
				ChangeEventFire("ResponsibleContact", lOldValue, value);
			}
		}

		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		public int ResponsibleContactId
		{
			get
			{
				// The linked contact's id wins; the stored id is used only while none is linked.
				if (mResponsibleContact != null)
				{
					return mResponsibleContact.Id;
				}
				else
				{
					return mResponsibleContactId;
				}
			}
			set { mResponsibleContactId = value; }
		}

		/// <summary>
		/// Bullets describing the issue.
		/// </summary>
		public BulletCollection Bullets
		{
			get { return mBullets; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		[Relationship(eRelationship.BulletHasParent, false)]
		protected BulletCollection BulletsInternal
		{
			get { return mBullets; }
			set { mBullets = value; }
		}

		/// <summary>
		/// The action points raised against the issue.
		/// </summary>
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		public ActionPointCollection ActionPoints
		{
			get { return mActionPoints; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		[Relationship(eRelationship.ActionPointHasIssue, false)]
		protected ActionPointCollection ActionPointsInternal
		{
			get { return mActionPoints; }
			set { mActionPoints = value; }
		}

		[XmlIgnore]
		[ContextSpecificPaste(ePasteContext.Parent, typeof(Issue))]
		public Project Project
		{
			get { return mProject; }
			// Set through the relationship, so the project's issue list is kept in step.
			set { UpdateRelationship(eRelationship.IssueHasProject, value); }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		[Relationship(eRelationship.IssueHasProject, true)]
		protected Project ProjectInternal
		{
			get { return mProject; }
			set { mProject = value; }
		}

		#endregion

		#region UDSO

		/// <summary>
		/// Position in the issue log. Setting it moves the other issues of the current project up
		/// or down to make room.
		/// </summary>
		[XmlIgnore]
		[ContextSpecificPaste(ePasteContext.IssueLogUDSO, typeof(Issue))]
		public int IssueLogCurrentUDSO
		{
			get { return mIssueLogCurrentUDSO; }
			set
			{
				int lOldValue = mIssueLogCurrentUDSO;
				mIssueLogCurrentUDSO = ProjectDataObjectBase.UpdateUDSOs(
					Interface.Instance.CurrentProject.Issues,
					this,
					value,
					lOldValue,
					typeof(Issue).GetField("mIssueLogCurrentUDSO", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
					"IssueLogCurrentUDSO");
				ChangeEventFire("IssueLogCurrentUDSO", lOldValue, mIssueLogCurrentUDSO);
			}
		}

		/// <summary>
		/// Sets the position with neither renumbering the other issues nor a change event.
		/// </summary>
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		public int IssueLogCurrentUDSONoEventsOrUpdate
		{
			get { return mIssueLogCurrentUDSO; }
			set { mIssueLogCurrentUDSO = value; }
		}

		/// <summary>
		/// The position when the issue log was last saved, used to mark rows that have moved.
		/// </summary>
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Issue))]
		public int IssueLogSavedUDSO
		{
			get { return mIssueLogSavedUDSO; }
			set { int lOldValue = mIssueLogSavedUDSO; mIssueLogSavedUDSO = value; ChangeEventFire("IssueLogSavedUDSO", lOldValue, value); }
		}

		#endregion

		#region ObjectCreated

		internal void CreateEventFire()
		{
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		[XmlIgnore]
		public static ObjectCreatedEventHandler OnObjectCreated
		{
			get { return mOnObjectCreated; }
			set { mOnObjectCreated = value; }
		}

		#endregion

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Issues are ordered by Name. Null or any other type throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is Issue)
			{
				return this.Name.CompareTo(((Issue)obj).Name);
			}
			else
			{
				throw new ArgumentException("Object is not an Issue");
			}
		}
	}
}
