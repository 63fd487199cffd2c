// Stand-in for the PIA.Integration safe-item/RDO library that OutlookIntegrator creates by ProgID:
// plain classes that hold what is set, over the in-memory Outlook stand-in. Only the members
// OutlookIntegrator uses, written from that caller.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace PIA.Integration
{
	public class RDOSession
	{
		public string AuthKey { get; set; }

		/// <summary>The MAPI session shared with Outlook (its NameSpace).</summary>
		public object MAPIOBJECT { get; set; }

		public RDOAddressBook AddressBook { get; } = new RDOAddressBook();

		public RDOAddressEntry CurrentUser
		{
			get { return new RDOAddressEntry(Environment.UserName, Environment.UserName); }
		}

		/// <summary>The saved item with that ID, seen through its folder; unknown IDs throw.</summary>
		public RDOMail GetMessageFromID(string xiEntryID, string xiStoreID, object xiFlags)
		{
			OutlookItem tItem = (OutlookItem)((NameSpace)MAPIOBJECT).GetItemFromID(xiEntryID, xiStoreID);
			return new RDOMail(new RDOFolder(tItem.Parent.Name));
		}
	}

	/// <summary>An address book with no entries and nobody to pick from its dialog.</summary>
	public class RDOAddressBook
	{
		public RDOAddressEntry ResolveName(string xiName, bool xiShowDialog, object xiParentWindow)
		{
			throw new COMException("The name could not be resolved.", unchecked((int)0x8004010f));
		}

		public RDORecipients ShowAddressBook(object xiAddressLists, string xiTitle, bool xiOneAddress, bool xiForceResolution,
			int xiRecipientLists, string xiToLabel, string xiCcLabel, string xiBccLabel, object xiParentWindow)
		{
			throw new COMException("The user canceled the operation.", unchecked((int)0x80040113));
		}
	}

	public class RDOAddressEntry
	{
		private readonly Hashtable mFields = new Hashtable();

		public RDOAddressEntry(string xiName, string xiAddress)
		{
			Name = xiName;
			Address = xiAddress;
		}

		public string Name { get; private set; }
		public string Address { get; private set; }

		/// <summary>The property with that tag, or null when the entry has none.</summary>
		public object get_Fields(int xiPropTag)
		{
			return mFields[xiPropTag];
		}
	}

	public class RDORecipients : IEnumerable
	{
		private readonly List<RDORecipient> mRecipients = new List<RDORecipient>();

		public IEnumerator GetEnumerator()
		{
			return mRecipients.GetEnumerator();
		}
	}

	public class RDORecipient
	{
		public string Address { get; set; }
		public RDOAddressEntry AddressEntry { get; set; }
	}

	public class RDOMail
	{
		public RDOMail(object xiParent)
		{
			Parent = xiParent;
		}

		public object Parent { get; private set; }
	}

	public class RDOFolder
	{
		public RDOFolder(string xiName)
		{
			Name = xiName;
		}

		public string Name { get; private set; }
	}

	/// <summary>Sending a safe item saves the Outlook item it wraps.</summary>
	public abstract class SafeItem
	{
		public string AuthKey { get; set; }
		public object Item { get; set; }

		public string Body
		{
			get { return ((OutlookItem)Item).Body; }
			set { ((OutlookItem)Item).Body = value; }
		}

		public void Send()
		{
			((OutlookItem)Item).Save();
		}
	}

	public class SafeTaskItem : SafeItem
	{
	}

	public class SafeAppointmentItem : SafeItem
	{
		private static readonly List<string> mNamedProperties = new List<string>();
		private readonly Hashtable mFields = new Hashtable();

		public List<string> Recipients { get; } = new List<string>();

		/// <summary>
		/// The property tag of a named property: its own number in the high word, the type bits
		/// (low word) left for the caller.
		/// </summary>
		public int GetIDsFromNames(string xiPropSetGuid, uint xiPropID)
		{
			string tName = xiPropSetGuid + "/" + xiPropID;
			if (!mNamedProperties.Contains(tName))
			{
				mNamedProperties.Add(tName);
			}
			return (0x8000 + mNamedProperties.IndexOf(tName)) << 16;
		}

		public void set_Fields(int xiPropTag, object xiValue)
		{
			mFields[xiPropTag] = xiValue;
		}
	}
}
