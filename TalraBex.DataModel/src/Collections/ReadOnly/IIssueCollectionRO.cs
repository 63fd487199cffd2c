namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of issues.
	/// </summary>
	public interface IIssueCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
