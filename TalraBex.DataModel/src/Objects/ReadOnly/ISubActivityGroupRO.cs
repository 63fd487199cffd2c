using TalraBex.DataModel.Collections.ReadOnly;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a SubActivityGroup.
	/// </summary>
	public interface ISubActivityGroupRO : IProjectDataObjectBaseRO
	{
		IActivityGroupRO ActivityGroup {get;}
		IEventCollectionRO Events {get;}
	}
}
