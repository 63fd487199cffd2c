using System;
using System.IO;
using TalraBex.DataModel;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.Objects;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class DataModelTests
	{
		[Fact]
		public void ANewProjectWithGroupsEventsContactsAndIssuesIsSavedAndReadBackWithItsLinksAndBullets()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			TimelineRow lRow = lProject.TimelineRows[1];

			Contact lContact = (Contact)Interface.Instance.CreateObjectFromType(typeof(Contact), Guid.NewGuid());
			lContact.Name = "Ann Other";
			lProject.Contacts.Add(lContact);

			ActivityGroup lGroup = (ActivityGroup)Interface.Instance.CreateObjectFromType(typeof(ActivityGroup), Guid.NewGuid());
			lGroup.Title = "Build";
			lGroup.StartDate = new DateTime(2024, 3, 4);
			lGroup.EndDate = new DateTime(2024, 4, 26);
			lGroup.TimelineRow = lRow;
			lGroup.ResponsibleContact = lContact;
			lProject.ActivityGroups.Add(lGroup);
			SubActivityGroup lSubGroup = (SubActivityGroup)Interface.Instance.CreateObjectFromType(typeof(SubActivityGroup), Guid.NewGuid());
			lSubGroup.Title = "Build SAG";
			lGroup.SubActivityGroups.Add(lSubGroup);
			foreach (string lText in new string[] { "Second", "First" })
			{
				Bullet lBullet = (Bullet)Interface.Instance.CreateObjectFromType(typeof(Bullet), Guid.NewGuid());
				lBullet.Type = eBulletType.KeyIssue;
				lBullet.Text = lText;
				lGroup.Bullets.Add(lBullet);
			}
			// Moving the last bullet to the top renumbers the others of its type.
			lGroup.Bullets[1].SortOrder = 0;

			Event lEvent = (Event)Interface.Instance.CreateObjectFromType(typeof(Event), Guid.NewGuid());
			lEvent.EventType = eEventType.Milestone;
			lEvent.DueDate = new DateTime(2024, 4, 1);
			lSubGroup.Events.Add(lEvent);
			lEvent.ResponsibleContact = lContact;

			Issue lIssue = (Issue)Interface.Instance.CreateObjectFromType(typeof(Issue), Guid.NewGuid());
			lIssue.Name = "Supplier late";
			lProject.Issues.Add(lIssue);
			lIssue.ResponsibleContact = lContact;
			lProject.ItemNamesCollection.Add("ActivityGroup", "Workstream");

			MemoryStream lStream = new MemoryStream();
			lProject.Save(lStream);
			lStream.Position = 0;
			Project lLoaded = Project.Load(lStream, new Action(() => { }));

			Assert.Equal(lProject.TimelineRows.Count, lLoaded.TimelineRows.Count);
			Assert.Same(lLoaded, lLoaded.TimelineRows[0].Parent);
			ActivityGroup lLoadedGroup = lLoaded.ActivityGroups[1];
			Assert.Equal("Build", lLoadedGroup.Title);
			Assert.Same(lLoaded, lLoadedGroup.Parent);
			Assert.Same(lLoaded.TimelineRows[1], lLoadedGroup.TimelineRow);
			Assert.Equal("Ann Other", lLoadedGroup.ResponsibleContact.Name);
			Assert.Same(lLoaded.Contacts[1], lLoadedGroup.ResponsibleContact);

			SubActivityGroup lLoadedSubGroup = lLoadedGroup.SubActivityGroups[0];
			Assert.Same(lLoadedGroup, lLoadedSubGroup.ActivityGroup);
			Event lLoadedEvent = lLoadedSubGroup.Events[0];
			Assert.Same(lLoadedSubGroup, lLoadedEvent.SubActivityGroup);
			Assert.Equal(eEventType.Milestone, lLoadedEvent.EventType);
			Assert.Same(lLoadedGroup.ResponsibleContact, lLoadedEvent.ResponsibleContact);

			Assert.Equal(new string[] { "Second", "First" }, new string[] { lLoadedGroup.Bullets[0].Text, lLoadedGroup.Bullets[1].Text });
			Assert.Equal(new int[] { 1, 0 }, new int[] { lLoadedGroup.Bullets[0].SortOrder, lLoadedGroup.Bullets[1].SortOrder });
			Assert.Same(lLoadedGroup, lLoadedGroup.Bullets[0].Parent);

			Issue lLoadedIssue = lLoaded.Issues[0];
			Assert.Equal("Supplier late", lLoadedIssue.Name);
			Assert.Same(lLoaded, lLoadedIssue.Project);
			Assert.Same(lLoadedGroup.ResponsibleContact, lLoadedIssue.ResponsibleContact);
			Assert.Equal("Workstream", lLoaded.ItemNamesCollection["ActivityGroup"]);
			Assert.True(lLoaded.EventsRoot.Contains(lLoadedEvent));
		}

		[Fact]
		public void AnEventAddedToAnotherSubGroupLeavesTheFirstAndDestroyingASubGroupUnlinksItsEvents()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			ActivityGroup lGroup = (ActivityGroup)lProject.PPActivityGroup;
			SubActivityGroup lFirst = lGroup.SubActivityGroups[0];
			SubActivityGroup lSecond = (SubActivityGroup)Interface.Instance.CreateObjectFromType(typeof(SubActivityGroup), Guid.NewGuid());
			lGroup.SubActivityGroups.Add(lSecond);
			Event lEvent = (Event)Interface.Instance.CreateObjectFromType(typeof(Event), Guid.NewGuid());
			lFirst.Events.Add(lEvent);

			lSecond.Events.Add(lEvent);
			Assert.Same(lSecond, lEvent.SubActivityGroup);
			Assert.False(lFirst.Events.Contains(lEvent));

			Interface.Instance.DestroyObject(lSecond);
			Assert.Null(lEvent.SubActivityGroup);
			Assert.Equal(0, lSecond.Events.Count);
			Assert.False(lGroup.SubActivityGroups.Contains(lSecond));
			Assert.False(lProject.SubActivityGroupsRoot.Contains(lSecond));
		}

		[Fact]
		public void TimelineRowsAreNumberedWithinTheirTypeWhenMovedOrRetyped()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			TimelineRowCollection lRows = lProject.TimelineRows;
			TimelineRow lLast = lRows[lRows.Count - 1];
			int lMainRows = lRows.Count - 1;

			lLast.SortOrder = 0;
			Assert.Equal(0, lLast.SortOrder);
			Assert.Equal(1, lRows[1].SortOrder);
			Assert.Equal(lMainRows - 1, lRows[lRows.Count - 2].SortOrder);

			lRows[1].Type = eTimelineRowType.ReviewTimeline;
			Assert.Equal(0, lRows[1].SortOrder);
			ITimelineRowCollectionRO lMain = ((ITimelineRowCollectionRO)lRows).Sort(new SortOrderComparer(true)).Filter(new TalraBexCollectionFilter(
				new GenericPropertyFilter("Type", eTimelineRowType.MainTimeline, GenericPropertyFilter.eFilterType.Equals)));
			Assert.Equal(lMainRows - 1, lMain.Count);
			Assert.Same(lLast, lMain[0]);
			Assert.Equal(lMainRows - 2, ((TimelineRow)lMain[lMain.Count - 1]).SortOrder);
		}
	}
}
