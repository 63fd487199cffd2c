namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The length band of the period a timeline shows, from under 13 weeks (First) to a year or
	/// more (Fourth); TimelineControlState.ExtensionPeriod scrolls by 7, 14, 28 or 56 days for them.
	/// </summary>
	public enum eTimelineViewPeriodTimeChange
	{
		FirstTimePeriod,
		SecondTimePeriod,
		ThirdTimePeriod,
		FourthTimePeriod,
	}
}
