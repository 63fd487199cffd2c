/*
 * Paste contexts given to ContextSpecificPaste attributes; ActionPoint uses Ignore, Parent and
 * Hidden.
 */
namespace TalraBex.DataModel
{
	public enum ePasteContext
	{
		Ignore,
		Parent,
		ResponsibleContact,
		Hidden,
		TimelineRow,
		TimelineReviewRow,
		AGSUDSO,
		ALOTUDSO,
		ActionListUDSO,
		AGDUDSO,
		ContactListUDSO,
		IssueLogUDSO,
		BulletType,
		BulletSortOrder,
		DueDate,
		AGDSavedOrder
	}
}
