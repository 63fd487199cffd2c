/*
 * Contract for a collection that creates items from a Guid, adds them and destroys them.
 */
using System;

namespace TalraBex.DataModel
{
	public interface ITalraBexRootCollection
	{
		ProjectDataObjectBase CreateItem(Guid xiGuid);
		System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy);
		int Add(ProjectDataObjectBase xiItem);
	}
}
