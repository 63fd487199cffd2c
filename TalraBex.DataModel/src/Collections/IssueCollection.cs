/*
 * Typed wrapper over TalraBexCollectionBase: the indexer casts stored items to Issue, Add widens
 * its argument, and the constructors pass relationship and parent through unchanged.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of issues.
	/// </summary>
	[Serializable]
	public class IssueCollection : TalraBexCollectionBase, IIssueCollectionRO
	{
		#region Constructors
		public IssueCollection() : base()
		{ }

		public IssueCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new Issue this[int index]
		{
			// A stored item of another type makes this cast throw InvalidCastException.
			get { return (Issue)base[index]; }
		}

		public int Add(Issue xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
