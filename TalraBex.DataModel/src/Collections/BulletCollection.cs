using System;
using System.Reflection;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// A collection of bullets. With MaintainItemSortOrders set, the bullets of each bullet type
	/// are kept numbered 0, 1, 2, ... by SortOrder.
	/// </summary>
	[Serializable]
	public class BulletCollection : SortedCollectionBase, IBulletCollectionRO
	{
		#region Private Member Variables
		private static PropertyInfo mSortOrderInfo = typeof(Bullet).GetProperty("SortOrder");
		private static FieldInfo mSortOrderFieldInfo = typeof(Bullet).GetField("mSortOrder", BindingFlags.NonPublic | BindingFlags.Instance);
		private static PropertyInfo mObjectTypeInfo = typeof(Bullet).GetProperty("Type");
		#endregion

		#region Constructors
		public BulletCollection() : base()
		{ }

		public BulletCollection(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		#endregion

		#region Public Members
		public new Bullet this[int index]
		{
			get { return (Bullet)base[index]; }
		}

		public int Add(Bullet xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}
		#endregion

		#region SortedCollectionBase Members
		public override Type CollectionType
		{
			get { return typeof(Bullet); }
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
		/// A bullet given a new sort order is moved to that place among the bullets of its type;
		/// a bullet given a new type leaves the numbering of its old type and takes its place in
		/// the new one.
		/// </summary>
		public override void CollectionObjectChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			// Changes passed on from the bullet's own children are not the bullet's.
			if (xiArgs.OriginatingObject == xiSender)
			{
				IProjectDataObjectBaseRO lBullet = (IProjectDataObjectBaseRO)xiSender;
				if (xiArgs.PropertyName == "SortOrder")
				{
					UpdateCollectionSortOrders(lBullet, (int)xiArgs.NewValue, false);
				}
				else if (xiArgs.PropertyName == "Type")
				{
					UpdateCollectionSortOrders(lBullet, 0, true, xiArgs.OldValue);
					UpdateCollectionSortOrders(lBullet, ((Bullet)xiSender).SortOrder, false);
				}
			}
		}
		#endregion
	}
}
