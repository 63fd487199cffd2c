using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Design;
using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	[Serializable()]
	[XmlType("ViewState")]
	public abstract class ViewState : DataObjectBase, IViewState
	{
		#region Events

		public delegate void ValueChangedEventHandler(object xiSender, ViewStateUpdatedArgs xiArgs);
		[NonSerialized]
		public ViewState.ValueChangedEventHandler ValueChanged = null;

		#endregion

		#region Protected Member Data

		protected eViewType mViewType;
		protected string mViewName;
		[NonSerialized]
		protected Hashtable mControlStates;
		#endregion

		#region Constructor and initialisation

		public ViewState(Guid xiGuid) : this(xiGuid, eViewType.Null, "")
		{
		}

		public ViewState(Guid xiGuid, eViewType xiType, string xiName)
			: base(xiGuid)
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entry: ViewState(eViewType, string)");

			this.mViewType = xiType;
			this.mViewName = xiName;

			this.mControlStates = new Hashtable();
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exit:  ViewState(eViewType, string)");
		}

		public void ChangeEventFire(string xiPropertyName, object xiOldValue, object xiNewValue)
		{
			if (ValueChanged != null)
			{
				if (xiOldValue != xiNewValue)
				{
					ValueChanged.Invoke(this, new ViewStateUpdatedArgs(this, xiPropertyName, xiOldValue, xiNewValue));
				}
			}
		}

		public void ChangeEventFire(System.Reflection.PropertyInfo xiProperty, object xiOldValue, object xiNewValue)
		{
			if (ValueChanged != null)
			{
				ValueChanged.Invoke(this, new ViewStateUpdatedArgs(this, xiProperty.Name, xiOldValue, xiNewValue));
			}
		}
		#endregion

		#region Abstract methods

		// Sets the ControlState Hashtable to an empty set of controls
		public abstract void InitialiseEmptyControlStates();

		// A header can change size without the ControlStateUpdated method firing
		// so we had to add an extra NotifyUpdate method which is called by the header when its size changes
		// the ViewState must then re-size the siblings of the header

		// This method would ideally live in SagaListViewState 
		// - sadly easier to hack it into this base class.
		protected abstract void HeaderSizeUpdated(float xiOldValue, float xiNewValue);

		#endregion

		#region Public Properties
		public eViewType ViewType
		{
			get
			{
				return mViewType;
			}
		}

		public string ViewName
		{
			get
			{
				return mViewName;
			}
		}
		#endregion
		#region Public Methods

		public ICollection Controls()
		{
			if (mControlStates != null)
			{
				return mControlStates.Keys;
			}
			return null;
		}

		public void ClearControlStates()
		{
			mControlStates.Clear();
		}

		protected PageHeaderControlState GetStandardHeaderControlState()
		{
			//Default, with no readiness data
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entry: Project.GetStandardHeaderControlState()");

			PageHeaderControlState lHeader;

			lHeader = new PageHeaderControlState();

			lHeader.HeightRatio = 0.17f;
			lHeader.WidthRatio = 1.0f;
			lHeader.TopRatio = 0.0f;
			lHeader.LeftRatio = 0.0f;
			lHeader.ShowBoozballs = false;

			lHeader.AddBulletSelection(0, new BulletSelectionItem(eBulletType.ProjectObjective, 0.25f));
			lHeader.AddBulletSelection(1, new BulletSelectionItem(eBulletType.Deliverable, 0.25f));
			lHeader.AddBulletSelection(2, new BulletSelectionItem(eBulletType.SuccessMetric, 0.25f));
			lHeader.StretchBulletSelection();

			lHeader.AddTitleSelection(0, new TitleSelectionItem(eTitleType.Title, 0.825f));
			lHeader.AddTitleSelection(1, new TitleSelectionItem(eTitleType.Status, 0.125f));
			lHeader.AddTitleSelection(2, new TitleSelectionItem(eTitleType.Performance, 0.05f));
			lHeader.StretchTitleSelection();
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exit : Project.GetStandardHeaderControlState()");

			return lHeader;
		}
		#endregion

		#region ControlState Serialising
		public byte[] ControlStateSerialisable
		{
			get
			{
				int counter = 0;

				ControlState[] values = new ControlState[mControlStates.Values.Count];

				foreach (ControlState item in mControlStates.Values)
				{
					values.SetValue(item, counter++);
				}

				IFormatter formatter = new BinaryFormatter();

				((BinaryFormatter)formatter).AssemblyFormat = FormatterAssemblyStyle.Simple;

				MemoryStream stream = new MemoryStream();

				formatter.Serialize(stream, values);

				stream.Close();

				return stream.GetBuffer();
			}
			set
			{
				if (mControlStates == null)
				{
					mControlStates = new Hashtable();
				}

				MemoryStream memoryStream = new MemoryStream(value);

				BinaryFormatter formatter = new BinaryFormatter();

				formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
				formatter.Binder = new StateBinder();

				ControlState[] readState = new ControlState[0];

				try
				{
					readState = (ControlState[])formatter.Deserialize(memoryStream);
				}
				catch (System.Runtime.Serialization.SerializationException)
				{
					InitialiseEmptyControlStates();
				}
				catch (FileNotFoundException)
				{
					InitialiseEmptyControlStates();
				}
				catch (Exception)
				{
					InitialiseEmptyControlStates();
				}

				if (readState.Length > 0)  //If no clean up required quit immediately
				{
					float totalHeight = 0.0f;

					ControlState lResizeSibling = null;

					for (int i = 0; i < readState.Length; i++)
					{
						ControlState lPossibleUpdated = readState[i];

						if (lPossibleUpdated is GridControlState)
						{
							ControlState newGridStateIfUpdateRequired = UpdatedGridControlStateAfterLoad((GridControlState)lPossibleUpdated);

							if (newGridStateIfUpdateRequired != null)
							{
								lPossibleUpdated = newGridStateIfUpdateRequired;
							}
						}

						if (!(lPossibleUpdated is PageHeaderControlState))
						{
							lResizeSibling = lPossibleUpdated;
						}

						if (lPossibleUpdated is GridControlState)
						{
							((GridControlState)lPossibleUpdated).InitialiseUDSOProperties();

							if (((GridControlState)lPossibleUpdated).TotalColumnWidth != 1)
							{
								((GridControlState)lPossibleUpdated).Columns = ((GridControlState)lPossibleUpdated).StretchVisibleColumns(((GridControlState)lPossibleUpdated).Columns);
							}
						}

						if (lPossibleUpdated is ActivityGroupDetailControlState)
						{
							if (lPossibleUpdated.HeightRatio < .95) // need to make sure that the ViewState's ControlState does not null children
							// because it shouldn't show them unless the size of the saga gui is over 1000 pixels high and wide
							// the Height is set to 95 because this is the maximum height the minGUI CGD Can have
							{
								lPossibleUpdated.HeightRatio = .95f;
							}
							if (((ActivityGroupDetailControlState)lPossibleUpdated).TimelineControlState != null)
							{
								((ActivityGroupDetailControlState)lPossibleUpdated).TimelineControlState.ParentControlState = lPossibleUpdated as ActivityGroupDetailControlState;
							}
                            // We need to set the EndDate property - due to the Gantt Chart going wrong
							// This code checks whether the Start Date is after the End Date. If it is, it just adds the current
							//Days to 1 day, minus 1 millisecond (1 millisecond bfore midnight), and sets this values as the 
							// EndDate
							ActivityGroupDetailTimelineControlState lTimelineControlState = ((ActivityGroupDetailControlState)lPossibleUpdated).TimelineControlState;
                           
							if (lTimelineControlState != null && lTimelineControlState.StartDate > lTimelineControlState.EndDate)
							{
								lTimelineControlState.EndDate = lTimelineControlState.StartDate.Date.AddDays(1).AddMilliseconds(-1);
							}

							if (((ActivityGroupDetailControlState)lPossibleUpdated).HeaderControlState != null)
							{
								((ActivityGroupDetailControlState)lPossibleUpdated).HeaderControlState.ParentControlState = lPossibleUpdated as ActivityGroupDetailControlState;
							}
						}

						totalHeight += lPossibleUpdated.HeightRatio;

						AddControlState(lPossibleUpdated);
					}
					if (totalHeight != 1.0f)
					{
						float resizedAmount = (lResizeSibling.HeightRatio - totalHeight) + 1.0f;

						if (resizedAmount < 0.0f)  //Will result out of bounds
						{
							InitialiseEmptyControlStates();
						}
						else
						{
							lResizeSibling.HeightRatio = resizedAmount;
						}
					}
				}
			}
		}

		/// <summary>
		/// Limits the types that may be read back from the view and control state blobs of a
		/// project file to those the states are written with.
		/// </summary>
		internal sealed class StateBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type vType = Type.GetType(typeName + ", " + assemblyName, false);
				if (vType != null)
				{
					Type vElement = vType;
					while (vElement.HasElementType)
					{
						vElement = vElement.GetElementType();
					}
					if (vElement.IsPrimitive || vElement.IsEnum || vElement == typeof(string) || vElement == typeof(decimal) ||
						vElement == typeof(DateTime) || vElement == typeof(Guid) || vElement == typeof(ArrayList) ||
						vElement == typeof(Hashtable) || vElement == typeof(System.Drawing.Color) || vElement == typeof(System.Drawing.Font) ||
						typeof(System.Reflection.PropertyInfo).IsAssignableFrom(vElement) ||
						vElement.FullName == "System.UnitySerializationHolder" || vElement.FullName == "System.Reflection.MemberInfoSerializationHolder" ||
						vElement.Assembly == typeof(ViewState).Assembly || vElement.Assembly == typeof(TalraBex.Common.DatePrefix).Assembly)
					{
						return vType;
					}
				}
				throw new SerializationException("Unexpected type in view state: " + typeName);
			}
		}
		#endregion
		#region Default Handling

		/// <summary>
		///  Virtual so every inherited class can determine what the pane
		/// layout should be if the controls do not provide enough to provide all necessary columns
		/// on this pane type.  Note that the list should be in the order they appear on the pane left to right
		/// </summary>
		/// <returns>The order in which the columns for this grid should appear grid</returns>

		protected virtual GridControlState DefaultGridControlState()
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entering ViewState.DefaultGridControlState()");
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exiting ViewState.DefaultGridControlState()");
			return null;
		}

		protected GridControlState UpdatedGridControlStateAfterLoad(GridControlState xiGridControlState)
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entering ViewState.UpdatedGridControlStateAfterLoad()");

			GridControlState lDefault = DefaultGridControlState();

			GridControlState.ColumnLayoutData[] loadedColumns = xiGridControlState.Columns;
			GridControlState.ColumnLayoutData[] defaultColumns = lDefault.Columns;

			if (GridControlState.ColumnLayoutData.ColumnsCompatible(loadedColumns, defaultColumns))
			{
				Trace.Write(eTraceLevel.METHOD_ARGS, "Exiting ViewState.UpdatedGridControlStateAfterLoad()");
				return null;
			}

			return lDefault;

		}

		///<summary>Default Set of Columns (before user restriction and stretching)</summary>
		///<returns>Array of ColumnLayoutData in default order (i.e. order of display)</returns>
		public virtual GridControlState.ColumnLayoutData[] DefaultColumnLayoutData()
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entering ViewState.DefaultColumnLayoutData()");
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exiting ViewState.DefaultColumnLayoutData()");
			return null;
		}

		protected virtual void SetDefaultGridSortOrder(GridControlState xbGridControlState)
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entering ViewState.SetDefaultGridSortOrder()");
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exiting ViewState.SetDefaultGridSortOrder()");
		}

		#endregion

		#region Control Methods

		public ControlState GetControlState(eControlType xiControlType)
		{
			if (mControlStates == null)
			{
				return null;
			}

			ControlState lCurrentControlState = (ControlState)mControlStates[xiControlType];

			lCurrentControlState = (ControlState)mControlStates[xiControlType];

			if (xiControlType == eControlType.ActivityGroupDetailGrid)
			{
				lCurrentControlState = (ControlState)mControlStates[eControlType.ActivityGroupDetail];
			}

			else if (xiControlType == eControlType.ActivityGroupDetailHeader)
			{
				lCurrentControlState = (ControlState)mControlStates[eControlType.ActivityGroupDetail];
				if (lCurrentControlState != null)
				{
					lCurrentControlState = ((ActivityGroupDetailControlState)lCurrentControlState).HeaderControlState;
				}
			}

			return lCurrentControlState;
		}

		public void AddControlState(ControlState xiControl)
		{
			if (!mControlStates.ContainsKey(xiControl.ControlType))
			{
				mControlStates.Add(xiControl.ControlType, xiControl);

				if (xiControl is PageHeaderControlState)
				{
					xiControl.ValueChanged += new ControlStateBase.ValueChangedEventHandler(this.PageHeader_ValueChanged);
				}
			}
		}

		public void SetControlState(ControlState xiControl)
		{
			object lOldValue = mControlStates[xiControl.ControlType];

			mControlStates[xiControl.ControlType] = xiControl;

			ChangeEventFire("SetControlStateMethod", lOldValue, xiControl);
		}

		#endregion

		#region Event Handling

		private void PageHeader_ValueChanged(object xiSender, ControlStateUpdatedInDataModelArgs xiArgs)
		{
			//call the height changed method below
			if (xiArgs.UpdatedProperty == "HeightRatio")
			{
				HeaderSizeUpdated((float)xiArgs.OldValue, (float)xiArgs.NewValue);
			}
		}

		#endregion
	}

	/// <summary>
	/// Structure that defines the parameters of a PropertyChanged event.
	/// </summary>
	public class ViewStateUpdatedArgs
	{
		private ViewState mUpdatedObject;
		private string mUpdatedProperty;
		private object mOldValue;
		private object mNewValue;

		public ViewStateUpdatedArgs(ViewState xiUpdatedObject, string xiUpdatedProperty, object xiOldValue, object xiNewValue)
		{
			mUpdatedObject	= xiUpdatedObject;
			mUpdatedProperty	= xiUpdatedProperty;
			mOldValue	= xiOldValue;
			mNewValue	= xiNewValue;
		}

		public ViewState UpdatedObject
		{
			get
			{
				return mUpdatedObject;
			}
		}

		public string UpdatedProperty
		{
			get
			{
				return mUpdatedProperty;
			}
		}

		public object OldValue
		{
			get
			{
				return mOldValue;
			}
		}

		public object NewValue
		{
			get
			{
				return mNewValue;
			}
		}
	}
}
