using System;
using System.Xml.Serialization;

using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// The timeline shown inside the activity group detail view, for the detail view's current
	/// activity group.
	/// </summary>
	[Serializable]
	[XmlType("ActivityGroupDetailTimelineControlState")]
	public class ActivityGroupDetailTimelineControlState : TimelineControlState
	{
		/// <summary>
		/// The parent and the activity group are runtime links only; after loading the view state
		/// sets the parent again and the detail state pushes its activity group down.
		/// </summary>
		[NonSerialized]
		private ActivityGroupDetailControlState mParent;
		[NonSerialized]
		private IActivityGroupRO mActivityGroup;

		/// <summary>
		/// Height of the activity group's row, as a ratio of the timeline height.
		/// </summary>
		protected float mAGDActivityGroupRowHeight;

		public ActivityGroupDetailTimelineControlState(eControlType xiControlType) : base(xiControlType)
		{
			Trace.Write(eTraceLevel.HIGH, "Entry: ActivityGroupDetailTimelineControlState(eControlType)");
			Trace.Write(eTraceLevel.HIGH, "Exit:  ActivityGroupDetailTimelineControlState(eControlType)");
		}

		/// <summary>
		/// Gets/Sets the detail control state that holds this timeline.
		/// </summary>
		public ActivityGroupDetailControlState ParentControlState
		{
			get { return mParent; }
			set { mParent = value; }
		}

		/// <summary>
		/// Gets/Sets the activity group the timeline shows.
		/// </summary>
		public IActivityGroupRO ActivityGroup
		{
			get { return mActivityGroup; }
			set { mActivityGroup = value; }
		}

		public float AGDActivityGroupRowHeight
		{
			get { return this.mAGDActivityGroupRowHeight; }
			set
			{
				float vOldAGDActivityGroupRowHeight = this.mAGDActivityGroupRowHeight;
				this.mAGDActivityGroupRowHeight = value;
				ChangeEventFire("AGDActivityGroupRowHeight", vOldAGDActivityGroupRowHeight, value);
			}
		}
	}
}
