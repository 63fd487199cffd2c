namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// How a timeline lays out its rows: the standard rows, or meetings and milestones interlaced
	/// with the activity group rows.
	/// </summary>
	public enum eTimelineViewMode
	{
		Standard,
		InterlacedMeetingsMilestones,
	}
}
