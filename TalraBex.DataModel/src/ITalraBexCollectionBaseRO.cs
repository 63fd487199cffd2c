/*
 * Read-only collection contract for data objects: indexed access, a membership test, and Sort and
 * Filter overloads that each return a collection of the same contract, which BulletHelper relies
 * on for sorting.
 */
using System.Collections;
using System.Collections.Generic;
using TalraBex.Common;
using TalraBex.DataModel;
using TalraBex.DataModel.Filters;
namespace TalraBex.DataModel
{
	public interface ITalraBexCollectionBaseRO : ICollection 
	{
		IProjectDataObjectBaseRO this[int index]{get;}
		ITalraBexCollectionBaseRO Sort(IComparer xiComparer);
		ITalraBexCollectionBaseRO Sort(TalraBexCollectionComparer xiComparer);
		ITalraBexCollectionBaseRO Filter(TalraBexCollectionFilter xiFilter);
		ITalraBexCollectionBaseRO Filter(TalraBexCollectionFilter xiFilter,bool xiFirstOccurrence);
		bool Contains(object xiObject);

	}
}
