namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a StatusReport.
	/// </summary>
	public interface IStatusReportRO : IProjectDataObjectBaseRO
	{
		IProjectRO Project {get;}
	}
}
