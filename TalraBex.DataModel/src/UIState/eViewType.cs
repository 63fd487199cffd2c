namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The views whose layout a project keeps (Project.ViewState). Null is the type of a view state
	/// built without one.
	/// </summary>
	public enum eViewType
	{
		Null,
		Timeline,
		ActionListOverTime,
		ActionList,
		ActivityGroupDetail,
		ActivityGroupSummary,
		ProjectDirection,
		IssueLog,
		ContactList,
		ProjectStatusReport,
	}
}
