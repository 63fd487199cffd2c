using System;
using System.Collections;
using System.Reflection;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of timeline rows. With MaintainItemSortOrders set, the rows of each row type
	/// are kept numbered 0, 1, 2, ... by SortOrder.
	/// </summary>
	[Serializable]
	public class TimelineRowCollection : SortedCollectionBase, ITimelineRowCollectionRO
	{
		#region Private Member Variables
		private static PropertyInfo mSortOrderInfo = typeof(TimelineRow).GetProperty("SortOrder");
		private static FieldInfo mSortOrderFieldInfo = typeof(TimelineRow).GetField("mSortOrder", BindingFlags.NonPublic | BindingFlags.Instance);
		private static PropertyInfo mObjectTypeInfo = typeof(TimelineRow).GetProperty("Type");
		#endregion

		#region Constructors
		public TimelineRowCollection() : base()
		{ }

		public TimelineRowCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new TimelineRow this[int index]
		{
			get { return (TimelineRow)base[index]; }
		}

		public int Add(TimelineRow xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}

		public new TimelineRowCollection Sort(IComparer xiComparer)
		{
			return (TimelineRowCollection)base.Sort(xiComparer);
		}
		#endregion

		#region SortedCollectionBase Members
		public override Type CollectionType
		{
			get { return typeof(TimelineRow); }
		}

		public override PropertyInfo SortOrderInfo
		{
			get { return mSortOrderInfo; }
		}

		public override FieldInfo SortOrderFieldInfo
		{
			get { return mSortOrderFieldInfo; }
		}

		public override PropertyInfo ObjectTypeInfo
		{
			get { return mObjectTypeInfo; }
		}

		/// <summary>
		/// A row given a new sort order is moved to that place among the rows of its type; a row
		/// given a new type leaves the numbering of its old type and goes last in the new one.
		/// </summary>
		public override void CollectionObjectChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			// Changes passed on from the row's activity groups are not the row's.
			if (xiArgs.OriginatingObject == xiSender)
			{
				TimelineRow lRow = (TimelineRow)xiSender;
				if (xiArgs.PropertyName == "SortOrder")
				{
					UpdateCollectionSortOrders(lRow, (int)xiArgs.NewValue, false);
				}
				else if (xiArgs.PropertyName == "Type")
				{
					UpdateCollectionSortOrders(lRow, 0, true, xiArgs.OldValue);
					UpdateCollectionSortOrders(lRow, int.MaxValue, false);
				}
			}
		}
		#endregion

		#region ITimelineRowCollectionRO Members
		ITimelineRowCollectionRO ITimelineRowCollectionRO.Sort(IComparer xiComparer)
		{
			return Sort(xiComparer);
		}

		ITimelineRowCollectionRO ITimelineRowCollectionRO.Filter(TalraBexCollectionFilter xiFilter)
		{
			return (TimelineRowCollection)Filter(xiFilter);
		}
		#endregion
	}
}
