namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Save state of a status report. Saving as Draft or Final clears its unsaved-changes flag;
	/// Null is the state of a report not yet saved.
	/// </summary>
	public enum eStatusReportSaveState
	{
		Null,
		Draft,
		Final
	}
}
