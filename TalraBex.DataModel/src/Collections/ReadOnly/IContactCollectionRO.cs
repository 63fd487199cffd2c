namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of contacts.
	/// </summary>
	public interface IContactCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
