namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Kind of object drawn on a timeline. The legend and timeline view states name the type but
	/// use none of its kinds yet, so it holds only the zero value.
	/// </summary>
	public enum eObjectType
	{
		Null
	}
}
