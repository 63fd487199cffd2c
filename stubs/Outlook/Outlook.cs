// Stand-in for Microsoft Outlook (Microsoft.Office.Interop.Outlook): a plain in-memory Outlook
// with the default folders, task and appointment items that keep what is saved. Only the members
// that TalraBex.Common's OutlookIntegrator and EmailManager use, written from those callers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders { olFolderDeletedItems, olFolderCalendar, olFolderTasks }

	public enum OlItemType { olAppointmentItem, olTaskItem }

	public enum OlTaskStatus { olTaskNotStarted, olTaskInProgress, olTaskComplete }

	public interface _Application
	{
	}

	public class ApplicationClass : _Application
	{
		public Explorers Explorers { get; } = new Explorers();
		public Inspectors Inspectors { get; } = new Inspectors();

		public object CreateItem(OlItemType xiType)
		{
			return xiType == OlItemType.olTaskItem ? (object)new TaskItem() : new AppointmentItem();
		}

		public NameSpace GetNamespace(string xiType)
		{
			return new NameSpace();
		}

		public void Quit()
		{
		}
	}

	/// <summary>Open explorer windows: none in this stand-in.</summary>
	public class Explorers
	{
		public int Count { get { return 0; } }
	}

	/// <summary>Open inspector windows: none in this stand-in.</summary>
	public class Inspectors
	{
		public int Count { get { return 0; } }
	}

	/// <summary>
	/// The MAPI namespace. Its folders are shared by every instance in the process, so items stay
	/// saved between sessions.
	/// </summary>
	public class NameSpace
	{
		private static readonly Dictionary<OlDefaultFolders, MAPIFolder> mFolders = new Dictionary<OlDefaultFolders, MAPIFolder>();
		private bool mLoggedOn;

		public NameSpace Session { get { return mLoggedOn ? this : null; } }

		/// <summary>The underlying MAPI session, here the namespace itself.</summary>
		public object MAPIOBJECT { get { return this; } }

		public void Logon(object xiProfile, object xiPassword, object xiShowDialog, object xiNewSession)
		{
			mLoggedOn = true;
		}

		public void Logoff()
		{
			mLoggedOn = false;
		}

		public MAPIFolder GetDefaultFolder(OlDefaultFolders xiFolder)
		{
			MAPIFolder tFolder;
			if (!mFolders.TryGetValue(xiFolder, out tFolder))
			{
				tFolder = new MAPIFolder(xiFolder.ToString().Substring("olFolder".Length));
				mFolders.Add(xiFolder, tFolder);
			}
			return tFolder;
		}

		/// <summary>
		/// The saved item with that entry ID in any folder; an unknown ID throws as MAPI's
		/// "not found".
		/// </summary>
		public object GetItemFromID(string xiEntryID, object xiStoreID)
		{
			foreach (MAPIFolder tFolder in mFolders.Values)
			{
				foreach (OutlookItem tItem in tFolder.Items)
				{
					if (tItem.EntryID == xiEntryID)
					{
						return tItem;
					}
				}
			}
			throw new COMException("The item was not found.", unchecked((int)0x8004010f));
		}
	}

	public class MAPIFolder
	{
		internal readonly List<OutlookItem> Items = new List<OutlookItem>();

		internal MAPIFolder(string xiName)
		{
			Name = xiName;
		}

		public string Name { get; private set; }

		public string StoreID { get { return "Store"; } }
	}

	/// <summary>
	/// What task and appointment items share: an entry ID once saved, the folder holding them.
	/// Saving puts a new item in its default folder; deleting moves it to Deleted Items.
	/// </summary>
	public abstract class OutlookItem
	{
		private readonly OlDefaultFolders mDefaultFolder;

		internal OutlookItem(OlDefaultFolders xiDefaultFolder)
		{
			mDefaultFolder = xiDefaultFolder;
		}

		public string EntryID { get; private set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		public MAPIFolder Parent { get; private set; }

		public void Save()
		{
			if (Parent == null)
			{
				EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
				MoveTo(new NameSpace().GetDefaultFolder(mDefaultFolder));
			}
		}

		public void Delete()
		{
			if (Parent != null)
			{
				MoveTo(new NameSpace().GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems));
			}
		}

		private void MoveTo(MAPIFolder xiFolder)
		{
			if (Parent != null)
			{
				Parent.Items.Remove(this);
			}
			xiFolder.Items.Add(this);
			Parent = xiFolder;
		}
	}

	public class TaskItem : OutlookItem
	{
		public TaskItem() : base(OlDefaultFolders.olFolderTasks)
		{
		}

		public DateTime StartDate { get; set; }
		public DateTime DueDate { get; set; }
		public OlTaskStatus Status { get; set; }
	}

	public class AppointmentItem : OutlookItem
	{
		public AppointmentItem() : base(OlDefaultFolders.olFolderCalendar)
		{
		}

		public DateTime Start { get; set; }
		public int Duration { get; set; }
		public bool AllDayEvent { get; set; }
		public string Categories { get; set; }
		public int ReminderMinutesBeforeStart { get; set; }
	}
}
