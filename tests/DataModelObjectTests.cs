/*
 * Three tests of data-model objects: destroying a contact through Interface.Instance and checking
 * that every link to it is cleared, giving a contact a new guid and checking the guid registry,
 * and a shadow milestone in a status report that tracks its due source. The class is in the xUnit
 * "Global" collection, so xUnit never runs it in parallel with other classes in that collection.
 */
using System;
using System.Reflection;
using TalraBex.DataModel;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Objects.ReadOnly;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class DataModelObjectTests
	{
		[Fact]
		public void ADestroyedContactLeavesItsProjectAndTheGroupsAndEventsItWasResponsibleFor()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			ActivityGroup lGroup = (ActivityGroup)lProject.PPActivityGroup;
			Contact lContact = (Contact)Interface.Instance.CreateObjectFromType(typeof(Contact), Guid.NewGuid());
			// The assertion below expects this to add the contact to lProject.Contacts, which
			// holds only while CurrentProject is the project just created.
			lContact.Project = Interface.Instance.CurrentProject;
			lGroup.ResponsibleContact = lContact;
			Event lEvent = (Event)Interface.Instance.CreateObjectFromType(typeof(Event), Guid.NewGuid());
			lGroup.SubActivityGroups[0].Events.Add(lEvent);
			lEvent.ResponsibleContact = lContact;
			Assert.True(lProject.Contacts.Contains(lContact));
			Assert.True(lContact.ResponsibleActivityGroups.Contains(lGroup));

			// After this call, all four links set up above must be empty, both on the contact's
			// side and on the other objects' side.
			Interface.Instance.DestroyObject(lContact);

			Assert.False(lProject.Contacts.Contains(lContact));
			Assert.Null(lGroup.ResponsibleContact);
			Assert.Null(lEvent.ResponsibleContact);
			Assert.Null(lContact.Project);
		}

		[Fact]
		public void AContactReadFromAFileTakesItsSavedGuidAndIsNoLongerFoundByTheOneItWasMadeWith()
		{
			// The file reader makes the contact first and then gives it the guid that was saved.
			Contact lContact = new Contact();
			// Reads the private mGuid by reflection to get the guid the contact held before Guid
			// is set.
			Guid lMadeWith = (Guid)typeof(DataObjectBase).GetField("mGuid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lContact);
			Guid lSaved = Guid.NewGuid();
			lContact.Guid = lSaved;

			Assert.Same(lContact, DataObjectBase.DataObjectFromGuid(lSaved));
			// GuidsToString lists the registered guids, and the old guid must be gone from it.
			Assert.DoesNotContain(lMadeWith.ToString(), DataObjectBase.GuidsToString());
		}

		[Fact]
		public void AShadowMilestoneFollowsItsSourceUntilTheSourceLeavesTheDueList()
		{
			StatusReport lReport = new StatusReport(Guid.NewGuid());
			ReportMilestone lDue = new ReportMilestone(Guid.NewGuid());
			lDue.PrimaryId = 42;
			lDue.DueDate = new DateTime(2024, 5, 1);
			lReport.DueMilestones = new IReportMilestoneRO[] { lDue };
			// The shadow is found only because it is placed in FutureMilestones, which is the list
			// FindShadowMilestone searches below.
			ReportMilestone lShadow = StatusReport.CreateShadowMilestone(lDue, false);
			lReport.FutureMilestones = new IReportMilestoneRO[] { lShadow };

			lDue.DueDate = new DateTime(2024, 6, 1);
			lDue.Comments = "Slipped";
			Assert.Equal(new DateTime(2024, 6, 1), lShadow.DueDate);
			Assert.Equal("Slipped", lShadow.Comments);
			Assert.Same(lShadow, StatusReport.FindShadowMilestone(lReport.FutureMilestones, lDue));

			// When the source leaves DueMilestones, the shadow keeps the last date it followed and
			// ignores later changes.
			lReport.DueMilestones = new IReportMilestoneRO[0];
			lDue.DueDate = new DateTime(2024, 7, 1);
			Assert.Equal(new DateTime(2024, 6, 1), lShadow.DueDate);
		}
	}
}
