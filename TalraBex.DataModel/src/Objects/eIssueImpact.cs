namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Impact of an issue. Null is the zero value, and what an action point without an issue
	/// reports.
	/// </summary>
	public enum eIssueImpact
	{
		Null,
		Low,
		Medium,
		High
	}
}
