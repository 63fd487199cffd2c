/*
 * Connects to Outlook through COM to create and update tasks and calendar appointments, send
 * meeting requests, delete items by entry ID, import contacts picked from the address book and
 * resolve display names. Each of these operations is wrapped in InitialiseOnTaskStart and
 * TidyUpOnTaskEnd, which share mTaskDepth as a nesting counter. The outermost start creates the
 * Outlook application and logs on to the MAPI namespace. The matching end logs off, quits Outlook
 * when it has no open windows and forces garbage collection. Nested calls, such as EntryExists
 * inside AddToCalendar, reuse the open connection, while item bodies, recipients and sends go
 * through wrapper objects created by ProgID and given an AuthKey.
 */
namespace TalraBex.Common.Email
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using TalraBex.Common.Exceptions.Email;
	using TalraBex.Language;
	using TalraBex.Utils.Trace;
	using Microsoft.Win32;
	using Microsoft.Office.Interop.Outlook;
	using PIA.Integration;


	/// <summary>
	/// Holds one Outlook connection at a time and is not synchronised, so its calls must not
	/// overlap on different threads.
	/// </summary>
	public class OutlookIntegrator : IEmailIntegratorBase, IDisposable
	{
		public const uint MAPI_E_USER_CANCEL = (uint) 0x80040113; // The user canceled the operation.
		public const uint MAPI_E_NOT_FOUND   = (uint) 0x8004010f; // The message was not found.
		public const uint MAPI_E_INVALID_ENTRYID = (uint) 0x80040107; // The entry ID is invalid. 
		/// <summary>
		/// Property tags read from each selected recipient's address entry in
		/// ImportContactsFromAddressBook; each is cast to int for get_Fields.
		/// </summary>
		public const uint PR_GIVEN_NAME         = (uint) 0x3A06001f; //The person's first name. 
		public const uint PR_MIDDLE_NAME        = (uint) 0x3a44001f; //The person's middle name or initials. 
		public const uint PR_SURNAME            = (uint) 0x3a11001f; //The person's last name. 
		public const uint PR_BUSINESS_FAX_NUMBER = (uint) 0x3a24001f; //The facsimile transmission number for another contact. 
		public const uint PR_BUSINESS_TELEPHONE_NUMBER = (uint) 0x3a08001f; //The first business telephone number for the person. 
		public const uint PR_COMPANY_NAME = (uint) 0x3a16001f; //The company of the person or entity, optionally used as the display name for the contact. 
		public const uint PR_HOME_TELEPHONE_NUMBER = (uint) 0x3a09001f; //The first home telephone number for the person. 
		public const uint PR_MOBILE_TELEPHONE_NUMBER = (uint) 0x3a1c001f; //The mobile telephone number for the object. 
		public const uint PR_POSTAL_ADDRESS = (uint) 0x3A15001F; //The preferred address for a contact. 
		public const uint PR_POSTAL_CODE = (uint) 0x3A2A001F; //The postal code in the home address for the person. 
		public const uint PR_TITLE = (uint) 0x3A17001F; //The person's title. 
		public const uint PR_DEPARTMENT_NAME = (uint) 0x3A18001F; //The business department where the person works. 
		public const uint PR_SMTP = (uint) 0x39FE001F; //The email address. 

		/// <summary>
		/// Used only when AddToCalendar is asked to set a label: the set GUID and ID are resolved
		/// with GetIDsFromNames, PT_LONG is ORed into the result, and LABEL_VALUE is written to
		/// that field.
		/// </summary>
		public const int PT_LONG = 0x3;
        public const string LABEL_PROP_SET_GUID = "{00062002-0000-0000-C000-000000000046}";
        public const uint LABEL_PROP_ID = 0x8214;
        public const int LABEL_VALUE = 9;
		
		/// <summary>
		/// Created by InitialiseOutlook and set back to null by HandleShutdown, so both are
		/// non-null only while a task bracket is open.
		/// </summary>
		private ApplicationClass mOutlookApp;
		private NameSpace        mNameSpace;

		private bool	         mDisposed = false;

		/// <summary>
		/// Count of InitialiseOnTaskStart calls not yet matched by TidyUpOnTaskEnd; the connection
		/// is opened on the step to 1 and closed on the step back to 0.
		/// </summary>
		private int				 mTaskDepth = 0;
		/// <summary>
		/// Cache for UserIdentifier; an empty string means not fetched yet, so an empty address is
		/// looked up again on every read.
		/// </summary>
		private string			 mUserIdentifier = "";

		/// <summary>
		/// Does not connect to Outlook; that waits for the first InitialiseOnTaskStart. The RDO
		/// session built here is a local and is not kept.
		/// </summary>
		public OutlookIntegrator()
			: base()
		{			
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.OutlookIntegrator()");
			
			// If the ProgID is not registered, GetTypeFromProgID returns null and CreateInstance
			// throws, so construction fails.
			Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
			RDOSession tSession = (RDOSession) Activator.CreateInstance(tRDOSessionType);

			try
			{
				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
			}
			catch(COMException)
			{
				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
				tSession.AuthKey = "";
				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
			}

            Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.OutlookIntegrator()");
		}

		/// <summary>
		/// Creates or updates an entry in the Task List
		/// </summary>
		/// <param name="xiTitle">Title of the task</param>
		/// <param name="xiDescription">Description of appointment to be displayed in Outlook</param>
		/// <param name="xiDueDate">Due date of task</param>
		/// <param name="xiStatus">Status of task</param>
		/// <param name="xiEntryID">Unique ID number</param>
		/// <param name="xiUpdateExistingEntry">Whether to update an existing entry</param>
		/// <returns>Unique ID number for the Entry</returns>
		public string AddToTaskList(string   xiTitle, 
                                    string   xiDescription, 
                                    DateTime xiDueDate,
                                    eStatus  xiStatus,
                                    string   xiEntryID,
                                    bool     xiUpdateExistingEntry)
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookManager.AddToTaskList()");
            String   tEntryID = "";

			// Opens a task bracket; every path that returns normally closes it below, so a nested
			// call keeps the caller's connection open.
			InitialiseOnTaskStart();

			if (mOutlookApp != null)
			{
				Object tTask = null;

				// A null or empty ID skips the lookup, and a new task is created unless
				// xiUpdateExistingEntry is true.
				if (xiEntryID != null && xiEntryID.Length > 0)
				{
					if (EntryExists(xiEntryID, OlDefaultFolders.olFolderTasks)) 
					{
						tTask = mNameSpace.GetItemFromID(xiEntryID, mNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderTasks).StoreID);
					}
				}

				// When xiUpdateExistingEntry is true but the ID was not found, tTask stays null,
				// so no item is created, the cast below gives null and "" is returned. For
				// example, ID "" with update true returns "".
				if (tTask != null || xiUpdateExistingEntry == true)
				{
					// Edit existing task item.
				}
				else
				{
					// Create a new task item.
					tTask = mOutlookApp.CreateItem(OlItemType.olTaskItem);
				}

				TaskItem tTaskItem = tTask as TaskItem;
			
				if (tTaskItem != null)
				{
					// Start and due date both take xiDueDate, so the task spans a single moment.
					tTaskItem.StartDate = xiDueDate;
					tTaskItem.DueDate   = xiDueDate;
					tTaskItem.Subject   = xiTitle;

					// Any status other than the three listed maps to not started.
					switch (xiStatus)
					{
						case eStatus.NotStarted : tTaskItem.Status = OlTaskStatus.olTaskNotStarted;
							break;
						case eStatus.InProgress : tTaskItem.Status = OlTaskStatus.olTaskInProgress;
							break;
						case eStatus.Completed  : tTaskItem.Status = OlTaskStatus.olTaskComplete;
							break;
						default                 : tTaskItem.Status = OlTaskStatus.olTaskNotStarted;
							break;
					}

					// The body is written through the wrapper object that holds the Outlook task,
					// and Send is called on that wrapper before the EntryID is read.
					Type tRDOAppointmentType = Type.GetTypeFromProgID("Integration.TalraBexTaskItem");
					SafeTaskItem tSafeTaskItem = (SafeTaskItem) Activator.CreateInstance(tRDOAppointmentType);
					tSafeTaskItem.AuthKey = "REDEMPTION_AUTH_KEY";

					tSafeTaskItem.Item = tTaskItem;
					tSafeTaskItem.Body = xiDescription;
					tSafeTaskItem.Send();

					tEntryID = tTaskItem.EntryID;
				}
			}
			// The result stays "" when Outlook could not be reached or the item was not a
			// TaskItem.
			TidyUpOnTaskEnd(false);
			
			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookManager.AddToTaskList()");
			return tEntryID;
		}

		/// <summary>
		/// Creates or updates an entry in the Calendar
		/// </summary>
		/// <param name="xiTitle">Title of the appointment</param>
		/// <param name="xiDescription">Description of appointment to be displayed in Outlook</param>
		/// <param name="xiCategoryName">Category name to add Appointment under</param>
		/// <param name="xiDueDate">Due date of Appointment</param>
		/// <param name="xiDuration">Duration of Appointment (set to 0 minutes to set All Day Event)</param>
		/// <param name="xiReminderTime">Time in minutes before start that reminder should appear</param>
        /// <param name="xiSetLabel">Whether to set an appointment label on the entry</param>
		/// <param name="xiEntryID">Unique ID number</param>
		/// <returns>Unique ID number for the Entry</returns>
        public string AddToCalendar(
							string   xiTitle, 
							string   xiDescription,
							string   xiCategoryName,
							DateTime xiDueDate,
							TimeSpan xiDuration,
							int      xiReminderTime,
                            bool     xiSetLabel,
                            string   xiEntryID)
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookManager.AddToCalendar()");
			InitialiseOnTaskStart();

			string tEntryID = "";
			// True only when this call created the appointment; it decides whether Start and
			// Duration are always written.
			bool bNewEntry = false;
			
			if ( mOutlookApp != null )
			{				
				Object tAppt = null;

				if (xiEntryID != null && xiEntryID.Length > 0)
				{
					if (EntryExists(xiEntryID, OlDefaultFolders.olFolderCalendar)) 
					{
						try 
						{
							// A COMException here comes after EntryExists already found the item.
							// The catch leaves tAppt null, so a new appointment is created on the
							// fresh connection.
							tAppt = mNameSpace.GetItemFromID(xiEntryID, mNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).StoreID);
						}
						catch(COMException)
						{
							// The connection is released and made again, so a new entry is created on it.
							TidyUpOnTaskEnd(false);
							InitialiseOnTaskStart();
						}
					}
				}

				if (tAppt != null)
				{
					// Edit existing appointment item.
				}
				else
				{
					// Create a new appointment item.
					tAppt = mOutlookApp.CreateItem(OlItemType.olAppointmentItem);
					bNewEntry = true;
				}

				AppointmentItem tAppointmentItem = tAppt as AppointmentItem;
				
				if (tAppointmentItem != null)
				{
					// Start is set on a new entry, and rewritten on an existing one only when the
					// calendar date differs. A time the user changed on the same day is kept.
					if ((bNewEntry == true) ||
						(tAppointmentItem.Start.Day != xiDueDate.Day) ||
						(tAppointmentItem.Start.Month != xiDueDate.Month) ||
						(tAppointmentItem.Start.Year != xiDueDate.Year))
					{
                        tAppointmentItem.Start = xiDueDate;

                        // Duration is written only on creation, so a moved existing appointment
                        // keeps its length. For example, an entry at 10:00 on one day given a due
                        // date of 14:00 on the next day moves to 14:00 with its old duration. A
                        // due date of 14:00 on the same day leaves Start at 10:00.
                        if (bNewEntry == true)
                        {
                            // The cast truncates fractional minutes, so 90.5 minutes becomes 90.
                            tAppointmentItem.Duration = (int)xiDuration.TotalMinutes;
                        }
					}

					// A zero duration marks an all-day event. AllDayEvent is never set back to
					// false, so an existing all-day appointment stays all-day when a nonzero
					// duration is passed.
					if (xiDuration.TotalMinutes == 0) 
					{
						tAppointmentItem.AllDayEvent = true;
					}

					tAppointmentItem.Subject        = xiTitle;
					tAppointmentItem.Categories     = xiCategoryName;
					tAppointmentItem.ReminderMinutesBeforeStart = xiReminderTime;

					Type tRDOAppointmentType = Type.GetTypeFromProgID("Integration.TalraBexAppointmentItem");
					SafeAppointmentItem tSafeAppointmentItem = (SafeAppointmentItem) Activator.CreateInstance(tRDOAppointmentType);

					tSafeAppointmentItem.AuthKey = "REDEMPTION_AUTH_KEY";

					tSafeAppointmentItem.Item = tAppointmentItem;

					// When the appointment already has a body, the description is appended only if
					// its text is not already there. An empty body is replaced outright.
					if (tSafeAppointmentItem.Body != null && 
                        tSafeAppointmentItem.Body.Length > 0)
					{
						String tText = xiDescription;
						int    tNewlinePresent = tText.IndexOf(Environment.NewLine);

						// The search text is the part after the first newline, unless that newline
						// ends the string. The length test stops a trailing newline from leaving
						// an empty search string, which IndexOf always finds. For example,
						// "Title\r\nDetails" searches for "Details", while "Title\r\n" (newline at
						// 5, 5+2 = 7, not less than 7) searches for the whole string.
						if (tNewlinePresent >= 0 && ((tNewlinePresent + Environment.NewLine.Length) < tText.Length))
						{
							tText = tText.Substring(tNewlinePresent + Environment.NewLine.Length);
						}

						if (tSafeAppointmentItem.Body.IndexOf(tText) < 0)
						{
							// The full description, including its first line, is appended after a
							// line break, so repeated calls with the same text add it only once.
							tSafeAppointmentItem.Body += "\r\n";

							tSafeAppointmentItem.Body += xiDescription;
						}
					}
					else
					{
						tSafeAppointmentItem.Body = xiDescription;
					}

					// The label is written after Send, so the Outlook item is saved a second time
					// when xiSetLabel is true.
					tSafeAppointmentItem.Send();

                    if (xiSetLabel == true)
                    {
                        // GetIDsFromNames resolves the named property in LABEL_PROP_SET_GUID.
                        // PT_LONG is ORed in before set_Fields writes LABEL_VALUE.
                        int       tPropID = tSafeAppointmentItem.GetIDsFromNames(LABEL_PROP_SET_GUID, LABEL_PROP_ID);
                        tPropID |= PT_LONG;
                        tSafeAppointmentItem.set_Fields(tPropID, LABEL_VALUE);
                        tAppointmentItem.Subject = tAppointmentItem.Subject;	
                        tAppointmentItem.Save();				
                    }

					// Returns "" when Outlook could not be reached or the item was not an
					// AppointmentItem.
					tEntryID = tAppointmentItem.EntryID;			
				}
			}
			TidyUpOnTaskEnd(false);
			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookManager.AddToCalendar()");

			return tEntryID;
		}

        /// <summary>
        /// Initiates sending of meeting requests to a list of attendees
        /// </summary>
        /// <param name="xiAttendees">Attendee list</param>
        /// <param name="xiStartTime">The date and time to start the meeting</param>
        /// <param name="xiEndTime">The date and time to end the meeting</param>
        /// <param name="xiSubject">The subject of the meeting request</param>
        /// <param name="xiDescription">The body of the meeting request</param>
        public void InviteToMeeting(String[] xiAttendees, DateTime xiStartTime, DateTime xiEndTime, String xiSubject, String xiDescription)
        {
            Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.InviteToMeeting()");
			InitialiseOnTaskStart();

			if ( mOutlookApp != null )
			{				
				Object tAppt = null;

				// Create a new task item.
				tAppt = mOutlookApp.CreateItem(OlItemType.olAppointmentItem);
				AppointmentItem tAppointmentItem = tAppt as AppointmentItem;
				if (tAppointmentItem != null)
				{
                    // This RDO session is attached to the open namespace through MAPIOBJECT, so
                    // ResolveName searches the same profile's address book.
                    Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
                    RDOSession tSession = (RDOSession)Activator.CreateInstance(tRDOSessionType);

                    tSession.AuthKey = "REDEMPTION_AUTH_KEY";
                    tSession.MAPIOBJECT = mNameSpace.MAPIOBJECT;

                    tAppointmentItem.Start   = xiStartTime;
                    // The duration is the whole minutes between start and end; fractions are
                    // dropped by the cast.
                    tAppointmentItem.Duration = (int)xiEndTime.Subtract(xiStartTime).TotalMinutes;
                    tAppointmentItem.Subject = xiSubject;

					Type tRDOAppointmentType = Type.GetTypeFromProgID("Integration.TalraBexAppointmentItem");
					SafeAppointmentItem tSafeAppointmentItem = (SafeAppointmentItem) Activator.CreateInstance(tRDOAppointmentType);

					tSafeAppointmentItem.AuthKey = "REDEMPTION_AUTH_KEY";

					tSafeAppointmentItem.Item = tAppointmentItem;					

                    // Each attendee is resolved on its own. A user cancel skips that attendee, and
                    // any other COM error propagates out of the method before Send.
                    foreach (string xiAttendee in xiAttendees)
                    {
                        RDOAddressEntry tOwner = null;
                        try
                        {
                            tOwner = tSession.AddressBook.ResolveName(xiAttendee, true, 0);
                        }
                        catch (COMException tException)
                        {
                            if (tException.ErrorCode == ((int)eEmailErrorConstants.MAPI_E_USER_CANCEL))
                            {
                                tOwner = null;
                            }
                            else
                            {
                                throw;
                            }
                        }

                        if (tOwner != null)
                        {
                            // The recipient is added by the resolved entry's Name, not by the text
                            // passed in. If no attendee resolves, Send is still called with no
                            // recipients added.
                            tSafeAppointmentItem.Recipients.Add(tOwner.Name);
                        }
                    }

					tSafeAppointmentItem.Body = xiDescription;

					tSafeAppointmentItem.Send();
                }
            }

			TidyUpOnTaskEnd(false);
			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.InviteToMeeting()");
        }

		/// <summary>
		/// Deletes entry with the specified Unique ID number
		/// </summary>
		/// <param name="xiEntryID"></param>
		public void DeleteItemByID(String xiEntryID)
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.DeleteItemByID()");
			InitialiseOnTaskStart();

			if ( mOutlookApp != null)
			{
				Object tAppt = null;

				// The calendar is searched before the task list, and an ID found in neither folder
				// is ignored without error.
				if (EntryExists(xiEntryID, OlDefaultFolders.olFolderCalendar)) 
				{
					tAppt = mNameSpace.GetItemFromID(xiEntryID, mNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).StoreID);
				}
				else if (EntryExists(xiEntryID, OlDefaultFolders.olFolderTasks)) 
				{
					tAppt = mNameSpace.GetItemFromID(xiEntryID, mNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderTasks).StoreID);
				}

				if (tAppt != null) 
				{	
					// Only appointment and task items are deleted; any other item type found by
					// the ID is left alone.
					if (tAppt is AppointmentItem)
					{
						((AppointmentItem) tAppt).Delete();
					}
					else if (tAppt is TaskItem)
					{
						((TaskItem) tAppt).Delete();
					}
				}
			}
			TidyUpOnTaskEnd(false);
			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.DeleteItemByID()");
		}
		
		/// <summary>
		/// Checks that an ID opens a message in the store of the given default folder and that the
		/// message's parent folder has that folder's name. A message whose parent has another name,
		/// for example one moved to another folder, counts as absent. The check compares display
		/// names, not folder identity.
		/// </summary>
		private bool EntryExists(string xiEntryID, OlDefaultFolders xiFolder)
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.EntryExists()");

			bool bEntryExists = false;

			// Opens a nested bracket, so when called from another operation it reuses that
			// operation's connection.
			InitialiseOnTaskStart();

			if (mOutlookApp != null)
			{
				Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
				RDOSession tSession = (RDOSession) Activator.CreateInstance(tRDOSessionType);
			
				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
				tSession.MAPIOBJECT = mNameSpace.MAPIOBJECT;

				try
				{
					MAPIFolder tCalendarFolder = mNameSpace.GetDefaultFolder(xiFolder);
					MAPIFolder tDeletedItemsFolder = mNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
					RDOMail tMail = tSession.GetMessageFromID(xiEntryID, tCalendarFolder.StoreID, null);

					RDOFolder tParentFolder = tMail.Parent as RDOFolder;
					// When the parent is not an RDOFolder, the entry counts as present.
					if (tParentFolder != null && tParentFolder.Name != tCalendarFolder.Name)
					{
						// MAIL IS NOT PRESENT IN CALENDAR FOLDER
						bEntryExists = false;
					}
					else
					{
						bEntryExists = true;
					}
				}
				catch(COMException tException)
				{
					// An invalid or unknown ID counts as absent. Any other COM error forces a full
					// teardown, which also closes the caller's connection and sets the depth to 0,
					// before the exception is rethrown.
					if ((tException.ErrorCode == (int) eEmailErrorConstants.MAPI_E_INVALID_ENTRYID) || (tException.ErrorCode == (int) eEmailErrorConstants.MAPI_E_NOT_FOUND))
					{
                       bEntryExists = false;
					}
					else 
					{
						TidyUpOnTaskEnd(true);
						throw;
					}
				}
			}

			TidyUpOnTaskEnd(false);

			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.EntryExists()");
			return bEntryExists;
		}

		/// <summary>
		/// Retrieves the contacts from the standard Outlook Address Book
		/// </summary>
		/// <returns>List of contact details</returns>
		public ArrayList ImportContactsFromAddressBook()
		{
			// Shows the address-book dialog and turns each picked recipient into a ContactImport.
			// On cancel, or on a failed dialog, it returns an empty list.
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.ImportContactsFromAddressBook()");

			ArrayList  tList = new ArrayList();
						
			InitialiseOnTaskStart();

			if (mOutlookApp != null)
			{
				Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
				RDOSession tSession = (RDOSession) Activator.CreateInstance(tRDOSessionType);

				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
				tSession.MAPIOBJECT = mNameSpace.MAPIOBJECT;
				
				RDORecipients tSelectedRecipients = null;

				try
				{
					tSelectedRecipients = tSession.AddressBook.ShowAddressBook(
						null,
						StringCache.Instance["OutlookImportAddressBookTitleTag"],
						false,
						true,
						1,
						StringCache.Instance["OutlookImportAddressBookButtonTag"],
						null,
						null,
						null);
				}
				catch(COMException tException)
				{
					// Other COM errors are not rethrown: a message box is shown and the list stays
					// empty.
					if (tException.ErrorCode == (int) eEmailErrorConstants.MAPI_E_USER_CANCEL)
					{
						// NO RECIPIENT IS SELECED AND THE USER CLICKS CANCEL
						tSelectedRecipients = null;
					}
					else
					{
						MessageBox.Show(StringCache.Instance["MessageBoxFailedToImportFromAddressBookText"], StringCache.Instance["MessageBoxFailedToImportFromAddressBookCaption"]);
					}
				}

				if (tSelectedRecipients != null)
				{
					foreach (RDORecipient tRecipient in tSelectedRecipients)
					{
						ContactImport tContactImport = new ContactImport();
						// Address is a first value only; it is replaced below when the entry has a
						// string SMTP property.
						tContactImport.EmailAddress = tRecipient.Address;

						// The name joins given, middle and surname with single spaces, skipping
						// parts that are not strings. For example, given "G" and surname "S" with
						// no middle name give "G S".
						string tName = "";
						object tNameField;

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_GIVEN_NAME);
						if (tNameField is string)
						{
							tName = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_MIDDLE_NAME);
						if (tNameField is string) 
						{
							if (tName.Length > 0) 
							{
								tName += " ";
							}
							tName += ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_SURNAME);
						if (tNameField is string) 
						{
							if (tName.Length > 0) 
							{
								tName += " ";
							}
							tName += ((string) tNameField);
						}
						tContactImport.Name = tName;

						// Each property that is missing or not a string leaves the matching
						// ContactImport field unset.
						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_POSTAL_ADDRESS);
						if (tNameField is string) 
						{
							tContactImport.BusinessAddress = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_BUSINESS_FAX_NUMBER);
						if (tNameField is string) 
						{
							tContactImport.BusinessFax = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_HOME_TELEPHONE_NUMBER);
						if (tNameField is string) 
						{
							tContactImport.HomePhone = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_MOBILE_TELEPHONE_NUMBER);
						if (tNameField is string) 
						{
							tContactImport.MobilePhone = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_BUSINESS_TELEPHONE_NUMBER);
						if (tNameField is string) 
						{
							tContactImport.OfficePhone = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_DEPARTMENT_NAME);
						if (tNameField is string) 
						{
							tContactImport.Department = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_TITLE);
						if (tNameField is string) 
						{
							tContactImport.JobTitle = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_COMPANY_NAME);
						if (tNameField is string) 
						{
							tContactImport.Company = ((string) tNameField);
						}

						tNameField = tRecipient.AddressEntry.get_Fields((int) PR_SMTP);
						if (tNameField is string)
						{
							tContactImport.EmailAddress = ((string) tNameField);
						}
														
						tList.Add(tContactImport);
					}
				}
			}
			TidyUpOnTaskEnd(false);

			Trace.Write(eTraceLevel.MINUTIAE, "Exit: OutlookIntegrator.ImportContactsFromAddressBook()");
			return tList;
		}

		/// <summary>
		/// Fetched lazily inside its own task bracket and cached. When Outlook is unavailable the
		/// result is "", which is not cached, so the next read tries again.
		/// </summary>
		public string UserIdentifier
		{
			get
			{
				if (mUserIdentifier == "")
				{
					InitialiseOnTaskStart();
					mUserIdentifier = UpdateUserID();
					TidyUpOnTaskEnd(false);
				}
				return mUserIdentifier;
			}

		}

		/// <summary>
		/// Must run while the namespace is open, because the session is attached to
		/// mNameSpace.MAPIOBJECT.
		/// </summary>
		private string UpdateUserID()
		{
			string tuserID = "";
			if (mOutlookApp != null)
			{
				Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
				RDOSession tSession = (RDOSession) Activator.CreateInstance(tRDOSessionType);

				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
				tSession.MAPIOBJECT = mNameSpace.MAPIOBJECT;
				tuserID = tSession.CurrentUser.Address;
			}

			return tuserID;
		}

		/// <summary>
		/// Gets whether the supplied version of Outlook is Installed
		/// </summary>
		public static eOfficeVersion OutlookPresent
		{
			get
			{
				RegistryKey tHKLocalMachine = Registry.LocalMachine.OpenSubKey("Software");
				if (tHKLocalMachine != null)
				{
					RegistryKey tClasses = tHKLocalMachine.OpenSubKey("Classes");
					if (tClasses != null)
					{
						RegistryKey tOutlook = tClasses.OpenSubKey("Outlook.Application");
						if (tOutlook != null)
						{
							RegistryKey tCurVer  = tOutlook.OpenSubKey("CurVer");
							if (tCurVer != null)
							{
								switch(tCurVer.GetValue("").ToString())
								{
									case "Outlook.Application.9":  return eOfficeVersion.Office2000;
									case "Outlook.Application.10": return eOfficeVersion.Office2002;
									case "Outlook.Application.11": return eOfficeVersion.Office2003;
									case "Outlook.Application.12": return eOfficeVersion.Office2007;
									case "Outlook.Application.14": return eOfficeVersion.Office2010;
									default: break;
 								}
								// If not a known version, check for future versions
								if (tCurVer.GetValue("").ToString().StartsWith("Outlook.Application."))
								{
									// For example, "Outlook.Application.15" splits into three
									// parts and 15 > 14 gives OfficeFuture.
									// "Outlook.Application.13" falls through to None, as does a
									// suffix that int.Parse rejects.
									string[] tVersions = tCurVer.GetValue("").ToString().Split('.');
									if (tVersions.Length > 2)
									{
										try
										{
											int tHighestKnownVersion = int.Parse(tVersions[2]);
											if (tHighestKnownVersion > 14)
											{
												// We are now dealing with an unknown (future) version of Office
												return eOfficeVersion.OfficeFuture;
											}
										}
										catch(System.Exception){}
									}
								}
							}
						}
					}
				}

				return eOfficeVersion.None;
			}
		}

		/// <summary>
		/// Gracefully handles a shutdown event
		/// </summary>
		private void HandleShutdown()
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.HandleShutdown()");
			if (mNameSpace != null && mNameSpace.Session != null)
			{
				mNameSpace.Logoff();
			}
			mNameSpace = null;
			if (mOutlookApp != null && mOutlookApp.Explorers.Count == 0 && mOutlookApp.Inspectors.Count == 0)
			{
				mOutlookApp.Quit();	
			}
			mOutlookApp = null;

			// Collect Garbage
			GC.Collect();
			GC.WaitForPendingFinalizers(); 
			GC.Collect();
			GC.WaitForPendingFinalizers();
            Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.HandleShutdown()");
		}

		/// <summary>
		/// Depth 2 goes to 1 with no shutdown, and 1 goes to 0 with shutdown. Forcing shuts down at
		/// any depth and resets to 0. An unmatched end after that goes to -1, which is clamped to 0
		/// without a second shutdown.
		/// </summary>
		public void TidyUpOnTaskEnd(bool xiForceTidyUp)
		{
			mTaskDepth--;
			if (mTaskDepth == 0 || xiForceTidyUp == true)
			{
				HandleShutdown();	
				mTaskDepth = 0;
			}
			if (mTaskDepth < 0)
			{
				mTaskDepth = 0;
			}
		}


		/// <summary>
		/// Only the step to depth 1 connects. A failure shuts down, undoes the increment and throws
		/// ConnectionFailedException. Callers then do not reach their TidyUpOnTaskEnd, and the
		/// depth is already restored.
		/// </summary>
		public void InitialiseOnTaskStart()
		{
			mTaskDepth++;
			try
			{
				if (mTaskDepth == 1)
				{
					InitialiseOutlook();
				}
			}
			catch (System.Exception tException)
			{
				HandleShutdown();
				mTaskDepth--;
				throw new ConnectionFailedException(eExceptionSeverity.Minor, StringCache.Instance["ErrorTextOutlookLoginFailed"], tException);
			}
		}

		private void InitialiseOutlook()
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.InitialiseOutlook()");
			if (mOutlookApp == null)
			{
				mOutlookApp = new ApplicationClass();
			}

			if (mNameSpace == null)
			{
				// Logon takes profile, password, show-dialog and new-session arguments; with no
				// profile named, the dialog may ask the user to choose one.
				mNameSpace = mOutlookApp.GetNamespace("MAPI");
				mNameSpace.Logon(null, null, true, true);
				UpdateUserID();
			}
            Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.InitialiseOutlook()");
		}

		/// <summary>
		/// Returns the resolved display name, or null when the input is blank, cannot be resolved,
		/// or resolves to a name equal to the input. For example, an address that resolves to "x@y"
		/// when "x@y" was passed in gives null.
		/// </summary>
		public string NameFromEmailAddress(string xiEmailAddress)
		{
			string tDisplayName = null;

			InitialiseOnTaskStart();

			if (mOutlookApp != null)
			{
				Type tRDOSessionType = Type.GetTypeFromProgID("Integration.TalraBexRDOSession");
				RDOSession tSession = (RDOSession) Activator.CreateInstance(tRDOSessionType);

				tSession.AuthKey = "REDEMPTION_AUTH_KEY";
				tSession.MAPIOBJECT = mNameSpace.MAPIOBJECT;

				RDOAddressEntry tOwner = null;
				try
				{
					if (xiEmailAddress.Trim() != "")
					{
						tOwner = tSession.AddressBook.ResolveName(xiEmailAddress, false, null);
					}
				}
				catch(COMException tException)
				{
					if (tException.ErrorCode == (int) eEmailErrorConstants.MAPI_E_NOT_FOUND)
					{
						tOwner = null;
					}
				}

				if (tOwner != null)
				{
					string tNameFromContact = tOwner.Name;
					if (tNameFromContact != xiEmailAddress)
					{
						tDisplayName = tNameFromContact;
					}
				}
			}

			TidyUpOnTaskEnd(false);

			return tDisplayName;
		}

		/// <summary>
		/// Shuts down at most once. mTaskDepth is not reset, so later task calls on a disposed
		/// object still reconnect only when the depth next steps to 1.
		/// </summary>
		public void Dispose()
		{
			Trace.Write(eTraceLevel.MINUTIAE, "Entry: OutlookIntegrator.Dispose()");
			if (!mDisposed)
			{
				mDisposed = true;
				HandleShutdown();
			}
			Trace.Write(eTraceLevel.MINUTIAE, "Exit : OutlookIntegrator.Dispose()");
		}
}
}
