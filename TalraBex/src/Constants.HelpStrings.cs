/*
 * Holds page names, each an .htm file name, as public string constants in a class nested inside
 * the partial Constants class, so other code can refer to a page by name instead of by literal.
 * Several constants share one value, so a single page serves more than one dialogue or view.
 */
namespace TalraBex
{
    public partial class Constants
    {
        /// <summary>
        /// All members are const, so their values are copied into referencing code at compile time;
        /// after changing a value, rebuild every assembly that uses it.
        /// </summary>
        public class HelpStrings
        {
            public const string OVERVIEW_HELP_STRING = "WelcomeHelp.htm";
            /// <summary>
            /// CONTACT_DETAILS_DIALOGUE, CONTACT_EXTERNAL_IMPORT_DIALOGUE and CONTACT_LIST_VIEW all
            /// give the same page, so editing only one of them makes them point at different pages.
            /// </summary>
            public const string CONTACT_DETAILS_DIALOGUE = "ContactListViewHelp.htm";
            public const string CONTACT_EXTERNAL_IMPORT_DIALOGUE = "ContactListViewHelp.htm";
            public const string ALOT_FORMAT_DIALOGUE = "ALOTDialogueHelp.htm";
            /// <summary>
            /// AGD_TIMELINE_FORMAT_DIALOGUE and AGD_FORMAT_DIALOGUE share one page.
            /// </summary>
            public const string AGD_TIMELINE_FORMAT_DIALOGUE = "AGDDialogueHelp.htm";
            public const string GRID_FORMAT_DIALOGUE = "GridFormatDialogueHelp.htm";
            public const string AGS_FORMAT_DIALOGUE = "AGSDialogueHelp.htm";
            public const string AGD_FORMAT_DIALOGUE = "AGDDialogueHelp.htm";
            public const string ACTION_LIST_FORMAT_DIALOGUE = "ActionListDialogueHelp.htm";
            public const string CONTACT_LIST_FORMAT_DIALOGUE = "ContactListDialogueHelp.htm";
            public const string ISSUE_LOG_FORMAT_DIALOGUE = "IssueLogDialogueHelp.htm";
            public const string PAGE_HEADER_DIALOGUE = "PageHeaderViewHelp.htm";
            public const string PROJECT_DIRECTION_FORMAT_DIALOGUE = "ProjectDirectionDialogueHelp.htm";
            public const string TIMELINE_FORMAT_DIALOGUE = "TimelineDialogueHelp.htm";
            public const string UNHIDE_OBJECT_DIALOGUE = "UnhideObjectDialogueHelp.htm";
            public const string EMAIL_EXPORT_DIALOGUE = "ExportRemindersHelp.htm";
            public const string GRID_SORT_DIALOGUE = "GridSortDialogueHelp.htm";
            public const string GRID_IMPORTUDSOSORT_DIALOGUE = "GridImportUDSOSortDialogueHelp.htm";
            /// <summary>
            /// These point at menu-level pages; NEW_PROJECT_WIZARD and SAVE_REPORT_DIALOGUE share
            /// one page.
            /// </summary>
            public const string MERGE_AG_DIALOGUE = "EditMenuHelp.htm";
            public const string OPTIONS_DIALOGUE = "ToolsMenuHelp.htm";
            public const string FONT_DIALOGUE = "PageLayoutMenuHelp.htm";
            public const string NEW_PROJECT_WIZARD = "FileMenuHelp.htm";
            public const string EDIT_REPORT_DIALOGUE = "StatusReportsHelp.htm";
            public const string NEW_REPORT_WIZARD = "StatusReportsHelp.htm";
            public const string SAVE_REPORT_DIALOGUE = "FileMenuHelp.htm";

            /// <summary>
            /// STATUS_REPORT_VIEW gives the same page as EDIT_REPORT_DIALOGUE and
            /// NEW_REPORT_WIZARD.
            /// </summary>
            public const string ALOT_VIEW = "ALOTViewHelp.htm";
            public const string ACTION_LIST_VIEW = "ActionListViewHelp.htm";
            public const string AGD_VIEW = "AGDViewHelp.htm";
            public const string AG_SUMMARY_VIEW = "AGSViewHelp.htm";
            public const string CONTACT_LIST_VIEW = "ContactListViewHelp.htm";
            public const string ISSUE_LOG_VIEW = "IssueLogViewHelp.htm";
            public const string PROJECT_DIRECTION_VIEW = "ProjectDirectionViewHelp.htm";
            public const string STATUS_REPORT_VIEW = "StatusReportsHelp.htm";
            public const string TIMELINE_VIEW = "TimelineViewHelp.htm";
        }
    }
}
