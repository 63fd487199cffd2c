namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Where a timeline shows the project process: on the first page only, or as a bar of its own.
	/// </summary>
	public enum eShowProjectProcess
	{
		FirstPageOnly,
		ShowSeperateBar,
	}
}
