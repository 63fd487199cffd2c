/*
 * Two tests on a new project from Interface.Instance. The first moves an event between sub-groups
 * of the project's PPActivityGroup and then destroys the sub-group that holds it. The second
 * checks how timeline rows are renumbered when one row's SortOrder or Type changes. Both belong to
 * the "Global" xUnit collection.
 */
using System;
using TalraBex.Common;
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
		public void AnEventAddedToAnotherSubGroupLeavesTheFirstAndDestroyingASubGroupUnlinksItsEvents()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			ActivityGroup lGroup = (ActivityGroup)lProject.PPActivityGroup;
			SubActivityGroup lFirst = lGroup.SubActivityGroups[0];
			// A second sub-group gives the event somewhere to move.
			SubActivityGroup lSecond = (SubActivityGroup)Interface.Instance.CreateObjectFromType(typeof(SubActivityGroup), Guid.NewGuid());
			lGroup.SubActivityGroups.Add(lSecond);
			Event lEvent = (Event)Interface.Instance.CreateObjectFromType(typeof(Event), Guid.NewGuid());
			lFirst.Events.Add(lEvent);
			// The only event takes the place in the action list that it is given.
			lEvent.ActionListCurrentUDSO = 0;
			Assert.Equal(0, lEvent.ActionListCurrentUDSO);

			// An event belongs to only one sub-group at a time: adding it here sets its
			// SubActivityGroup and removes it from the first sub-group.
			lSecond.Events.Add(lEvent);
			Assert.Same(lSecond, lEvent.SubActivityGroup);
			Assert.False(lFirst.Events.Contains(lEvent));

			// Destroying the sub-group must empty it, clear the event's back link, and remove the
			// sub-group from both the group's list and the project's root list.
			Interface.Instance.DestroyObject(lSecond);
			Assert.Null(lEvent.SubActivityGroup);
			Assert.Equal(0, lSecond.Events.Count);
			Assert.False(lGroup.SubActivityGroups.Contains(lSecond));
			Assert.False(lProject.SubActivityGroupsRoot.Contains(lSecond));

			// A status that is not set reads as none, not as not started.
			lEvent.Status = eStatus.Null;
			Assert.Equal(eStatus.Null, lEvent.StatusText.Status);
		}

		[Fact]
		public void TimelineRowsAreNumberedWithinTheirTypeWhenMovedOrRetyped()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			TimelineRowCollection lRows = lProject.TimelineRows;
			TimelineRow lLast = lRows[lRows.Count - 1];
			// Every row but one is of the main type. With 5 rows, lMainRows is 4, and moving the
			// last row to 0 numbers the main rows 0 to 3.
			int lMainRows = lRows.Count - 1;

			lLast.SortOrder = 0;
			Assert.Equal(0, lLast.SortOrder);
			Assert.Equal(1, lRows[1].SortOrder);
			Assert.Equal(lMainRows - 1, lRows[lRows.Count - 2].SortOrder);

			// The retyped row starts at 0 in its new type, and the main rows close the gap. With 5
			// rows, the filtered list holds 3 rows and the last has SortOrder 2.
			lRows[1].Type = eTimelineRowType.ReviewTimeline;
			Assert.Equal(0, lRows[1].SortOrder);
			// The rows are sorted with SortOrderComparer and then kept only where Type equals
			// MainTimeline.
			ITimelineRowCollectionRO lMain = ((ITimelineRowCollectionRO)lRows).Sort(new SortOrderComparer(true)).Filter(new TalraBexCollectionFilter(
				new GenericPropertyFilter("Type", eTimelineRowType.MainTimeline, GenericPropertyFilter.eFilterType.Equals)));
			Assert.Equal(lMainRows - 1, lMain.Count);
			Assert.Same(lLast, lMain[0]);
			Assert.Equal(lMainRows - 2, ((TimelineRow)lMain[lMain.Count - 1]).SortOrder);
		}
	}
}
