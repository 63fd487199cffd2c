namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Kind of an event. Null is the zero value of a new event.
	/// </summary>
	public enum eEventType
	{
		Null,
		Action,
		Meeting,
		Milestone,

		/// <summary>
		/// The converter's name for an action.
		/// </summary>
		event_normal = Action,
		/// <summary>
		/// The converter's name for a milestone.
		/// </summary>
		event_milestone = Milestone
	}
}
