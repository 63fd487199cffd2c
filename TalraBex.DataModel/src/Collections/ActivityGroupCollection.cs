/*
 * Typed wrapper over TalraBexCollectionBase for activity groups, which also answers the read-only
 * interface's indexer with the same typed lookup.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Objects.ReadOnly;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of activity groups.
	/// </summary>
	[Serializable]
	public class ActivityGroupCollection : TalraBexCollectionBase, IActivityGroupCollectionRO
	{
		#region Constructors
		public ActivityGroupCollection() : base()
		{ }

		public ActivityGroupCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new ActivityGroup this[int index]
		{
			get { return (ActivityGroup)base[index]; }
		}

		public int Add(ActivityGroup xiItem)
		{
			// The cast picks the base Add; without it this overload calls itself endlessly.
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion

		#region IActivityGroupCollectionRO Members
		IActivityGroupRO IActivityGroupCollectionRO.this[int index]
		{
			// Resolves to the public typed indexer, so read-only callers get the same
			// ActivityGroup, seen as IActivityGroupRO.
			get { return this[index]; }
		}
		#endregion
	}
}
