namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The rows of a timeline's timescale. Ordered from the shortest period to the longest:
	/// TimelineControlState.TimescaleRows sorts by value, so the longest period comes first.
	/// </summary>
	public enum eTimeScaleRowType
	{
		Daily,
		Weekly,
		Monthly,
		Quarterly,
		Yearly,
	}
}
