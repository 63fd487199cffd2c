namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of action points.
	/// </summary>
	public interface IActionPointCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
