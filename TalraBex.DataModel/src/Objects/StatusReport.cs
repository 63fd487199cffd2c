using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TalraBex.Common;
using TalraBex.Common.Exceptions;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects {
	[Serializable]
	public class StatusReport : ProjectDataObjectBase, IStatusReportRO {
		private DateTime mReportDate;
		private DateTime mPreviousReportDate;
		private DateTime mExpectedNextReportDate;
		private string mTeamLeaders;
		private string mSponsors;
		private ArrayList mActivityGroups;
		private ArrayList mDueMilestones = new ArrayList();
		private ArrayList mFutureMilestones = new ArrayList();
		private BulletCollection mBullets;
		private eStatusReportSaveState mSaveState;
		[NonSerialized]	private Project mProject;
		private bool mDeleted = false;
		private bool mChangesMade = false;
		/// <summary>
		/// A single cache is shared by every StatusReport instance through the RelationshipCache
		/// override.
		/// </summary>
		private static System.Collections.Specialized.HybridDictionary mRelationshipCache =
			null;

		/// <summary>
		/// A report built this way uses Guid.Empty as its identifier.
		/// </summary>
		public StatusReport() : this( Guid.Empty ) { }

		/// <summary>
		/// Constructor creates the status report
		/// </summary>
		/// <param name="xiGuid">
		/// Unique identifier of the objects
		/// </param>
		public StatusReport( Guid xiGuid ) : base(xiGuid) {
			// Bullets are linked to this report through the BulletHasParent relationship. Keeping
			// the sort orders lets the Summary and Issues views keep their order when bullets are
			// added or moved.
			mBullets = new BulletCollection(eRelationship.BulletHasParent, this );
			mBullets.MaintainItemSortOrders = true;
		}

		protected override HybridDictionary RelationshipCache {
			get { return mRelationshipCache; }
			set { mRelationshipCache = value; }
		}

		public void UpdateReportFromProjectData() {

			Trace.Write(eTraceLevel.DEBUG_3, "Entry: StatusReport.UpdateReportFromProjectData()");

			// the id of the item
			int lId;

			// Update any report activity groups that are in the report but changed in the project
			if(ActivityGroups != null)
			foreach(IReportActivityGroupRO lActivityGroup in ActivityGroups) {

				// cast
				ReportActivityGroup lReportGroup = 
					(ReportActivityGroup)lActivityGroup;

				// the id of the item
				lId = lReportGroup.PrimaryId;

				// get activity group for ID
				foreach (IActivityGroupRO lCurrentGroup in 
						 Interface.Instance.CurrentProject.ActivityGroups) {
					// Report items are matched to live project items by PrimaryId, and the search
					// stops at the first match. A report item whose id is no longer in the project
					// is left with its old values.
					if(lCurrentGroup.Id == lId) {
						// update the values of the report
						lReportGroup.BaselineEndDate = lCurrentGroup.BaselineEndDate;
						lReportGroup.BaselineStartDate = lCurrentGroup.BaselineStartDate;
						lReportGroup.Completion = lCurrentGroup.Completion;
						lReportGroup.EndDate = lCurrentGroup.EndDate;
                        //populating the responsible contact data with the name == contact person for the activity group
                        if(lCurrentGroup.ResponsibleContact != null)
						{
                        	// Only the contact's name is copied. When the project has no
                        	// responsible contact, the report stores an empty string rather than
                        	// null.
                        	lReportGroup.ResponsibleContact = lCurrentGroup.ResponsibleContact.Name;
						}else{
							lReportGroup.ResponsibleContact = "";
						}
						lReportGroup.StartDate = lCurrentGroup.StartDate;
						lReportGroup.Status = lCurrentGroup.Status;
						lReportGroup.StatusColour = lCurrentGroup.StatusColour;
						lReportGroup.Title = lCurrentGroup.Title;
						break;
					}
				}
			}
			
			// update due milestones
			foreach(IReportMilestoneRO lMilestone in DueMilestones) {

				ReportMilestone lReportMilestone = (ReportMilestone)lMilestone;

				lId = lReportMilestone.PrimaryId;

				// get event for ID
				foreach (IEventRO lEvent in 
							Interface.Instance.CurrentProject.Events) {
					if(lEvent.Id == lId) {
						// The group title is reached through the event's sub activity group, so
						// every matched event needs both links set.
						lReportMilestone.ActivityGroup = 
							lEvent.SubActivityGroup.ActivityGroup.Title;
						// update the values of the report
						lReportMilestone.BaselineDueDate = lEvent.BaselineDueDate;
						lReportMilestone.Description = lEvent.DescriptionText;
						lReportMilestone.DueDate = lEvent.DueDate;

						if(lEvent.ResponsibleContact != null)
						{
							lReportMilestone.ResponsibleContact = lEvent.ResponsibleContact.Name;
						}else{
							lReportMilestone.ResponsibleContact = "";
						}
						break;
					}
				}
			}
			
			// update future milestones
			foreach(IReportMilestoneRO lMilestone in FutureMilestones) {

				ReportMilestone lReportMilestone = (ReportMilestone)lMilestone;

				lId = lReportMilestone.PrimaryId;

				// get event for ID
				foreach (IEventRO lEvent in 
							Interface.Instance.CurrentProject.Events) {
					if(lEvent.Id == lId) {
						lReportMilestone.ActivityGroup = 
							lEvent.SubActivityGroup.ActivityGroup.Title;
						// update the values of the report
						lReportMilestone.BaselineDueDate = lEvent.BaselineDueDate;
						lReportMilestone.Description = lEvent.DescriptionText;
						lReportMilestone.DueDate = lEvent.DueDate;

						if(lEvent.ResponsibleContact != null)
						{
							lReportMilestone.ResponsibleContact = lEvent.ResponsibleContact.Name;
						}else{
							lReportMilestone.ResponsibleContact = "";
						}
						break;
					}
				}
			}
		
			Trace.Write(eTraceLevel.DEBUG_3, "Exit : StatusReport.UpdateReportFromProjectData()");
		}

		// this method is used to check if a project has changed since the report on screen
		// was printed
		public bool ReportDataChangedInProject() {

			Trace.Write(eTraceLevel.DEBUG_3, "Entry: StatusReport.ReportDataChangedInProject()");

			// the return
			bool lReturn = false;

			// if there are activity groups
			if(ActivityGroups != null) {

				// go throuch the report activity groups
				foreach(IReportActivityGroupRO lActivityGroup in ActivityGroups) {

					// cast
					ReportActivityGroup lReportGroup = 
						(ReportActivityGroup)lActivityGroup;

					// the id of the item
					int lId = lReportGroup.PrimaryId;

					// get activity group for ID
					foreach (IActivityGroupRO lCurrentGroup in 
								Interface.Instance.CurrentProject.ActivityGroups) {
						if(lCurrentGroup.Id == lId) {

							// test every report var to see if it's changed
							if( lReportGroup.BaselineEndDate != lCurrentGroup.BaselineEndDate ||
								lReportGroup.BaselineStartDate != lCurrentGroup.BaselineStartDate ||
								lReportGroup.Completion != lCurrentGroup.Completion ||
								lReportGroup.EndDate != lCurrentGroup.EndDate ||
								// we need to do a null test as the responsible contact could have
								// been removed since the report was printed
								( lCurrentGroup.ResponsibleContact != null && 
						lReportGroup.ResponsibleContact != lCurrentGroup.ResponsibleContact.Name ) ||
								lReportGroup.StartDate != lCurrentGroup.StartDate ||
								lReportGroup.Status != lCurrentGroup.Status ||
								lReportGroup.Title != lCurrentGroup.Title ) {

								// set the return to true
								lReturn = true;
							}

							// we found the activity group so exit the loop
							break;
						}
					}
					// if changes then exit the loop
					if(lReturn == true) break;
				}
			}

			// if there is no changes so far continue
			if(lReturn == false) {

				// if there is due milestones
				if(DueMilestones != null) {

					// go throuch the due milestones
					foreach(IReportMilestoneRO lMilestone in DueMilestones) {

						// cast
						ReportMilestone lReportMilestone = (ReportMilestone)lMilestone;

						// the id of the item
						int lId = lReportMilestone.PrimaryId;

						// get event for ID
						foreach (IEventRO lEvent in 
									Interface.Instance.CurrentProject.Events) {
							if(lEvent.Id == lId) {
								// test every report var to see if it's changed
								if( lReportMilestone.ActivityGroup != lEvent.SubActivityGroup.ActivityGroup.Title ||
									lReportMilestone.BaselineDueDate != lEvent.BaselineDueDate ||
									lReportMilestone.Description != lEvent.DescriptionText ||
									lReportMilestone.DueDate != lEvent.DueDate ||
									// we need to do a null test as the responsible contact could have
									// been removed since the report was printed
									( lEvent.ResponsibleContact != null && 
									lReportMilestone.ResponsibleContact != lEvent.ResponsibleContact.Name ) ) {

									// set the return to true
									lReturn = true;
								}

								// we found the milestone so exit the loop
								break;
							}
						}
						// if changes then exit the loop
						if(lReturn == true) break;
					}	
				}

				// if there is no changes so far continue
				if(lReturn == false) {

					// if there is future milestones
					if(FutureMilestones != null) {

						// go throuch the future milestones
						foreach(IReportMilestoneRO lMilestone in FutureMilestones) {

							// cast
							ReportMilestone lReportMilestone = (ReportMilestone)lMilestone;

							// the id of the item
							int lId = lReportMilestone.PrimaryId;

							// get event for ID
							foreach (IEventRO lEvent in 
										Interface.Instance.CurrentProject.Events) {
								if(lEvent.Id == lId) {
									// test every report var to see if it's changed
									if( lReportMilestone.ActivityGroup != lEvent.SubActivityGroup.ActivityGroup.Title ||
										lReportMilestone.BaselineDueDate != lEvent.BaselineDueDate ||
										lReportMilestone.Description != lEvent.DescriptionText ||
										lReportMilestone.DueDate != lEvent.DueDate ||
										// we need to do a null test as the responsible contact could have
										// been removed since the report was printed
										( lEvent.ResponsibleContact != null && 
										lReportMilestone.ResponsibleContact != lEvent.ResponsibleContact.Name ) ) {

										// set the return to true
										lReturn = true;
									}

									// we found the milestone so exit the loop
									break;
								}
							}
							// if changes then exit the loop
							if(lReturn == true) break;
						}	
					}
				}
			}

			Trace.Write(eTraceLevel.DEBUG_3, "Exit : StatusReport.ReportDataChangedInProject()");

			return lReturn;
		}


		/// <summary> 
		/// Creates a shadow ReportMilestone for a corresponding future or due date milestone
		/// </summary>
		/// <param name="xiMilestone">The milestone to link</param>
		/// <param name="xiIsDueMilestone">Whether the shadow milestone is a due milestone</param>
		/// <returns>The shadow ReportMilestone</returns>
		public static ReportMilestone CreateShadowMilestone(ReportMilestone xiMilestone, bool xiIsDueMilestone) {

			// the return
			ReportMilestone lReturn = new ReportMilestone(Guid.NewGuid());

			// activity group
			lReturn.ActivityGroup = xiMilestone.ActivityGroup;

			// description
			lReturn.Description = xiMilestone.Description;

			// responsible contact
			lReturn.ResponsibleContact = xiMilestone.ResponsibleContact;

			// baseline due date
			lReturn.BaselineDueDate = xiMilestone.BaselineDueDate;

			// due date
			lReturn.DueDate = xiMilestone.DueDate;

			// comments
			lReturn.Comments = xiMilestone.Comments;

			// preserve primary ID
			lReturn.PrimaryId = xiMilestone.PrimaryId;

			// change is due milestone flag
			lReturn.IsDueMilestone = xiIsDueMilestone;

			// is a shadow milestone
			lReturn.IsShadowMilestone = true;

			// link it to source object so changed to due date are reflected
			// in the shadow milestone
			xiMilestone.OnValueChanged += new DataObjectBase.ValueChangedEventHandler(lReturn.LinkedMilestoneChanged);

			return lReturn;
		}
		
		/// <summary>
		/// Attempts to find the shadow milestone corresponding to a supplied milestone
		/// </summary>
		/// <param name="xiMilestones">Array of milestones that may include the shadow milestone of the target</param>
		/// <param name="xiMilestone">milestone to find the shadow for</param>
		/// <returns>A reference to the shadow milestone or null if none can be found</returns>
		public static ReportMilestone FindShadowMilestone(IReportMilestoneRO[] xiMilestones, ReportMilestone xiMilestone)
		{
			foreach (IReportMilestoneRO lMilestoneRo in xiMilestones)
			{
				// Only entries flagged as shadows are matched, so the source milestone itself,
				// which has the same PrimaryId, is never returned. Null entries are skipped. When
				// several shadows share the id, the first one found is returned.
				if (lMilestoneRo != null && lMilestoneRo.IsShadowMilestone && lMilestoneRo.PrimaryId == xiMilestone.PrimaryId)
					return lMilestoneRo as ReportMilestone;
			}
			return null;
		}

		public DateTime ReportDate {
			get { return mReportDate; }
			set { DateTime lOldValue = mReportDate;
				mReportDate = value;
				ChangeEventFire("ReportDate", lOldValue, value); }
		}

		public DateTime PreviousReportDate {
			get { return mPreviousReportDate; }
			set { DateTime lOldValue = mPreviousReportDate;
				mPreviousReportDate = value;
				ChangeEventFire("PreviousReportDate", lOldValue, value); }
		}

		public DateTime ExpectedNextReportDate {
			get { return mExpectedNextReportDate; }
			set { DateTime lOldValue = mExpectedNextReportDate;
				mExpectedNextReportDate = value;
				ChangeEventFire("ExpectedNextReportDate", lOldValue, value); }
		}

		public string TeamLeaders {
			get { return mTeamLeaders; }
			set { string lOldValue = mTeamLeaders;
				mTeamLeaders = value;
				ChangeEventFire("TeamLeaders", lOldValue, value); }
		}

		public string Sponsors {
			get { return mSponsors; }
			set { string lOldValue = mSponsors;
				mSponsors = value;
				ChangeEventFire("Sponsors", lOldValue, value); }
		}

		[XmlIgnore]
		public IBulletCollectionRO Summary {
			get {
				BulletCollection lBullets = new BulletCollection();

				// A new collection is built on every read, holding only the summary bullets.
				// Adding to or removing from the returned collection does not change the report.
				foreach(IBulletRO lBullet in mBullets) {
					if(lBullet.Type == eBulletType.StatusReportSummary) {
						lBullets.Add(lBullet);
					}
				}
				return lBullets;
			}
		}

		[XmlIgnore]
		public IReportActivityGroupRO[] ActivityGroups {
			get {
				if (mActivityGroups != null) {
					// Each read returns a new array. Null means the list was never set, which
					// differs from an empty list. The due and future milestone lists start out
					// empty, so they return an empty array until set otherwise.
					return (IReportActivityGroupRO[]) mActivityGroups.ToArray(typeof(IReportActivityGroupRO));
				} else {
					return null;
				}
			}
			set {
				ArrayList lOldValue = mActivityGroups;

				//Make a copy, don't come to me looking for any references.

				mActivityGroups = new ArrayList(value);

				RemoveEventHandlersFromArraylist(mActivityGroups);
				CreateEventHandlersFromArrayList(mActivityGroups);

				ChangeEventFire("ActivityGroups", lOldValue, value);
			}
		}

		/// <summary>
		/// Used purely so that the XmlSerialiser can access the report activity groups and serialise them correctly
		/// </summary>
		public ReportActivityGroup[] ActivityGroupsForSave {
			get {
				if (mActivityGroups != null) {
					return (ReportActivityGroup[]) mActivityGroups.ToArray(typeof(ReportActivityGroup));
				} else {
					// An empty array is returned instead of null so the XmlSerializer always has a
					// list to write.
					return new ReportActivityGroup[0];
				}
			}
			set {
				//Make a copy, don't come to me looking for any references.

				mActivityGroups = new ArrayList(value);

				RemoveEventHandlersFromArraylist(mActivityGroups);
				CreateEventHandlersFromArrayList(mActivityGroups);
			}
		}

		[XmlIgnore]
		public IReportMilestoneRO[] DueMilestones {
			get {
				if (mDueMilestones != null) {
					return (IReportMilestoneRO[]) mDueMilestones.ToArray(typeof(IReportMilestoneRO));
				} else {
					return null;
				}
			}
			set {
				ArrayList lOldValue = mDueMilestones;

				//Make a copy, don't come to me looking for any references.

				mDueMilestones = new ArrayList(value);

				//Check through old list to look for deletions
				foreach (ReportMilestone lMilestone in lOldValue)
				{
					//If this instance has been removed from the new list
					if (!mDueMilestones.Contains(lMilestone))
					{
						//Try and find a shadow milestone and remove it from the old value
						if (lMilestone.OnValueChanged != null)
						{
							// A milestone dropped from the due list may have a shadow copy in the
							// future list, created by CreateShadowMilestone. Unhooking the
							// shadow's LinkedMilestoneChanged stops the removed milestone from
							// pushing values into a copy that remains in the report.
							ReportMilestone lShadow = FindShadowMilestone(FutureMilestones, lMilestone);

							if (lShadow != null)
							{	
								lMilestone.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(lShadow.LinkedMilestoneChanged);
							}
						}
					}
				}

				// The remove-then-add pair keeps one DirtyReport subscription per item. An item
				// already in the old list would otherwise get a second handler, while an item new
				// to the list has nothing to remove.
				RemoveEventHandlersFromArraylist(mDueMilestones);
				CreateEventHandlersFromArrayList(mDueMilestones);

				ChangeEventFire("DueMilestones", lOldValue, value);
			}
		}

		/// <summary>
		/// Used purely so that the XmlSerialiser can access the report milestones and serialise them correctly
		/// </summary>
		public ReportMilestone[] DueMilestonesForSave {
			get {
				if (mDueMilestones != null) {
					return (ReportMilestone[]) mDueMilestones.ToArray(typeof(ReportMilestone));
				} else {
					return new ReportMilestone[0];
				}
			}
			set {
				//Make a copy, don't come to me looking for any references.

				mDueMilestones = new ArrayList(value);

				RemoveEventHandlersFromArraylist(mDueMilestones);
				CreateEventHandlersFromArrayList(mDueMilestones);
			}
		}

		[XmlIgnore]
		public IReportMilestoneRO[] FutureMilestones {
			get {
				if (mFutureMilestones != null) {
					return (IReportMilestoneRO[]) mFutureMilestones.ToArray(typeof(IReportMilestoneRO));
				} else {
					return null;
				}
			}
			set {
				ArrayList lOldValue = mFutureMilestones;

				//Make a copy, don't come to me looking for any references.

				mFutureMilestones = new ArrayList(value);

				//Check through old list to look for deletions
				foreach (ReportMilestone lMilestone in lOldValue)
				{
					//If this instance has been removed from the new list
					if (!mFutureMilestones.Contains(lMilestone))
					{
						//Try and find a shadow milestone and remove it from the old value
						if (lMilestone.OnValueChanged != null)
						{
							// Mirror of the due-list setter: the shadow of a removed future
							// milestone lives in the due list. DueMilestones is read before
							// anything else changes it, so the search runs against the other
							// list's current contents.
							ReportMilestone lShadow = FindShadowMilestone(DueMilestones, lMilestone);

							if (lShadow != null)
							{	
								lMilestone.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(lShadow.LinkedMilestoneChanged);
							}
						}
					}
				}

				RemoveEventHandlersFromArraylist(mFutureMilestones);
				CreateEventHandlersFromArrayList(mFutureMilestones);

				ChangeEventFire("FutureMilestones", lOldValue, value);
			}
		}

		/// <summary>
		/// Used purely so that the XmlSerialiser can access the report milestones and serialise them correctly
		/// </summary>
		public ReportMilestone[] FutureMilestonesForSave {
			get {
				if (mFutureMilestones != null) {
					return (ReportMilestone[]) mFutureMilestones.ToArray(typeof(ReportMilestone));
				} else {
					return new ReportMilestone[0];
				}
			}
			set {
				//Make a copy, don't come to me looking for any references.

				mFutureMilestones = new ArrayList(value);

				RemoveEventHandlersFromArraylist(mFutureMilestones);
				CreateEventHandlersFromArrayList(mFutureMilestones);
			}
		}

		private void RemoveEventHandlersFromArraylist(ArrayList xiInput) {
			foreach (DataObjectBase lReportObject in xiInput) {	
				lReportObject.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(this.DirtyReport);
			}
		}

		private void CreateEventHandlersFromArrayList(ArrayList xiInput) {
			foreach (DataObjectBase lReportObject in xiInput) {	
				lReportObject.OnValueChanged += new DataObjectBase.ValueChangedEventHandler(this.DirtyReport);
			}
		}

		/// <summary>
		/// Any edit to a report activity group or milestone held in one of the three lists reaches
		/// here through the OnValueChanged handlers attached by the list setters, so the report
		/// counts as having unsaved changes.
		/// </summary>
		private void DirtyReport(object sender, DataObjectUpdatedEventArgs e) {
			mChangesMade = true;
		}

		[XmlIgnore]
		public IBulletCollectionRO Issues {
			get {
				BulletCollection lBullets = new BulletCollection();

				foreach(IBulletRO lBullet in mBullets) {
					// Filtered the same way as Summary, but keeping only issue bullets.
					if(lBullet.Type == eBulletType.StatusReportIssue) {
						lBullets.Add(lBullet);
					}
				}
				return lBullets;
			}
		}

		[Relationship(eRelationship.BulletHasParent, false)]
		protected BulletCollection BulletsInternal {
			get { return mBullets; }
			set { mBullets = value; }
		}

		[XmlIgnore]
		public BulletCollection Bullets {
			get { return mBullets; }
		}

		// set an emty bullet collection
		public BulletCollection CreateBullets {

			get { return mBullets; }

			set { 
				// is there a collection
				if(mBullets.Count == 0 || mBullets == null) {
					mBullets = value;
				} else {
					throw new DataModelException(
						eExceptionSeverity.Error, 
						"Tried to use the bullet collection setter when a collection already existed" );
				}
			}
		}
		
		public override void ChangeEventFire(string xiPropertyName, 
							  object xiOldValue, object xiNewValue) {
			// Every property setter that goes through ChangeEventFire marks the report as changed,
			// including SaveState itself, before the base class raises its event.
			mChangesMade = true;
			base.ChangeEventFire(xiPropertyName, xiOldValue, xiNewValue);
		}
	
		public eStatusReportSaveState SaveState {
			get { return mSaveState; }
			set { eStatusReportSaveState lOldValue = mSaveState;
				  mSaveState = value;
				  ChangeEventFire("SaveState", lOldValue, value);
				  if(mSaveState == eStatusReportSaveState.Draft ||
					  mSaveState == eStatusReportSaveState.Final) {
					  // Saving as Draft or Final clears the unsaved-changes flag. This must come
					  // after ChangeEventFire, which sets the flag again, or a just-saved report
					  // would still read as changed.
					  mChangesMade = false;
				  }
			}
		}

		IProjectRO IStatusReportRO.Project {
			get { return mProject; }
		}

		[XmlIgnore]
		public Project Project {
			get { return mProject; }
			// Assignment goes through the StatusReportHasProject relationship rather than writing
			// the field directly. The field itself is not serialized, so a report read back from
			// storage has no project until the relationship is set again.
			set { UpdateRelationship(eRelationship.StatusReportHasProject, value); }
		}
		
		[Obsolete]
		[Relationship(eRelationship.StatusReportHasProject, true)]
		protected Project ProjectInternal {
			get { return mProject; }
			set { mProject = value; }
		}

		[XmlIgnore]
		public bool Deleted {
			get { return mDeleted; }
			set { mDeleted = value; }
		}

		public bool ChangesMade {
			get { return mChangesMade; }
			set { mChangesMade = value; }
		}

		public override int CompareTo(object obj) {
			if (obj is StatusReport) {
				// Reports are ordered by Guid only, so the order carries no meaning about dates.
				return this.Guid.CompareTo(((StatusReport) obj).Guid);
			}
			else {
				// Comparing with anything other than a StatusReport throws instead of returning an
				// order.
				throw (new System.ArgumentException("Object is not an StatusReport"));
			}
		}
	}
}
