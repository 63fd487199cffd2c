/*
 * One test that changes a project's timeline dates and action-list grid layout, then checks that
 * every view state comes back unchanged by two routes. The first route copies the
 * ViewStateSerialisable and ControlStateSerialisable blobs into a second project. The second saves
 * the project to a stream and loads it again. Last, it sets BinaryFormatter blobs holding an
 * unrelated type and checks that this type is never deserialized.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TalraBex.DataModel;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.UIState;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class UIStateTests
	{
		/// <summary>
		/// Every view type except Null.
		/// </summary>
		private static readonly eViewType[] sViewTypes = Enum.GetValues(typeof(eViewType)).Cast<eViewType>().Where(t => t != eViewType.Null).ToArray();

		private static string Layout(Project xiProject)
		{
			GridControlState lGrid = (GridControlState)xiProject.ViewState(eViewType.ActionList).GetControlState(eControlType.ActionList);
			// Each column becomes a name, a visibility flag and a width ratio with four decimals,
			// for example "Comment:False:0.2500". This lets two layouts be compared as one string.
			return string.Join(",", lGrid.Columns.Select(c => c.ColumnName + ":" + c.Visible + ":" + c.ColumnWidthRatio.ToString("0.0000")));
		}

		[Fact]
		public void EveryViewStateKeepsAChangedTimelineAndGridLayoutThroughItsBlobsAndTheProjectFile()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			TimelineControlState lTimeline = (TimelineControlState)lProject.ViewState(eViewType.Timeline).GetControlState(eControlType.TimelineViewTimeline);
			lTimeline.StartDate = new DateTime(2030, 3, 4);
			lTimeline.EndDate = new DateTime(2030, 6, 2);
			GridControlState lGrid = (GridControlState)lProject.ViewState(eViewType.ActionList).GetControlState(eControlType.ActionList);
			// The column order is reversed and two visibilities are flipped, so the layout differs
			// from a new project's layout.
			GridControlState.ColumnLayoutData[] lColumns = Enumerable.Reverse(lGrid.Columns).ToArray();
			lColumns.Single(c => c.ColumnName == GridControlState.eColumnName.Comment).Visible = false;
			lColumns.Single(c => c.ColumnName == GridControlState.eColumnName.Priority).Visible = true;
			lGrid.Columns = lColumns;
			lGrid.SortOrder = null;
			foreach (eViewType lType in sViewTypes)
			{
				// Each view state is requested once so that all of them are present in the blobs
				// taken below. The later Guid checks compare them type by type.
				lProject.ViewState(lType);
			}
			string lLayout = Layout(lProject);

			Project lCopy = Interface.Instance.CreateNewProject(false, null);
			lCopy.ViewStateSerialisable = lProject.ViewStateSerialisable;
			lCopy.ControlStateSerialisable = lProject.ControlStateSerialisable;
			MemoryStream lFile = new MemoryStream();
			lProject.Save(lFile);
			// The stream is rewound so that Load reads from the start of what Save wrote.
			lFile.Position = 0;
			Project lLoaded = Project.Load(lFile, new Action(() => { }));

			foreach (Project lBack in new[] { lCopy, lLoaded })
			{
				foreach (eViewType lType in sViewTypes)
				{
					ViewState lView = lBack.ViewState(lType);
					Assert.IsType(lProject.ViewState(lType).GetType(), lView);
					Assert.Equal(lProject.ViewState(lType).Guid, lView.Guid);
					Assert.Equal(lProject.ViewState(lType).Controls().Cast<eControlType>().OrderBy(c => c), lView.Controls().Cast<eControlType>().OrderBy(c => c));
				}
				// The dates were set through TimelineViewTimeline but are expected back through
				// eControlType.Timeline.
				TimelineControlState lBackTimeline = (TimelineControlState)lBack.ViewState(eViewType.Timeline).GetControlState(eControlType.Timeline);
				Assert.Equal(new DateTime(2030, 3, 4), lBackTimeline.StartDate);
				Assert.Equal(new DateTime(2030, 6, 2), lBackTimeline.EndDate);
				Assert.Equal(lLayout, Layout(lBack));
				ActivityGroupDetailControlState lDetail = (ActivityGroupDetailControlState)lBack.ViewState(eViewType.ActivityGroupDetail).GetControlState(eControlType.ActivityGroupDetail);
				// The detail state's nested timeline must point back at the detail state that
				// holds it.
				Assert.Same(lDetail, lDetail.TimelineControlState.ParentControlState);

				// The loaded header is hooked to its view again: what it grows by, the timeline gives up.
				PageHeaderControlState lHeader = (PageHeaderControlState)lBack.ViewState(eViewType.Timeline).GetControlState(eControlType.PageHeader);
				float lHeight = lBackTimeline.HeightRatio;
				lHeader.HeightRatio += 0.1f;
				// The comparison uses four decimal places, so float rounding in the subtraction
				// does not fail it.
				Assert.Equal(lHeight - 0.1f, lBackTimeline.HeightRatio, 4);
			}

			// A blob that holds a type the states are not written with is refused before that type is made.
			byte[] lForeign = Blob(new ArrayList { new Foreign() });
			lCopy.ViewStateSerialisable = lForeign;
			lCopy.ControlStateSerialisable = lForeign;
			lCopy.ViewState(eViewType.Timeline).ControlStateSerialisable = lForeign;
			// sMade counts OnDeserialized calls, so zero means none of the three setters ever
			// built a Foreign.
			Assert.Equal(0, Foreign.sMade);
		}

		[Serializable]
		private class Foreign
		{
			public static int sMade;

			/// <summary>
			/// BinaryFormatter calls this after it rebuilds an instance, so it runs only if a
			/// Foreign is actually deserialized.
			/// </summary>
			[OnDeserialized]
			private void Made(StreamingContext xiContext)
			{
				sMade++;
			}
		}

		private static byte[] Blob(object xiGraph)
		{
			MemoryStream lStream = new MemoryStream();
			// BinaryFormatter is used so that the blob has the same form as the serialised view
			// and control states it replaces.
			new BinaryFormatter().Serialize(lStream, xiGraph);
			return lStream.ToArray();
		}
	}
}
