using System;
using System.Xml.Serialization;
using System.Collections;

using System.Collections.Generic;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.Utils.Trace;
using TalraBex.Common ;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// <para>
	/// The <c>ActivityGroupDetailControlState</c> encapsulates the configuration state
	/// of a given <see cref="IActivityGroupRO"/> in the TalraBex application.
	/// The <c>ActivityGroupDetailControlState</c> defines Activity Group specific column sorting, column filtering, and selected 
	/// fields properties.
	/// </para>
	/// 
	/// <para>
	/// <c>ActivityGroupDetailControlState</c> defines internal Timeline and Header state properties. When a field is determined
	/// to not be editable, based on the current <see cref="ControlState"/> for the given 
	/// <see cref="IActivityGroupRO"/>, the field will be automatically reassigned to the appropriate Timeline
	/// or Header state.
	/// </para>
	/// 
	/// <para>
	/// <c>ActivityGroupDetailControlState</c> defines the height ratio of the Timeline and the Header. The Grid
	/// <see cref="GridHeightRatio"/> will automatically adjust to the amount which the control space allows.
	/// </para>
	/// </summary>
	[XmlType("ActivityGroupDetailControlState")]
	[Serializable()]
	public class ActivityGroupDetailControlState : GridControlState
	{
		#region Attributes

		/// <summary>
		/// <para>The current <see cref="IActivityGroupRO"/> of the Detail Module.  This value is also
		/// used to determine if <see cref="SortOrder"/>, <see cref="ColumnSortOrder"/> and <see cref="ColumnFilters"/>
		/// are the defaults or specific to a given <c>IActivityGroupRO</c>.
		/// </para>
		/// </summary>
		[NonSerialized] private IActivityGroupRO mActivityGroup;

		/// <summary>
		/// <para>The collection filter for the Grid in the Detail Module.</para>
		/// <para>The collection filter contains a filter for the current <c>IActivityGroupRO</c> which is
		/// merged with the filter for the rest of the TalraBex application.</para>
		/// </summary>
		[NonSerialized] private TalraBexCollectionFilter mAGFilter;

		/// <summary>
		/// The <see cref="ActivityGroupDetailTimelineControlState"/>.
		/// </summary>
		private ActivityGroupDetailTimelineControlState mTimelineControlState;

		/// <summary>
		/// The <see cref="ActivityGroupDetailHeaderControlState"/>.
		/// </summary>
		private ActivityGroupDetailHeaderControlState mHeaderControlState;

		/// <summary>
		/// <para>This collection relates the <see cref="SortOrder"/>s for each <see cref="IActivityGroupRO"/>.
		/// </para>
		/// <para>Each item id is the <c>Guid</c> of the <c>IActivityGroupRO</c> and the value is an array
		/// of <see cref="TalraBexCollectionComparer"/> objects.</para>
		/// </summary>
		private Hashtable mSortOrders = new Hashtable();

		/// <summary>
		/// <para>This collection relates the <see cref="ColumnSortOrder"/>s for each <see cref="IActivityGroupRO"/>.
		/// </para>
		/// <para>Each item id is the <c>Guid</c> of the <c>IActivityGroupRO</c> and the value is an array
		/// of <see cref="ColumnSort"/> objects.</para>
		/// </summary>
		private Hashtable mColumnSortOrders = new Hashtable();

		/// <summary>
		/// <para>This collection relates the <see cref="ColumnFilters"/> for each <see cref="IActivityGroupRO"/>.
		/// </para>
		/// <para>Each item id is the <c>Guid</c> of the <c>IActivityGroupRO</c> and the value is an array
		/// of <see cref="GridBaseFilter"/> objects.</para>
		/// </summary>
		private Hashtable mAGColumnFilters = new Hashtable();
		#endregion

		# region Constructor(s)

		/// <summary>
		/// Constructor. 
		/// </summary>
		public ActivityGroupDetailControlState(eControlType xiControlType): base(xiControlType)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: ActivityGroupDetailControlState.ActivityGroupDetailControlState()");

			// mControlType is assigned again here after the base constructor was given the same
			// value.
			mControlType = xiControlType;

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : ActivityGroupDetailControlState.ActivityGroupDetailControlState()");
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The <see cref="ActivityGroupDetailTimelineControlState"/>.
		/// </summary>
		public ActivityGroupDetailTimelineControlState TimelineControlState
		{
			get
			{
				return mTimelineControlState;
			}
			set
			{
				// The outgoing timeline state is detached from this parent before the new one is
				// attached, so only the current child points back here.
				if ( mTimelineControlState != null )
				{
					mTimelineControlState.ParentControlState = null;
				}
				mTimelineControlState = value;
				if ( mTimelineControlState != null )
				{
					mTimelineControlState.ParentControlState = this;
				}
			}
		}

		/// <summary>
		/// The <see cref="ActivityGroupDetailHeaderControlState"/>.
		/// </summary>
		public ActivityGroupDetailHeaderControlState HeaderControlState
		{
			get
			{
				return mHeaderControlState;
			}
			set
			{
				// The outgoing header state is detached before the new one is attached, so only
				// the current child points back here.
				if ( mHeaderControlState != null )
				{
					mHeaderControlState.ParentControlState = null;
				}
				mHeaderControlState = value;
				if ( mHeaderControlState != null )
				{
					mHeaderControlState.ParentControlState = this;
				}
			}
		}

		/// <summary>
		/// The Grid's <see cref="ControlState.HeightRatio"/>. 
		/// </summary>
		public float GridHeightRatio
		{
			get
			{
				// The grid takes what is left of the total ratio once header and timeline are
				// served; for example 1.0 - 0.25 - 0.5 leaves 0.25. Both child states must be set
				// before this is read.
				float lGridHeightRatio = mHeightRatio - mHeaderControlState.HeightRatio - mTimelineControlState.HeightRatio;
				// A negative remainder, when header and timeline together exceed the total, is
				// clamped to zero.
				if ( lGridHeightRatio < 0f )
				{
					lGridHeightRatio = 0;
				}
				return lGridHeightRatio;
			}
		}

		/// <summary>
		/// <para>Assigns a new <see cref="IActivityGroupRO"/> to the control state.</para>
		/// <para>Updates <see cref="mAGFilter"/></para>
		/// <para>Fires a <see cref="ControlState.ChangeEvent"/>.</para>
		/// </summary>
		/// <remarks>This is a 2-way data binding.</remarks>
		public IActivityGroupRO ActivityGroup
		{
			get
			{
				return mActivityGroup;
			}
			set
			{
				if ( mActivityGroup != null && value != mActivityGroup )
				{
					// The handler is removed only when the group changes, so assigning the same
					// group again keeps it subscribed.
					mActivityGroup.ValueChangedHandlerRemove(AGPropertiesChanged);
				}
				if ( value != mActivityGroup )
				{
					IActivityGroupRO lOldVal = mActivityGroup;
					mActivityGroup = value;
					// Both child states must already be set, since the new group is pushed to them
					// without a null check.
					mTimelineControlState.ActivityGroup = value;
					mHeaderControlState.ActivityGroup = value;
					if ( mActivityGroup != null )
					{
						// The per-group filter keys on the first sub-activity group, so a non-null
						// group needs at least one; on null, mAGFilter keeps its previous value.
						TalraBexPropertyFilter lFilter = new TalraBexPropertyFilter(mActivityGroup.SubActivityGroups[0],"SubActivityGroup",typeof(Event));
						mAGFilter = new TalraBexCollectionFilter(lFilter);
					}
					// Listeners are notified before the handler is re-subscribed to the new group.
					ChangeEventFire("ActivityGroup", lOldVal, value);
					// now change the BulletHelper's Parent
					BulletHelper.AGDBulletHelper.Parent = value;
					if ( mActivityGroup != null )
					{
						mActivityGroup.ValueChangedHandlerAdd(AGPropertiesChanged);
					}
				}
			}
		}

		/// <summary>
		/// Handles changes made to the properties of the current <see cref="ActivityGroup"/>.
		/// </summary>
		void AGPropertiesChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			if ( xiArgs.PropertyName == "TimelineRowInternal" ) 
			{
				if ( xiArgs.NewValue == null )
				{	// we are being deleted and need to revert back to Personal Plan.
					// A null TimelineRowInternal is read as the group being deleted, so the view
					// falls back to the current project's personal-plan group.
					ActivityGroup = Interface.Instance.CurrentProject.PPActivityGroup;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="mSortOrder"/> of the control. <see cref="mSortOrder"/> Collections the sorting
		/// preferences that the user has specified for the data.
		/// </summary>
		[XmlIgnoreAttribute()]
		public TalraBexCollectionComparer[] DefaultSortOrder
		{
			get
			{
				return base.SortOrder;
			}
			set
			{
				// Setting the defaults clears every per-group override, so all groups then fall
				// back to the new defaults.
				if ( mSortOrders != null )
				{
					mSortOrders.Clear();
				}
				base.SortOrder = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="mSortOrder"/> of the control. <see cref="mSortOrder"/> Collections the sorting
		/// preferences that the user has specified for the data.
		/// </summary>
		public override TalraBexCollectionComparer[] SortOrder
		{
			get
			{
				// A group without its own entry uses the base (default) sort order.
				if ( ActivityGroup != null && mSortOrders.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
				{
					return mSortOrders[((DataObjectBase)ActivityGroup).Guid] as TalraBexCollectionComparer[];
				}
				else
				{
					return base.SortOrder;
				}
			}
			set
			{
				if ( ActivityGroup != null )
				{
					TalraBexCollectionComparer[] lOld;

					if ( mSortOrders.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
					{
						lOld = mSortOrders[((DataObjectBase)ActivityGroup).Guid] as TalraBexCollectionComparer[];
						mSortOrders[((DataObjectBase)ActivityGroup).Guid] = value;
					}
					else
					{
						// On the first override for a group the default sort order stands as the
						// old value, so the comparison below is against what the user saw.
						lOld = mSortOrder;
						mSortOrders.Add( ((DataObjectBase)ActivityGroup).Guid, value);
					}

					// The user-defined sort order is reset only when the sort order actually
					// differs: one side null, a different length, or a comparer that differs at
					// some position.
					if ( lOld == null && value != null )
					{
						ResetCurrentUserDefinedSortOrder() ;
					}
					else if ( value == null && lOld != null )
					{
						ResetCurrentUserDefinedSortOrder() ;
					}
					else if ( value != null && lOld.Length != value.Length )
					{
						ResetCurrentUserDefinedSortOrder() ;
					}
					else if ( value != null )
					{
						for ( int i= 0; i < value.Length; i++) 
						{												
							// Comparers are compared position by position as
							// GenericPropertyComparer, so each entry must hold that type.
							if ( !((TalraBex.DataModel.Comparers.GenericPropertyComparer)lOld[i].Comparer).Equals( (TalraBex.DataModel.Comparers.GenericPropertyComparer)value[i].Comparer ) )
							{
								ResetCurrentUserDefinedSortOrder() ;
								break ;
							}
						}
					}
				}
				else
				{
					base.SortOrder = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="mColumnSortOrder"/> Collections the sorting
		/// preferences that the user has specified for particular data property.
		/// </summary>
		[XmlIgnoreAttribute()]
		public ColumnSort[] DefaultColumnSortOrder
		{
			get
			{
				return base.ColumnSortOrder;
			}
			set
			{
				// Setting the default column sort clears every per-group override.
				if ( mColumnSortOrders != null )
				{
					mColumnSortOrders.Clear();
				}
				base.ColumnSortOrder = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="mColumnSortOrder"/> Collections the sorting
		/// preferences that the user has specified for particular data property.
		/// </summary>
		public override ColumnSort[] ColumnSortOrder
		{
			get
			{
				if ( ActivityGroup != null && mColumnSortOrders.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
				{
					return mColumnSortOrders[((DataObjectBase)ActivityGroup).Guid] as ColumnSort[];
				}
				else
				{
					return base.ColumnSortOrder;
				}
			}
			set
			{
				if ( ActivityGroup != null )
				{
					// The default stands as the old value when the group has no entry yet; the
					// change event reports it.
					ColumnSort[] lOld = mColumnSortOrder;
					if ( mColumnSortOrders.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
					{
						lOld = mColumnSortOrders[((DataObjectBase)ActivityGroup).Guid] as ColumnSort[];
						mColumnSortOrders[((DataObjectBase)ActivityGroup).Guid] = value;
					}
					else
					{
						mColumnSortOrders.Add( ((DataObjectBase)ActivityGroup).Guid, value);
					}
					ChangeEventFire("ColumnSortOrder",lOld, value);
				}
				else
				{
					base.ColumnSortOrder = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="mColumnFilters"/> for the control. Property Filters are
		/// assigned to this <c>mColumnFilters</c>.
		/// Fires a <see cref="ControlState.ChangeEvent"/>.
		/// </summary>
		public override GridBaseFilter[] ColumnFilters
		{
			get
			{
				if ( ActivityGroup != null && mAGColumnFilters.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
				{
					return mAGColumnFilters[((DataObjectBase)ActivityGroup).Guid] as GridBaseFilter[];
				}
				else
				{
					return base.ColumnFilters;
				}
			}
			set
			{
				if ( ActivityGroup != null )
				{
					// The default filters stand as the old value when the group has no entry yet;
					// the change event reports it.
					GridBaseFilter[] lOld = mColumnFilters;
					if ( mAGColumnFilters.ContainsKey( ((DataObjectBase)ActivityGroup).Guid ) )
					{
						lOld = mAGColumnFilters[((DataObjectBase)ActivityGroup).Guid] as GridBaseFilter[];
						mAGColumnFilters[((DataObjectBase)ActivityGroup).Guid] = value;
					}
					else
					{
						mAGColumnFilters.Add( ((DataObjectBase)ActivityGroup).Guid, value);
					}
					ChangeEventFire("ColumnFilters",lOld, value);
				}
				else
				{
					base.ColumnFilters = value;
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="TalraBexCollectionComparer"/>s specific to a given <see cref="IActivityGroupRO"/>.
		/// </summary>
		/// <param name="xiActivityGroup">An object that implements the <see cref="IActivityGroupRO"/> interface.</param>
		/// <returns><see cref="TalraBexCollectionComparer"/>s specific to the given <c>IActivityGroupRO</c>.</returns>
		public TalraBexCollectionComparer[] GetSortOrder(IActivityGroupRO xiActivityGroup)
		{
			// The argument must be a DataObjectBase; the result does not depend on the current
			// ActivityGroup.
			if ( mSortOrders.ContainsKey( ((DataObjectBase)xiActivityGroup).Guid ) )
			{
				return mSortOrders[((DataObjectBase)xiActivityGroup).Guid] as TalraBexCollectionComparer[];
			}
			else
			{
				return base.SortOrder;
			}
		}

		/// <summary>
		/// Gets the <see cref="TalraBexCollectionFilter"/> object for the 
		/// current <see cref="IActivityGroupRO"/> object.
		/// </summary>
		public TalraBexCollectionFilter AGFilter
		{
			get
			{
				return mAGFilter;
			}
		}
		#endregion
	}
}
