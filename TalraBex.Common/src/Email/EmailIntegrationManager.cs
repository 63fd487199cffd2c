using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TalraBex.Language;
using TalraBex.Utils.Trace;


namespace TalraBex.Common.Email
{
    using MessageBox = System.Windows.Forms.MessageBox;
    /// <summary>
    /// EmailIntegrationManager is a Singleton  
    /// which provides interaction with MS Office to enable
    /// integration of ProcessModeller with Mail, Calendar
    /// and the Task List
    /// </summary>
    public class EmailIntegrationManager : IDisposable
    {
        #region instance fields

        /// <summary>
        /// Created lazily by Instance without locking, so the first access must come from a single
        /// thread.
        /// </summary>
        private static EmailIntegrationManager mInstance;
        private IEmailIntegratorBase mEmailIntegrator;
        private bool mAlreadyDisposed = false;

        #endregion

        #region instance methods

        /// <summary>
        /// Simple constructor
        /// </summary>
        private EmailIntegrationManager()
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.EmailIntegrationManager()");

            // If Outlook cannot be reached the integrator stays null and every method becomes a
            // no-op returning null or an empty string, so callers must handle those results.
            try
            {
                // Create the Outlook email integrator
                mEmailIntegrator = new OutlookIntegrator();
            }
            catch (Exception)
            {
                mEmailIntegrator = null;
            }
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit: EmailIntegrationManager.EmailIntegrationManager()");
        }

        /// <summary>
        /// Initiates connection to email program
        /// </summary>
        public void StartIntegrationTask()
        {            
            if (mEmailIntegrator != null)
            {
                // Does nothing when no integrator was created.
                mEmailIntegrator.InitialiseOnTaskStart();
            }
        }

        /// <summary>
        /// Releases connection to email program
        /// </summary>
        public void EndIntegrationTask()
        {            
            if (mEmailIntegrator != null)
            {
                // Passes false, unlike the error paths below, which pass true after a failed
                // calendar call.
                mEmailIntegrator.TidyUpOnTaskEnd(false);
            }
        }

        /// <summary>
        /// Adds links to objects in task list
        /// </summary>
        /// <param name="xiTitle">Subject of task</param>
        /// <param name="xiDescription">Description text for note field in the appointment</param>
        /// <param name="xiDueDate">Date/Time in which task must be concluded</param>
        /// <param name="xiStatus">The current task status</param>
        /// <param name="xiEntryID">Identifier which will allow objects to relate to this email</param>
        /// <param name="xiUpdateExistingEntry">Pass true to search for existing entry and amend it, otherwise create new one</param>
        /// <returns>COM reference to data object resulting from add</returns>
        public Object AddToTaskList(String xiTitle, String xiDescription, DateTime xiDueDate, eStatus xiStatus, String xiEntryID, bool xiUpdateExistingEntry)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.AddToTaskList()");

            Object lSavedObject = null;

            if (mEmailIntegrator != null)
            {
                // Returns null when there is no integrator, so callers cannot tell a missing mail
                // client from an empty result.
                lSavedObject = mEmailIntegrator.AddToTaskList(xiTitle, xiDescription, xiDueDate, xiStatus, xiEntryID, xiUpdateExistingEntry);
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.AddToTaskList()");
            return lSavedObject;
        }

        /// <summary>
        /// Adds to the Outlook Integrator's calendar
        /// </summary>
        /// <param name="xiTitle">Subject of appointment</param>
        /// <param name="xiDescription">Description text for note field in the appointment</param>
        /// <param name="xiCategoryName">The category of the appointment</param>
        /// <param name="xiDueDate">Date/Time when appointment commences</param>
        /// <param name="xiDuration">TimeSpan representing length of appointment</param>
        /// <param name="xiReminderTime">Time in minutes in which reminder alarm will sound</param>
        /// <param name="xiSetLabel">Boolean to say whether to set reminder or not</param>
        /// <param name="xiEntryID">Email entry ID</param>
        /// <returns>A string returned by the integrator for the calendar item that was just created</returns>
        public String AddToCalendar(String xiTitle, String xiDescription, String xiCategoryName, DateTime xiDueDate, TimeSpan xiDuration, int xiReminderTime, bool xiSetLabel, String xiEntryID)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.AddToCalendar()");

            String lUrl = null;

            if (mEmailIntegrator != null)
            {
                try
                {
                    lUrl = mEmailIntegrator.AddToCalendar(xiTitle, xiDescription, xiCategoryName, xiDueDate, xiDuration, xiReminderTime, xiSetLabel, xiEntryID);
                }
                catch (COMException ex)
                {
                    // That one COM error code is ignored without a message and the connection is
                    // kept; any other code tells the user and tears the connection down.
                    if (ex.ErrorCode != -2147221229)
                    {
                        MessageBox.Show(StringCache.Instance["MessageBoxFailedToExportToCalendarText"], StringCache.Instance["MessageBoxFailedToExportToCalendarCaption"]);
                        // The integrator is torn down but not released, so later calls still reach
                        // it.
                        mEmailIntegrator.TidyUpOnTaskEnd(true);

                    }
                }
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.AddToCalendar()");
            return lUrl;
        }

        /// <summary>
        /// Sends a meeting invitation through the Outlook Integrator
        /// </summary>
        /// <param name="xiAttendees">String array of attendees, contains e-mail addresses</param>
        /// <param name="xiStartDate">Date of meeting</param>
        /// <param name="xiEndDate">End time of meeting</param>
        /// <param name="xiSubject">Meeting subject</param>
        /// <param name="xiDescription">Meeting description</param>
        public void InviteToMeeting(String[] xiAttendees, DateTime xiStartDate, DateTime xiEndDate, String xiSubject, String xiDescription)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.InviteToMeeting()");

            if (mEmailIntegrator != null)
            {
                // COM errors here are not caught and reach the caller, unlike AddToCalendar and
                // DeleteItemByID.
                mEmailIntegrator.InviteToMeeting(xiAttendees, xiStartDate, xiEndDate, xiSubject, xiDescription);
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.InviteToMeeting()");
        }

        /// <summary>
        /// Deletes item with corresponding entry id string from the outlook calendar
        /// </summary>
        /// <param name="xiEntryID">Email entry ID</param>
        public void DeleteItemByID(String xiEntryID)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.DeleteItemByID()");

            // The null check is inside the try, but a COMException can only come from the
            // integrator call.
            try
            {
                if (mEmailIntegrator != null)
                {
                    mEmailIntegrator.DeleteItemByID(xiEntryID);
                }
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode != -2147221229)
                {
                    MessageBox.Show(StringCache.Instance["MessageBoxFailedToDeleteFromCalendarText"], StringCache.Instance["MessageBoxFailedToDeleteFromCalendarCaption"]);
                    mEmailIntegrator.TidyUpOnTaskEnd(true);
                }
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.DeleteItemByID()");
        }

        /// <summary>
        /// Retrieves a list of users from the address book  
        /// </summary>
        /// <returns>ArrayList containing the contents of the address book</returns>
        public ArrayList ImportContactsFromAddressBook()
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.ImportContactsFromAddressBook()");

            ArrayList lUserList = null;

            if (mEmailIntegrator != null)
            {
                // Null when there is no integrator, not an empty list.
                lUserList = mEmailIntegrator.ImportContactsFromAddressBook();
            }
    
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.ImportContactsFromAddressBook()");
            return lUserList;
        }


        /// <summary>
        /// Obtains the name from an email address
        /// </summary>
        /// <param name="xiEmailAddress">Email address to match name to</param>
        /// <returns>Outlook's interpretation of the name as a string</returns>
        public String NameFromEmailAddress(String xiEmailAddress)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.NameFromEmailAddress()");

            String lName = null;

            if (mEmailIntegrator != null)
            {
                lName = mEmailIntegrator.NameFromEmailAddress(xiEmailAddress);
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.NameFromEmailAddress()");

            return lName;
        }

        #endregion instance methods

        #region instance properties

        /// <summary>
        /// Returns a read-only reference to the instance
        /// </summary>
        public static EmailIntegrationManager Instance
        {
            get
            {
                Trace.Write(eTraceLevel.DEBUG, "Get the Property Instance");

                // Not thread-safe: two threads arriving at the same moment could each build an
                // instance and open two connections.
                if (mInstance == null)
                {
                    mInstance = new EmailIntegrationManager();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Returns whether or not an instance of the singleton class has been created
        /// </summary>
        public static bool Instantiated { get { return (mInstance != null); } }

        /// <summary>
        /// Gets the identifier of the current email user, or an empty string if no integrator is available
        /// </summary>
        public String UserIdentifier
        {
            get
            {
                // Empty rather than null when no integrator exists, unlike the other lookups here.
                String lResult = "";

                if (mEmailIntegrator != null)
                {
                    lResult = mEmailIntegrator.UserIdentifier;
                }
                return lResult;
            }
        }

        /// <summary>
        /// Returns whether or not Outlook is available for calendar integration.
        /// </summary>
        public static bool CalendarPresent { get { return (((OutlookIntegrator.OutlookPresent == eOfficeVersion.None) ? false : true)); } }

        /// <summary>
        /// Returns whether or not Outlook is available for mail integration.
        /// </summary>
        public static bool MailPresent { get { return (((OutlookIntegrator.OutlookPresent == eOfficeVersion.None) ? false : true)); } }

        #endregion instance properties

        #region IDisposable Members
        /// <summary>
        /// Releases the email integrator
        /// </summary>
        public void Dispose()
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: EmailIntegrationManager.Dispose()");

            // The flag makes repeated calls do nothing, but the static instance stays set, so
            // Instance keeps returning this disposed object with a null integrator.
            if (!mAlreadyDisposed)
            {
                mAlreadyDisposed = true;
                if (mEmailIntegrator != null)
                {
                    // Disposing releases the integrator's connection to the mail client.
                    mEmailIntegrator.Dispose();
                    mEmailIntegrator = null;
                }
            }
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : EmailIntegrationManager.Dispose()");
        }

        #endregion
    }
}
