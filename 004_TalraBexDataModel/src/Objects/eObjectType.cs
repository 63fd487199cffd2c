namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Kind of object drawn on a timeline. Null is the zero value.
	/// </summary>
	public enum eObjectType
	{
		Null,
		ActivityGroup,
		Action,
		Meeting,
		Milestone
	}
}
