namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a ReportMilestone. A shadow milestone shares its source's PrimaryId.
	/// </summary>
	public interface IReportMilestoneRO : IProjectDataObjectBaseRO
	{
		bool IsShadowMilestone {get;}
		int PrimaryId {get;}
	}
}
