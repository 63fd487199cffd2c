/*
 * Holds the application's fixed texts and numbers in nested classes that serve as named groups:
 * assembly attribute texts, configuration values, the key and value names under which user
 * settings are stored, and the resource names used to look up language strings. No type here keeps
 * state or runs logic, and every field is a compile-time constant, so callers reach them by full
 * path, such as Constants.Config.ValueNames.Colours.GRID_BACK. C# copies a const's value into each
 * assembly that reads it when that assembly is compiled, so a changed text reaches other
 * assemblies only after they are rebuilt. Stored settings are matched on the texts, not on the
 * identifiers.
 */
namespace TalraBex
{

    /// <summary>
    /// Summary description for Constants.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public Constants()
        {
        }

		/// <summary>
		/// These constants set up the application assembly
		/// </summary>
		public class AssemblyInfo
		{
			/// <summary>
			/// Being constants, these texts can be passed straight to assembly attributes, whose
			/// arguments C# requires to be constant expressions. TITLE and PRODUCT are two separate
			/// literals with the same text, so renaming what is shown means editing both. The
			/// application key name under RegistryKeys is a third copy of that text and is not
			/// derived from either.
			/// </summary>
			public const string TITLE = "Swiftlight";
			public const string DESCRIPTION = "";
			public const string CONFIGURATION = "";
			public const string COMPANY = "Welnovan Solutions Limited";
			public const string PRODUCT = "Swiftlight";
			public const string COPYRIGHT = "Copyright ©2005-2012 Welnovan Solutions Limited";
			public const string TRADEMARK = "";
			public const string CULTURE = "";
			/// <summary>
			/// When a version text ending in an asterisk is given to the assembly version
			/// attribute, the compiler fills in the build and revision parts itself. Builds made at
			/// different times therefore carry different full versions, while the major and minor
			/// parts stay at the literal values written here. Anything compared on the whole
			/// version sees each such build as new.
			/// </summary>
			public const string VERSION = "1.3.*";
		}

        /// <summary>
        /// This class contains all of the configuration constants
        /// </summary>
        public class Config
        {
            /// <summary>
            /// Number of email titles to display when using email
            /// </summary>
            public const int NumberOfEmailTitlesStored = 10;

            //Delimiter between stored separated variables
            public const string REGEXP_DELIMITER = "#~.*?#~";
            /// <summary>
            /// REGEXP_DELIMITER matches one DELIMITER, then as few characters as possible, then the
            /// next DELIMITER, so it finds delimited fields one after another. Traced on
            /// a#~b#~c#~d#~, the first match starts at the first #~ and the lazy .*? stops at the
            /// next #~, giving #~b#~. The search resumes after that and gives #~d#~, which leaves a
            /// and c outside any match. Under default options neither # nor ~ is special, so both
            /// match literally. A . does not match a newline, so a field containing one is not
            /// matched, and a field that itself contains #~ ends early there.
            /// </summary>
            public const string DELIMITER = "#~";


            /// <summary>
            /// This class contains all of the registry constants
            /// </summary>
            public class RegistryKeys
            {
                /// <summary>
                /// These constants define the hierarchy of keys for TalraBex
                /// </summary>
                public const string SOFTWARE = "Software";
                /// <summary>
                /// Read in the order declared, these give the key path SOFTWARE\WELNOVAN\TALRABEX,
                /// and each SubKeys name sits below it, as in
                /// SOFTWARE\WELNOVAN\TALRABEX\RecentFiles. Changing any of the three texts points
                /// reads at a different key, and settings already stored under the old path are no
                /// longer found.
                /// </summary>
                public const string WELNOVAN = "Welnovan";
                /// <summary>
                /// The key is named by this string, not by the identifier TALRABEX. The string is a
                /// separate literal from AssemblyInfo.PRODUCT even though the two texts match, so
                /// changing one leaves the other as it was. Registry key names compare without
                /// regard to letter case, so a change of case alone still opens the same existing
                /// key.
                /// </summary>
                public const string TALRABEX = "Swiftlight";

                /// <summary>
                /// These consants define the hierarchy of TalraBex subkeys
                /// </summary>
                public class SubKeys
                {
                    public const string DEFAULT = "";
                    /// <summary>
                    /// Each subkey text is a single path segment with no backslash, so each adds
                    /// exactly one level below the application key; a text containing a backslash
                    /// would name a deeper path instead. No constant in this class ties a value
                    /// name to a subkey, so that pairing rests with each caller.
                    /// </summary>
                    public const string DEBUG = "Debug";
                    public const string MESSAGEBOXES = "MessageBoxSettings";
                    public const string AUTOSAVE = "AutoSave";
                    public const string WIZARDSETTINGS = "WizardSettings";
                    public const string RECENTFILES = "RecentFiles";
                    public const string SPELLCHECK = "SpellCheck";
                    public const string LICENSING = "Licensing";
                    /// <summary>
                    /// LegendColour1 to LegendColour8 appear twice: here as subkey names, and in
                    /// ValueNames.Colours as value names with the same texts. A key's subkeys and
                    /// its values are separate lists, so the same text in both roles does not
                    /// collide. Code must still use the constant for the role it means, because a
                    /// subkey and a value with the same name are different entries.
                    /// </summary>
                    public const string LEGENDCOLOUR1 = "LegendColour1";
                    public const string LEGENDCOLOUR2 = "LegendColour2";
                    public const string LEGENDCOLOUR3 = "LegendColour3";
                    public const string LEGENDCOLOUR4 = "LegendColour4";
                    public const string LEGENDCOLOUR5 = "LegendColour5";
                    public const string LEGENDCOLOUR6 = "LegendColour6";
                    public const string LEGENDCOLOUR7 = "LegendColour7";
                    public const string LEGENDCOLOUR8 = "LegendColour8";
                    public const string PRINT = "PrintSettings";
                }
            }

            /// <summary>
            /// This class contains all of the value names
            /// </summary>
            public class ValueNames
            {
                /// <summary>
                /// These five trace and language names sit directly in ValueNames rather than in a
                /// nested group, so they are reached as ValueNames.TRACE_LEVEL and so on. As with
                /// every value name here, the subkey they are read from is chosen by the caller.
                /// </summary>
                public const string TRACE_LEVEL = "TraceLevel";
                public const string TRACE_BEHAVIOUR = "TraceBehaviour";
                public const string TRACE_DESTINATION = "TraceDestination";
                public const string TRACE_FILENAME = "TraceFilename";
                public const string LANGUAGE_MODE = "LanguageMode";

                /// <summary>
                /// This class defines the value names for the application settings
                /// </summary>
                public class Application
                {
                    /// <summary>
                    /// These names identify stored values only. The defaults and limits those
                    /// values hold are not defined in this class, so a value that has never been
                    /// written has no fallback here.
                    /// </summary>
                    public const string DEFAULT_DATE_FORMAT = "DefaultDateFormat";
                    public const string AUTOSAVE_FILENAME = "AutoSaveFilename";
                    public const string EMAILED_FILE_NAMES = "EmailedFileNames";
                    public const string PAGINATION_QUEUE_LIMIT = "PaginationQueueLimit";
                    public const string PERFORMANCE_ICON_TYPE = "PerformanceIconType";
                    /// <summary>
                    /// Activity groups and events have separate maximum names, so each cap is
                    /// stored and changed on its own.
                    /// </summary>
                    public const string DATAMODEL_MAX_ACTIVITYGROUPS = "DataModelMaxActivityGroups";
                    public const string DATAMODEL_MAX_EVENTS = "DataModelMaxEvents";
                }

                /// <summary>
                /// This class defines the value names for the colour settings
                /// </summary>
                public class Colours
                {
                    /// <summary>
                    /// Most item kinds get fill, border, text and text back names, but the sets
                    /// differ. The default item, meetings, milestones and actions have all four.
                    /// Contacts and issues have fill, border and text, with no text back. Activity
                    /// groups have fill and border plus separate light and dark text names in place
                    /// of a single text colour. Code that loops over kinds expecting four names
                    /// each will find no text back name for contacts or issues.
                    /// </summary>
                    public const string DEFAULT_ITEM_COLOUR = "DefaultColour";
                    public const string DEFAULT_ITEM_BORDER_COLOUR = "DefaultBorderColour";
                    public const string DEFAULT_ITEM_TEXT_COLOUR = "DefaultTextColour";
                    public const string DEFAULT_ITEM_TEXT_BACK_COLOUR = "DefaultTextBackColour";
                    public const string DISABLED_PALETTE_ITEM_COLOUR = "DisabledPaletteItemColour";
                    public const string MILESTONE_BASELINE_COLOUR = "MilestoneBaselineColour";
                    public const string ACTIVITY_GROUP_COLOUR = "ActivityGroupColour";
                    public const string ACTIVITY_GROUP_BORDER_COLOUR = "ActivityGroupBorderColour";
                    public const string ACTIVITY_GROUP_LIGHT_TEXT_COLOUR = "ActivityGroupLightTextColour";
                    public const string ACTIVITY_GROUP_DARK_TEXT_COLOUR = "ActivityGroupDarkTextColour";
                    public const string ALOT_EDIT_POPUP_LINES = "ALOTEditPopupLinesColour";
                    /// <summary>
                    /// Two export kinds each carry their own shadow and shadow outline names, so
                    /// their shadows can differ. Footer text has one export-specific name and one
                    /// page name, PAGE_FOOTER_TEXT_COLOUR, and the two are stored apart.
                    /// </summary>
                    public const string PPT_EXPORT_SHADOW_COLOUR = "PPTExportShadowColour";
                    public const string PPT_EXPORT_SHADOW_OUTLINE_COLOUR = "PPTExportShadowOutlineColour";
                    public const string PPT_EXPORT_FOOTER_TEXT_COLOUR = "PPTExportFooterTextColour";
                    public const string PDF_EXPORT_SHADOW_COLOUR = "PDFExportShadowColour";
                    public const string PDF_EXPORT_SHADOW_OUTLINE_COLOUR = "PDFExportShadowOutlineColour";
                    public const string PAGE_FOOTER_TEXT_COLOUR = "PageFooterTextColour";
                    public const string MEETING_COLOUR = "MeetingColour";
                    public const string MEETING_TEXT_COLOUR = "MeetingTextColour";
                    public const string MEETING_TEXT_BACK_COLOUR = "MeetingTextBackColour";
                    public const string MEETING_BORDER_COLOUR = "MeetingBorderColour";
                    public const string HEADER_SPLITTER_BACK = "HeaderSplitterBack";

                    public const string MILESTONE_COLOUR = "MilestoneColour";

                    public const string CONTACT_COLOUR = "ContactColour";
                    public const string CONTACT_BORDER_COLOUR = "ContactBorderColour";

                    public const string ISSUE_COLOUR = "IssueColour";
                    public const string ISSUE_BORDER_COLOUR = "IssueBorderColour";

                    public const string ISSUE_TEXT_COLOUR = "IssueTextColour";
                    public const string CONTACT_TEXT_COLOUR = "ContactTextColour";
                    public const string MILESTONE_TEXT_COLOUR = "MilestoneTextColour";
                    public const string MILESTONE_TEXT_BACK_COLOUR = "MilestoneTextBackColour";
                    public const string MILESTONE_BORDER_COLOUR = "MilestoneBorderColour";

                    public const string ACTION_COLOUR = "ActionColour";
                    public const string TABLE_HEADERS_COLOUR = "TableHeadersColour";
                    public const string PRINT_BORDER_COLOUR = "PrintBorderColour";
                    /// <summary>
                    /// Grid names are spread over several runs in this class: this one, the title
                    /// pair further down, the header and text names after that, and the highlight
                    /// names near the end. A search for one grid setting should therefore cover the
                    /// whole class.
                    /// </summary>
                    public const string GRID_BACK = "GridBackColour";
                    public const string GRID_LINE = "GridLineColour";
                    public const string GRID_HEADER_TEXT = "GridHeaderTextColour";
                    public const string SELECTED_ROW = "SelectedRowColour";
                    public const string SELECTED_ROW_TEXT = "SelectedRowTextColour";

                    public const string ACTION_TEXT_COLOUR = "ActionTextColour";
                    public const string BOOZBALL_DEFAULT_COLOUR = "BoozballDefaultColour";
                    public const string BULLET_DEFAULT_COLOUR = "BulletDefaultBulletColour";

                    public const string ACTION_TEXT_BACK_COLOUR = "ActionTextBackColour";
                    public const string ACTION_BORDER_COLOUR = "ActionBorderColour";
                    public const string RESIZE_OUTLINE_COLOUR = "ResizeOutlineColour";
                    public const string RESIZE_OUTLINE_TEXT_COLOUR = "ResizeOutlineTextColour";
                    public const string TITLE_COLOUR = "TitleColour";
                    public const string FORMATBUTTON_COLOUR = "FormatButtonColour";
                    public const string FORMATBUTTON_TEXT = "FormatButtonTextColour";
                    public const string MENUITEM_BACKGROUND_COLOUR = "MenuItemBackgroundColour";

                    public const string TITLE_TEXT_BOX_COLOUR = "TitleTextBoxColour";

                    public const string BULLET_BOX_TITLE_TEXT_BACK = "BulletBoxTitleTextBackColour";
                    public const string BULLET_BOX_TITLE_TEXT = "BulletBoxTitleTextColour";

                    public const string EMBEDDABLE_BULLET_BOX_BACK = "EmbedabbleBulletBoxBackColour";

                    /// <summary>
                    /// Timeline texts do not all share one prefix. Most begin TimelineRow,
                    /// TimelineLabel or TimelineScale, while the view period button's text,
                    /// ViewPeriodButtonColour, lacks the Timeline prefix its identifier has. Stored
                    /// settings are matched on these texts, so a search by text must use them as
                    /// written.
                    /// </summary>
                    public const string TIMELINEROW_COLOUR = "TimelineRowLineColour";
                    public const string TIMELINELABELTEXT_COLOUR = "TimelineLabelTextColour";
                    public const string TIMELINE_EVENTTEXT_COLOUR = "TimelineEventTextColour";
                    public const string TIMELINE_LABEL_BACK = "TimelineLabelBackColour";
                    public const string TIMELINE_SCALE_BACKGROUND_COLOUR = "TimelineScaleBackgroundColour";
                    public const string TIMELINE_SCALE_TEXT_COLOUR = "TimelineScaleTextColour";
                    /// <summary>
                    /// Today shading and weekend shading are separate names, so the two bands can
                    /// hold different colours. TIMELINE_WEEKEND_SHADING's text has no Colour
                    /// suffix, unlike its neighbours.
                    /// </summary>
                    public const string TIMELINE_TODAY_SHADE_COLOUR = "TimelineTodayShadeColour";
                    public const string TIMELINE_SCALETICK_COLOUR = "TimelineScaleTickColour";
                    public const string TIMELINE_BULLET_BOX_COLOUR = "TimelineBulletBoxColour";
                    /// <summary>
                    /// The bullet box has one name for normal display and one for edit mode, so the
                    /// two modes can hold different colours. The activity group detail entries
                    /// further down follow the same normal and edit split.
                    /// </summary>
                    public const string TIMELINE_BULLET_BOX_COLOUR_EDITMODE = "TimelineBulletBoxColourEditMode";
                    public const string TIMELINE_WEEKEND_SHADING = "TimelineWeekendShading";

                    public const string GRID_TITLE_TEXT_COLOUR = "GridTitleTextColour";
                    public const string GRID_TITLE_COLOUR = "GridTitleColour";
                    public const string CONTACT_LIST_TITLE_COLOUR = "ContactListTitleColour";
                    public const string CONTACT_LIST_TITLE_TEXT_COLOUR = "ContactListTitleTextColour";

                    public const string TIMELINE_VIEW_PERIOD_BUTTON = "ViewPeriodButtonColour";
                    public const string TIMELINE_VIEW_PERIOD_ARROW = "TimelineViewPeriodArrowColour";

                    public const string GRID_HEADER_COLOUR = "GridHeaderColour";
                    public const string GRID_TEXT_COLOUR = "GridTextColour";

                    public const string TIMELINE_DATE_HIGHLIGHT = "TimelineDateHighlight";
                    public const string TIMESCALE_CALENDAR_HEADER_TEXT_COLOUR = "TimescaleCalendarHeaderTextColour";
                    public const string TIMESCALE_CALENDAR_HEADER_COLOUR = "TimescaleCalendarHeaderColour";

                    public const string DIALOGUE_BRACKET_COLOUR = "DialogueBracketColour";
                    public const string BULLETBOX_GRID_COLOUR = "BulletBoxGridColour";
                    public const string BULLETBOX_GRID_BACK_COLOUR = "BulletBoxGridBackColour";

                    public const string PROJECT_DIRECTION_HEADER_COLOUR = "ProjectDirectionHeaderColour";
                    public const string PROJECT_DIRECTION_HEADER_TEXT_COLOUR = "ProjectDirectionHeaderTextColour";

                    public const string TIMESCALE_CALENDAR_WEEK_LETTER_COLOUR = "TimescaleCalendarWeekLetterColour";
                    public const string TIMESCALE_CALENDAR_TODAY_BORDER_COLOUR = "TimescaleCalendarTodayBorderColour";
                    public const string TIMESCALE_CALENDAR_SELECTED_COLOUR = "TimescaleCalendarSelectedColour";

                    public const string EMAIL_LINK_COLOUR = "EmailLinkColour";

                    public const string STATUS_REPORT_SUMMARY_LABEL_COLOUR = "StatusReportSummaryLabelColour";

                    public const string NEXT_PREVIOUS_BUTTON_BORDER_COLOUR = "NextPreviousButtonBorderColour";

                    /// <summary>
                    /// Four sets of eight names follow, each numbered 1 to 8: colour, greyscale,
                    /// greyscale text and hatch. Matching numbers line up by text alone, such as
                    /// LegendColour3 with LegendGreyscale3, LegendGreyscaleText3 and LegendHatch3,
                    /// and no code here links them. If a caller builds a name from a prefix and an
                    /// index, index 8 gives LegendHatch8, which exists, while 0 or 9 gives a name
                    /// with no constant here. The index must therefore stay within 1 to 8.
                    /// </summary>
                    public const string LEGEND_COLOUR_1 = "LegendColour1";
                    public const string LEGEND_COLOUR_2 = "LegendColour2";
                    public const string LEGEND_COLOUR_3 = "LegendColour3";
                    public const string LEGEND_COLOUR_4 = "LegendColour4";
                    public const string LEGEND_COLOUR_5 = "LegendColour5";
                    public const string LEGEND_COLOUR_6 = "LegendColour6";
                    public const string LEGEND_COLOUR_7 = "LegendColour7";
                    public const string LEGEND_COLOUR_8 = "LegendColour8";

                    public const string LEGEND_GREYSCALE_1 = "LegendGreyscale1";
                    public const string LEGEND_GREYSCALE_2 = "LegendGreyscale2";
                    public const string LEGEND_GREYSCALE_3 = "LegendGreyscale3";
                    public const string LEGEND_GREYSCALE_4 = "LegendGreyscale4";
                    public const string LEGEND_GREYSCALE_5 = "LegendGreyscale5";
                    public const string LEGEND_GREYSCALE_6 = "LegendGreyscale6";
                    public const string LEGEND_GREYSCALE_7 = "LegendGreyscale7";
                    public const string LEGEND_GREYSCALE_8 = "LegendGreyscale8";

                    public const string LEGEND_GREYSCALE_TEXT_1 = "LegendGreyscaleText1";
                    public const string LEGEND_GREYSCALE_TEXT_2 = "LegendGreyscaleText2";
                    public const string LEGEND_GREYSCALE_TEXT_3 = "LegendGreyscaleText3";
                    public const string LEGEND_GREYSCALE_TEXT_4 = "LegendGreyscaleText4";
                    public const string LEGEND_GREYSCALE_TEXT_5 = "LegendGreyscaleText5";
                    public const string LEGEND_GREYSCALE_TEXT_6 = "LegendGreyscaleText6";
                    public const string LEGEND_GREYSCALE_TEXT_7 = "LegendGreyscaleText7";
                    public const string LEGEND_GREYSCALE_TEXT_8 = "LegendGreyscaleText8";

                    public const string LEGEND_HATCH_1 = "LegendHatch1";
                    public const string LEGEND_HATCH_2 = "LegendHatch2";
                    public const string LEGEND_HATCH_3 = "LegendHatch3";
                    public const string LEGEND_HATCH_4 = "LegendHatch4";
                    public const string LEGEND_HATCH_5 = "LegendHatch5";
                    public const string LEGEND_HATCH_6 = "LegendHatch6";
                    public const string LEGEND_HATCH_7 = "LegendHatch7";
                    public const string LEGEND_HATCH_8 = "LegendHatch8";

                    public const string PAGESURROUNDS_COLOUR = "PageSurroundsColour";
                    public const string TITLE_LABEL_COLOUR = "TitleLabelColour";                    
                    public const string STATUS_TITLE_COLOUR = "StatusTitleColour";                    
                    public const string STATUS_DROP_DOWN_COLOUR = "StatusDropDownColour";                    
                    public const string STATUS_LABEL_COLOUR = "StatusLabelColour";                    

                    /// <summary>
                    /// Three status levels, green, orange and red, each have four names: a colour,
                    /// a greyscale colour, a text colour and a greyscale text colour, twelve in
                    /// all. The greyscale names are stored values of their own rather than values
                    /// derived in this class. Adding a level takes all four names to keep the
                    /// pattern.
                    /// </summary>
                    public const string PROJECT_STATUS_GREEN_COLOUR = "ProjectStatusGreen";
                    public const string PROJECT_STATUS_GREYSCALE_GREEN_COLOUR = "ProjectStatusGreyscaleGreen";
                    public const string PROJECT_STATUS_GREEN_TEXT_COLOUR = "ProjectStatusGreenText";
                    public const string PROJECT_STATUS_GREYSCALE_GREEN_TEXT_COLOUR = "ProjectStatusGreyscaleGreenText";
                    public const string PROJECT_STATUS_GREYSCALE_ORANGE_TEXT_COLOUR = "ProjectStatusGreyscaleOrangeText";
                    public const string PROJECT_STATUS_GREYSCALE_RED_TEXT_COLOUR = "ProjectStatusGreyscaleRedText";
                    public const string PROJECT_STATUS_ORANGE_COLOUR = "ProjectStatusOrange";
                    public const string PROJECT_STATUS_GREYSCALE_ORANGE_COLOUR = "ProjectStatusGreyscaleOrange";
                    public const string PROJECT_STATUS_ORANGE_TEXT_COLOUR = "ProjectStatusOrangeText";
                    public const string PROJECT_STATUS_RED_COLOUR = "ProjectStatusRed";
                    public const string PROJECT_STATUS_GREYSCALE_RED_COLOUR = "ProjectGreyscaleStatusRed";
                    public const string PROJECT_STATUS_RED_TEXT_COLOUR = "ProjectStatusRedText";

                    public const string OVERDUE_ITEM_COLOUR = "OverdueItemColour";
                    public const string ALOT_COMPLETED_COLOUR = "ALOTCompletedColour";
                    public const string ALOT_EDITBARMARGIN_COLOUR = "ALOTEditBarMarginColour";
                    /// <summary>
                    /// Rows and columns each get a first and a second highlight name, four in all.
                    /// They are kept as separate values, so row and column shading can be set
                    /// independently.
                    /// </summary>
                    public const string GRID_FIRST_HIGHLIGHT_ROW_COLOUR = "GridFirstRowHighlight";
                    public const string GRID_SECOND_HIGHLIGHT_ROW_COLOUR = "GridSecondRowHighlight";
                    public const string GRID_FIRST_HIGHLIGHT_COLUMN_COLOUR = "GridFirstColumnHighlight";
                    public const string GRID_SECOND_HIGHLIGHT_COLUMN_COLOUR = "GridSecondColumnHighlight";
                    public const string DIALOGUE_HEADER_CAPTION_COLOUR = "DialogueHeaderCaptionColour";
                    public const string ALOT_WEEKENDCOLUMN_BACKCOLOUR = "ALOTWeekendColumnBackColour";
                    /// <summary>
                    /// Activity group detail bullet boxes have a normal and an alternating colour,
                    /// each with its own edit variant, which gives four names; each of the four can
                    /// be stored on its own.
                    /// </summary>
                    public const string ACTIVITY_GROUP_DETAIL_BULLET_BOX_NORMAL_COLOUR = "ActivityGroupDetailBulletNormalColour";
                    public const string ACTIVITY_GROUP_DETAIL_BULLET_BOX_NORMAL_EDIT_COLOUR = "ActivityGroupDetailBulletNormalEditColour";
                    public const string ACTIVITY_GROUP_DETAIL_BULLET_BOX_ALTERNATING_COLOUR = "ActivityGroupDetailBulletAlternatingColour";
                    public const string ACTIVITY_GROUP_DETAIL_BULLET_BOX_ALTERNATING_EDIT_COLOUR = "ActivityGroupDetailBulletAlternatingEditColour";
                    public const string ACTIVITY_GROUP_DETAIL_COMPLETION_BACK_COLOUR = "ActivityGroupDetailCompletionBackColour";
                    public const string HEADER_BULLET_BOX_EDIT_MODE_BACK_COLOUR = "HeaderBulletBoxEditModeBackColour";
                    public const string ACTIVITY_GROUP_STATUS_CONTROL_BACK_COLOUR = "ActivityGroupStatusControlBackColour";
                    /// <summary>
                    /// Editable and non-editable status report areas have separate background
                    /// names, so the two can differ. Overdue or slippage entries have their own
                    /// background and text pair.
                    /// </summary>
                    public const string STATUSREPORT_HEADER_BACK = "StatusReportHeaderBack";
                    public const string STATUSREPORT_OVERDUESLIPPAGE_BACK = "StatusReportOverdueSlippageBack";
                    public const string STATUSREPORT_OVERDUESLIPPAGE_TEXT = "StatusReportOverdueSlippageText";
                    public const string STATUSREPORT_EDITABLE_BACK = "StatusReportEditableBack";
                    public const string STATUSREPORT_NONEDITABLE_BACK = "StatusReportNonEditableBack";
                    /// <summary>
                    /// Spell check underlines have one name for an error and one for an error
                    /// marked resolved, so the two states can be given different colours.
                    /// </summary>
                    public const string SPELLCHECK_ERRORUNDERLINE = "SpellCheckErrorUnderline";
                    public const string SPELLCHECK_ERRORUNDERLINE_RESOLVED = "SpellCheckErrorUnderlineResolved";
                    public const string ALOT_WEEKENDCOLUMN_HIGHLIGHTCOLOUR = "ALOTWeekendColumnHighlight";
                }

                /// <summary>
                /// This class defines the value names for the message box settings
                /// </summary>
                public class MessageBox
                {
                    /// <summary>
                    /// Each message has its own value name, and the texts are distinct within this
                    /// class, so a setting saved for one message does not touch another.
                    /// </summary>
                    public const string TIMELINE_MOVEEEVENTS = "TimelineMoveEvents";
                    public const string DELETEITEM = "DeleteItem";
                    public const string OUTLOOK_EXPORT = "OutlookExport";
                    public const string DELETEEXPORTEDITEM = "DeleteExportedItem";
                    public const string DELETE_PROJECT_PROCESS = "Information";
                    public const string ADDTIMELINEROW = "AddTimelineRow";
                    public const string PPSUPPRESS = "PPSuppress";
                    public const string AGSSTARTONPAGETWO = "AGsStartOnPageTwo";
                    public const string ALOT_INVISIBLE_WARNING = "ALOTInvisibleWarning";
                }

                /// <summary>
                /// This class defines the value names for the mouse settings
                /// </summary>
                public class Mouse
                {
                    /// <summary>
                    /// Only the name is kept here; no default tick count is defined in this class.
                    /// </summary>
                    public const string MOUSE_RESPONSE_TICKS = "MouseResponseTicks";
                }

                /// <summary>
                /// This class defines the value names for the licensing settings
                /// </summary>
                public class Licensing
                {
                    /// <summary>
                    /// Licensing.COMPANY shares its identifier with AssemblyInfo.COMPANY but holds
                    /// a different text, a value name rather than an attribute text. References
                    /// must therefore be qualified by class to pick the one meant. The user and
                    /// company texts carry a Reg prefix that their identifiers lack.
                    /// </summary>
                    public const string LICENSE_KEY = "LicenseKey";
                    public const string USERNAME = "RegUser";
                    public const string COMPANY = "RegCompany";
                }

                /// <summary>
                /// This class defines the value names for the font settings
                /// </summary>
                public class Font
                {
                    /// <summary>
                    /// Most entries name a size only. Name and size pairs exist for the application
                    /// font, the default font, the two footer fonts and the three status report
                    /// fonts (label, grid and summary), while the export title font has a name
                    /// without a size. Timeline activity group, meeting and milestone fonts each
                    /// have a minimum and a maximum size, as do header bullets. Each bound is a
                    /// separate stored value.
                    /// </summary>
                    public const string APPLICATION_FONT_NAME = "ApplicationFontName";
                    public const string APPLICATION_FONT_SIZE = "ApplicationFontSize";
                    public const string MESSAGEBOX_FONT_SIZE = "MessageBoxFontSize";
                    public const string LEGEND_FONT_SIZE = "LegendFontSize";
                    public const string DEFAULT_FONT_NAME = "DefaultFontName";
                    public const string DEFAULT_FONT_SIZE = "DefaultFontSize";
                    public const string DEFAULT_BULLET_FONT_SIZE = "DefaultBulletFontSize";
                    public const string ACTIONLIST_FONT_SIZE = "ActionListFontSize";
                    public const string TIMELINE_FONT_SIZE = "TimelineFontSize";
                    public const string CONTACTLIST_FONT_SIZE = "ContactListFontSize";
                    public const string ACTIVITYGROUPSUMMARY_FONT_SIZE = "ActivityGroupSummaryFontSize";
                    public const string ACTIVITYGROUPDETAIL_FONT_SIZE = "ActivityGroupDetailFontSize";
                    public const string TIMELINE_AG_MIN_FONT_SIZE = "TimelineAGMinFontSize";
                    public const string TIMELINE_AG_MAX_FONT_SIZE = "TimelineAGMaxFontSize";
                    public const string TIMELINE_MEETING_MIN_FONT_SIZE = "TimelineMeetingMinFontSize";
                    public const string TIMELINE_MEETING_MAX_FONT_SIZE = "TimelineMeetingMaxFontSize";
                    public const string TIMELINE_MILESTONE_MAX_FONT_SIZE = "TimelineMilestoneMaxFontSize";
                    public const string TIMELINE_MILESTONE_MIN_FONT_SIZE = "TimelineMilestoneMinFontSize";
                    public const string TIMELINE_LABELROW_FONT_SIZE = "TimelineLabelRowFontSize";
                    public const string HEADER_TITLE_FONT_SIZE = "HeaderTitleFontSize";
                    public const string HEADER_STATUS_FONT_SIZE = "HeaderStatusFontSize";
                    public const string HEADER_TITLE_LABEL_FONT_SIZE = "HeaderTitleLabelFontSize";
                    /// <summary>
                    /// These two texts leave out the Timeline prefix their identifiers carry,
                    /// reading EventDateFontSize and TimescaleDateFontSize. The stored names are
                    /// the texts, so searches of stored settings must use them.
                    /// </summary>
                    public const string TIMELINE_EVENT_DATE_FONT_SIZE = "EventDateFontSize";
                    public const string TIMELINE_TIMESCALE_DATE_FONT_SIZE = "TimescaleDateFontSize";
                    public const string HEADER_MINIMUM_BULLET_FONT_SIZE = "HeaderMinimumBulletFontSize";
                    public const string HEADER_MAXIMUM_BULLET_FONT_SIZE = "HeaderMaximumBulletFontSize";
                    public const string BULLETBOXHEADER_FONT_SIZE = "BulletBoxHeaderFontSize";
                    public const string GRIDCOLUMNHEADER_FONT_SIZE = "GridColumnHeaderFontSize";
                    public const string AGSCOLUMNHEADER_FONT_SIZE = "ActivityGroupSummaryColumnHeaderFontSize";

                    public const string PROJECTDIRECTION_FONT_SIZE = "ProjectDirectionFontSize";
                    public const string PROJECTDIRECTION_HEADER_FONT_SIZE = "ProjectDirectionHeaderFontSize";

                    public const string POWERPOINT_FOOTER_FONT_SIZE = "PowerPointFooterFontSize";
                    public const string POWERPOINT_FOOTER_FONT_NAME = "PowerPointFooterFontName";

                    public const string PAGE_FOOTER_FONT_NAME = "PageFooterFontName";
                    public const string PDF_EXPORT_TITLE_FONT_NAME = "PDFExportTitleFontName";
                    public const string AGBULLETBOXHEADER_FONT_SIZE = "AGBulletBoxHeaderFontSize";
                    public const string PAGE_FOOTER_FONT_SIZE = "PageFooterFontSize";
                    public const string PAGE_NUMBER_AND_DATE_FONT_SIZE = "PageNumberAndDateSize";

                    /// <summary>
                    /// Palette sizes come one per item kind: activity group, meeting, milestone,
                    /// action, issue and contact, six in all. These are the same kinds that have
                    /// their own colour names in Colours.
                    /// </summary>
                    public const string PALETTE_AG_FONT_SIZE = "PaletteAGFontSize";
                    public const string PALETTE_MEETING_FONT_SIZE = "PaletteMeetingFontSize";
                    public const string PALETTE_MILESTONE_FONT_SIZE = "PaletteMilestoneFontSize";
                    public const string PALETTE_ACTION_FONT_SIZE = "PaletteActionFontSize";
                    public const string PALETTE_ISSUE_FONT_SIZE = "PaletteIssueFontSize";
                    public const string PALETTE_CONTACT_FONT_SIZE = "PaletteContactFontSize";
                    public const string MENU_FONT_SIZE = "MenuFontSize";

                    public const string STATUSREPORTLABEL_FONT_SIZE = "StatusReportLabelFontSize";
                    public const string STATUSREPORTLABEL_FONT_NAME = "StatusReportLabelFontName";

                    public const string STATUSREPORTGRID_FONT_SIZE = "StatusReportGridFontSize";
                    public const string STATUSREPORTGRID_FONT_NAME = "StatusReportGridFontName";

                    public const string STATUSREPORTSUMMARY_FONT_SIZE = "StatusReportSummaryFontSize";
                    public const string STATUSREPORTSUMMARY_FONT_NAME = "StatusReportSummaryFontName";
                }

                /// <summary>
                /// This class defines the value names for the bullet box settings
                /// </summary>
                public class BulletBox
                {
                    /// <summary>
                    /// Graphic size and indent size are two independent values, and this class does
                    /// not fix the unit either is measured in.
                    /// </summary>
                    public const string GRAPHIC_SIZE = "BulletGraphicSize";
                    public const string BULLETINDENTSIZE = "BulletIndentSize";
                }

                /// <summary>
                /// This class defines the value names for the spell check settings
                /// </summary>
                public class SpellCheck
                {
                    /// <summary>
                    /// The class name matches SubKeys.SPELLCHECK's text, SpellCheck, but no
                    /// constant links the two; the caller pairs a value name with its subkey.
                    /// </summary>
                    public const string ASYOUTYPEON = "AsYouTypeOn";
                    public const string AUTOCAPITALISATIONON = "AutocapitalisationOn";
                    public const string AUTOCORRECTON = "AutocorrectOn";
                    public const string DICTIONARYPATH = "DictionaryPath";
                    public const string ALLOWDIGITSINWORDS = "AllowDigitsInWords";
                    public const string IGNOREALLCAPS = "IgnoreAllCaps";
                    public const string ALLOWMIXEDCASE = "AllowMixedCase";
                    public const string MAXIMUMSUGGESTIONS = "MaximumSuggestions";
                }

                /// <summary>
                /// This class defines the value names for the Timeline settings
                /// </summary>
                public class Timeline
                {
                    public const string DEFAULT_NO_OF_TIMELINE_ROWS = "DefaultNoOfTimelineRows";
                    /// <summary>
                    /// EVENT_OVERLAP's text is MaxEventOverlap, which includes a Max that its
                    /// identifier leaves out, so stored data is found under that longer text.
                    /// </summary>
                    public const string EVENT_OVERLAP = "MaxEventOverlap";

                    public const string EVENT_WIDTH_RATIO = "EventWidthRatio";

                    /// <summary>
                    /// Activity group rows have a minimum and a maximum height, while label,
                    /// meeting, milestone, gutter and legend rows have one height name each.
                    /// Bullets have a minimum height and a minimum width.
                    /// </summary>
                    public const string MINAGROWHEIGHT = "MinAGRowHeight";
                    public const string MAXAGROWHEIGHT = "MaxAGRowHeight";
                    public const string LABELROWHEIGHT = "LabelRowHeight";
                    public const string MINBULLETHEIGHT = "MinBulletHeight";
                    public const string MINBULLETWIDTH = "MinBulletWidth";
                    public const string MEETINGROWHEIGHT = "MeetingRowHeight";
                    public const string MILESTONEROWHEIGHT = "MilestoneRowHeight";
                    public const string GUTTERROWHEIGHT = "GutterRowHeight";
                    public const string SHOW_PALETTE = "ShowTimelinePalette";
                    public const string AGD_ACTIVITY_GROUP_ROW_HEIGHT = "AGDActivityGroupRowHeight";

                    public const string LEGENDROWHEIGHT = "LegendRowHeight";

                    /// <summary>
                    /// The three baseline names cover overlaps, event text and activity group text
                    /// as separate settings, followed by a single maximum timeline length.
                    /// </summary>
                    public const string ALLOWBASELINEOVERLAPS = "AllowBaselineOverlaps";
                    public const string SHOWBASELINEEVENTTEXT = "ShowBaselineEventText";
                    public const string SHOWBASELINEAGTEXT = "ShowBaselineAGText";
                    public const string MAXIMUMTIMELINELENGTH = "MaximumTimelineLength";

                }

                /// <summary>
                /// This class defines the value names for the Outlook settings
                /// </summary>
                public class Outlook
                {
                    /// <summary>
                    /// Milestones and meetings each have one reminder length, while activity groups
                    /// have two, one for the start and one for the end, which makes four values in
                    /// all. This class does not set the unit of these lengths.
                    /// </summary>
                    public const string MILESTONE_REMINDER_LENGTH = "MilestoneReminderLength";
                    public const string MEETING_REMINDER_LENGTH = "MeetingReminderLength";
                    public const string AG_START_REMINDER_LENGTH = "AGStartReminderLength";
                    public const string AG_END_REMINDER_LENGTH = "AGEndReminderLength";
                }

                /// <summary>
                /// This class defines the Recent files
                /// </summary>
                public class File
                {
                    /// <summary>
                    /// Four numbered names give four fixed recent-file slots, RecentFile1 to
                    /// RecentFile4. A list kept through them holds at most four entries; a fifth
                    /// would need a fifth name here, and code that builds names from an index must
                    /// stay within 1 to 4. These are value names, apart from SubKeys.RECENTFILES,
                    /// which names a subkey.
                    /// </summary>
                    public const string RECENT_FILE_1 = "RecentFile1";
                    public const string RECENT_FILE_2 = "RecentFile2";
                    public const string RECENT_FILE_3 = "RecentFile3";
                    public const string RECENT_FILE_4 = "RecentFile4";
                }

                /// <summary>
                /// This class defines the Print settings
                /// </summary>
                public class Print
                {
                    /// <summary>
                    /// Sort-by label, logo and shadow each have a separate hide choice for
                    /// printing, so any one can be set without the others.
                    /// </summary>
                    public const string PAGELABELHIDESORTBYONPRINT = "HideSortByOnPrint";
                    public const string HIDELOGOONPRINT = "HideLogoOnPrint";
                    public const string HIDESHADOWONPRINT = "HideShadowOnPrint";

                    public const string EXPORTDIRECTORY = "MostRecentExportDirectory";

                    /// <summary>
                    /// Print and export each have their own resolution and colouration names, so
                    /// the last choice made for printing is held apart from the last one made for
                    /// exporting. These texts begin with MostRecent, as the export directory's
                    /// does, and a value never written has no default in this class.
                    /// </summary>
                    public const string PRINTRESOLUTION = "MostRecentPrintResolution";
                    public const string EXPORTRESOLUTION = "MostRecentExportResolution";
                    public const string PRINTCOLOURATION = "MostRecentPrintColouration";
                    public const string EXPORTCOLOURATION = "MostRecentExportColouration";

                    /// <summary>
                    /// Page numbers and the date are separate switches. The template is stored as
                    /// one value and the name shown for it as another, so the two are saved and
                    /// read apart.
                    /// </summary>
                    public const string SHOWPAGENUMBER = "ShowPageNumbers";
                    public const string SHOWDATE = "ShowDate";
                    public const string DEFAULTPOWERPOINTTEMPLATE = "DefaultPowerpointTemplate";
                    public const string DEFAULTPOWERPOINTTEMPLATEDISPLAYNAME = "DefaultPowerpointTemplateDisplayName";

                }
            }
        }

        /// <summary>
        /// This class contains languages constants
        /// </summary>
        public partial class Language
        {
            /// <summary>
            /// The leading "TalraBex" is literal text and does not follow the code namespace.
            /// Renaming the namespace or moving the resource requires updating these names to
            /// match.
            /// </summary>
            public const string VAR_RESOURCE = "TalraBex.Language.VarResource";
            public const string INVAR_RESOURCE = "TalraBex.Language.InvarResource";
            /// <summary>
            /// Both suffixes start with a hyphen, so appending one to a key such as Title gives
            /// Title-LanguageVisible or Title-RelatesTo. The hyphen keeps the join visible between
            /// the base key and the suffix.
            /// </summary>
            public const string VAR_RESOURCE_HIDDEN_SUFFIX = "-LanguageVisible";
            public const string VAR_RESOURCE_RELATES_TO_SUFFIX = "-RelatesTo";
            /// <summary>
            /// Unlike the two suffixes above, this token has no hyphen, so it does not read as an
            /// appended part of another key.
            /// </summary>
            public const string VAR_RESOURCE_FREE_TEXT_TOKEN = "ProjectFreeToken";
        }
    }
}
