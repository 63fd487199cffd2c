using System;
using System.Collections;

namespace TalraBex.DataModel
{
	/// <summary>
	/// A sort order for a collection: the comparer orders the collection itself, and an optional
	/// child comparer orders, in each item, the collection that the child's relationship names.
	/// A comparer for the collection in hand has the relationship eRelationship.Null. Control
	/// states keep these as their sort orders, so they are serializable.
	/// </summary>
	[Serializable]
	public class TalraBexCollectionComparer
	{
		#region Private Member Variables
		private eRelationship mRelationship;
		private IComparer mComparer;
		private TalraBexCollectionComparer mChildComparer;
		#endregion

		#region Constructor
		public TalraBexCollectionComparer(eRelationship xiRelationship, IComparer xiComparer, TalraBexCollectionComparer xiChildComparer)
		{
			mRelationship = xiRelationship;
			mComparer = xiComparer;
			mChildComparer = xiChildComparer;
		}
		#endregion

		#region Public Properties
		/// <summary>The relationship whose collection this comparer sorts.</summary>
		public eRelationship Relationship
		{
			get { return mRelationship; }
		}

		public IComparer Comparer
		{
			get { return mComparer; }
		}

		public TalraBexCollectionComparer ChildComparer
		{
			get { return mChildComparer; }
		}
		#endregion
	}
}
