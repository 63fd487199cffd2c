/*
 * Declares the contract an email and calendar integrator implements: adding calendar and task-list
 * entries, deleting an item by entry ID, importing contacts, sending meeting invitations,
 * resolving a name from an address, and per-task start and end hooks. The file also holds the
 * item-type and office-version enums, and MAPI error codes whose values are taken from
 * OutlookIntegrator constants so they can be compared with COMException.ErrorCode.
 */
using System;
using System.Collections;

namespace TalraBex.Common.Email
{
  public interface IEmailIntegratorBase : IDisposable
  {
    #region MEMBERS

    string AddToCalendar(string xiTitle, string xiDescription, string xiCategoryName, DateTime xiDueDate, TimeSpan xiDuration, int xiReminderTime, bool xiSetLabel, String xiEntryID);
    string AddToTaskList(String xiTitle, String xiDescription, DateTime xiDueDate, eStatus xiStatus, String xiEntryID, Boolean xiUpdateExistingEntry);

    void DeleteItemByID(string xiEntryID);

    ArrayList ImportContactsFromAddressBook();

    void InviteToMeeting(string[] xiAttendees, DateTime xiStartTime, DateTime xiEndTime, String xiSubject, String xiDescription);

    string NameFromEmailAddress(String xiName);

    string UserIdentifier { get;}

    void TidyUpOnTaskEnd( bool xiForceTidyUp );
    void InitialiseOnTaskStart();

    #endregion MEMBERS
  }

  #region ENUMS

  public enum eEmailIntegrationItemType
  {
    TaskListItem,
    Appointment
  }

  public enum eOfficeVersion
  {
    None,
    Office2000,
    Office2002,
    Office2003,
    Office2007,
    Office2010,      
    OfficeFuture
  }

  /// <summary>
  /// The MAPI error codes OutlookIntegrator compares with COMException.ErrorCode.
  /// </summary>
  public enum eEmailErrorConstants
  {
    /// <summary>
    /// The unchecked cast lets a constant outside int's range wrap to its negative int form rather
    /// than fail to compile, so the member matches the signed ErrorCode.
    /// </summary>
    MAPI_E_USER_CANCEL = unchecked((int) OutlookIntegrator.MAPI_E_USER_CANCEL),
    MAPI_E_NOT_FOUND = unchecked((int) OutlookIntegrator.MAPI_E_NOT_FOUND),
    MAPI_E_INVALID_ENTRYID = unchecked((int) OutlookIntegrator.MAPI_E_INVALID_ENTRYID)
  }

  #endregion ENUMS
}
