using System;
using TalraBex.Common;

namespace TalraBex.DataModel.Filters
{
	/// <summary>
	/// Wraps an ITalraBexFilter for filtering a collection. The relationship names which
	/// collection of an object the filter applies to; eRelationship.Null means the collection in
	/// hand.
	/// </summary>
	public class TalraBexCollectionFilter : ITalraBexFilter
	{
		#region Private Member Variables
		private eRelationship mRelationship;
		private ITalraBexFilter mFilter;
		#endregion

		#region Constructors
		public TalraBexCollectionFilter(ITalraBexFilter xiFilter) : this(eRelationship.Null, xiFilter)
		{ }

		public TalraBexCollectionFilter(eRelationship xiRelationship, ITalraBexFilter xiFilter)
		{
			mRelationship = xiRelationship;
			mFilter = xiFilter;
		}
		#endregion

		#region Public Members
		public eRelationship Relationship
		{
			get { return mRelationship; }
		}

		/// <summary>
		/// True when the wrapped filter passes the object.
		/// </summary>
		public bool Filter(object xiObject)
		{
			return mFilter.Filter(xiObject);
		}
		#endregion
	}
}
