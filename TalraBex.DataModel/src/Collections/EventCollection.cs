/*
 * Typed wrapper over TalraBexCollectionBase for events; the base collection does all storing, and
 * this class only casts on the way in and out.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of events.
	/// </summary>
	[Serializable]
	public class EventCollection : TalraBexCollectionBase, IEventCollectionRO
	{
		#region Constructors
		public EventCollection() : base()
		{ }

		public EventCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new Event this[int index]
		{
			get { return (Event)base[index]; }
		}

		public int Add(Event xiItem)
		{
			// Casting up selects the base overload instead of recursing into this one.
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
