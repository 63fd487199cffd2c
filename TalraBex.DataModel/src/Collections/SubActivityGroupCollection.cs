/*
 * Wraps TalraBexCollectionBase so that sub-activity groups go in and come back out typed, with the
 * storage and relationship handling left to the base.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of sub-activity groups.
	/// </summary>
	[Serializable]
	public class SubActivityGroupCollection : TalraBexCollectionBase, ISubActivityGroupCollectionRO
	{
		#region Constructors
		public SubActivityGroupCollection() : base()
		{ }

		/// <summary>
		/// Contact builds one of these with SubActivityGroupHasResponsibleContact and itself as the
		/// parent, so that it holds the groups naming that contact as responsible.
		/// </summary>
		public SubActivityGroupCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new SubActivityGroup this[int index]
		{
			get { return (SubActivityGroup)base[index]; }
		}

		public int Add(SubActivityGroup xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
