/*
 * Gives status reports a typed face over TalraBexCollectionBase: the indexer casts the items it
 * reads back, and Add passes each report on to the base collection's own Add.
 */
using System;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of status reports.
	/// </summary>
	[Serializable]
	public class StatusReportCollection : TalraBexCollectionBase, IStatusReportCollectionRO
	{
		#region Constructors
		public StatusReportCollection() : base()
		{ }

		public StatusReportCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new StatusReport this[int index]
		{
			get { return (StatusReport)base[index]; }
		}

		public int Add(StatusReport xiItem)
		{
			// The cast makes this call the base Add overload; without it, overload resolution
			// would pick this same method and it would recurse forever.
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion
	}
}
