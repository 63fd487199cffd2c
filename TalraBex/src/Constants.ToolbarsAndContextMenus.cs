/*
 * Defines string identifiers for toolbars, menus, menu items and context-menu items as const
 * fields on two nested classes of the partial Constants class. There is no logic here. Other code
 * refers to a field by its name, such as Constants.ToolbarNames.TOOLBAR_STANDARD_SAVE_IDENTIFIER,
 * instead of repeating the literal text. Because every member is a const, its value is copied into
 * each referencing call site at compile time, so a changed value reaches other assemblies only
 * after they are rebuilt. Every value in ContextMenuItemIdentifiers begins with "ContextMenu" and
 * no value in ToolbarNames does, so the two classes never share a string.
 */
namespace TalraBex
{
    public partial class Constants
    {
        /// <summary>
        /// Holds identifiers for toolbar groups and their buttons, and also for the main menu, its
        /// menus and their items. Const fields are implicitly static, so they are reached through
        /// the type name and never through an instance. Because they are const, they can also serve
        /// as case labels in a switch or as attribute arguments. Each field name starts with
        /// TOOLBAR_ followed by the group it belongs to, while the value is usually a shorter word.
        /// </summary>
        public class ToolbarNames
        {
            /// <summary>
            /// A field whose name ends with only a group name, like this one, holds that group's
            /// own identifier. The fields after it extend the same name with an item. In this group
            /// the values carry no "Standard" prefix: Save, for example, is just "Save".
            /// </summary>
            public const string TOOLBAR_STANDARD_IDENTIFIER = "Standard";
            public const string TOOLBAR_STANDARD_NEW_IDENTIFIER = "New";
            public const string TOOLBAR_STANDARD_NEW_WIZARD_IDENTIFIER = "NewWizard";
            public const string TOOLBAR_STANDARD_OPEN_IDENTIFIER = "Open  ";
            public const string TOOLBAR_STANDARD_SAVE_IDENTIFIER = "Save";
            public const string TOOLBAR_STANDARD_PRINT_IDENTIFIER = "Print";
            public const string TOOLBAR_STANDARD_PRINT_PREVIEW_IDENTIFIER = "PrintPreview";

            /// <summary>
            /// The values in this group are single words with no group text. If identifiers from
            /// several groups are looked up in one place, a new value must differ from every
            /// existing one, because nothing in the string tells the groups apart.
            /// </summary>
            public const string TOOLBAR_STANDARD_EXPORT_FILE_IDENTIFIER = "ExportFile";

            public const string TOOLBAR_STANDARD_PRINT_ADVANCED_IDENTIFIER = "PrintAdvanced";
            public const string TOOLBAR_STANDARD_SEND_IDENTIFIER = "Send";
            public const string TOOLBAR_STANDARD_SEND_TALRABEX_IDENTIFIER = "SendTalraBex";
            public const string TOOLBAR_STANDARD_SEND_EXPORT_IDENTIFIER = "SendExport";
            /// <summary>
            /// By name, the CopyPaste group also covers Undo, Redo and the previous/next view
            /// items. Its values are bare words, the same way as in the Standard group.
            /// </summary>
            public const string TOOLBAR_COPY_PASTE_IDENTIFIER = "CopyPaste";
            public const string TOOLBAR_COPY_PASTE_CUT_IDENTIFIER = "Cut";
            public const string TOOLBAR_COPY_PASTE_COPY_IDENTIFIER = "Copy";
            public const string TOOLBAR_COPY_PASTE_COPY_BULLETS_IDENTIFIER = "CopyBullets";
            public const string TOOLBAR_COPY_PASTE_PASTE_IDENTIFIER = "Paste";
            public const string TOOLBAR_COPY_PASTE_FORMAT_PAINTER_IDENTIFIER = "FormatPainter";
            public const string TOOLBAR_COPY_PASTE_UNDO_IDENTIFIER = "Undo";
            public const string TOOLBAR_COPY_PASTE_REDO_IDENTIFIER = "Redo";
            public const string TOOLBAR_COPY_PASTE_PREVIOUS_VIEW_IDENTIFIER = "PreviousView";
            public const string TOOLBAR_COPY_PASTE_NEXT_VIEW_IDENTIFIER = "NextView";
            /// <summary>
            /// FormatText here is a different value from ConfigurationFormatText and
            /// ContextMenuFormatTextIdentifier. These are three separate identifiers even though
            /// their names describe the same action.
            /// </summary>
            public const string TOOLBAR_FORMATTING_IDENTIFIER = "Formatting";
            public const string TOOLBAR_FORMATTING_FONT_SIZE_IDENTIFIER = "FontSize";
            public const string TOOLBAR_FORMATTING_FONT_COLOUR_IDENTIFIER = "FontColour";
            public const string TOOLBAR_FORMATTING_BOLD_IDENTIFIER = "Bold";
            public const string TOOLBAR_FORMATTING_FORMAT_TEXT_IDENTIFIER = "FormatText";
            public const string TOOLBAR_FORMATTING_ITALICS_IDENTIFIER = "Italics";
            public const string TOOLBAR_FORMATTING_UNDERLINE_IDENTIFIER = "Underline";
            public const string TOOLBAR_FORMATTING_INCREASE_FONT_SIZE_IDENTIFIER = "IncreaseFontSize";
            public const string TOOLBAR_FORMATTING_DECREASE_FONT_SIZE_IDENTIFIER = "DecreaseFontSize";
            /// <summary>
            /// This group holds bullet-moving items: four moves to a position and the left/right
            /// and indent/outdent pairs.
            /// </summary>
            public const string TOOLBAR_BULLET_ORGANISATION_IDENTIFIER = "BulletOrganisation";
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_TO_TOP_IDENTIFIER = "MoveToTop";
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_TO_BOTTOM_IDENTIFIER = "MoveToBottom";
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_UP_IDENTIFIER = "MoveUp";
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_DOWN_IDENTIFIER = "MoveDown";
            /// <summary>
            /// The four fields from here through OUTDENT have no _IDENTIFIER suffix, unlike their
            /// neighbours. Refer to them by the names exactly as they stand.
            /// </summary>
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_LEFT = "MoveLeft";
            public const string TOOLBAR_BULLET_ORGANISATION_MOVE_RIGHT = "MoveRight";
            public const string TOOLBAR_BULLET_ORGANISATION_INDENT = "Indent";
            public const string TOOLBAR_BULLET_ORGANISATION_OUTDENT = "Outdent";
            /// <summary>
            /// The name and the value differ in wording here ("SORT" against "SortAndFiltering"),
            /// and the filter item's value is "FilterDialogue". When tracing uses, search for both
            /// the field name and the string.
            /// </summary>
            public const string TOOLBAR_SORT_IDENTIFIER = "SortAndFiltering";
            public const string TOOLBAR_SORT_SORT_AZ_IDENTIFIER = "SortAZ";
            public const string TOOLBAR_SORT_SORT_ZA_IDENTIFIER = "SortZA";
            public const string TOOLBAR_SORT_REMOVE_SORT_IDENTIFIER = "RemoveSort";
            public const string TOOLBAR_SORT_FILTER_IDENTIFIER = "FilterDialogue";
            public const string TOOLBAR_SORT_REMOVE_FILTERS_IDENTIFIER = "RemoveFilters";

            /// <summary>
            /// Management is the only group field with no item fields after it in this file.
            /// </summary>
            public const string TOOLBAR_MANAGEMENT_IDENTIFIER = "Management";

            /// <summary>
            /// The value "TimelineViews" does not repeat the field name. It is followed by three
            /// item fields for the standard, Gantt and interlaced views.
            /// </summary>
            public const string TOOLBAR_TIMELINE_IDENTIFIER = "TimelineViews";

            /// <summary>
            /// TimelineInterlaced is separate from the eight Interlaced... values further down.
            /// Those begin with "Interlaced", while this one begins with "Timeline".
            /// </summary>
            public const string TOOLBAR_TIMELINE_STANDARD_IDENTIFIER = "TimelineStandard";
            public const string TOOLBAR_TIMELINE_GANTT_IDENTIFIER = "TimelineGantt";

            public const string TOOLBAR_TIMELINE_INTERLACED_IDENTIFIER = "TimelineInterlaced";
            /// <summary>
            /// The action-list views are a table view plus three week ranges, each with its own
            /// value starting "ActionList".
            /// </summary>
            public const string TOOLBAR_ACTION_LIST_VIEWS_IDENTIFIER = "ActionListViews";
            public const string TOOLBAR_ACTION_LIST_TABLE_IDENTIFIER = "ActionListTable";
            public const string TOOLBAR_ACTION_LIST_ONE_WEEK_IDENTIFIER = "ActionListOneWeek";
            public const string TOOLBAR_ACTION_LIST_SEVENDAY_WEEK_IDENTIFIER = "ActionListSevenDayWeek";
            public const string TOOLBAR_ACTION_LIST_FOUR_WEEKS_IDENTIFIER = "ActionListFourWeeks";
            /// <summary>
            /// Hide and Unhide are two separate values, one for each direction, rather than one
            /// field with a state.
            /// </summary>
            public const string TOOLBAR_HIDE_IDENTIFIER = "Hide";
            public const string TOOLBAR_UNHIDE_IDENTIFIER = "Unhide";
            /// <summary>
            /// MainMenu is followed by one identifier per top-level menu, each value ending in
            /// "Menu". The items under a menu use the menu word as a value prefix, for example File
            /// plus Close gives "FileClose".
            /// </summary>
            public const string TOOLBAR_MAIN_MENU_IDENTIFIER = "MainMenu";
            public const string TOOLBAR_MAIN_MENU_FILE_IDENTIFIER = "FileMenu";
            public const string TOOLBAR_MAIN_MENU_EDIT_IDENTIFIER = "EditMenu";
            public const string TOOLBAR_MAIN_MENU_GOTO_IDENTIFIER = "GoToMenu";
            public const string TOOLBAR_MAIN_MENU_INSERT_IDENTIFIER = "InsertMenu";
            public const string TOOLBAR_MAIN_MENU_CONFIGURATION_IDENTIFIER = "ConfigurationMenu";
            public const string TOOLBAR_MAIN_MENU_REPORTING_IDENTIFIER = "ReportingMenu";
            public const string TOOLBAR_MAIN_MENU_MEETINGS_IDENTIFIER = "MeetingsMenu";
            public const string TOOLBAR_MAIN_MENU_TOOLS_IDENTIFIER = "ToolsMenu";
            public const string TOOLBAR_MAIN_MENU_WINDOW_IDENTIFIER = "WindowMenu";
            public const string TOOLBAR_MAIN_MENU_HELP_IDENTIFIER = "HelpMenu";
            public const string TOOLBAR_FILE_MENU_CLOSE_IDENTIFIER = "FileClose";
            public const string TOOLBAR_FILE_MENU_SAVE_AS_IDENTIFIER = "FileSaveAs";
            public const string TOOLBAR_FILE_MENU_EXPORT_IDENTIFIER = "FileExport";
            public const string TOOLBAR_FILE_MENU_EXIT_IDENTIFIER = "FileExit";

            /// <summary>
            /// These are four fixed recent-file slots numbered in both name and value, so slot 3
            /// maps to "FileRecentFile" + 3 = "FileRecentFile3". Only 1 through 4 have fields.
            /// </summary>
            public const string TOOLBAR_FILE_MENU_RECENTFILE1_IDENTIFIER = "FileRecentFile1";
            public const string TOOLBAR_FILE_MENU_RECENTFILE2_IDENTIFIER = "FileRecentFile2";
            public const string TOOLBAR_FILE_MENU_RECENTFILE3_IDENTIFIER = "FileRecentFile3";
            public const string TOOLBAR_FILE_MENU_RECENTFILE4_IDENTIFIER = "FileRecentFile4";
            /// <summary>
            /// The Edit menu items carry the "Edit" prefix, which keeps EditDelete apart from
            /// ContextMenuDelete and ReportingDelete.
            /// </summary>
            public const string TOOLBAR_EDIT_MENU_FIND_IDENTIFIER = "EditFind";
            public const string TOOLBAR_EDIT_MENU_REPLACE_IDENTIFIER = "EditReplace";
            public const string TOOLBAR_EDIT_MENU_DELETE_IDENTIFIER = "EditDelete";

            /// <summary>
            /// These four baseline items open the Reporting entries. More Reporting items follow
            /// later from ReportingNew onward, and both runs share the "Reporting" value prefix.
            /// </summary>
            public const string TOOLBAR_REPORTING_MENU_SETBASELINE_IDENTIFIER = "ReportingSetBaseline";
            public const string TOOLBAR_REPORTING_MENU_SETBASELINEUNASSIGNED_IDENTIFIER = "ReportingSetBaselineUnassigned";
            public const string TOOLBAR_REPORTING_MENU_SETBASELINESELECTED_IDENTIFIER = "ReportingSetBaselineSelected";
            public const string TOOLBAR_REPORTING_MENU_SETBASELINEMENU_IDENTIFIER = "ReportingSetBaselineMenu";

            /// <summary>
            /// The GoTo items have one value per destination, each beginning "GoTo". Two values are
            /// shorter than their field names (GoToALOT and GoToPOC), so searching for the long
            /// wording in a string will not find them.
            /// </summary>
            public const string TOOLBAR_GOTO_MENU_PROJECT_DIRECTION_IDENTIFIER = "GoToProjectDirection";
            public const string TOOLBAR_GOTO_MENU_TIMELINE_IDENTIFIER = "GoToTimeline";
            public const string TOOLBAR_GOTO_MENU_ACTIVITY_GROUP_DETAIL_IDENTIFIER = "GoToActivityGroupDetail";
            public const string TOOLBAR_GOTO_MENU_ACTIVITY_GROUP_SUMMARY_IDENTIFIER = "GoToActivityGroupSummary";
            public const string TOOLBAR_GOTO_MENU_ACTION_LIST_IDENTIFIER = "GoToActionList";
            public const string TOOLBAR_GOTO_MENU_ACTION_LIST_OVER_TIME_IDENTIFIER = "GoToALOT";
            public const string TOOLBAR_GOTO_MENU_CONTACT_LIST_IDENTIFIER = "GoToContactList";
            public const string TOOLBAR_GOTO_MENU_TEAM_AVAILABILITY_IDENTIFIER = "GoToTeamAvailability";
            public const string TOOLBAR_GOTO_MENU_WORKLOAD_ANALYSIS_IDENTIFIER = "GoToWorkloadAnalysis";
            public const string TOOLBAR_GOTO_MENU_PROJECT_ORGANISATION_CHART_IDENTIFIER = "GoToPOC";
            public const string TOOLBAR_GOTO_MENU_RESPONSIBILITIES_MATRIX_IDENTIFIER = "GoToResponsibilities";
            public const string TOOLBAR_GOTO_MENU_RISK_ANALYSIS_IDENTIFIER = "GoToRiskAnalysis";
            public const string TOOLBAR_GOTO_MENU_ISSUE_LOG_IDENTIFIER = "GoToIssueLog";
            public const string TOOLBAR_GOTO_MENU_TITLE_PAGE_IDENTIFIER = "GoToTitlePage";
            public const string TOOLBAR_GOTO_MENU_NETWORK_DIAGRAM_IDENTIFIER = "GoToNetworkDiagram";
            /// <summary>
            /// Timeline review has two fields with different values: this GoTo one and
            /// ReportingTimelineReview further down.
            /// </summary>
            public const string TOOLBAR_GOTO_MENU_TIMELINE_REVIEW_IDENTIFIER = "GoToTimelineReview";

            /// <summary>
            /// There are eight interlaced values, each starting "Interlaced", with no group field
            /// of their own ahead of them.
            /// </summary>
            public const string TOOLBAR_INTERLACED_MEETINGS_IDENTIFIER = "InterlacedMeetings";
            public const string TOOLBAR_INTERLACED_MILESTONES_IDENTIFIER = "InterlacedMilestones";
            public const string TOOLBAR_INTERLACED_MEETINGS_MILESTONES_IDENTIFIER = "InterlacedMeetingsMilestones";
            public const string TOOLBAR_INTERLACED_OUTPUTS_IDENTIFIER = "InterlacedOutputs";
            public const string TOOLBAR_INTERLACED_SUCCESS_METRICS_IDENTIFIER = "InterlacedSuccessMetrics";
            public const string TOOLBAR_INTERLACED_BUDGET_IDENTIFIER = "InterlacedBudget";
            public const string TOOLBAR_INTERLACED_DELIVERABLES_IDENTIFIER = "InterlacedDeliverables";
            public const string TOOLBAR_INTERLACED_KEY_ISSUES_IDENTIFIER = "InterlacedKeyIssues";
            /// <summary>
            /// The Insert menu values all begin "Insert". The context menu has parallel Add...
            /// items whose values are different strings, so matching one set will not catch the
            /// other.
            /// </summary>
            public const string TOOLBAR_INSERT_MENU_ACTIVITY_GROUP_IDENTIFIER = "InsertActivityGroup";
            public const string TOOLBAR_INSERT_MENU_MEETING_IDENTIFIER = "InsertMeeting";
            public const string TOOLBAR_INSERT_MENU_MILESTONE_IDENTIFIER = "InsertMilestone";
            public const string TOOLBAR_INSERT_MENU_ACTION_IDENTIFIER = "InsertAction";
            public const string TOOLBAR_INSERT_MENU_DEPENDENCY_CONNECTOR_IDENTIFIER = "InsertDependencyConnector";
            public const string TOOLBAR_INSERT_MENU_CONTACT_IDENTIFIER = "InsertContact";
            public const string TOOLBAR_INSERT_MENU_RISK_IDENTIFIER = "InsertRisk";
            public const string TOOLBAR_INSERT_MENU_ISSUE_IDENTIFIER = "InsertIssue";
            public const string TOOLBAR_INSERT_MENU_ACTIONPOINT_IDENTIFIER = "InsertActionPoint";

            /// <summary>
            /// These are the Configuration menu items, whose values begin "Configuration". They run
            /// through the move and palette fields below, apart from the last two fields of this
            /// class.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_PAGE_HEADER_IDENTIFIER = "ConfigurationPageHeader";
            public const string TOOLBAR_CONFIGURATION_MENU_PAGE_BODY_IDENTIFIER = "ConfigurationPageBody";
            public const string TOOLBAR_CONFIGURATION_MENU_TIME_RANGE_IDENTIFIER = "ConfigurationTimeRange";
            public const string TOOLBAR_CONFIGURATION_MENU_FORMAT_TEXT_IDENTIFIER = "ConfigurationFormatText";
            /// <summary>
            /// These four fields step by one week or four weeks, forward or back. Each direction
            /// and size has its own value.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_FORWARD_ONE_WEEK_IDENTIFIER = "ConfigurationFowardOneWeek";
            public const string TOOLBAR_CONFIGURATION_MENU_FORWARD_FOUR_WEEKS_IDENTIFIER = "ConfigurationForwardFourWeeks";
            public const string TOOLBAR_CONFIGURATION_MENU_BACKWARD_ONE_WEEK_IDENTIFIER = "ConfigurationBackOneWeek";
            public const string TOOLBAR_CONFIGURATION_MENU_BACKWARD_FOUR_WEEKS_IDENTIFIER = "ConfigurationBackFourWeeks";
            /// <summary>
            /// Sort, filter, hide and unhide appear here again under distinct Configuration values,
            /// apart from the toolbar fields for the same actions.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_SORT_IDENTIFIER = "ConfigurationSort";
            public const string TOOLBAR_CONFIGURATION_MENU_FILTER_IDENTIFIER = "ConfigurationFilter";
            public const string TOOLBAR_CONFIGURATION_MENU_HIDE_IDENTIFIER = "ConfigurationHide";
            public const string TOOLBAR_CONFIGURATION_MENU_UNHIDE_IDENTIFIER = "ConfigurationUnhide";
            public const string TOOLBAR_CONFIGURATION_MENU_EXPORT_CSV_IDENTIFIER = "ConfigurationExportCSV";
            public const string TOOLBAR_CONFIGURATION_MENU_MERGE_AGS_IDENTIFIER = "ConfigurationMergeAGs";
            public const string TOOLBAR_CONFIGURATION_MENU_GRIDSORT_IDENTIFIER = "ConfigurationGridSort";

            /// <summary>
            /// This Apply/Save pair of UDSO values is matched by a separate pair in the context
            /// menu with "ContextMenu" values.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_APPLY_UDSO_IDENTIFIER = "ConfigurationApplyUDSO";
            public const string TOOLBAR_CONFIGURATION_MENU_SAVE_UDSO_IDENTIFIER = "ConfigurationSaveUDSO";

            /// <summary>
            /// These move items mirror the bullet-organisation toolbar moves and the context
            /// MoveItem entries, but all three sets use different strings. The bare
            /// ConfigurationMove comes last.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_TO_TOP_IDENTIFIER = "ConfigurationToTop";
            public const string TOOLBAR_CONFIGURATION_MENU_MOVE_UP_IDENTIFIER = "ConfigurationMoveUp";
            public const string TOOLBAR_CONFIGURATION_MENU_MOVE_DOWN_IDENTIFIER = "ConfigurationMoveDown";
            public const string TOOLBAR_CONFIGURATION_MENU_TO_BOTTOM_IDENTIFIER = "ConfigurationToBottom";
            public const string TOOLBAR_CONFIGURATION_MENU_MOVE_IDENTIFIER = "ConfigurationMove";

            /// <summary>
            /// SHOW_PALETTE has no _IDENTIFIER suffix in its name.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_SHOW_PALETTE = "ConfigurationShowPalette";
            /// <summary>
            /// ConfigurationToolbars is followed by seven per-toolbar entries: Standard, CopyPaste,
            /// Formatting, Bullets, SortFilter, Timeline and HideUnhide. The Management and
            /// ActionListViews groups have no matching entry here.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_IDENTIFIER = "ConfigurationToolbars";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_STANDARD_IDENTIFIER = "ConfigurationToolbarStandard";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_COPYPASTE_IDENTIFIER = "ConfigurationToolbarCopyPaste";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_FORMATTING_IDENTIFIER = "ConfigurationToolbarFormatting";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_BULLETS_IDENTIFIER = "ConfigurationToolbarBullets";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_SORT_FILTER_IDENTIFIER = "ConfigurationToolbarSortFilter";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_TIMELINE_INDENTIFIER = "ConfigurationToolbarTimeline";
            public const string TOOLBAR_CONFIGURATION_TOOLBARS_HIDE_UNHIDE_IDENTIFIER = "ConfigurationToolbarHideUnhide";
            /// <summary>
            /// The second run of Reporting items covers creating, opening, deleting, saving and
            /// finalising, followed by a timeline-review entry.
            /// </summary>
            public const string TOOLBAR_REPORTING_MENU_NEW_IDENTIFIER = "ReportingNew";
            public const string TOOLBAR_REPORTING_MENU_OPEN_IDENTIFIER = "ReportingOpen";
            public const string TOOLBAR_REPORTING_MENU_DELETE_IDENTIFIER = "ReportingDelete";
            public const string TOOLBAR_REPORTING_MENU_SAVE_IDENTIFIER = "ReportingSave";
            public const string TOOLBAR_REPORTING_MENU_FINALISE_IDENTIFIER = "ReportingFinalise";
            public const string TOOLBAR_REPORTING_MENU_EDITFINALISED_IDENTIFIER = "ReportingEditFinalised";
            public const string TOOLBAR_REPORTING_MENU_TIMELINE_REVIEW_IDENTIFIER = "ReportingTimelineReview";
            /// <summary>
            /// The Meetings items split into agenda and minutes actions, each with new and open
            /// variants, plus an agenda template.
            /// </summary>
            public const string TOOLBAR_MEETINGS_MENU_NEW_AGENDA_IDENTIFIER = "MeetingsNewAgenda";
            public const string TOOLBAR_MEETINGS_MENU_OPEN_AGENDA_IDENTIFIER = "MeetingsOpenAgenda";
            public const string TOOLBAR_MEETINGS_MENU_AGENDA_TEMPLATE_IDENTIFIER = "MeetingsAgendaTemplate";
            public const string TOOLBAR_MEETINGS_MENU_NEW_MINUTES_IDENTIFIER = "MeetingsNewMinutes";
            public const string TOOLBAR_MEETINGS_MENU_OPEN_MINUTES_IDENTIFIER = "MeethingsOpenMinutes";
            /// <summary>
            /// The field names for spelling, language and audit log include OPTIONS_, but their
            /// values do not: for example TOOLS_MENU_OPTIONS_SPELLING maps to "ToolsSpelling".
            /// </summary>
            public const string TOOLBAR_TOOLS_MENU_OPTIONS_IDENTIFIER = "ToolsOptions";
            public const string TOOLBAR_TOOLS_MENU_OPTIONS_SPELLING_IDENTIFIER = "ToolsSpelling";
            public const string TOOLBAR_TOOLS_MENU_OPTIONS_LANGUAGE_IDENTIFIER = "ToolsLanguage";
            public const string TOOLBAR_TOOLS_MENU_OPTIONS_AUDIT_LOG_IDENTIFIER = "ToolsAuditLog";
            /// <summary>
            /// MoreWindows is followed by nine numbered window slots. Slot n maps to "Window" + n,
            /// so 5 gives "Window5", and only 1 through 9 exist.
            /// </summary>
            public const string TOOLBAR_WINDOW_MENU_MOREWINDOWS_IDENTIFIER = "MoreWindows";
            public const string TOOLBAR_WINDOW_MENU_1_IDENTIFIER = "Window1";
            public const string TOOLBAR_WINDOW_MENU_2_IDENTIFIER = "Window2";
            public const string TOOLBAR_WINDOW_MENU_3_IDENTIFIER = "Window3";
            public const string TOOLBAR_WINDOW_MENU_4_IDENTIFIER = "Window4";
            public const string TOOLBAR_WINDOW_MENU_5_IDENTIFIER = "Window5";
            public const string TOOLBAR_WINDOW_MENU_6_IDENTIFIER = "Window6";
            public const string TOOLBAR_WINDOW_MENU_7_IDENTIFIER = "Window7";
            public const string TOOLBAR_WINDOW_MENU_8_IDENTIFIER = "Window8";
            public const string TOOLBAR_WINDOW_MENU_9_IDENTIFIER = "Window9";
            /// <summary>
            /// The Help values all begin "Help". HelpTransfer and HelpTransferActivation are two
            /// distinct values.
            /// </summary>
            public const string TOOLBAR_HELP_MENU_CONTENTS_IDENTIFIER = "HelpContents";
            public const string TOOLBAR_HELP_MENU_ABOUT_IDENTIFIER = "HelpAbout";
            public const string TOOLBAR_HELP_MENU_REPORTERROR_IDENTIFIER = "HelpReportError";
            public const string TOOLBAR_HELP_MENU_CHECKFORUPDATES_IDENTIFIER = "HelpCheckForUpdates";
            public const string TOOLBAR_HELP_MENU_TRANSFERACTIVATION_IDENTIFIER = "HelpTransferActivation";
            public const string TOOLBAR_HELP_MENU_PRIVACYPOLICY_IDENTIFIER = "HelpPrivacyPolicy";
            public const string TOOLBAR_HELP_MENU_LICENSEAGREEMENT_IDENTIFIER = "HelpLicenseAgreement";
            public const string TOOLBAR_HELP_MENU_TRANSFER_IDENTIFIER = "HelpTransfer";
            /// <summary>
            /// These last two fields have Configuration-menu names, but their values lack the
            /// "Configuration" prefix. The Outlook-related context-menu items are separate values
            /// further down.
            /// </summary>
            public const string TOOLBAR_CONFIGURATION_MENU_EXPORT_OUTLOOK_IDENTIFIER = "ExportToOutlook";
            public const string TOOLBAR_CONFIGURATION_MENU_ADDRESS_BOOK_IMPORT_IDENTIFIER = "ImportFromAddressBook";
        }

        /// <summary>
        /// Holds identifiers for context-menu entries and their submenus. As in ToolbarNames, every
        /// member is a const reached through the type name.
        /// </summary>
        public class ContextMenuItemIdentifiers
        {

            /// <summary>
            /// "ContextMenu" is a prefix of every value in this class, itself included. A prefix
            /// test on this string therefore matches all of them.
            /// </summary>
            public const string CONTEXT_MENU_IDENTIFIER = "ContextMenu";
            public const string CONTEXT_MENU_CUT_IDENTIFIER = "ContextMenuCut";
            public const string CONTEXT_MENU_COPY_IDENTIFIER = "ContextMenuCopy";
            public const string CONTEXT_MENU_COPYBULLETS_IDENTIFIER = "ContextMenuCopyBullets";
            public const string CONTEXT_MENU_PASTE_IDENTIFIER = "ContextMenuPaste";
            public const string CONTEXT_MENU_DELETE_IDENTIFER = "ContextMenuDelete";
            /// <summary>
            /// The Add submenu is followed by seven add items. Their values are distinct from the
            /// Insert... menu values for the same kinds of object.
            /// </summary>
            public const string CONTEXT_MENU_ADD_SUBMENU_IDENTIFIER = "ContextMenuAddSubMenu";
            public const string CONTEXT_MENU_ADD_ACTION_IDENTIFIER = "ContextMenuAddAction";
            public const string CONTEXT_MENU_ADD_MEETING_IDENTIFIER = "ContextMenuAddMeeting";
            public const string CONTEXT_MENU_ADD_MILESTONE_IDENTIFIER = "ContextMenuAddMilestone";
            public const string CONTEXT_MENU_ADD_CONTACT_IDENTIFIER = "ContextMenuAddContact";
            public const string CONTEXT_MENU_ADD_ACTIVITY_GROUP_IDENTIFIER = "ContextMenuAddActivityGroup";
            public const string CONTEXT_MENU_ADD_ISSUE_IDENTIFIER = "ContextMenuAddIssue";
            public const string CONTEXT_MENU_ADD_ACTIONPOINT_IDENTIFIER = "ContextMenuAddActionPoint";

            /// <summary>
            /// The colour submenu is followed by eight numbered colours. Colour n maps to
            /// "ContextMenuAGColour" + n, so 4 gives "ContextMenuAGColour4", and only 1 through 8
            /// exist.
            /// </summary>
            public const string CONTEXT_MENU_COLOUR_ACTIVITY_GROUP_SUBMENU = "ContextMenuColourActivityGroup";
            public const string CONTEXT_MENU_AG_COLOUR_1 = "ContextMenuAGColour1";
            public const string CONTEXT_MENU_AG_COLOUR_2 = "ContextMenuAGColour2";
            public const string CONTEXT_MENU_AG_COLOUR_3 = "ContextMenuAGColour3";
            public const string CONTEXT_MENU_AG_COLOUR_4 = "ContextMenuAGColour4";
            public const string CONTEXT_MENU_AG_COLOUR_5 = "ContextMenuAGColour5";
            public const string CONTEXT_MENU_AG_COLOUR_6 = "ContextMenuAGColour6";
            public const string CONTEXT_MENU_AG_COLOUR_7 = "ContextMenuAGColour7";
            public const string CONTEXT_MENU_AG_COLOUR_8 = "ContextMenuAGColour8";
            public const string CONTEXT_MENU_HIDE_IDENTIFIER = "ContextMenuHide";
            public const string CONTEXT_MENU_CHANGE_OBJECT_TYPE_IDENTIFIER = "ContextMenuChangeObjectType";

            /// <summary>
            /// This block has the sort submenu, the sort dialogue and a UDSO pair. The direct A–Z
            /// and Z–A sort items sit further down at ContextMenuSortAZIdentifier.
            /// </summary>
            public const string CONTEXT_MENU_SORT_SUB_MENU_IDENTIFIER = "ContextMenuSort";
            public const string CONTEXT_MENU_SORT_DIALOGUE_IDENTIFIER = "ContextMenuSortDialogue";
            public const string CONTEXT_MENU_APPLY_UDSO_IDENTIFIER = "ContextMenuApplyUDSO";
            public const string CONTEXT_MENU_SAVE_UDSO_IDENTIFIER = "ContextMenuSaveUDSO";

            /// <summary>
            /// The move submenu is followed by four move items: to top, up, down and to bottom.
            /// </summary>
            public const string CONTEXT_MENU_MOVE_ITEM_SUB_MENU_IDENTIFIER = "ContextMenuMoveItem";
            public const string CONTEXT_MENU_MOVE_ITEM_TO_TOP_IDENTIFIER = "ContextMenuMoveItemToTop";
            public const string CONTEXT_MENU_MOVE_ITEM_UP_IDENTIFIER = "ContextMenuMoveItemUp";
            public const string CONTEXT_MENU_MOVE_ITEM_DOWN_IDENTIFIER = "ContextMenuMoveItemDown";
            public const string CONTEXT_MENU_MOVE_ITEM_TO_BOTTOM_IDENTIFIER = "ContextMenuMoveItemToBottom";

            /// <summary>
            /// There are three format dialogues: general, body and header.
            /// </summary>
            public const string CONTEXT_MENU_FORMAT_DIALOGUE_IDENTIFIER = "ContextMenuFormatDialogue";
            public const string CONTEXT_MENU_FORMAT_BODY_DIALOGUE_IDENTIFIER = "ContextMenuFormatBodyDialogue";
            public const string CONTEXT_MENU_FORMAT_HEADER_DIALOGUE_IDENTIFIER = "ContextMenuFormatHeaderDialogue";

            /// <summary>
            /// The agenda-and-minutes submenu is followed by four items: create and open for
            /// agendas, new and view for minutes.
            /// </summary>
            public const string CONTEXT_MENU_AGENDA_AND_MINUTES_SUB_MENU_IDENTIFIER = "ContextMenuAgendaAndMinutes";
            public const string CONTEXT_MENU_CREATE_AGENDA_IDENTIFIER = "ContextMenuCreateAgenda";
            public const string CONTEXT_MENU_OPEN_AGENDA_IDENTIFIER = "ContextMenuOpenAgenda";
            public const string CONTEXT_MENU_NEW_MINUTES_IDENTIFIER = "ContextMenuNewMinutes";
            public const string CONTEXT_MENU_VIEW_MINUTES_IDENTIFIER = "ContextMenuViewMinutes";

            /// <summary>
            /// These items add and delete timeline rows, unhide, format the timescale, and change
            /// activity-group, baseline or event dates and status.
            /// </summary>
            public const string CONTEXT_MENU_DELETE_TIMELINE_ROW_IDENTIFIER = "ContextMenuDeleteTimelineRow";
            public const string CONTEXT_MENU_ADD_TIMELINE_ROW_IDENTIFIER = "ContextMenuAddTimelineRow";
            public const string CONTEXT_MENU_UNHIDE_IDENTIFIER = "ContextMenuUnhide";
            public const string CONTEXT_MENU_FORMAT_TIMESCALE_IDENTIFIER = "ContextMenuFormatTimescale";
            public const string CONTEXT_MENU_CHANGE_AG_DATES_IDENTIFIER = "ContextMenuChangeAGDates";
            public const string CONTEXT_MENU_CHANGE_BASELINE_DATES_IDENTIFIER = "ContextMenuChangeBaselineDates";
            public const string CONTEXT_MENU_CHANGE_EVENT_DATES_IDENTIFIER = "ContextMenuChangeEventDates";
            public const string CONTEXT_MENU_CHANGE_AG_STATUSPERFORMANCE_IDENTIFIER = "ContextMenuChangeAGStatusPerformance";

            /// <summary>
            /// From here on, most values end in the text "Identifier" inside the string itself. The
            /// ALOT part of this field's name does not appear in its value.
            /// </summary>
            public const string CONTEXT_MENU_ALOT_EDIT_ITEM_IDENTIFIER = "ContextMenuEditItemIdentifier";
            public const string CONTEXT_MENU_FORMAT_TEXT_IDENTIFIER = "ContextMenuFormatTextIdentifier";
            public const string CONTEXT_MENU_FORMAT_BULLET_TEXT_IDENTIFIER = "ContextMenuFormatBulletTextIdentifier";
            public const string CONTEXT_MENU_GO_TO_AGD_IDENTIFIER = "ContextMenuGoToAGDIdentifier";
            public const string CONTEXT_MENU_GO_TO_CONTACT_IDENTIFIER = "ContextMenuGoToContactIdentifier";
            public const string CONTEXT_MENU_CLEAR_BULLET_BOX_IDENTIFIER = "ContextMenuClearBulletBoxIndentifier";
            public const string CONTEXT_MENU_FORMAT_BULLET_BOX_IDENTIFIER = "ContextMenuFormatBulletBoxIdentifier";

            /// <summary>
            /// Sort A–Z and Z–A sit apart from the sort submenu above but use the same
            /// "ContextMenu" prefix.
            /// </summary>
            public const string CONTEXT_MENU_SORT_AZ_IDENTIFIER = "ContextMenuSortAZIdentifier";
            public const string CONTEXT_MENU_SORT_ZA_IDENTIFIER = "ContextMenuSortZAIdentifier";

            /// <summary>
            /// This is the Outlook export entry, with an activity-group export that offers start,
            /// end or both dates. The import field's name says CONTACTS, but its value says
            /// Addresses.
            /// </summary>
            public const string CONTEXT_MENU_OUTLOOK_EXPORT_IDENTIFIER = "ContextMenuOutlookExportIdentifier";
            public const string CONTEXT_MENU_OUTLOOK_EXPORT_AG_IDENTIFIER = "ContextMenuOutlookExportAGIdentifier";
            public const string CONTEXT_MENU_OUTLOOK_EXPORT_AG_START_DATE_IDENTIFIER = "ContextMenuOutlookExportStartDateIndentifier";
            public const string CONTEXT_MENU_OUTLOOK_EXPORT_AG_END_DATE_IDENTIFIER = "ContextMenuOutlookExportEndDateIdentifier";
            public const string CONTEXT_MENU_OUTLOOK_EXPORT_AG_BOTH_DATES_IDENTIFIER = "ContextMenuOutlookExportBothDatesIdentifier";
            public const string CONTEXT_MENU_OUTLOOK_IMPORT_CONTACTS_IDENTIFIER = "ContextMenuOutlookImportAddressesIdentifier";

            /// <summary>
            /// There are six status-report items: edit activity group, events, dates and report,
            /// then finalise and save as draft.
            /// </summary>
            public const string CONTEXT_MENU_STATUS_REPORT_EDIT_AG_IDENTIFIER = "ContextMenuStatusReportEditAGIdentifier";
            public const string CONTEXT_MENU_STATUS_REPORT_EDIT_EVENT_IDENTIFIER = "ContextMenuStatusReportEditEventsIdentifier";
            public const string CONTEXT_MENU_STATUS_REPORT_EDIT_DATES_IDENTIFIER = "ContextMenuStatusReportEditDatesIdentifier";
            public const string CONTEXT_MENU_STATUS_REPORT_EDIT_REPORT_IDENTIFIER = "ContextMenuStatusReportEditReportIdentifier";
            public const string CONTEXT_MENU_STATUS_REPORT_FINALISE_REPORT_IDENTIFIER = "ContextMenuStatusReportFinaliseReportIdentifier";
            public const string CONTEXT_MENU_STATUS_REPORT_SAVE_AS_DRAFT_IDENTIFIER = "ContextMenuStatusReportSaveAsDraftIdentifier";

            /// <summary>
            /// The merge item has its own context value, separate from ConfigurationMergeAGs.
            /// </summary>
            public const string CONTEXT_MENU_MERGE_AGS_IDENTIFIER = "ContextMenuMergeAGsIdentifier";

            /// <summary>
            /// This is the export submenu, followed by export, send-export, CSV export and print
            /// items. Each of these differs from the similar toolbar and Configuration values.
            /// </summary>
            public const string CONTEXT_MENU_EXPORTSUBMENU_IDENTIFIER = "ContextMenuExportSubMenuIdentifier";
            public const string CONTEXT_MENU_EXPORT_IDENTIFIER = "ContextMenuExportIdentifier";
            public const string CONTEXT_MENU_SENDEXPORT_IDENTIFIER = "ContextMenuSendExportIdentifier";
            public const string CONTEXT_MENU_EXPORTCSV_IDENTIFIER = "ContextMenuExportCSVIdentifier";
            public const string CONTEXT_MENU_PRINT_IDENTIFIER = "ContextMenuPrintIdentifier";
        }

    }
}
