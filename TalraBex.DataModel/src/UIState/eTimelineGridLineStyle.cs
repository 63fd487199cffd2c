namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// How the timeline's grid lines are drawn.
	/// </summary>
	public enum eTimelineGridLineStyle
	{
		Dashed,
	}
}
