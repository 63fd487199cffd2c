namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of an Issue, as IActionPointRO.Issue hands it out.
	/// </summary>
	public interface IIssueRO : IProjectDataObjectBaseRO
	{
	}
}
