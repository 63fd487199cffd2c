using System;
using System.Xml.Serialization;

using TalraBex.ConfigLibrary;

using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Filters;

using TalraBex.Common;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Summary description for ActionListOverTime.
	/// </summary>
	[Serializable]
	[XmlType("ActionListOverTimeViewState")]
	public class ActionListOverTimeViewState : ViewState
	{
		/// <summary>
		/// Initializes an ActionListOverTime view state with the given GUID, type and name.
		/// Uses the base constructor for ViewState.
		/// </summary>
		/// <param name="xiGuid"></param>
		/// <param name="xiType"></param>
		/// <param name="xiName"></param>
		public ActionListOverTimeViewState(Guid xiGuid, eViewType xiType, string xiName)
			: base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: ActionListOverTimeViewState.ActionListOverTimeViewState()");
			Trace.Write(eTraceLevel.Verbose, "Exit : ActionListOverTimeViewState.ActionListOverTimeViewState()");
		}

		/// <summary>
		/// Base class override. When a view state is created, it should create new control states for whatever controls it contains, and initialise
		/// them to represent their default layout states. All default values are assigned through this function.
		/// </summary>
		public override void InitialiseEmptyControlStates()
		{
			// This fills in only the control states that are missing, so a state already loaded
			// from a saved project keeps its values and only absent ones get the defaults below.
			bool headerExists = false;
			if (!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				PageHeaderControlState lRetVal = new PageHeaderControlState();
				// The header takes 0.05 of the height and the action list 0.95, so together they
				// fill the view (0.05 + 0.95 = 1). HeaderSizeUpdated relies on this pairing.
				lRetVal.HeightRatio = 0.05f;
				lRetVal.WidthRatio = 1;
				lRetVal.TopRatio = 0;
				lRetVal.LeftRatio = 0;
				lRetVal.ShowBoozballs = false;
				//title
				lRetVal.AddTitleSelection(0, new TitleSelectionItem(eTitleType.Title, 0.825f));
				//status/warning indicator
				lRetVal.AddTitleSelection(1, new TitleSelectionItem(eTitleType.Status, 0.125f));
				//performance item
				lRetVal.AddTitleSelection(2, new TitleSelectionItem(eTitleType.Performance, 0.05f));
				lRetVal.StretchTitleSelection();
				AddControlState(lRetVal);
				headerExists = true;
			}
			if (!mControlStates.ContainsKey(eControlType.ActionListOverTime))
			{
				ActionListOverTimeControlState lTempState = new ActionListOverTimeControlState(eControlType.ActionListOverTime);
				lTempState.HeightRatio = 0.95f;
				lTempState.WidthRatio = 1;
				lTempState.LeftRatio = 0;
				lTempState.TopRatio = 0;
				lTempState.Timescale1WeekDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.Timescale1WeekCell);
				lTempState.Timescale1WeekDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.Timescale1WeekCell);
				lTempState.Timescale4WeekDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.Timescale4WeekCell);
				lTempState.Timescale4WeekDatePrefix = DateFormat.GetDefaultPrefix(eDateFormatConsumer.Timescale4WeekCell);
				lTempState.EventDateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.Event);
				lTempState.UseTimelineColours = false;
				AddControlState(lTempState);
			}
		}

		/// <summary>
		/// Base class override. Adjusts the height of the action list over time control when the header size changes.
		/// </summary>
		/// <param name="xiOldValue">Previous header size</param>
		/// <param name="xiNewValue">New header size</param>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			ActionListOverTimeControlState lTempState = GetControlState(eControlType.ActionListOverTime) as ActionListOverTimeControlState;
			if (lTempState != null)
			{
				// This gives the list whatever height the header gives up, so their total stays
				// the same. For example, if the header grows from 0.05 to 0.08, the list shrinks
				// from 0.95 to 0.92. If there is no list state, nothing changes.
				lTempState.HeightRatio += xiOldValue - xiNewValue;
			}
		}
	}
}
