namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Status colour of a project, activity group, event or action point. Null is the zero value,
	/// so an unset colour reads as Null.
	/// </summary>
	public enum eColour
	{
		Null,
		Green,
		Orange,
		Red
	}
}
