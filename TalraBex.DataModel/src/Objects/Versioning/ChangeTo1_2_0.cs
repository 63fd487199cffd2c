/*
 * Upgrades a project whose major.minor version equals Project.OnePointOne to file version 1.2.0.
 * Update visits each view state that exists and re-enables four issue log columns in the column
 * chooser. It sets each grid's font flags through UpdateGridControlStateDefaultFontSettings by
 * comparing the stored fonts with Arial at the expected sizes. It then removes project direction
 * title and page fonts that match the Arial default, and sets the same kind of flag on the action
 * list over time fonts, the project's default event, issue and project fonts and every bullet.
 * Missing view or control states are skipped, not created.
 */
using System.Drawing;
using System.Collections;

using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.UIState;
using TalraBex.Utils.Trace;
using TalraBex.ConfigLibrary;

namespace TalraBex.DataModel.Objects.Versioning
{
	/// <summary>
	/// Summary description for ChangeTo1_2_0.
	/// </summary>
	public class ChangeTo1_2_0 : IVersionChange
	{
		public ChangeTo1_2_0()
		{
		}
		#region IVersionChange Members

		public string VersionNumber
		{
			get
			{
				return "1.2.0";
			}
		}

		public void Update(ref Project xiProject)
		{
			// A project at any other version returns here with nothing changed, including
			// FileVersion.
			if(xiProject.FileMajorMinorVersion != Project.OnePointOne)
			{
				return;
			}
			IssueLogViewState lIssueLogView = xiProject.ViewState(eViewType.IssueLog) as IssueLogViewState;
			// This variable is reused for each grid view below. Every lookup casts with as, so a
			// view or control of another type gives null and that block is skipped.
			GridControlState lTempState;
			if(lIssueLogView != null)
			{
				lTempState = lIssueLogView.GetControlState(eControlType.IssueLog) as GridControlState;
				if(lTempState != null)
				{
					foreach(GridControlState.ColumnLayoutData lData in lTempState.Columns)
					{
						if(lData != null)
						{
							// Only these four issue log columns are made selectable again in the
							// column chooser; every other column keeps its current setting.
							if(lData.ColumnName == GridControlState.eColumnName.Impact || lData.ColumnName == GridControlState.eColumnName.Responsible ||
								lData.ColumnName == GridControlState.eColumnName.IssueStatus || lData.ColumnName == GridControlState.eColumnName.Performance)
							{
								lData.DisableInColumnChooser = false;
							}
						}
					}
					// The issue log grid is checked against the action list font size for its
					// cells and the grid column header size for its header.
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.ActionListFontSize,
						CustomSettings.Font.GridColumnHeaderFontSize);
				}
			}
			ActionListViewState lActionListView = xiProject.ViewState(eViewType.ActionList) as ActionListViewState;
			if(lActionListView != null)
			{
				lTempState = lActionListView.GetControlState(eControlType.ActionList) as GridControlState;
				if(lTempState != null)
				{
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.ActionListFontSize,
						CustomSettings.Font.GridColumnHeaderFontSize);
				}
			}
			ActivityGroupDetailViewState lActivityGroupDetailView = xiProject.ViewState(eViewType.ActivityGroupDetail) as ActivityGroupDetailViewState;
			if(lActivityGroupDetailView != null)
			{
				lTempState = lActivityGroupDetailView.GetControlState(eControlType.ActivityGroupDetail) as GridControlState;
				if(lTempState != null)
				{
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.ActivityGroupDetailFontSize,
						CustomSettings.Font.GridColumnHeaderFontSize);
				}
			}
			ContactListViewState lContactListView = xiProject.ViewState(eViewType.ContactList) as ContactListViewState;
			if(lContactListView != null)
			{
				lTempState = lContactListView.GetControlState(eControlType.ContactList) as GridControlState;
				if(lTempState != null)
				{
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.ContactListFontSize,
						CustomSettings.Font.GridColumnHeaderFontSize);
				}
			}
			ActivityGroupSummaryViewState lActivityGroupSummaryView = xiProject.ViewState(eViewType.ActivityGroupSummary) as ActivityGroupSummaryViewState;
			if(lActivityGroupSummaryView != null)
			{
				lTempState = lActivityGroupSummaryView.GetControlState(eControlType.ActivityGroupSummary) as GridControlState;
				if(lTempState != null)
				{
					// The activity group summary grid uses the action list size for its cells but
					// its own header size, unlike the other grids.
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.ActionListFontSize,
						CustomSettings.Font.ActivityGroupSummaryColumnHeaderFontSize);
				}
			}
			ProjectStatusReportViewState lProjectStatusReportView = xiProject.ViewState(eViewType.ProjectStatusReport) as ProjectStatusReportViewState;
			if(lProjectStatusReportView != null)
			{
				lTempState = lProjectStatusReportView.GetControlState(eControlType.ProjectStatusReport) as GridControlState;
				if(lTempState != null)
				{
					// The status report grid compares both its control font and its header font
					// against the same status report label size.
					UpdateGridControlStateDefaultFontSettings(lTempState, CustomSettings.Font.StatusReportLabelFontSize,
						 CustomSettings.Font.StatusReportLabelFontSize);
				}
			}
			ProjectDirectionViewState lProjectDirection = xiProject.ViewState(eViewType.ProjectDirection) as ProjectDirectionViewState;
			if(lProjectDirection != null)
			{
				ProjectDirectionControlState lProjectTemp = lProjectDirection.GetControlState(eControlType.ProjectDirection) as ProjectDirectionControlState;
				if(lProjectTemp != null)
				{
					// Keys are gathered first and removed in a separate loop, because removing
					// from a dictionary while enumerating it invalidates the enumerator.
					ArrayList lDeletedEntries = new ArrayList();
					foreach(DictionaryEntry lEntry in lProjectTemp.TitleFonts)
					{
						Font lFont = lEntry.Value as Font;
						// An entry is dropped only when its font is regular Arial at exactly the
						// project direction header size; any other name, size or style keeps the
						// entry.
						if(lFont.Name == "Arial" && lFont.Size == CustomSettings.Font.ProjectDirectionHeaderFontSize && lFont.Style == FontStyle.Regular)
						{
							lDeletedEntries.Add(lEntry.Key);
						}
					}
					foreach(object lKey in lDeletedEntries)
					{
						lProjectTemp.TitleFonts.Remove(lKey);
					}
					// The key list is emptied so that page font keys are collected apart from the
					// title font keys already removed.
					lDeletedEntries.Clear();
					foreach(DictionaryEntry lEntry in lProjectTemp.PageFonts)
					{
						Font lFont = lEntry.Value as Font;
						if(lFont.Name == "Arial" && lFont.Size == CustomSettings.Font.ProjectDirectionFontSize && lFont.Style == FontStyle.Regular)
						{
							lDeletedEntries.Add(lEntry.Key);
						}
					}
					foreach(object lKey in lDeletedEntries)
					{
						lProjectTemp.PageFonts.Remove(lKey);
					}
				}
			}
			ActionListOverTimeViewState lActionListOverTimeView = xiProject.ViewState(eViewType.ActionListOverTime) as ActionListOverTimeViewState;
			if(lActionListOverTimeView != null)
			{
				ActionListOverTimeControlState lActionListOverTimeTemp = lActionListOverTimeView.GetControlState(eControlType.ActionListOverTime) as ActionListOverTimeControlState;
				if(lActionListOverTimeTemp != null)
				{
					// The row header flag becomes true only for regular Arial at size 12; a bold
					// Arial 12, for example, sets it false.
					if(lActionListOverTimeTemp.RowHeaderFont.Name != "Arial" || lActionListOverTimeTemp.RowHeaderFont.Size != 12 ||
						lActionListOverTimeTemp.RowHeaderFont.Style != FontStyle.Regular)
					{
						lActionListOverTimeTemp.UseProjectDefaultFontForRowHeaderFont = false;
					}
					else
					{
						lActionListOverTimeTemp.UseProjectDefaultFontForRowHeaderFont = true;
					}
					if(lActionListOverTimeTemp.EventFont.Name != "Arial" || lActionListOverTimeTemp.EventFont.Size != 10 || lActionListOverTimeTemp.EventFont.Style != FontStyle.Regular)
					{
						lActionListOverTimeTemp.UseProjectDefaultFontForEventFont = false;
					}
					else
					{
						lActionListOverTimeTemp.UseProjectDefaultFontForEventFont = true;
					}
				}
			}
			// Only name and size are compared for the project defaults, so a bold Arial 10 default
			// event font still sets the flag true.
			if(xiProject.DefaultEventFont.Name != "Arial" || xiProject.DefaultEventFont.Size != 10)
			{
				xiProject.UseProjectCustomFontForDefaultEventFont = false;
			}
			else
			{
				xiProject.UseProjectCustomFontForDefaultEventFont = true;
			}
			if(xiProject.DefaultIssueFont.Name != "Arial" || xiProject.DefaultIssueFont.Size != 10)
			{
				xiProject.UseProjectCustomFontForDefaultIssueFont = false;
			}
			else
			{
				xiProject.UseProjectCustomFontForDefaultIssueFont = true;
			}
			// The project font is compared by name alone.
			if(xiProject.ProjectFontName != "Arial")
			{
				xiProject.UseProjectCustomFontForProjectFontName = false;
			}
			else
			{
				xiProject.UseProjectCustomFontForProjectFontName = true;
			}
			// Every bullet under BulletsRoot gets its own flag from the same regular Arial size 10
			// test.
			foreach(Bullet lBullet in xiProject.BulletsRoot)
			{
				if(lBullet.Font.Name != "Arial" || lBullet.Font.Size != 10 || lBullet.Font.Style != FontStyle.Regular)
				{
					lBullet.UseProjectCustomFont = false;
				}
				else
				{
					lBullet.UseProjectCustomFont = true;
				}
			}
			xiProject.FileVersion = VersionNumber;				// Finally we update the version number so this change is not performed again
		}
		/// <summary>
		/// Sets each of the grid's two flags to true exactly when the matching font is regular
		/// Arial at the given size, and false otherwise. The sizes are passed in because each grid
		/// has its own expected defaults.
		/// </summary>
		private static void UpdateGridControlStateDefaultFontSettings(GridControlState xiGrid, float xiGridFontSize, float xiHeaderFontSize)
		{
			if(xiGrid.ControlFont.Name != "Arial" || xiGrid.ControlFont.Size != xiGridFontSize || xiGrid.ControlFont.Style != FontStyle.Regular)
			{
				xiGrid.UseProjectCustomFontForControlFont = false;
			}
			else
			{
				xiGrid.UseProjectCustomFontForControlFont = true;
			}
			if(xiGrid.GridHeaderFont.Name != "Arial" || xiGrid.GridHeaderFont.Size != xiHeaderFontSize || xiGrid.GridHeaderFont.Style != FontStyle.Regular)
			{
				xiGrid.UseProjectCustomFontForGridHeaderFont = false;
			}
			else
			{
				xiGrid.UseProjectCustomFontForGridHeaderFont = true;
			}
		}
		#endregion
	}
}
