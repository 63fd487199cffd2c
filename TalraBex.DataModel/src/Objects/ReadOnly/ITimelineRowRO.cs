using TalraBex.DataModel.Collections.ReadOnly;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a TimelineRow. Events, Meetings and Milestones are built afresh on each
	/// read from the row's activity groups.
	/// </summary>
	public interface ITimelineRowRO : IProjectDataObjectBaseRO
	{
		int SortOrder {get;}
		eTimelineRowType Type {get;}
		IProjectDataObjectBaseRO Parent {get;}
		IActivityGroupCollectionRO ActivityGroups {get;}
		IEventCollectionRO Events {get;}
		IEventCollectionRO Meetings {get;}
		IEventCollectionRO Milestones {get;}
	}
}
