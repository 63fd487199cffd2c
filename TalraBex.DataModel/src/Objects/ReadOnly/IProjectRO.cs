/*
 * Gives callers a project's file version, date range, working week, formatting and print settings,
 * and its root collections of activity groups, events, contacts, issues, action points, timeline
 * rows and status reports, all through read-only interfaces. Its bullet lists are also exposed,
 * one collection per role.
 */
using System;
using System.Drawing;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.UIState;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a Project, as Interface.CurrentProject hands it out. ChildObjectDatesChanged
	/// is the one change its holders may make: child objects report their new dates through it.
	/// </summary>
	public interface IProjectRO : IProjectDataObjectBaseRO
	{
		/// <summary>
		/// Holds a version string such as "1.0.0", which version steps like ChangeTo1_0_0 write
		/// once they have updated a loaded project.
		/// </summary>
		string FileVersion {get;}
		DateTime StartDate {get;}
		DateTime EndDate {get;}
		DayOfWeek FirstDayInWorkingWeek {get;}
		long LastModifiedTime {get;}
		string PSRGridDateFormat {get;}
		string ProjectCustomFontName {get;}
		string PowerpointTemplateFile {get;}
		Image ReplacementLogo {get;}
		Color ProjectCustomFontColour {get;}
		int PrintBorderColour {get;}
		int GridHeader {get;}
		bool PerformanceImageTypeSet {get;}
		TalraBex.Common.PerformanceGraphics.ePerformanceImageType PerformanceImageType {get;}

		/// <summary>
		/// The project's single ProjectProcess group, found by filtering ActivityGroups on Type.
		/// </summary>
		IActivityGroupRO PPActivityGroup {get;}
		IActivityGroupCollectionRO ActivityGroups {get;}
		IEventCollectionRO Events {get;}
		IContactCollectionRO Contacts {get;}
		IIssueCollectionRO Issues {get;}
		IActionPointCollectionRO ActionPoints {get;}
		ITimelineRowCollectionRO TimelineRows {get;}
		IStatusReportCollectionRO StatusReports {get;}

		IBulletCollectionRO Bullets {get;}
		IBulletCollectionRO ProjectObjectiveBullets {get;}
		IBulletCollectionRO KeyIssueBullets {get;}
		IBulletCollectionRO DeliverableBullets {get;}
		IBulletCollectionRO BudgetBullets {get;}
		IBulletCollectionRO SuccessMetricBullets {get;}
		IBulletCollectionRO ScopeInBullets {get;}
		IBulletCollectionRO ScopeOutBullets {get;}
		IBulletCollectionRO FreeTextBullets {get;}
		IBulletCollectionRO ScratchpadBullets {get;}

		/// <summary>
		/// The first day of the week is passed in, so it need not be FirstDayInWorkingWeek.
		/// </summary>
		DateTime StartDateOfWeek(DateTime xiDateInWeek, DayOfWeek xiFirstDayOfWeek);
		ViewState ViewState(eViewType xiType);
		void ChildObjectDatesChanged(DateTime xiOldValue, DateTime xiNewValue);
	}
}
