namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of status reports.
	/// </summary>
	public interface IStatusReportCollectionRO : ITalraBexCollectionBaseRO
	{
	}
}
