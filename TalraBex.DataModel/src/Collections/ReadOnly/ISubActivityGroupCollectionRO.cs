namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of sub-activity groups.
	/// </summary>
	public interface ISubActivityGroupCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
