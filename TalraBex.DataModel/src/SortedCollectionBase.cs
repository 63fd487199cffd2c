using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using TalraBex.DataModel.Comparers;
using TalraBex.DataModel.Filters;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Summary for the SortedCollection class.  This class is used as a base class for sorted collections using the TalraBex framework
	/// </summary>
	[Serializable]
	public abstract class SortedCollectionBase : TalraBexCollectionBase
	{
		#region Protected Member Variables
		/// <summary>This is a protected member variable for mMaintainSortOrders.</summary> 
		protected bool mMaintainSortOrders = false;
		#endregion
		#region Private Member Variables
		/// <summary>This is a private member variable for mLoadCompleteHandlerRegistered.</summary> 
		private bool mLoadCompleteHandlerRegistered = false;
		#endregion
		#region Constructor
		/// <summary>This is the constructor for the SortedCollection class.</summary> 
		public SortedCollectionBase(eRelationship xiRelationship, ProjectDataObjectBase xiParent) : base(xiRelationship, xiParent)
		{ }
		public SortedCollectionBase() : base()
		{ }
		#endregion
		#region Public Methods
		public override int Add(ProjectDataObjectBase xiItem)
		{
			int i = base.Add(xiItem);
			this.ItemInserted(i, xiItem);
			return i;
		}
		public override void Insert(int index, object value)
		{
			base.Insert(index, value);
			this.ItemInserted(index, value);
		}
		public override void Remove(object xiItem)
		{
			// The index is captured before the base removal, because once the item is gone it can
			// no longer be found.
			int i = this.IndexOf(xiItem);
			base.Remove(xiItem);
			this.ItemRemoved(i, xiItem);
		}

		public override void RemoveAt(int index)
		{
			// The item is fetched before removal so it can still be passed to ItemRemoved.
			object o = this[index];
			base.RemoveAt(index);
			this.ItemRemoved(index, o);
		}
		protected void ItemRemoved(int index, object value)
		{
			if (mMaintainSortOrders)
			{
				// Items that are neither of CollectionType nor derived from it are ignored, so
				// they are never renumbered or hooked.
				if (value.GetType().Equals(CollectionType) || value.GetType().IsSubclassOf(CollectionType))
				{
					// event unhook for updates to the object.
					if (value is ProjectDataObjectBase)
					{
						ProjectDataObjectBase pdObject = (ProjectDataObjectBase)value;
						// The handler hooked on insert is unhooked here, so a removed item no
						// longer reports changes to this collection.
						pdObject.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(CollectionObjectChanged);

					}
					// The removed item's old value is passed only for the call's signature. With
					// the delete flag set it does not set any position.
					UpdateCollectionSortOrders(value as IProjectDataObjectBaseRO, (int)this.SortOrderInfo.GetValue(value, null), true);
					}
			}
		}
		protected void ItemInserted(int index, object value)
		{
			if (mMaintainSortOrders)
			{
				
				if (value.GetType().Equals(CollectionType) || value.GetType().IsSubclassOf(CollectionType))
				{
					if (value is ProjectDataObjectBase)
					{
						ProjectDataObjectBase pdObject = (ProjectDataObjectBase)value;
						pdObject.OnValueChanged += new DataObjectBase.ValueChangedEventHandler(CollectionObjectChanged);	
					}
					// During a project load, renumbering is put off. A single LoadComplete handler
					// renumbers every group once, instead of once for each loaded item.
					if (Interface.Instance.LoadingProjectFlag)
					{
						
						// if the collection was loaded up from a file then we will wait until the entire project 
						// has loaded and fixup this collection then. 

						if (!this.mLoadCompleteHandlerRegistered)
						{
							// The flag keeps repeated inserts during one load from subscribing the
							// handler more than once.
							mLoadCompleteHandlerRegistered = true;
							// set up event handler to wait for load completion.
							Interface.Instance.LoadComplete += new EventHandler(Instance_LoadComplete);
						}
					}
					else
					{
						UpdateCollectionSortOrders(value as IProjectDataObjectBaseRO, (int)this.SortOrderInfo.GetValue(value, null), false);
					}
				}
			}
		}
		#endregion
		#region Public Properties
		/// <summary>This is a Public member variable for MaintainItemSortOrders.</summary> 
		public bool MaintainItemSortOrders
		{
			get
			{
				return mMaintainSortOrders;
			}
			set
			{
				mMaintainSortOrders = value;
			}
		}
		#endregion
		#region Abstract Methods
		/// <summary>The type of the items kept in sort order.</summary> 
		public abstract Type CollectionType
		{
			get;
		}

		public abstract PropertyInfo SortOrderInfo
		{
			get;
		}
		public abstract FieldInfo SortOrderFieldInfo
		{
			get;
		}
		public abstract PropertyInfo ObjectTypeInfo
		{
			get;
		}

		public abstract void CollectionObjectChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs);
		#endregion
		#region Protected Methods
		/// <summary>Support routine to allow derivative classes to sort their collections.</summary> 
		protected void UpdateCollectionSortOrders(IProjectDataObjectBaseRO xiAffectedItem, int xiValue, bool xiItemDeleted)
		{
			UpdateCollectionSortOrders(xiAffectedItem, xiValue, xiItemDeleted, null);
		}
		/// <summary>see above.</summary> 
		protected void UpdateCollectionSortOrders(IProjectDataObjectBaseRO xiAffectedItem, int xiValue, bool xiItemDeleted, object xiType)
		{
			TalraBexCollectionBase subColl = new TalraBexCollectionBase(eRelationship.Null, null);
			subColl.AddRange(this);
			// remove the item from the collection so we don't re-order it.
			subColl.Remove(xiAffectedItem);
			// Without an object-type property, the whole collection is renumbered as one group.
			// With it, only items whose type value equals the affected item's are renumbered.
			if (ObjectTypeInfo != null)
			{
				object typeValue = xiType;
				if (xiType == null)
				{
					typeValue = ObjectTypeInfo.GetValue(xiAffectedItem, null);
				}
				// filter the collection on particular type. 
				TalraBexCollectionFilter filter = new TalraBexCollectionFilter(new GenericPropertyFilter(ObjectTypeInfo, typeValue, GenericPropertyFilter.eFilterType.Equals));
				subColl = subColl.Filter(filter);
			}
            //sort the collection by the sortOrder property
            int startValue = -1;

			// Items are ordered by their current sort-order values before renumbering, so the
			// relative order among the remaining items is kept. Ties come out in whatever order
			// the comparer leaves them.
			subColl = subColl.Sort(new GenericPropertyComparer(CollectionType, new PropertyInfo[] { this.SortOrderInfo }, true));
            
            // insert the affected item into the collection at the new value or at 0 or the end depending.
			int insertIndex = xiValue;
			if (!xiItemDeleted)
			{
				// A requested position below zero puts the item first. A position at or past the
				// end appends it, so a value of 10 in a group of 3 others gives the item number 3.
				if (insertIndex < 0)
				{
					subColl.Insert(0, xiAffectedItem);
				}
				else if (insertIndex >= subColl.Count)
				{
					subColl.Add(xiAffectedItem);
				}
				else
				{
					subColl.Insert(insertIndex, xiAffectedItem);
				}
			}

			// iterate through the collection and update the sort order.
			foreach (object oi in subColl)
			{
				int so = (int)this.SortOrderInfo.GetValue(oi, null);
				// The value is written through the field rather than the property, so renumbering
				// does not go through the property setter. The first item gets 0, so a group of 4
				// ends up numbered 0, 1, 2, 3.
				this.SortOrderFieldInfo.SetValue(oi, ++startValue);

			}
		}
		#endregion
		#region Private Methods
		/// <summary>This is the event handler for LoadComplete.</summary> 
		private void Instance_LoadComplete(object sender, EventArgs e)
		{
			try
			{
				TalraBexCollectionBase subColl = new TalraBexCollectionBase(eRelationship.Null, null);
				subColl.AddRange(this);
				// get a list of all types.
				ArrayList TypeList = new ArrayList();
				if (ObjectTypeInfo != null)
				{
					// Each distinct type value is collected once, and each group is then numbered
					// from 0 on its own.
					foreach (IProjectDataObjectBaseRO oi in subColl)
					{
						object typeValue = ObjectTypeInfo.GetValue(oi, null);
						if (!TypeList.Contains(typeValue))
						{
							TypeList.Add(typeValue);
						}
					}
				}
				if (TypeList.Count > 0)
				{
					// for each type, iterate through the collection.
					foreach (object ci in TypeList)
					{
						object typeValue = ci;
						// filter the collection on particular type. 
						TalraBexCollectionFilter filter = new TalraBexCollectionFilter(new GenericPropertyFilter(ObjectTypeInfo, typeValue, GenericPropertyFilter.eFilterType.Equals));
						TalraBexCollectionBase typeColl = subColl.Filter(filter);
						//sort the collection by the sortOrder property
						typeColl = typeColl.Sort(new GenericPropertyComparer(CollectionType, new PropertyInfo[] { this.SortOrderInfo }, true));

						// iterate through the collection and update the sort order.
						int startValue = -1;
						foreach (object oi in typeColl)
						{
							this.SortOrderFieldInfo.SetValue(oi, ++startValue);
						}
					}
				}
				else
				{
					// no types.  Just sort and renumber.
					subColl = subColl.Sort(new GenericPropertyComparer(CollectionType, new PropertyInfo[] { this.SortOrderInfo }, true));

					// iterate through the collection and update the sort order.
					int startValue = -1;
					foreach (object oi in subColl)
					{
						this.SortOrderFieldInfo.SetValue(oi, ++startValue);
					}
				}
			}
			finally
			{
				// remove the event handler
				Interface.Instance.LoadComplete -= new EventHandler(Instance_LoadComplete);
				mLoadCompleteHandlerRegistered = false;
			}
		}
		#endregion
	}
}
