namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Which pages of a paginated timeline are extended to the bottom of the page
	/// (TimelineControlState.PagesToExtend).
	/// </summary>
	public enum eExtendPage
	{
		None,
		First,
		All,
	}
}
