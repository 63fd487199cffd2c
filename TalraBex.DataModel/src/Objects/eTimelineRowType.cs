namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Kind of a timeline row. A row of type Null raises no SortOrder change events.
	/// </summary>
	public enum eTimelineRowType
	{
		Null,
		ProjectProcess,
		MainTimeline,
		ReviewTimeline,

		/// <summary>
		/// The converter's name for the row of its key meetings and milestones group.
		/// </summary>
		EventRow = ProjectProcess,
		/// <summary>
		/// The converter's name for an activity group's main timeline row.
		/// </summary>
		AGRow = MainTimeline
	}
}
