namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The controls of the views; a view keeps one control state per type (ViewState.AddControlState).
	/// PageHeader is 0, the type a control state has until its constructor sets another, which is
	/// how a PageHeaderControlState gets its type.
	/// </summary>
	public enum eControlType
	{
		PageHeader,
		TimelineViewTimeline,
		Timeline = TimelineViewTimeline,
		ActionListOverTime,
		ActionList,
		ActivityGroupDetail,
		ActivityGroupDetailGrid,
		ActivityGroupDetailHeader,
		ActivityGroupSummary,
		ProjectDirection,
		IssueLog,
		ContactList,
		ProjectStatusReport,
	}
}
