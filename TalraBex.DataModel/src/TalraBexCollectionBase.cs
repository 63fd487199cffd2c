using System;
using System.Collections;
using System.Reflection;
using TalraBex.Common;
using TalraBex.DataModel.Filters;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Base class of every collection of data objects. A collection built with a relationship and
	/// a parent is that parent's side of the relationship: an item added to it is linked to the
	/// parent (the item's property for the relationship, and the parent's child handler on the
	/// item's changes), and an item removed from it is unlinked again. Loading a project file
	/// fills collections only through Add, so this is also what restores the parent links that
	/// the file does not hold. A collection with no relationship or no parent only holds items.
	/// </summary>
	[Serializable]
	public class TalraBexCollectionBase : ITalraBexCollectionBaseRO
	{
		#region Protected Member Variables
		/// <summary>The items, in collection order.</summary>
		protected ArrayList mItems = new ArrayList();
		/// <summary>The relationship this collection stands for on its parent.</summary>
		protected eRelationship mRelationship = eRelationship.Null;
		/// <summary>The object that owns this collection.</summary>
		protected ProjectDataObjectBase mParent = null;
		#endregion

		#region Constructors
		public TalraBexCollectionBase() : this(eRelationship.Null, null)
		{ }

		/// <summary>
		/// Also called by reflection, with (eRelationship.Null, null), to make the copy of a
		/// collection that a destroyed object keeps for undo.
		/// </summary>
		public TalraBexCollectionBase(eRelationship xiRelationship, ProjectDataObjectBase xiParent)
		{
			mRelationship = xiRelationship;
			mParent = xiParent;
		}
		#endregion

		#region Public Properties
		public int Count
		{
			get { return mItems.Count; }
		}

		public object this[int index]
		{
			get { return mItems[index]; }
		}
		#endregion

		#region Public Methods
		public virtual int Add(ProjectDataObjectBase xiItem)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: TalraBexCollectionBase.Add()");
			// The item is in the collection before it is linked, so the parent's AddLink finds it
			// there and does not add it a second time.
			int lIndex = mItems.Add(xiItem);
			LinkItem(xiItem);
			Trace.Write(eTraceLevel.Detailed, "Exit : TalraBexCollectionBase.Add()");
			return lIndex;
		}

		/// <summary>
		/// Adds an item held as an object or a read-only interface.
		/// </summary>
		public int Add(object xiItem)
		{
			return Add((ProjectDataObjectBase)xiItem);
		}

		public virtual void Insert(int index, object value)
		{
			mItems.Insert(index, value);
			LinkItem(value as ProjectDataObjectBase);
		}

		/// <summary>
		/// Removing an item that is not in the collection does nothing.
		/// </summary>
		public virtual void Remove(object xiItem)
		{
			int lIndex = mItems.IndexOf(xiItem);
			if (lIndex >= 0)
			{
				mItems.RemoveAt(lIndex);
				UnlinkItem(xiItem as ProjectDataObjectBase);
			}
		}

		public virtual void RemoveAt(int index)
		{
			object lItem = mItems[index];
			mItems.RemoveAt(index);
			UnlinkItem(lItem as ProjectDataObjectBase);
		}

		/// <summary>
		/// Removes every item one by one, so each is unlinked from the parent.
		/// </summary>
		public void RemoveAll()
		{
			for (int i = mItems.Count - 1; i >= 0; i--)
			{
				RemoveAt(i);
			}
		}

		/// <summary>
		/// Empties the collection without unlinking the items.
		/// </summary>
		public void Clear()
		{
			mItems.Clear();
		}

		/// <summary>
		/// Cuts the collection off from its parent; later adds and removes no longer link items.
		/// </summary>
		public void DeleteParentLink()
		{
			mParent = null;
		}

		/// <summary>
		/// Adds each item of the given collection in turn; null adds nothing.
		/// </summary>
		public void AddRange(ICollection xiItems)
		{
			if (xiItems != null)
			{
				foreach (object lItem in xiItems)
				{
					Add(lItem);
				}
			}
		}

		public bool Contains(object xiObject)
		{
			return mItems.Contains(xiObject);
		}

		public int IndexOf(object xiObject)
		{
			return mItems.IndexOf(xiObject);
		}

		/// <summary>
		/// Returns a new collection of the same type, relationship and parent, holding the items
		/// in the comparer's order. The sort is stable, so items the comparer finds equal keep
		/// their order. This collection is not changed and the items are not linked again.
		/// </summary>
		public TalraBexCollectionBase Sort(IComparer xiComparer)
		{
			TalraBexCollectionBase lResult = CreateEmptyCopy();
			lResult.mItems = StableSort.Sort(mItems, xiComparer);
			return lResult;
		}

		/// <summary>
		/// Sorts by the comparer's own comparer; a child comparer then sorts, in each item, the
		/// collection its relationship names.
		/// </summary>
		public TalraBexCollectionBase Sort(TalraBexCollectionComparer xiComparer)
		{
			TalraBexCollectionBase lResult = Sort(xiComparer.Comparer);
			if (xiComparer.ChildComparer != null)
			{
				foreach (ProjectDataObjectBase lItem in lResult.mItems)
				{
					lItem.Sort(xiComparer.ChildComparer);
				}
			}
			return lResult;
		}

		public TalraBexCollectionBase Filter(TalraBexCollectionFilter xiFilter)
		{
			return Filter(xiFilter, false);
		}

		/// <summary>
		/// Returns a new collection of the same type, relationship and parent, holding the items
		/// that pass the filter, in order; with xiFirstOccurrence only the first of them.
		/// </summary>
		public TalraBexCollectionBase Filter(TalraBexCollectionFilter xiFilter, bool xiFirstOccurrence)
		{
			TalraBexCollectionBase lResult = CreateEmptyCopy();
			foreach (object lItem in mItems)
			{
				if (xiFilter.Filter(lItem))
				{
					lResult.mItems.Add(lItem);
					if (xiFirstOccurrence)
					{
						break;
					}
				}
			}
			return lResult;
		}

		public void CopyTo(Array array, int index)
		{
			mItems.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return mItems.GetEnumerator();
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Destroys an item of a root collection and removes it; gives back what the destroy
		/// removed, for undo.
		/// </summary>
		protected IDictionary DestroyRootItem(ProjectDataObjectBase xiItemToDestroy)
		{
			IDictionary lModifiedStates = xiItemToDestroy.DestroyItem();
			Remove(xiItemToDestroy);
			return lModifiedStates;
		}
		#endregion

		#region Private Methods
		private TalraBexCollectionBase CreateEmptyCopy()
		{
			TalraBexCollectionBase lCopy = (TalraBexCollectionBase)Activator.CreateInstance(GetType());
			lCopy.mRelationship = mRelationship;
			lCopy.mParent = mParent;
			return lCopy;
		}

		private static bool IsCollection(PropertyInfo xiProperty)
		{
			return xiProperty.PropertyType == typeof(TalraBexCollectionBase) || xiProperty.PropertyType.IsSubclassOf(typeof(TalraBexCollectionBase));
		}

		/// <summary>
		/// Points the item at the parent over this collection's relationship: a single-valued
		/// property is set through UpdateRelationship (which also takes the item out of any
		/// former parent), a collection on the item gets the parent added. An item with no
		/// property for the relationship is only held.
		/// </summary>
		private void LinkItem(ProjectDataObjectBase xiItem)
		{
			if (xiItem != null && mParent != null && mRelationship != eRelationship.Null)
			{
				xiItem.OnValueChanged += mParent.mChildHandler;
				PropertyInfo lProperty = xiItem.GetMatchingProperty(mRelationship);
				if (lProperty != null)
				{
					if (IsCollection(lProperty))
					{
						xiItem.AddLink(mRelationship, mParent);
					}
					else
					{
						xiItem.UpdateRelationship(mRelationship, mParent);
					}
				}
			}
		}

		/// <summary>
		/// Undoes LinkItem. A single-valued property is cleared only while it still points at
		/// this parent: when the item is being moved to another parent it already points there.
		/// </summary>
		private void UnlinkItem(ProjectDataObjectBase xiItem)
		{
			if (xiItem != null && mParent != null && mRelationship != eRelationship.Null)
			{
				xiItem.OnValueChanged -= mParent.mChildHandler;
				PropertyInfo lProperty = xiItem.GetMatchingProperty(mRelationship);
				if (lProperty != null)
				{
					if (IsCollection(lProperty))
					{
						xiItem.DeleteLink(mRelationship, mParent);
					}
					else if (lProperty.GetValue(xiItem, null) == mParent)
					{
						xiItem.UpdateRelationship(mRelationship, null);
					}
				}
			}
		}
		#endregion

		#region ITalraBexCollectionBaseRO Members
		IProjectDataObjectBaseRO ITalraBexCollectionBaseRO.this[int index]
		{
			get { return (IProjectDataObjectBaseRO)mItems[index]; }
		}

		ITalraBexCollectionBaseRO ITalraBexCollectionBaseRO.Sort(IComparer xiComparer)
		{
			return Sort(xiComparer);
		}

		ITalraBexCollectionBaseRO ITalraBexCollectionBaseRO.Sort(TalraBexCollectionComparer xiComparer)
		{
			return Sort(xiComparer);
		}

		ITalraBexCollectionBaseRO ITalraBexCollectionBaseRO.Filter(TalraBexCollectionFilter xiFilter)
		{
			return Filter(xiFilter);
		}

		ITalraBexCollectionBaseRO ITalraBexCollectionBaseRO.Filter(TalraBexCollectionFilter xiFilter, bool xiFirstOccurrence)
		{
			return Filter(xiFilter, xiFirstOccurrence);
		}

		bool ICollection.IsSynchronized
		{
			get { return mItems.IsSynchronized; }
		}

		object ICollection.SyncRoot
		{
			get { return mItems.SyncRoot; }
		}
		#endregion
	}
}
