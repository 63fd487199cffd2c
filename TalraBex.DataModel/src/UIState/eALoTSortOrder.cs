namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The order of the rows of the action list over time (ActionListOverTimeControlState.SortOrderType).
	/// </summary>
	public enum eALoTSortOrder
	{
		Timeline,
	}
}
