namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The items along the title line of a page header (TitleSelectionItem).
	/// </summary>
	public enum eTitleType
	{
		Title,
		Status,
		Performance,
	}
}
