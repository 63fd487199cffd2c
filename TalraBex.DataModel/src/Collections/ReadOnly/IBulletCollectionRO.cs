namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of bullets.
	/// </summary>
	public interface IBulletCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
