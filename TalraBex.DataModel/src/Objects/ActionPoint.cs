/*
 * Data object for an action point: description, due date, responsible contact, status, colour and
 * performance, where each setter stores the value and then passes old and new values to
 * ChangeEventFire. It links to at most one Issue; the public Issue setter goes through
 * UpdateRelationship with ActionPointHasIssue, while IssueInternal carries that relationship
 * attribute and writes the field directly. The Issue* properties proxy the linked issue: getters
 * fall back to fixed defaults when there is none, and setters then do nothing. The explicit
 * IActionPointRO members expose the same values read-only. The created event handler and the
 * relationship cache are static, so every action point shares them.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Specialized;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.Comparers;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.Common;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
	[XmlType("ActionPoint")]
	[Serializable]
	public class ActionPoint : ProjectDataObjectBase, IActionPointRO
	{
		#region Constructors
		public ActionPoint() : this(Guid.Empty) {}

		public ActionPoint(Guid xiGuid)
			:base(xiGuid)
		{
			// Field initialisers run before this body, so these values win: a new action point is
			// due now and green rather than MinValue and Null.
			mDueDate = DateTime.Now;
			mStatus = eStatus.Green;
			mStatusColour = eColour.Green;
		}
		#endregion Constructors

		#region Readonly Properties

		int IActionPointRO.Id
		{
			get { return mId; }
		}

		string IActionPointRO.ActionDescription
		{
			get { return mActionDescription; }
		}

		DateTime IActionPointRO.DueDate
		{
			get { return mDueDate; }
		}

		IIssueRO IActionPointRO.Issue
		{
			get { return mIssue; }
		}

		string IActionPointRO.IssueName
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Name;
				}
				else
					return "";
			}
		}

		System.DateTime IActionPointRO.IssueDateRaised
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.DateRaised; 
				}
				else
					return Interface.Instance.CurrentProject.PPActivityGroup.StartDate;
			}
		}

		IBulletCollectionRO IActionPointRO.IssueBullets
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Bullets; 
				}
				else
					return null;
			}
		}

		IContactRO IActionPointRO.IssueResponsibleContact
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.ResponsibleContact; 
				}
				else
					return mResponsibleContact;
			}
		}

		eIssueImpact IActionPointRO.IssueImpact
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Impact; 
				}
				else
					return eIssueImpact.Null;
			}
		}

		eIssueStatus IActionPointRO.IssueStatus
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Status; 
				}
				else
					return eIssueStatus.Null;
			}
		}

		IContactRO IActionPointRO.ResponsibleContact
		{
			get { return mResponsibleContact; }
		}

		eStatus IActionPointRO.Status
		{
			get { return mStatus; }
		}

		ePerformance IActionPointRO.Performance
		{
			get { return mPerformance; }
		}

		eColour IActionPointRO.StatusColour
		{
			get { return mStatusColour; }
		}

		bool IActionPointRO.IssueLogHidden
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogHidden;
				}
				else
				{
					return false;
				}
			}
		}

		int IActionPointRO.IssueLogCurrentUDSO
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogCurrentUDSO;
				}
				else
				{
					// -1 stands for no linked issue.
					return -1;
				}

			}
		}
		#endregion Readonly Properties

		#region Attribute properties

		protected string mActionDescription = "";
		public string ActionDescription
		{
			get { return mActionDescription; }
			set 
			{ 
				// No equality check is made here; ChangeEventFire receives old and new values even
				// when they are the same.
				string lOldValue = this.mActionDescription;
				this.mActionDescription = value;
				ChangeEventFire("ActionDescription", lOldValue, value);
			}
		}

		protected DateTime mDueDate = DateTime.MinValue;
		public DateTime DueDate
		{
			get { return mDueDate; }
			set 
			{ 
				DateTime lOldValue = this.mDueDate;
				this.mDueDate = value;
				ChangeEventFire("DueDate", lOldValue, value);
			}
		}
		#endregion Attribute properties

		#region Relationship properties

		// Responsible Contact
		protected Contact mResponsibleContact = null;
		[XmlIgnore]
			[PasteToExistingObject(true)]
			public Contact ResponsibleContact
		{
			get 
			{ 
				return mResponsibleContact;
			}

			set 
			{ 
				Contact lOldValue = this.mResponsibleContact;
				this.mResponsibleContact = value;
				ChangeEventFire("ResponsibleContact", lOldValue, value);
			}
		}

		/// <summary>
		/// Stored id, returned only while ResponsibleContact is null.
		/// </summary>
		protected int mResponsibleContactId;
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public int ResponsibleContactId 
		{
			// A linked contact's live Id wins: with a contact whose Id is 7, setting this to 3
			// still reads back 7, and ResponsibleContact is never changed by it.
			get 
			{ 
				if (ResponsibleContact != null) 
				{
					return ResponsibleContact.Id;
				} 
				else 
				{
					return mResponsibleContactId;
				}
			}
			set 
			{
				mResponsibleContactId = value;
			}
		}


		#endregion Relationship properties

		#region Status/Colours and Performance Measurements

		protected eStatus mStatus = eStatus.Null;
		public eStatus Status
		{
			get { return mStatus; }
			set 
			{ 
				eStatus lOldValue = this.mStatus;
				this.mStatus = value;
				ChangeEventFire("Status", lOldValue, value);
			}
	
		}					

		protected eColour mStatusColour = eColour.Null;
		public eColour StatusColour
		{
			get { return mStatusColour; }
			set
			{
				eColour lOldColour = mStatusColour;
				mStatusColour = value;
				ChangeEventFire("StatusColour", lOldColour, value);
			}
		}
    
		[XmlIgnore] 
			public StatusAndColour StatusAndColour 
		{
			// Builds a new pair on every get; the setter assigns Status then StatusColour, so two
			// change events fire in that order.
			get {Trace.Write(eTraceLevel.Detailed, "Get the property StatusAndColour"); return new StatusAndColour(mStatus, mStatusColour);}
			set {Status = value.Status; StatusColour = value.StatusColour;}
		}


		protected ePerformance mPerformance = ePerformance.None;

		public ePerformance Performance
		{
			get { return mPerformance; }
			set 
			{ 
				ePerformance lOldValue = this.mPerformance;
				this.mPerformance = value;
				ChangeEventFire("Performance", lOldValue, value);
			}
		}
		#endregion Status/Colours and Performance Measurements

		#region Issue Related
		#region Issue Object Property

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Parent, typeof(ActionPoint))]
			public Issue Issue
		{
			get { return mIssue; }
			set
			{
				// The link is changed through the base relationship machinery rather than by
				// writing mIssue here; reads return mIssue.
				UpdateRelationship(eRelationship.ActionPointHasIssue, value);
			}
		}

		[Obsolete] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			[Relationship(eRelationship.ActionPointHasIssue, true)] protected Issue IssueInternal
		{
			get { return mIssue; }
			set { mIssue = value; }
		}

		/// <summary>
		/// Marked NonSerialized, and Issue is XmlIgnore, so the link is not written out with the
		/// object.
		/// </summary>
		[NonSerialized] private Issue mIssue = null;

		/// <summary>
		/// Plain flag with no change event.
		/// </summary>
		private bool mNewIssueRequired = false;
		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public bool NewIssueRequired
		{
			get { return mNewIssueRequired; }
			set { mNewIssueRequired = value; }
		}
		#endregion Issue Object Property

		#region Issue proxy
		protected bool mIssueLogHidden = false;

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Hidden, typeof(ActionPoint))]
			public bool IssueLogHidden
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogHidden;
				}
				else
				{
					return false;
				}
			}
			// Without a linked issue the value is silently dropped; the proxy setters below behave
			// the same way.
			set 
			{ 
				if (mIssue != null)
				{
					mIssue.IssueLogHidden = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public string IssueName
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Name;
				}
				else
				{
					return "";
				}
			}
			set 
			{ 
				// The issue is written only when the value differs, so equal values cause no
				// write.
				if (mIssue != null && mIssue.Name != value)
				{
					mIssue.Name = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public System.DateTime IssueDateRaised
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.DateRaised; 
				}
				else
				{
					return Interface.Instance.CurrentProject.PPActivityGroup.StartDate;
				}
			}
			set 
			{ 
				if (mIssue != null && mIssue.DateRaised != value)
				{
					mIssue.DateRaised = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public  BulletCollection IssueBullets
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Bullets;
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Exposes the issue's bullets under the BulletHasParent relationship; null when there is
		/// no issue.
		/// </summary>
		[XmlIgnore] [Relationship(eRelationship.BulletHasParent, false)] protected BulletCollection BulletsInternal
		{
			get { if (mIssue != null) return mIssue.Bullets; else return null; }
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))] 
			public Contact IssueResponsibleContact
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.ResponsibleContact; 
				}
				else
					return mResponsibleContact; 
			}
			set 
			{ 
				if (mIssue != null && mIssue.ResponsibleContact != value)
				{
					mIssue.ResponsibleContact = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public eIssueImpact IssueImpact
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Impact; 
				}
				else
					return eIssueImpact.Null;
			}
			set 
			{ 
				if (mIssue != null && mIssue.Impact != value)
				{
					mIssue.Impact = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public eIssueStatus IssueStatus
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.Status; 
				}
				else
					return eIssueStatus.Null;
			}
			set 
			{ 
				if (mIssue != null && mIssue.Status != value)
				{
					mIssue.Status = value;
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public int IssueLogCurrentUDSO
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogCurrentUDSO; 
				}
				else
				{
					return -1;
				}
			}
			set 
			{ 
				if (mIssue != null)
				{
					if (mIssue.IssueLogCurrentUDSO != value)
					{
						mIssue.IssueLogCurrentUDSO = value;
					}
				}
			}
		}

		[XmlIgnore] [ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public int IssueLogCurrentUDSONoEventsOrUpdate
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogCurrentUDSO; 
				}
				else
				{
					return -1;
				}

			}
			// Writes through the issue's NoEventsOrUpdate variant, while the getter reads the
			// ordinary IssueLogCurrentUDSO value.
			set 
			{ 
				if (mIssue != null)
				{
					if (mIssue.IssueLogCurrentUDSONoEventsOrUpdate != value)
					{
						mIssue.IssueLogCurrentUDSONoEventsOrUpdate = value;
					}
				}
			}
		}

		[XmlIgnore][ContextSpecificPaste(ePasteContext.Ignore, typeof(ActionPoint))]
			public int IssueLogSavedUDSO
		{
			get 
			{ 
				if (mIssue != null)
				{
					return mIssue.IssueLogSavedUDSO; 
				}
				else
				{
					return -1;
				}
			}
			set 
			{ 
				if (mIssue != null)
				{
					if (mIssue.IssueLogSavedUDSO != value)
					{
						mIssue.IssueLogSavedUDSO = value;
					}
				}
			}
		}
		#endregion Issue Proxy
		#endregion Issue related

		#region ObjectCreated
		/// <summary>
		/// Raises the static OnObjectCreated with this instance; a handler attached there sees
		/// every ActionPoint.
		/// </summary>
		internal void CreateEventFire()
		{
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		[NonSerialized]
		protected static DataObjectBase.ObjectCreatedEventHandler mOnObjectCreated;
		[XmlIgnore]
		public static DataObjectBase.ObjectCreatedEventHandler OnObjectCreated
		{
			get { return mOnObjectCreated; }
			set { mOnObjectCreated = value; }
		}
		#endregion ObjectCreated
		#region Relationship Cache

		[NonSerialized]
		protected static HybridDictionary mRelationshipCache;

		protected override HybridDictionary RelationshipCache
		{
			get{ return mRelationshipCache;}
			set{ mRelationshipCache = value;}
		}
		#endregion Relationship cache

		#region methods

		/// <summary>
		/// Orders by ActionDescription using string CompareTo; any other argument, null included,
		/// throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is ActionPoint)
				return this.ActionDescription.CompareTo(((ActionPoint)obj).ActionDescription);
			else
				throw new ArgumentException("Object is not an ActionPoint");
		}


		#endregion methods

	}
}
