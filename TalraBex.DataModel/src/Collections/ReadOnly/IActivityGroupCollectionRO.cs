using TalraBex.DataModel.Objects.ReadOnly;

namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of activity groups.
	/// </summary>
	public interface IActivityGroupCollectionRO : ITalraBexCollectionBaseRO
	{
		new IActivityGroupRO this[int index] { get; }
	}
}
