namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The column the action list over time groups its rows by (ActionListOverTimeControlState.GroupBy).
	/// </summary>
	public enum eColumn
	{
		ActivityGroup,
	}
}
