namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Priority of an event; a new event takes the middle value, PriorityThree.
	/// </summary>
	public enum ePriority
	{
		PriorityOne,
		PriorityTwo,
		PriorityThree,
		PriorityFour,
		PriorityFive
	}
}
