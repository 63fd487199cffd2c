using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;

using TalraBex.DataModel.Filters;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Saved layout of one control of a view: its type, its place on the page as ratios of the
	/// page, its font and the sort order of its data. Each setter reports the change through
	/// ValueChanged with the old and new values.
	/// </summary>
	[Serializable()]
	[XmlType("ControlState")]
	public abstract class ControlState : ControlStateBase
	{
		#region Fields

		protected eControlType mControlType;
		protected float mHeightRatio;
		protected float mWidthRatio;
		protected float mLeftRatio;
		protected float mTopRatio;
		protected Font mControlFont;
		protected Color mControlFontColour;
		protected TalraBexCollectionComparer[] mSortOrder;
		/// <summary>
		/// Filters wrap data objects, so they are runtime links only and are not saved.
		/// </summary>
		[NonSerialized]
		protected ArrayList mFilters;

		#endregion

		#region Properties

		public eControlType ControlType
		{
			get { return mControlType; }
		}

		public float HeightRatio
		{
			get { return mHeightRatio; }
			set
			{
				Trace.Write(eTraceLevel.HIGH, "Set the property HeightRatio");
				float lOld = mHeightRatio;
				mHeightRatio = value;
				ChangeEventFire("HeightRatio", lOld, value);
			}
		}

		public float WidthRatio
		{
			get { return mWidthRatio; }
			set
			{
				Trace.Write(eTraceLevel.HIGH, "Set the property WidthRatio");
				float lOld = mWidthRatio;
				mWidthRatio = value;
				ChangeEventFire("WidthRatio", lOld, value);
			}
		}

		public float LeftRatio
		{
			get { return mLeftRatio; }
			set
			{
				Trace.Write(eTraceLevel.HIGH, "Set the property LeftRatio");
				float lOld = mLeftRatio;
				mLeftRatio = value;
				ChangeEventFire("LeftRatio", lOld, value);
			}
		}

		public float TopRatio
		{
			get { return mTopRatio; }
			set
			{
				Trace.Write(eTraceLevel.HIGH, "Set the property TopRatio");
				float lOld = mTopRatio;
				mTopRatio = value;
				ChangeEventFire("TopRatio", lOld, value);
			}
		}

		public virtual Font ControlFont
		{
			get { return mControlFont; }
			set
			{
				Font lOld = mControlFont;
				mControlFont = value;
				ChangeEventFire("ControlFont", lOld, value);
			}
		}

		public Color ControlFontColour
		{
			get { return mControlFontColour; }
			set
			{
				Color lOld = mControlFontColour;
				mControlFontColour = value;
				ChangeEventFire("ControlFontColour", lOld, value);
			}
		}

		/// <summary>
		/// The comparers the control's data is sorted with, applied in turn.
		/// </summary>
		public virtual TalraBexCollectionComparer[] SortOrder
		{
			get { return mSortOrder; }
			set
			{
				TalraBexCollectionComparer[] lOld = mSortOrder;
				mSortOrder = value;
				ChangeEventFire("SortOrder", lOld, value);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a filter to those the control's data is shown through.
		/// </summary>
		public virtual void AddFilter(TalraBexCollectionFilter xiFilter)
		{
			Trace.Write(eTraceLevel.VERBOSE, "Entry: ControlState.AddFilter()");
			if (mFilters == null)
			{
				mFilters = new ArrayList();
			}
			mFilters.Add(xiFilter);
			ChangeEventFire("Filters", null, xiFilter);
			Trace.Write(eTraceLevel.VERBOSE, "Exit: ControlState.AddFilter()");
		}

		#endregion
	}
}
