using System;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections.Root
{
	/// <summary>
	/// This class encapsulates a collection of timeline rows; it's their ownership.
	/// There is one such collection per Project.
	/// </summary>
	public class TimelineRowRootCollection : TimelineRowCollection, ITalraBexRootCollection
	{
		#region Methods

		/// <summary>
		/// Creates an item and adds it to the collection before its create event fires.
		/// </summary>
		public TimelineRow CreateItem(Guid xiGuid)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: TimelineRowRootCollection.CreateItem()");

			TimelineRow lItem = new TimelineRow(xiGuid);
			this.Add(lItem);
			lItem.CreateEventFire();

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : TimelineRowRootCollection.CreateItem()");

			return lItem;
		}

		ProjectDataObjectBase ITalraBexRootCollection.CreateItem(Guid xiGuid)
		{
			return this.CreateItem(xiGuid);
		}

		public System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry/Exit: TimelineRowRootCollection.DestroyItem()");
			return DestroyRootItem(xiItemToDestroy);
		}

		#endregion
	}
}
