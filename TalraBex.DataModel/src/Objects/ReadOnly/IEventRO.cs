using System;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of an Event. UpdateStatusAfterLoad is called through it once a project file
	/// has been read.
	/// </summary>
	public interface IEventRO : IProjectDataObjectBaseRO
	{
		eEventType EventType {get;}
		DateTime DueDate {get;}
		DateTime BaselineDueDate {get;}
		string DescriptionText {get;}
		string Budget {get;}
		IBulletRO Description {get;}
		IContactRO ResponsibleContact {get;}
		ISubActivityGroupRO SubActivityGroup {get;}

		void UpdateStatusAfterLoad();
	}
}
