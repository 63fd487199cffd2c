namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// The role of a bullet within its parent. Summary and Scope name project direction pages:
	/// Scope is shown as its ScopeIn and ScopeOut bullets.
	/// </summary>
	public enum eBulletType
	{
		Null,
		Description,
		ProjectObjective,
		KeyIssue,
		Deliverable,
		SuccessMetric,
		Budget,
		FreeText,
		ScopeIn,
		ScopeOut,
		Scratchpad,
		StatusReportSummary,
		StatusReportIssue,
		Summary,
		Scope,

		/// <summary>
		/// The converter's name for an event's description bullet.
		/// </summary>
		ActionInitialDescription = Description,
		/// <summary>
		/// The converter's name for a plain note bullet.
		/// </summary>
		Normal = FreeText
	}
}
