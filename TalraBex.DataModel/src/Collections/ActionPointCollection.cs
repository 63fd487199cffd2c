/*
 * Typed wrapper over TalraBexCollectionBase: the indexer casts stored items to ActionPoint, and
 * Add widens its argument so the base collection does the storing.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of action points.
	/// </summary>
	[Serializable]
	public class ActionPointCollection : TalraBexCollectionBase, IActionPointCollectionRO
	{
		#region Constructors
		public ActionPointCollection() : base()
		{ }

		public ActionPointCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new ActionPoint this[int index]
		{
			get { return (ActionPoint)base[index]; }
		}

		public int Add(ActionPoint xiItem)
		{
			// Without this cast the call binds to this same overload and recurses forever.
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
