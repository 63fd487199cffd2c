/*
 * Relationship identifiers used by Relationship attributes, UpdateRelationship and property
 * lookups; ActionPoint uses ActionPointHasIssue and BulletHasParent. Null is the default value 0.
 */
namespace TalraBex.DataModel
{
	public enum eRelationship
	{
		Null,
		SubActivityGroupHasActivityGroup,
		SubActivityGroupHasResponsibleContact,
		SubActivityGroupHasContacts,
		EventHasSubActivityGroup,
		EventHasResponsibleContact,
		BulletHasParent,
		TimelineRowHasParent,
		ActivityGroupHasContacts,
		ActivityGroupHasResponsibleContact,
		ActivityGroupHasMainTimelineRow,
		ActivityGroupHasGanttTimelineRow,
		ActivityGroupHasReviewTimelineRow,
		ActivityGroupHasParent,
		ContactHasProject,
		IssueHasProject,
		StatusReportHasProject,
		ActionPointHasIssue
	}
}
