namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Status of an issue. Null is the zero value, and what an action point without an issue
	/// reports.
	/// </summary>
	public enum eIssueStatus
	{
		Null,
		Open,
		Closed
	}
}
