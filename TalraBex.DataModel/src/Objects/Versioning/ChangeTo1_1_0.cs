/*
 * Migrates a project whose major.minor version equals Project.OnePointZero to file version 1.1.0.
 * It resets the background and text colours of the activity group title column in the activity
 * group summary grid to Color.Empty, then stamps the new version.
 */
using System.Drawing;

using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.UIState;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects.Versioning
{
	/// <summary>
	/// Summary description for ChangeTo1_1_0.
	/// </summary>
	public class ChangeTo1_1_0 : IVersionChange
	{
		public ChangeTo1_1_0()
		{
		}
		#region IVersionChange Members

		public string VersionNumber
		{
			get
			{
				return "1.1.0";
			}
		}

		public void Update(ref Project xiProject)
		{
			// A project at any other version returns here before FileVersion is set, so neither
			// the column colours nor the version stamp change.
			if (xiProject.FileMajorMinorVersion != Project.OnePointZero)
			{
				return;
			}

			ActivityGroupSummaryViewState lGroupSummaryView = xiProject.ViewState(eViewType.ActivityGroupSummary) as ActivityGroupSummaryViewState;
			if (lGroupSummaryView != null)
			{
				GridControlState lTempState = lGroupSummaryView.GetControlState(eControlType.ActivityGroupSummary) as GridControlState;
				if (lTempState != null)
				{
					foreach (GridControlState.ColumnLayoutData lData in lTempState.Columns)
					{
						if (lData != null)
						{
							if (lData.ColumnName == GridControlState.eColumnName.ActivityGroupTitle)
							{
								lData.ColumnColour = Color.Empty;
								lData.ColumnTextColour = Color.Empty;
							}
						}
					}
				}
			}
			// Finally we update the version number so this change is not performed again
			xiProject.FileVersion = VersionNumber;
		}
		#endregion
	}
}
