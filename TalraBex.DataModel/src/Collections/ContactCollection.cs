/*
 * Typed wrapper over TalraBexCollectionBase: the indexer casts stored items to Contact, and Add
 * widens its argument so the base collection stores it.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of contacts.
	/// </summary>
	[Serializable]
	public class ContactCollection : TalraBexCollectionBase, IContactCollectionRO
	{
		#region Constructors
		public ContactCollection() : base()
		{ }

		public ContactCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new Contact this[int index]
		{
			// Throws InvalidCastException if the slot holds another kind of object.
			get { return (Contact)base[index]; }
		}

		public int Add(Contact xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
