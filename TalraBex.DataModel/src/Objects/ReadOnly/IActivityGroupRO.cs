/*
 * Exposes an activity group's dates, baseline dates, completion, status, colour and timeline
 * visibility, the timeline rows it appears on, and its contacts, sub activity groups, bullets and
 * events as read-only collections. None of these can be set through it, but holders can still
 * subscribe to its change notifications.
 */
using System;
using System.Drawing;
using TalraBex.Common;
using TalraBex.DataModel.Collections.ReadOnly;

namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of an ActivityGroup. Type is also looked up by name through reflection
	/// (Project.PPActivityGroup filters on it).
	/// </summary>
	public interface IActivityGroupRO : IProjectDataObjectBaseRO
	{
		eActivityGroupType Type {get;}
		string Title {get;}
		DateTime StartDate {get;}
		DateTime EndDate {get;}
		DateTime BaselineStartDate {get;}
		DateTime BaselineEndDate {get;}
		int Completion {get;}
		eStatus Status {get;}
		eColour StatusColour {get;}
		bool TimelineHidden {get;}
		Color Colour {get;}

		ITimelineRowRO TimelineRow {get;}
		ITimelineRowRO TimelineGanttRow {get;}
		ITimelineRowRO TimelineReviewRow {get;}
		IContactRO ResponsibleContact {get;}
		IContactCollectionRO AssociatedContacts {get;}
		ISubActivityGroupCollectionRO SubActivityGroups {get;}
		IBulletCollectionRO Bullets {get;}
		IEventCollectionRO Events {get;}

		/// <summary>
		/// Handlers go on the group's value-changed event; take each one off again with
		/// ValueChangedHandlerRemove.
		/// </summary>
		void ValueChangedHandlerAdd(DataObjectBase.ValueChangedEventHandler xiHandler);
		void ValueChangedHandlerRemove(DataObjectBase.ValueChangedEventHandler xiHandler);
	}
}
