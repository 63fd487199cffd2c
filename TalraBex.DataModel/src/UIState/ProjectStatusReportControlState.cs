using System;
using System.Drawing;
using System.Xml.Serialization;

using TalraBex.Common;
using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Saved layout of the project status report: its fonts, the date format of its dates and,
	/// at run time, the status report it shows.
	/// </summary>
	[Serializable]
	[XmlType("ProjectStatusReportControlState")]
	public class ProjectStatusReportControlState : ControlState
	{
		protected Font mHeaderFont;
		protected TalraBexDateFormat mDateFormat;
		/// <summary>
		/// A link to a data object, so it is not saved with the layout.
		/// </summary>
		[NonSerialized]
		private StatusReport mStatusReport;

		public ProjectStatusReportControlState(eControlType xiControlType)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: ProjectStatusReportControlState.ProjectStatusReportControlState()");
			mControlType = xiControlType;
			Trace.Write(eTraceLevel.Flow_Details, "Exit : ProjectStatusReportControlState.ProjectStatusReportControlState()");
		}

		public Font HeaderFont
		{
			get { return mHeaderFont; }
			set
			{
				Font lOld = mHeaderFont;
				mHeaderFont = value;
				ChangeEventFire("HeaderFont", lOld, value);
			}
		}

		/// <summary>
		/// The format of the dates shown in the report.
		/// </summary>
		public TalraBexDateFormat DateFormat
		{
			get { return mDateFormat; }
			set
			{
				TalraBexDateFormat lOld = mDateFormat;
				mDateFormat = value;
				ChangeEventFire("DateFormat", lOld, value);
			}
		}

		public StatusReport StatusReport
		{
			get { return mStatusReport; }
			set
			{
				StatusReport lOld = mStatusReport;
				mStatusReport = value;
				ChangeEventFire("StatusReport", lOld, value);
			}
		}
	}
}
