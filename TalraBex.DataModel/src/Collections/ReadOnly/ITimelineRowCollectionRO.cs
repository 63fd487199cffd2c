using System.Collections;
using TalraBex.DataModel.Filters;

namespace TalraBex.DataModel.Collections.ReadOnly
{
	/// <summary>
	/// Read-only view of a collection of timeline rows; sorting and filtering give rows again.
	/// </summary>
	public interface ITimelineRowCollectionRO : ITalraBexCollectionBaseRO
	{
		new ITimelineRowCollectionRO Sort(IComparer xiComparer);
		new ITimelineRowCollectionRO Filter(TalraBexCollectionFilter xiFilter);
	}
}
