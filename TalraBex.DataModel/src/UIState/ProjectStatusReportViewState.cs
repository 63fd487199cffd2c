using System;
using System.Drawing;
using System.Xml.Serialization;

using TalraBex.Common;
using TalraBex.DataModel.Objects;
using TalraBex.ConfigLibrary;
using TalraBex.Utils.Trace;
using System.Drawing.Drawing2D;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Use to store details of a Project Status Report View
	/// </summary>
	[Serializable]
	[XmlType("ProjectStatusReportViewState")]
	public class ProjectStatusReportViewState : ViewState
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="xiGuid">The guid for the viewstate.</param>
		/// <param name="xiType">The type of the viewstate</param>
        /// <param name="xiName">The name of the viewstate</param>
        public ProjectStatusReportViewState(Guid xiGuid, eViewType xiType, string xiName)
            : base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: ProjectStatusReportViewState.ProjectStatusReportViewState()");
			Trace.Write(eTraceLevel.Flow_Details, "Exit : ProjectStatusReportViewState.ProjectStatusReportViewState()");
		}

		#endregion

		#region Fields

		// Current StatusReport being used.
		[NonSerialized]
		private StatusReport mStatusReport;

		#endregion

		#region Overridden methods

		/// <summary>
		/// Initialises a default set of control states. This sets columns, etc. in the timeline which are 
		/// accessed via ControlStates, after the viewstate is loaded.
		/// This will be called if someone essentially passes a blank timeline into the viewstate.
		/// </summary>
		public override void InitialiseEmptyControlStates()
		{
			// Only missing control states are added. Existing ones keep their ratios and settings.
			bool vPageHeaderAdded = false;
			
			// Add the page header control states if there aren't any
			if (!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				PageHeaderControlState vPageHeaderCS = new PageHeaderControlState();

				vPageHeaderCS.HeightRatio = 0.05f;
				vPageHeaderCS.WidthRatio = 1.0f;
				vPageHeaderCS.TopRatio = 0;
				vPageHeaderCS.LeftRatio = 0;
				vPageHeaderCS.ShowBoozballs = false;

				// The title widths sum to 1.0: 0.825 + 0.125 + 0.05.
				vPageHeaderCS.AddTitleSelection(0, new TitleSelectionItem(eTitleType.Title, 0.825f));
				vPageHeaderCS.AddTitleSelection(1, new TitleSelectionItem(eTitleType.Status, 0.125f));
				vPageHeaderCS.AddTitleSelection(2, new TitleSelectionItem(eTitleType.Performance, 0.05f));
				vPageHeaderCS.StretchTitleSelection();

				this.AddControlState(vPageHeaderCS);

				vPageHeaderAdded = true;
			}

			if (!mControlStates.ContainsKey(eControlType.ProjectStatusReport))
			{
				ProjectStatusReportControlState vSRCS = new ProjectStatusReportControlState(eControlType.ProjectStatusReport);
				vSRCS.ControlFont = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.StatusReportGridFontSize, FontHelper.Style(CustomSettings.Font.StatusReportGridFontName, FontStyle.Regular)); 
				vSRCS.HeightRatio = 0.95f;
				vSRCS.WidthRatio = 1.0f;
				vSRCS.LeftRatio = 0;
                vSRCS.TopRatio = 0.04f;
				// The header and the grid share one Font instance.
				vSRCS.HeaderFont = vSRCS.ControlFont;
                vSRCS.DateFormat = DateFormat.GetDefaultFormat(eDateFormatConsumer.GraphProjectReport);

				this.AddControlState(vSRCS);
			}
		}

		/// <summary>
		/// The report height absorbs the header change so the total stays the same. A header going
		/// from 0.05 to 0.10 takes the report from 0.95 to 0.90. Nothing happens when there is no
		/// report control state.
		/// </summary>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			ProjectStatusReportControlState vPSRCs = GetControlState(eControlType.ProjectStatusReport) as ProjectStatusReportControlState;
			if (vPSRCs != null)
			{
				vPSRCs.HeightRatio += xiOldValue - xiNewValue;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// StatusReport to be used by the status report view
		/// </summary>
		public StatusReport StatusReport
		{
			get { return mStatusReport; }
			// The value is pushed to the control state only if one already exists.
			// InitialiseEmptyControlStates does not copy it, so a report set earlier must be set
			// again. The field is NonSerialized and is not kept with the view state.
			set 
			{ 
				mStatusReport = value;
				if (GetControlState(eControlType.ProjectStatusReport) != null)
				{
					ProjectStatusReportControlState vPSRCs = (ProjectStatusReportControlState)GetControlState(eControlType.ProjectStatusReport);
					vPSRCs.StatusReport = value;
				}
			}
		}

		#endregion
	}
}
