namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Performance rating of an item; the ratings match the icon sets of PerformanceGraphics
	/// (none, good, neutral, bad). None is the zero value.
	/// </summary>
	public enum ePerformance
	{
		None,
		Good,
		Neutral,
		Bad
	}
}
