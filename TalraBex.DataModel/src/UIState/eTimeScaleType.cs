namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The timescale of the action list over time: one working week, a seven day week or four
	/// week blocks per column.
	/// </summary>
	public enum eTimeScaleType
	{
		OneWeek,
		SevenDayWeek,
		FourWeek,
	}
}
