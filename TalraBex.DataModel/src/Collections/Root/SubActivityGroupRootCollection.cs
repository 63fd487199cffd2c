using System;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections.Root
{
	/// <summary>
	/// This class encapsulates a collection of sub-activity groups; it's their ownership.
	/// There is one such collection per Project.
	/// </summary>
	public class SubActivityGroupRootCollection : SubActivityGroupCollection, ITalraBexRootCollection
	{
		#region Methods

		/// <summary>
		/// Creates an item and adds it to the collection before its create event fires.
		/// </summary>
		public SubActivityGroup CreateItem(Guid xiGuid)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: SubActivityGroupRootCollection.CreateItem()");

			SubActivityGroup lItem = new SubActivityGroup(xiGuid);
			this.Add(lItem);
			lItem.CreateEventFire();

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : SubActivityGroupRootCollection.CreateItem()");

			return lItem;
		}

		ProjectDataObjectBase ITalraBexRootCollection.CreateItem(Guid xiGuid)
		{
			return this.CreateItem(xiGuid);
		}

		public System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry/Exit: SubActivityGroupRootCollection.DestroyItem()");
			return DestroyRootItem(xiItemToDestroy);
		}

		#endregion
	}
}
