using System;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Collections.Root
{
	/// <summary>
	/// This class encapsulates a collection of Contacts; it's their ownership. 
	/// There is one such collection per Project.
	/// </summary>
	public class ContactRootCollection : ContactCollection, ITalraBexRootCollection
	{
		#region Methods

		/// <summary>
		/// Creates a contact.
		/// </summary>
		/// <param name="xiGuid">The ID of the contact to create.</param>
		/// <returns>The created contact.</returns>
		public Contact CreateItem(Guid xiGuid)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: ContactRootCollection.CreateItem()");

			Contact lContact = new Contact(xiGuid) ;
			// The contact is added to the collection before its create event fires, so handlers of
			// that event already find it in the collection.
			this.Add(lContact);
			lContact.CreateEventFire();

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : ContactRootCollection.CreateItem()");

			return lContact;
		}

		/// <summary>
		/// Explicit interface form so callers holding only the root-collection interface get the
		/// typed Contact back as its base type.
		/// </summary>
		ProjectDataObjectBase ITalraBexRootCollection.CreateItem(Guid xiGuid)
		{
			return this.CreateItem(xiGuid);
		}

		public System.Collections.IDictionary DestroyItem(ProjectDataObjectBase xiItemToDestroy)
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: ContactRootCollection.DestroyItem()");

			// The item is destroyed before it is removed; the returned dictionary holds the states
			// this change modified and is handed back to the caller.
			System.Collections.IDictionary lModifiedStates = ((ProjectDataObjectBase)xiItemToDestroy).DestroyItem();
			Remove(xiItemToDestroy);

			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : ContactRootCollection.DestroyItem()");

			return lModifiedStates;
		}
	  
		#endregion
	}
}
