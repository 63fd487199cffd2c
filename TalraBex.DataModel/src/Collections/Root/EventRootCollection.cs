using System;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections.Root
{
	/// <summary>
	/// This class encapsulates a collection of events; it's their ownership.
	/// There is one such collection per Project.
	/// </summary>
	public class EventRootCollection : EventCollection, ITalraBexRootCollection
	{
		#region Methods

		/// <summary>
		/// Creates an item and adds it to the collection before its create event fires.
		/// </summary>
		public Event CreateItem(Guid xiGuid)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: EventRootCollection.CreateItem()");

			Event lItem = new Event(xiGuid);
			this.Add(lItem);
			lItem.CreateEventFire();

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : EventRootCollection.CreateItem()");

			return lItem;
		}

		ProjectDataObjectBase ITalraBexRootCollection.CreateItem(Guid xiGuid)
		{
			return this.CreateItem(xiGuid);
		}

		public System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry/Exit: EventRootCollection.DestroyItem()");
			return DestroyRootItem(xiItemToDestroy);
		}

		#endregion
	}
}
