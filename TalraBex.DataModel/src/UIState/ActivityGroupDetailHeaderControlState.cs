using System;
using System.Drawing;
using System.Windows.Forms;

using TalraBex.Common;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;
using TalraBex.ConfigLibrary;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Represents the state of Linked Work Header Control.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("ActivityGroupDetailHeaderControlState")]
	public class ActivityGroupDetailHeaderControlState : PageHeaderControlState
	{
		/// <summary>
		/// The parent, activity group and filter are runtime links only; they are marked
		/// NonSerialized so saved state never carries them and they are null after loading until
		/// set again.
		/// </summary>
		[NonSerialized]
		private ActivityGroupDetailControlState mParent;
		[NonSerialized]
		private IActivityGroupRO mActivityGroup;
		[NonSerialized]
		private TalraBexCollectionFilter mAGFilter;

		///<summary>
		///Constructor of the class
		///</summary>
		public ActivityGroupDetailHeaderControlState()
		{

			Trace.Write(eTraceLevel.INFO, "Entry: ActivityGroupDetailHeaderControlState.ActivityGroupDetailHeaderControlState");

			// A zero ratio and the header font sizes from CustomSettings are the starting values
			// for this header type.
			mSlideTitleHeightRatio = (float)0;
			mTitleLabelFontSize = CustomSettings.Font.Header.TitleLabelSize;
			mTitleTextFontSize = CustomSettings.Font.Header.TitleSize;
			mStatusFontSize = CustomSettings.Font.Header.StatusSize;
			mControlType = eControlType.ActivityGroupDetail;

			Trace.Write(eTraceLevel.INFO, "Exit : ActivityGroupDetailHeaderControlState.ActivityGroupDetailHeaderControlState");
		}

		/// <summary>
		/// Gets the Activity Group.
		/// </summary>
		public IActivityGroupRO ActivityGroup
		{
			get
			{
				return mActivityGroup;
			}
			set
			{
				mActivityGroup = value;
			}
		}
		/// <summary>
		/// Read-only and never assigned here, so this stays null unless a base or derived class
		/// sets the field.
		/// </summary>
		public TalraBexCollectionFilter AGFilter 
		{
			get 
			{
				return mAGFilter;
			}
		}
		/// <summary>
		/// Gets/Sets the ControlState of the control that has the LWDC control.
		/// </summary>
		public ActivityGroupDetailControlState ParentControlState
		{
			get
			{
				return mParent;
			}
			set
			{
				mParent = value;
			}
		}

		#region OverriddenMethod
		/// <summary>
		/// As the filter is an out put of LWHC we do not need to store the ref of filter
		/// hance overrideing the AddFilter method to do nothing.
		/// </summary>
		/// <param name="xiFilter">TalraBexCollectionFilter Filter</param>
		public override void AddFilter(TalraBexCollectionFilter xiFilter)
		{
			// Deliberately stores nothing, so filters passed in are not kept by this header state.
			Trace.Write(eTraceLevel.VERBOSE, "Entry: ActivityGroupDetailHeaderControlState.AddFilter()");

			Trace.Write(eTraceLevel.VERBOSE, "Exit: ActivityGroupDetailHeaderControlState.AddFilter()");
		}
		#endregion
	}
}
