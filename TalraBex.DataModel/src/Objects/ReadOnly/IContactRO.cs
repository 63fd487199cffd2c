namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a Contact.
	/// </summary>
	public interface IContactRO : IProjectDataObjectBaseRO
	{
		string Name {get;}
	}
}
