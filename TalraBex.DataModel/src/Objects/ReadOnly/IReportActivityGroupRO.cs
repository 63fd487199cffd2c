namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a ReportActivityGroup, the type of StatusReport.ActivityGroups.
	/// </summary>
	public interface IReportActivityGroupRO : IProjectDataObjectBaseRO
	{
	}
}
