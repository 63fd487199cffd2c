namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of events.
	/// </summary>
	public interface IEventCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
