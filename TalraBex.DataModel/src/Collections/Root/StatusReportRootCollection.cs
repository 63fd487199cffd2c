using System;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections.Root
{
	/// <summary>
	/// This class encapsulates a collection of status reports; it's their ownership.
	/// There is one such collection per Project.
	/// </summary>
	public class StatusReportRootCollection : StatusReportCollection, ITalraBexRootCollection
	{
		#region Methods

		/// <summary>
		/// Creates a status report and adds it to the collection.
		/// </summary>
		public StatusReport CreateItem(Guid xiGuid)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: StatusReportRootCollection.CreateItem()");

			StatusReport lItem = new StatusReport(xiGuid);
			this.Add(lItem);

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : StatusReportRootCollection.CreateItem()");

			return lItem;
		}

		ProjectDataObjectBase ITalraBexRootCollection.CreateItem(Guid xiGuid)
		{
			return this.CreateItem(xiGuid);
		}

		public System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry/Exit: StatusReportRootCollection.DestroyItem()");
			return DestroyRootItem(xiItemToDestroy);
		}

		#endregion
	}
}
