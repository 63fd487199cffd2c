namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Whether a sub activity group is a draft or committed. Null is the zero value.
	/// </summary>
	public enum eSubActivityGroupType
	{
		Null,
		Draft,
		Committed
	}
}
