using System;
using TalraBex.Common;
using TalraBex.DataModel.Collections.ReadOnly;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of an ActionPoint. The Issue-prefixed members read through the linked issue
	/// and give defaults when there is none.
	/// </summary>
	public interface IActionPointRO : IProjectDataObjectBaseRO
	{
		new int Id {get;}
		string ActionDescription {get;}
		DateTime DueDate {get;}
		IContactRO ResponsibleContact {get;}
		eStatus Status {get;}
		ePerformance Performance {get;}
		eColour StatusColour {get;}

		IIssueRO Issue {get;}
		string IssueName {get;}
		DateTime IssueDateRaised {get;}
		IBulletCollectionRO IssueBullets {get;}
		IContactRO IssueResponsibleContact {get;}
		eIssueImpact IssueImpact {get;}
		eIssueStatus IssueStatus {get;}
		bool IssueLogHidden {get;}
		int IssueLogCurrentUDSO {get;}
	}
}
