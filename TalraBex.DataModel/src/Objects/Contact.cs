using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// A person on the project. Activity groups, sub activity groups and events name a contact as
	/// responsible; the contact keeps the matching back links, which are not saved but rebuilt
	/// from the items' ResponsibleContactId after loading.
	/// </summary>
	[Serializable]
	[XmlType("Contact")]
	public class Contact : ProjectDataObjectBase, IContactRO
	{
		#region Member Vars

		/// <summary>
		/// Static: one relationship cache is shared by all Contact instances.
		/// </summary>
		[NonSerialized]
		protected static HybridDictionary mRelationshipCache;

		[NonSerialized]
		protected static ObjectCreatedEventHandler mOnObjectCreated = null;

		private string mName = "";
		private string mCompany;
		private string mEmailAddress;
		private string mDepartment;
		private string mJobTitle;
		private string mRole;
		private string mOfficePhone;
		private string mMobilePhone;
		private string mHomePhone;
		private string mOfficeFax;
		private string mPostalAddress;
		private string mComment;

		/// <summary>
		/// Found by name through reflection by the contact list grid.
		/// </summary>
		[NonSerialized]
		protected int mContactListCurrentUDSO;

		[NonSerialized]
		private Project mProject;
		[NonSerialized]
		private ActivityGroupCollection mResponsibleActivityGroups;
		[NonSerialized]
		private SubActivityGroupCollection mResponsibleSubActivityGroups;
		[NonSerialized]
		private EventCollection mResponsibleEvents;
		[NonSerialized]
		private ActivityGroupCollection mAssociatedActivityGroups;

		#endregion

		#region Constructors

		public Contact() : this(Guid.Empty)
		{
		}

		public Contact(Guid xiGuid) : base(xiGuid)
		{
			Trace.Write(eTraceLevel.Verbose, "Entering Contact() Constructor");
			mResponsibleActivityGroups = new ActivityGroupCollection(eRelationship.ActivityGroupHasResponsibleContact, this);
			mResponsibleSubActivityGroups = new SubActivityGroupCollection(eRelationship.SubActivityGroupHasResponsibleContact, this);
			mResponsibleEvents = new EventCollection(eRelationship.EventHasResponsibleContact, this);
			mAssociatedActivityGroups = new ActivityGroupCollection(eRelationship.ActivityGroupHasContacts, this);
			// A new contact is listed in creation order, as new events and groups are.
			mContactListCurrentUDSO = mId;
			Trace.Write(eTraceLevel.Verbose, "Exiting Contact() Constructor");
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

		public string Company
		{
			get { return mCompany; }
			set { string lOldValue = mCompany; mCompany = value; ChangeEventFire("Company", lOldValue, value); }
		}

		public string EmailAddress
		{
			get { return mEmailAddress; }
			set { string lOldValue = mEmailAddress; mEmailAddress = value; ChangeEventFire("EmailAddress", lOldValue, value); }
		}

		public string Department
		{
			get { return mDepartment; }
			set { string lOldValue = mDepartment; mDepartment = value; ChangeEventFire("Department", lOldValue, value); }
		}

		public string JobTitle
		{
			get { return mJobTitle; }
			set { string lOldValue = mJobTitle; mJobTitle = value; ChangeEventFire("JobTitle", lOldValue, value); }
		}

		/// <summary>
		/// The contact's role on the project.
		/// </summary>
		public string Role
		{
			get { return mRole; }
			set { string lOldValue = mRole; mRole = value; ChangeEventFire("Role", lOldValue, value); }
		}

		public string OfficePhone
		{
			get { return mOfficePhone; }
			set { string lOldValue = mOfficePhone; mOfficePhone = value; ChangeEventFire("OfficePhone", lOldValue, value); }
		}

		public string MobilePhone
		{
			get { return mMobilePhone; }
			set { string lOldValue = mMobilePhone; mMobilePhone = value; ChangeEventFire("MobilePhone", lOldValue, value); }
		}

		public string HomePhone
		{
			get { return mHomePhone; }
			set { string lOldValue = mHomePhone; mHomePhone = value; ChangeEventFire("HomePhone", lOldValue, value); }
		}

		public string OfficeFax
		{
			get { return mOfficeFax; }
			set { string lOldValue = mOfficeFax; mOfficeFax = value; ChangeEventFire("OfficeFax", lOldValue, value); }
		}

		public string PostalAddress
		{
			get { return mPostalAddress; }
			set { string lOldValue = mPostalAddress; mPostalAddress = value; ChangeEventFire("PostalAddress", lOldValue, value); }
		}

		public string Comment
		{
			get { return mComment; }
			set { string lOldValue = mComment; mComment = value; ChangeEventFire("Comment", lOldValue, value); }
		}

		/// <summary>
		/// Sets the list position with neither renumbering the other contacts nor a change event.
		/// </summary>
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		public int ContactListCurrentUDSONoEventsOrUpdate
		{
			get { return mContactListCurrentUDSO; }
			set { mContactListCurrentUDSO = value; }
		}

		#endregion

		#region Relationships

		/// <summary>
		/// The project the contact belongs to. Setting it adds the contact to that project's
		/// contacts and takes it out of the old project's.
		/// </summary>
		[XmlIgnore]
		[ContextSpecificPaste(ePasteContext.Parent, typeof(Contact))]
		public IProjectRO Project
		{
			get { return mProject; }
			set { UpdateRelationship(eRelationship.ContactHasProject, value as Project); }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		[Relationship(eRelationship.ContactHasProject, true)]
		protected Project ProjectInternal
		{
			get { return mProject; }
			set { mProject = value; }
		}

		/// <summary>
		/// The activity groups this contact is responsible for.
		/// </summary>
		[XmlIgnore]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		public ActivityGroupCollection ResponsibleActivityGroups
		{
			get { return mResponsibleActivityGroups; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		[Relationship(eRelationship.ActivityGroupHasResponsibleContact, false)]
		protected ActivityGroupCollection ResponsibleActivityGroupsInternal
		{
			get { return mResponsibleActivityGroups; }
			set { mResponsibleActivityGroups = value; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		[Relationship(eRelationship.SubActivityGroupHasResponsibleContact, false)]
		protected SubActivityGroupCollection ResponsibleSubActivityGroupsInternal
		{
			get { return mResponsibleSubActivityGroups; }
			set { mResponsibleSubActivityGroups = value; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		[Relationship(eRelationship.EventHasResponsibleContact, false)]
		protected EventCollection ResponsibleEventsInternal
		{
			get { return mResponsibleEvents; }
			set { mResponsibleEvents = value; }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Contact))]
		[Relationship(eRelationship.ActivityGroupHasContacts, false)]
		protected ActivityGroupCollection AssociatedActivityGroupsInternal
		{
			get { return mAssociatedActivityGroups; }
			set { mAssociatedActivityGroups = value; }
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
		/// Contacts are ordered by Name. Null or any other type throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is Contact)
			{
				return this.Name.CompareTo(((Contact)obj).Name);
			}
			else
			{
				throw new ArgumentException("Object is not a Contact");
			}
		}
	}
}
