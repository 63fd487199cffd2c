// Stand-in for Infragistics UltraWinGrid's column filter enums FilterLogicalOperator and
// FilterComparisionOperator. The data model only keeps these values in the saved grid filters
// (GridControlState.GridBaseFilter and GridBaseFilterCondition) and names no member of either,
// so neither declares any.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// How the conditions of one column filter are joined.
	/// </summary>
	public enum FilterLogicalOperator
	{
	}

	/// <summary>
	/// The comparison one column filter condition makes.
	/// </summary>
	public enum FilterComparisionOperator
	{
	}
}
