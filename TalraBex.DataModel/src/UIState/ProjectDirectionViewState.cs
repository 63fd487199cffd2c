using System;
using System.Xml.Serialization;

using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// View holding a page header and the project direction pages.
	/// </summary>
	[Serializable]
	[XmlType("ProjectDirectionViewState")]
	public class ProjectDirectionViewState : ViewState
	{
		public ProjectDirectionViewState(Guid xiGuid, eViewType xiType, string xiName)
			: base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionViewState.ProjectDirectionViewState()");
			Trace.Write(eTraceLevel.MethodEntry, "Exit : ProjectDirectionViewState.ProjectDirectionViewState()");
		}

		public override void InitialiseEmptyControlStates()
		{
			// Only missing control states are added, so loaded states keep their settings.
			if (!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				// The pages show the bullets themselves, so the header keeps only its title line.
				PageHeaderControlState lHeader = GetStandardHeaderControlState();
				lHeader.ClearBulletSelection();
				lHeader.HeightRatio = 0.05f;
				AddControlState(lHeader);
			}

			if (!mControlStates.ContainsKey(eControlType.ProjectDirection))
			{
				ProjectDirectionControlState lControlState = new ProjectDirectionControlState(eControlType.ProjectDirection);
				lControlState.HeightRatio = 0.95f;
				lControlState.WidthRatio = 1.0f;
				lControlState.LeftRatio = 0.0f;
				lControlState.TopRatio = 0.0f;
				AddControlState(lControlState);
			}
		}

		/// <summary>
		/// The pages take back whatever height the header gives up, so the two keep the same total.
		/// </summary>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			ProjectDirectionControlState lControlState = GetControlState(eControlType.ProjectDirection) as ProjectDirectionControlState;
			if (lControlState != null)
			{
				lControlState.HeightRatio += xiOldValue - xiNewValue;
			}
		}
	}
}
