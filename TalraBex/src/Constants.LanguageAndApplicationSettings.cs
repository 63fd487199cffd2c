#region Using Directives

using System;
using System.Drawing.Imaging;
using System.IO;

#endregion

// Root namespace for TalraBex
namespace TalraBex
{
    /// <summary>
    ///    This will be the only place constant string variables are to be declared
    /// </summary>
    public partial class Constants
    {
        #region Language Classes

        /// <summary>
        ///   Static class 
        /// </summary>
        public partial class Language
        {
            #region Universal Tags

            public class Tags
            {
                public Tags()
                {

                }
                #region Undo tags

                /// <summary>
                /// This class will contain undo tags used on the 'undo stack of the
                /// TalraBex application
                /// </summary>
                public class Undo
                {
                    // Paste event tag
                    public const string PASTEDEVENT = "Pasted Event";

                    // Delete event tag
                    public const string DELETEDEVENT = "Deleted Event";

                    // ChangedEventDescription tag

                    public const string CHANGEDEVENTDESCRIPTION = "Changed Event Description";

                    // ChangedActivityGroupTitle tag
                    public const string CHANGEDACTIVITYGROUPTITLE = "Changed ActivityGroup Title";

                    // ChangedContactName tag

                    public const string CHANGEDCONTACTNAME = "Changed Contact Name";

                    // MovedEvent tag

                    public const string MOVEDEVENT = "MovedEventTag";

                    // ChangedEvent tag

                    public const string CHANGEDEVENT = "Changed Event";

                    // ReplaceText tag

                    public const string REPLACETEXT = "ReplaceTextUndoTag";

                    //SetBaseline tag

                    public const string SETBASELINE = "SetBaselineUndo";
                }

                #endregion
            }
            #endregion 

        }
        #endregion

        #region Settings Classes
        public partial class Settings
        {          

            public Settings()
            {

            }

            #region Application

            /// <summary>
            ///   This class will contain any constants related to the main Landevan Base application
            /// </summary>
            public class Application
            {
                //eMail address for error reports
                public const string ERROREMAIL = "support@vendor.example";

                //URL for checking recency of program - depends on version
                public const string RECENT_UPDATE_URL = "http://updates.vendor.example/version_{0}_{1}_{2}_{3}.html";

                //Number of items to display in the legend on project status reports and printouts
                public const int NUMBER_LEGENDS = 8;
                
                // Footer text to icon width ratio
                public const float FOOTER_TEXT_LEFT_RATIO = 0.825f;
                /// <summary>
                /// Ratios in this group are fractions of the footer or page size. The date box
                /// spans 0.01 to 0.21 of the width and the page number box spans 0.45 to 0.65.
                /// </summary>
                public const float FOOTER_TEXT_WIDTH_RATIO = 0.2f;
                public const float FOOTER_TEXT_HEIGHT_RATIO = 0.25f;
                public const float ICON_WIDTH_RATIO = 0.02f;

                // Footer date left ratio
                public const float FOOTER_DATE_LEFT_RATIO = 0.01f;
                public const float FOOTER_DATE_WIDTH_RATIO = 0.2f;

                // Footer number left ratio
                public const float FOOTER_NUMBER_LEFT_RATIO = 0.45f;
                public const float FOOTER_NUMBER_WIDTH_RATIO = 0.2f;

                // Footer height ratio
                public const float FOOTER_HEIGHT_RATIO = 0.05f;

                // Resize timer tick time in millis
                public const int RESIZE_TIMER_TICKS = 50;

                // Application maximum title font size
                public const int MAX_TITLE_FONT_SIZE = 26;

                //The file type filters when exporting or saving images, with different options depending whether the user
                //is exporting more than one page
                public const string FILE_TYPES_TO_EXPORT_FILTER_SINGLE_PAGE = "PowerPoint (*ppt)|*.ppt|PDF (*pdf)|*.pdf|GIF (*gif)|*.gif";
                /// <summary>
                /// The filter is a sequence of description|pattern pairs separated by '|'. The file
                /// dialog's FilterIndex is 1-based in this order, so reordering entries changes
                /// which extension an index maps to. GIF appears only in the single-page filter, so
                /// multi-page exports offer PowerPoint and PDF only.
                /// </summary>
                public const string FILE_TYPES_TO_EXPORT_FILTER = "PowerPoint (*ppt)|*.ppt|PDF (*pdf)|*.pdf";

                // Splash Screen Mutex GUID
                public const string SPLASHSCREEN_MUTEX_GUID = "084466ac-f73f-11db-8314-0800200c9a66";

                //Extensions for export files
                public const string GIF_EXTENSION = ".gif";

                /// <summary>
                /// Each extension here must match the pattern of the same format in the export
                /// filters above.
                /// </summary>
                public const string PDF_EXTENSION = ".pdf";

                public const string POWERPOINT_EXTENSION = ".ppt";

                //Extension for Landevan files
                public const string TALRABEX_EXTENSION = ".pxp";

                //Watermark heights and widths
                public const float WATERMARK_HEIGHT_RATIO = 0.05f;
                public const float WATERMARK_WIDTH_RATIO = 0.2f;
                //This is the minimum size that the watermark can be set to
                public const int WATERMARK_MIN_TEXT_SIZE = 6;

                //Gutter and bullet variables
                public const int GUTTER_ROW_WIDTH = 20;
                public const float SECOND_INDENT_HEIGHT_RATIO = 0.6f;
                /// <summary>
                /// Indent ratios shrink the bullet at each nesting level, and BULLET_SCALE_FACTOR
                /// scales the bullet glyph itself.
                /// </summary>
                public const float THIRD_INDENT_RATIO = 0.8f;
                public const float FOURTH_INDENT_HEIGHT_RATIO = 0.4f;
                public const float FOURTH_INDENT_WIDTH_RATIO = 0.8f;
                public const float FIFTH_INDENT_RATIO = 0.7f;
                public const float SIXTH_INDENT_HEIGHT_RATIO = 0.2f;
                public const float BULLET_SCALE_FACTOR = 0.6f;
                
                // Default project delta start and end dates
                
                public const int DEFAULT_PROJECT_DELTA_STARTDATE_DAYS = -2;
                /// <summary>
                /// These are day offsets: a default project starts 2 days back and ends 28 days
                /// ahead, a 30-day span.
                /// </summary>
                public const int DEFAULT_PROJECT_DELTA_ENDDATE_DAYS = 28;
                
                // Default process delta start and end dates
                
                public const int DEFAULT_PROCESS_ACTIVITYGROUP_DELTA_ENDDATE_MONTHS = 3;
                /// <summary>
                /// An activity group's default end is an offset in months while its start is in
                /// days, so the two need different date arithmetic.
                /// </summary>
                public const int DEFAULT_PROCESS_ACTIVITYGROUP_DELTA_STARTDATE_DAYS = -2;
                public const float BULLET_LINE_RATIO = 0.65f;

                // Filename for toolbar configuration
                public const string APPLICATION_TOOLBAR_CONFIG_FILE_NAME =
                    "ToolbarConfig.xml";

                // Index of 'Tick' image in toolbar imagesize
                public const int APPLICATION_TOOLBAR_TICK_IMAGE_INDEX = 2;

                // Filename for a temporary image file
                public const string APPLICATION_TEMP_BMP_IMAGE_FILE_NAME =
                    "TempImage.png";

                //Font variables
                public const string DEFAULT_FONT_NAME = "Arial";
                public const float DEFAULT_FONT_SIZE = 10f;

                public const float MENU_FONT_SIZE = 8f;
                /// <summary>
                /// MIN_FONT_SIZE and MAX_FONT_SIZE bound user-selected sizes from 6 to 36. The size
                /// lists above reach only 24.
                /// </summary>
                public const float MIN_FONT_SIZE = 6f;
                public const float MAX_FONT_SIZE = 36f;

                // Maximum legal integer for joining together font styles
                public const int APPLICATION_FONT_STYLES_MAX_INTEGER = 15;

                // Height and width of A4 paper
                public const float A4_HEIGHT_INCHES = 11.69f;
                public const float A4_WIDTH_INCHES = 8.27f;

                // Default time for an activitygroup if it is entered as a bullet
                public const int DEFAULT_ACTIVITYGROUP_TIME = 5;

                //Font sizes used throughout application
                public const string APPLICATION_FONT_NAME = "Arial";
                public const float APPLICATION_FONT_SIZE = 10;

                //Messagebox font size
                public const float MESSAGEBOX_FONT_SIZE = 10;
                
                //Powerpoint and page number and date font names

                public const string POWERPOINT_FOOTER_FONT_NAME = "Tahoma";

                public const string PAGE_FOOTER_FONT_NAME = "Tahoma";

                /// <summary>
                /// This is tied to APPLICATION_FONT_NAME, so changing that font also changes PDF
                /// titles.
                /// </summary>
                public const string PDF_TITLE_FONT_NAME = APPLICATION_FONT_NAME;

                //Default bullet font size

                public const float DEFAULT_BULLET_FONT_SIZE = APPLICATION_FONT_SIZE;

                //Bullet box font size

                public const float BULLETBOXHEADER_FONT_SIZE = 12;

                //Projects and activitygroups summary property grid column header fontsize

                public const float GRIDCOLUMNHEADER_FONT_SIZE = APPLICATION_FONT_SIZE;

                //Projects and activitygroups summary activitygroupsummaryheader fontsize

                public const float AGSCOLUMNHEADER_FONT_SIZE = 11;

                //Project status report sizes

                public const float PROJECTDIRECTION_FONT_SIZE = 12;

                public const float PROJECTDIRECTION_HEADER_FONT_SIZE = 14;


                public const float POWERPOINT_FOOTER_FONT_SIZE = 8;

                /// <summary>
                /// This is the resolution at which POWERPOINT_FOOTER_FONT_SIZE is treated as
                /// correct.
                /// </summary>
                public const float POWERPOINT_FOOTER_FONT_SIZE_IDEAL_RESOLUTION = 400;

                //Page footer is the little dates and numbers at the bottom of the page

                public const float PAGE_FOOTER_FONT_SIZE = 5;

                /// <summary>
                /// This follows POWERPOINT_FOOTER_FONT_SIZE (8), not PAGE_FOOTER_FONT_SIZE (5).
                /// </summary>
                public const float PAGE_NUMBER_AND_DATE_FONT_SIZE = POWERPOINT_FOOTER_FONT_SIZE;

                // Legend fontsize
                public const float LEGEND_FONT_SIZE = 9;
                
                // Activity group bullet text box font size
                public const float AGBULLETBOXHEADER_FONT_SIZE = 7;

                // Default font colour		
                public const int APPLICATION_DEFAULT_FONT_COLOUR_ARGB = 0;

                // Application default event duration in days
                public const int APPLICATION_EVENT_DURATION = 1;

                // Height and width of a format button
                public const int FORMATBUTTON_HEIGHT = 18;
                public const int FORMATBUTTON_WIDTH = 18;

                // Palette meeting sizes
                public const float PALETTE_MEETING_FONT_SIZE = 8;
                public const float PALETTE_MEETING_SCALE = 25f;

                // Palette action sizes
                public const float PALETTE_ACTION_FONT_SIZE = 8;
                public const float PALETTE_ACTION_SCALE = 25f;

                // Palette milestone sizes
                public const float PALETTE_MILESTONE_FONT_SIZE = 8;
                public const float PALETTE_MILESTONE_SCALE = 25f;

                // Palette contact sizes
                public const float PALETTE_CONTACT_FONT_SIZE = 8;
                public const float PALETTE_CONTACT_SCALE = 25f;

                // Palette issue sizes
                public const float PALETTE_ISSUE_FONT_SIZE = 8;
                public const float PALETTE_ISSUE_SCALE = 25f;

                // Palette Activitygroup sizes
                public const float PALETTE_AG_FONT_SIZE = 7;

                //Navbar font size
                public const float NAVBAR_FONT_SIZE = 7;
                
                // Default project configuration settings

                public const string PROJECT_CONFIGURATION_DATEFORMAT_DEFAULT = "dd/MM/yyyy";

                public const string PROJECT_CONFIGURATION_FONTNAME_DEFAULT = "Arial";

                // Default trace file name
                public const string DEFAULT_TRACE_FILENAME = "C:\\ProjectXLog.text";

                // Clipboard format name for single activitygroups
                public const string CLIPBOARD_FORMAT = "ProjectX.ClipboardData";

                /// <summary>
                /// This is relative and is joined onto the per-user data folder by TEMPDIRECTORY.
                /// </summary>
                public const string DEFAULTSUBDIRECTORY = @"Welnovan\Landevan";

                /// <summary>
                /// Per-user application data directory, created if it does not yet exist.
                /// </summary>
                public static string TEMPDIRECTORY
                {
                    get
                    {
                        // The path is rebuilt on every read. It joins the local per-user
                        // application data folder with DEFAULTSUBDIRECTORY using a literal
                        // backslash, which ties it to Windows path syntax.
                        string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + DEFAULTSUBDIRECTORY;
                        // The existence check makes repeated reads cheap and leaves an existing
                        // folder and its contents untouched.
                        if (!Directory.Exists(appDataDir))
                        {
                            // CreateDirectory also creates the intermediate folder of
                            // DEFAULTSUBDIRECTORY when it is missing. Any IO or permission failure
                            // propagates out of this getter to the caller.
                            Directory.CreateDirectory(appDataDir);
                        }
                        // The returned path has no trailing separator, so callers must add one
                        // before appending a file name.
                        return appDataDir;
                    }
                }

                // Datamodel maximum activitygroup count
                public const int DATAMODEL_MAX_ACTIVITYGROUPS = 100;
                /// <summary>
                /// These are upper bounds of 100 activity groups and 1000 events.
                /// </summary>
                public const int DATAMODEL_MAX_EVENTS = 1000;

                // Temporary save file prefix

                public const string TEMPSAVEPREFIX = "AutoSave-";
                public const string CRASHDUMPPREFIX = "ErrorReport-";
                /// <summary>
                /// This has the same value as TALRABEX_EXTENSION, and autosaved files named with
                /// TEMPSAVEPREFIX use it.
                /// </summary>
                public const string FILEEXTENSION = ".pxp";
                public const string CRASHDUMPEXTENSION = ".txt";
                public const string ERRORZIPPREFIX = "ErrorDetails-";

                // Maximum allowable standard printing resolution
                public const int STANDARD_PRINT_MAX_DPI = 200;

                /// <summary>
                /// These weights are read by GREYSCALE_MATRIX below while static fields are
                /// initialised in textual order, so they must stay declared above it. If the matrix
                /// moved above them it would be built from zeros. The fields are not readonly, but
                /// assigning them later does not change a matrix that has already been built.
                /// </summary>
                public static float GREYSCALE_RED_WEIGHTING = 0.3f;
                /// <summary>
                /// The three weights sum to exactly 1.0 (0.3 + 0.59 + 0.11). Pure white therefore
                /// stays at full brightness and no channel can exceed 1 after conversion. Keep the
                /// sum at 1.0 if any weight is changed.
                /// </summary>
                public static float GREYSCALE_GREEN_WEIGHTING = 0.59f;
                public static float GREYSCALE_BLUE_WEIGHTING = 0.11f;
                
                /// <summary>
                /// A ColorMatrix row i scales input channel i (R, G, B, A, then the constant term).
                /// Putting one weight across the first three columns of each row gives every output
                /// channel the same value, 0.3R + 0.59G + 0.11B. For example, pure red (1, 0, 0)
                /// becomes (0.3, 0.3, 0.3). The fourth row copies alpha unchanged and the fifth
                /// adds no offset.
                /// </summary>
                public static readonly ColorMatrix GREYSCALE_MATRIX = new ColorMatrix(new float[][]
                    {new float[] {GREYSCALE_RED_WEIGHTING, GREYSCALE_RED_WEIGHTING, GREYSCALE_RED_WEIGHTING, 0, 0},
                        new float[] {GREYSCALE_GREEN_WEIGHTING, GREYSCALE_GREEN_WEIGHTING, GREYSCALE_GREEN_WEIGHTING, 0, 0},
                        new float[] {GREYSCALE_BLUE_WEIGHTING, GREYSCALE_BLUE_WEIGHTING, GREYSCALE_BLUE_WEIGHTING, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}});

                /// <summary>
                /// This is the identity matrix, so applying it leaves every channel as it is. It
                /// lets the colour and greyscale paths go through the same ColorMatrix drawing
                /// call.
                /// </summary>
                public static readonly ColorMatrix COLOUR_MATRIX = new ColorMatrix(new float[][]
                    {new float[] {1f, 0, 0, 0, 0},
                        new float[] {0, 1f, 0, 0, 0},
                        new float[] {0, 0, 1f, 0, 0},
                        new float[] {0, 0, 0, 1f, 0},
                        new float[] {0, 0, 0, 0, 1f}});


                // Font size arrays

                public static readonly object[] DISPLAY_FONT_SIZES_OBJECTS = new object[]
                    {6, 7, 8, 9, PAGINATION_QUEUE_LIMIT, 11, 12, 13, 14, APPLICATION_FONT_STYLES_MAX_INTEGER, 16, 17, 18, 19, GUTTER_ROW_WIDTH,
                    21, 22, 23, 24};

                /// <summary>
                /// The entries 10, 15 and 20 come from PAGINATION_QUEUE_LIMIT,
                /// APPLICATION_FONT_STYLES_MAX_INTEGER and GUTTER_ROW_WIDTH rather than from
                /// literals. Changing any of those constants also changes the font sizes offered
                /// here, and in DISPLAY_FONT_SIZES_OBJECTS above. The two arrays hold the same
                /// values and must be kept in step. The object version holds boxed ints, so readers
                /// must unbox them.
                /// </summary>
                public static readonly int[] DISPLAY_FONT_SIZES_INTS = new int[]
                    {6, 7, 8, 9, PAGINATION_QUEUE_LIMIT, 11, 12, 13, 14, APPLICATION_FONT_STYLES_MAX_INTEGER, 16, 17, 18, 19, GUTTER_ROW_WIDTH,
                    21, 22, 23, 24};

                /// <summary>
                /// The last entry is PAGINATION_QUEUE_LIMIT, currently 10, so legend sizes run 6 to
                /// 10 only while that constant keeps its value. A constant referenced before its
                /// declaration is fine because it is substituted when compiled.
                /// </summary>
                public static readonly int[] LEGEND_FONT_SIZE_INTS = new int[]
                    {6, 7, 8, 9, PAGINATION_QUEUE_LIMIT};

                // Size of Slidepicker

                public const int SLIDEPICKER_SLIDEWIDTH = 200;

                // Scroll timer mills

                public const int APPLICATION_SCROLL_TIMER_TICK_MILLIS = 50;

                // Check scroll drag ticks

                public const int APPLICATION_CHECK_SCROLL_DRAG_TIMER_TICK_MILLIS = 500;

                // Drag scroll ticks

                public const int APPLICATION_DRAG_SCROLL_TIMER_TICK_MILLIS = 100;

                // Middle button scroll ticks

                public const int APPLICATION_MIDDLE_BUTTON_SCROLL_TIMER_TICK_MILLIS = 50;

                // Drag scroll margins

                public const int APPLICATION_DRAG_SCROLL_MARGIN_SIZE_PIXELS = 40;

                //Max queue length before it saves a picture to disk

                public const int PAGINATION_QUEUE_LIMIT = 10;

                // Performance icon type for palette and timeline
                public const int PERFORMANCE_ICON_TYPE = 1;

            }

            #endregion
      
            #region Dialogues

            //Constants for dialogues
            public class Dialogues
            {
                public Dialogues()
                {

                }

                //Dialogue caption fontsize

                public const float DIALOGUE_CAPTION_FONTSIZE_INCREASE = 2;


                //Subsection label height

                public const int SUBSECTION_LABEL_HEIGHT = 16;

            }

            #endregion

            #region Advanced Print Dialogue

            public class AdvancedPrintDialogue
            {
                                                      
                /// <summary>
                /// PRINT_RESOLUTIONS offers 100 to 300 dpi in five steps, and
                /// HATCHING_PRINT_RESOLUTIONS stops at 200 with three entries. Both default indexes
                /// are 2, which is 200 dpi in each list and equals STANDARD_PRINT_MAX_DPI. Index 2
                /// is also the last valid index of the hatching list, so neither default can exceed
                /// 2 without going out of range there.
                /// </summary>
                public AdvancedPrintDialogue()
                {

                }

                //Advanced print dialogue controls

                //Sliderchooser separation

                public const int SLIDE_CHOOSER_SEPERATION = 10;

                // Available print resolutions
                public static readonly object[] PRINT_RESOLUTIONS = new object []{100, 150, 200, 250, 300};

                // Available hatching print resolutions
                public static readonly object[] HATCHING_PRINT_RESOLUTIONS = new object [] {100, 150, 200};

                // Default print option index
                public static readonly int PRINT_RESOLUTION_DEFAULT_INDEX = 2;

                // Export to powerpoint default index
                public static readonly int PRINT_RESOLUTION_EXPORT_DEFAULT_INDEX = 2;

            }
            #endregion

            #region SplashScreen

            /// <summary>
            ///  This class will contain settings for the splash screen
            /// </summary>
            public class SplashScreen
            {
                public SplashScreen() 
                {

                }
                // Length splash screen display delay in millis
                public const int FADE_INTERVAL = 50;
                /// <summary>
                /// The opacity changes by 0.05 on each tick of FADE_INTERVAL (50 ms). Going from 0
                /// to 1 takes 20 ticks, about one second, in each direction.
                /// </summary>
                public const float OPACITY_INCREMENT = 0.05f;
                public const float OPACITY_DECREMENT = 0.05f;
                // Length percentage splash screen delay
                public const int MIN_TIME = 0;
                /// <summary>
                /// Values are in milliseconds, so 15000 is 15 seconds.
                /// </summary>
                public const int MAX_TIME = 15000;
            }

            #endregion

            #region Project Direction

            /// <summary>
            /// Container class declaration
            /// </summary>
            public class ProjectDirection
            {
                public ProjectDirection()
                {

                }

                public const float SIDE_MARGIN = 0.05f;
                public const float TOP_MARGIN = 0.05f;
                public const float BOTTOM_MARGIN = 0.05f;
                public const float BULLET_BOX_GAP = 0.025f;
                public const float TITLE_HEIGHT_RATIO = 0.075f;
                /// <summary>
                /// This value is above 1, so it scales relative to another height rather than being
                /// a fraction of the page.
                /// </summary>
                public const float BOOZBALL_HEIGHT_RATIO = 1.7f;

                // Minimum and maximum number of bullet points
                // on the project summary page
                public const int MIN_NUMBER_BULLETS_SUMMARY_PAGE = 2;
                /// <summary>
                /// The summary page holds between 2 and 3 bullets inclusive.
                /// </summary>
                public const int MAX_NUMBER_BULLETS_SUMMARY_PAGE = 3;
                public const float DEFAULT_BOOZBALL_RATIO = 30f;

            }

            #endregion

            #region Wizard

            /// <summary>
            /// Contains constants related to set-up wizard and help
            /// </summary>
            public class Wizard
            {
                public Wizard()
                {

                }
                public const string SET_UP_WIZARD_SHOW_WELCOME_REG =
                    @"SetUpWizard";

                public const string HIDE_STATUS_REPORT_INTRO = @"HideStatusReportIntro";


            }

            #endregion

            #region Export

            /// <summary>
            /// Container class declaration
            /// </summary>
            public class Exports
            {
                public Exports()
                {

                }

                //Powerpoint file name constants                

                public const float POWERPOINT_SHADOW_RATIO = 0.005f;
                public const float POWERPOINT_TEXTAREA_RATIO = 0.05f;
                public const float POWERPOINT_TEXTAREA_HORIZONTAL_RATIO = 0.25f;
                public const float POWERPOINT_ICON_WIDTH_RATIO = 0.04f;
                public const float POWERPOINT_ICON_HEIGHT_RATIO = 0.04f;

                public const string POWERPOINT_TEMPLATEFILE = "ExportTemplate.pot";

               
                // PDfgen file name constants

                public const float PDF_TITLE_INDENT_RATIO = 0.05f;
                public const float PDF_TITLE_SEPARATOR_LENGTH_RATIO = 0.9f;
                public const float PDF_IMAGE_WITH_TITLE_SIZE_RATIO = 0.8f;
                public const float PDF_IMAGE_NO_TITLE_SIZE_RATIO = 0.97f;

                // Outlook export constants

                // Reminder lengths for differing kinds of events
                public const int OUTLOOK_MEETING_REMINDER_LENGTH = 10080;
                /// <summary>
                /// Each value is 7 × 24 × 60 = 10080, so read as minutes each reminder is one week
                /// ahead.
                /// </summary>
                public const int OUTLOOK_MILESTONE_REMINDER_LENGTH = 10080;
                public const int OUTLOOK_AG_START_REMINDER_LENGTH = 10080;
                public const int OUTLOOK_AG_END_REMINDER_LENGTH = 10080;

                public const string OUTLOOK_AUTH_KEY = "OUTLOOK_AUTH_KEY_PLACEHOLDER";
                public const string OUTLOOK_AUTH_KEY_OLD = "OUTLOOK_AUTH_KEY_OLD_PLACEHOLDER";
            }

            #endregion

            #region PageMain

            public class PageLayout
            {
                public PageLayout()
                {

                }
                 // Scrollbar must be given value as int, rather than a float
                 // As a proportion of large change, small change comes out at 1
                 // In order to have small change less than large change
                public const int SCROLL_SMALL_CHANGE_PER_LARGE = 10;

                // PageControl constants

                // Constant for Linewidth (in pixels) of selection box for
                // changing focus

                public const float SELECTION_BOX_OUTLINE_WIDTH = 2.5f;

                // Pagecontrol buttons
                #region Buttons
                /// <summary>
                /// Contains constants relating to the page layout buttons
                /// Heights for buttons are one of:
                /// 1) Positive integer - button will be exactly this amount in pixels
                /// 2) 0 - button can be any size
                /// 3) Negative integer - button size is zoom proportion of scroll bar height PLUS an extra increment. So -2 
                /// would leave 2 more pixels than 0.
                /// 
                /// </summary>
                public class Buttons
                {
                    //<Constants.Settings.PageLayout.Buttons.PROJECTDIRECTFORMATBODY_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.PROJECTDIRECTFORMATBODY_HEIGHT >

                    public const int PROJECTDIRECTFORMATBODY_HEIGHT = -16;

                    //<Constants.Settings.PageLayout.Buttons.ACTIONLISTFORMATBODY_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIONLISTFORMATBODY_HEIGHT >

                    public const int ACTIONLISTFORMATBODY_HEIGHT = -14;

                    //<Constants.Settings.PageLayout.Buttons.TIMELINEFORMATBODY_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.TIMELINEFORMATBODY_HEIGHT >

                    public const int TIMELINEFORMATBODY_HEIGHT = -10;

                    //<Constants.Settings.PageLayout.Buttons.TIMELINEFORMATTIMESCALE_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.TIMELINEFORMATTIMESCALE_HEIGHT >

                    public const int TIMELINEFORMATTIMESCALE_HEIGHT = 4;

                    //<Constants.Settings.PageLayout.Buttons.ACTIONLISTOVERTIMEFORMAT_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIONLISTOVERTIMEFORMAT_HEIGHT >

                    public const int ACTIONLISTOVERTIMEFORMAT_HEIGHT = -14;

                    //<Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPSUMMARYFORMAT_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPSUMMARYFORMAT_HEIGHT >

                    public const int ACTIVITYGROUPSUMMARYFORMAT_HEIGHT= -14;

                    //<Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILHEADER_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILHEADER_HEIGHT >

                    public const int ACTIVITYGROUPDETAILHEADER_HEIGHT = -16;

                    //<Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILTIMELINE_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILTIMELINE_HEIGHT >

                    public const int ACTIVITYGROUPDETAILTIMELINE_HEIGHT = 6;

                    //<Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILGRID_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.ACTIVITYGROUPDETAILGRID_HEIGHT >

                    public const int ACTIVITYGROUPDETAILGRID_HEIGHT = 6;

                    //<Constants.Settings.PageLayout.Buttons.GRIDFORMAT_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.GRIDFORMAT_HEIGHT >

                    public const int GRIDFORMAT_HEIGHT = 6;

                    //<Constants.Settings.PageLayout.Buttons.PAGEHEADERFORMAT_HEIGHT >Class for height of button </Constants.Settings.PageLayout.Buttons.PAGEHEADERFORMAT_HEIGHT >

                    public const int PAGEHEADERFORMAT_HEIGHT = 0;
                }
                #endregion

               #region Slide

               
                /// <summary>
                /// Static class containing constants relating to slide positions on the pagecontrol
                /// </summary>
                public class Slide
                {
                    public Slide()
                    {

                    }

                    // Spacing between margins and slide itself
                    
                    public const float PAGE_LEFT_MARGIN_RATIO = 0.015f;
                    /// <summary>
                    /// The bottom margin is larger than the other three at 0.035, which leaves room
                    /// below the slide.
                    /// </summary>
                    public const float PAGE_RIGHT_MARGIN_RATIO = 0.015f;
                    public const float PAGE_TOP_MARGIN_RATIO = 0.015f;
                    public const float PAGE_BOTTOM_MARGIN_RATIO = 0.035f;

                    // Spacing between the 2 screen boxes

                    public const int DATASCREEN_PAGE_SPACING = 20;

                    // Default size for the boozball

                    public const float DEFAULT_BOOZBALL_SIZE = 15;

                    // Border width in pixels for the slides
                    public const int SLIDE_BORDER_WIDTH = 1;
                }
                #endregion

                #region Header
                /// <summary>
                /// This static class contains constants relating to the Header data displayed on a pagecontrol page
                /// </summary>
                public class Header
                {
                    // Maximum height of Pagecontrol header

                    public const float PAGECONTROL_MAX_HEADER_HEIGHT_RATIO = 0.25f;

                    // Minimum header height

                    public const float PAGECONTROL_MIN_HEADER_HEIGHT_RATIO = 0.05f;

                    // Default constant for height of Title.
                    // This must be a constant value as the title needs to keep the same height as the objective list
                    // It's only here to support 4:3 pagecontrol resolutions for 800 x 600 and below.

                    public const float DEFAULT_TITLE_HEIGHT_RATIO = 0.05f;

                    // Constant for bullets height

                    public const float PAGEHEADERCONTROLSTATE_DEFAULT_BULLETS_HEIGHT_RATIO = 0.12f;

                    // Constant for default status font size (relative to page, not bounding window)
                    public const float PAGEHEADERCONTROLSTATE_DEFAULT_STATUS_FONT_SIZE = 10f;

                    // Bullet box margins

                    public const int BULLETBOX_LEFTMARGIN = 2;

                    // Default combo button width 

                    public const int COMBOBOX_BUTTON_WIDTH = 15;
                    
                    // Constant for header splitter height
                    public const int HEADER_SPLITTER_HEIGHT = 3;

                    // Constant for header splitter line height
                    public const int HEADER_SPLITTER_LINE_HEIGHT = 1;

                    // Bullet box splitter width
                    public const int BULLETBOX_SPLITTER_WIDTH = 3;

                    //Bullet box splitter line width
                    public const float BULLETBOX_SPLITTER_LINE_WIDTH = 0.5f;
                }
                #endregion

                #region  MainTimeline stuff

                /// <summary>
                /// This static class contains constants relating to the Main timeline page
                /// </summary>
                public class MainTimeline
                {
                    //Timeline Font
                    public const float TIMELINE_FONT_SIZE = 7;

                    // Group of constants for PageControlTimeline.TimelineControl

                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_LEFTRATIO = 0.0f;
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// Left and top ratios of 0 with a width of 1 make the control start at the
                    /// page origin and span the full width.
                    /// </summary>
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_HEIGHTRATIO = 0.83f;

                    //Minimum and maximum values for the height of an activitygroup on screen

                    public const float MINIMUMAGROWHEIGHTRATIO = 0.034f;

                    /// <summary>
                    /// These are the preferred row heights. AGROWHEIGHTRATIO_LOWERLIMIT and
                    /// AGROWHEIGHTRATIO_UPPERLIMIT below give the wider hard range of 0.025 to
                    /// 0.08.
                    /// </summary>
                    public const float MAXIMUMAGROWHEIGHTRATIO = 0.0475f;

                    public const float AGROWHEIGHTRATIO_LOWERLIMIT = 0.025f;

                    public const float AGROWHEIGHTRATIO_UPPERLIMIT = 0.08f;

                    // Guttrer height ratios

                    public const float DEFAULTGUTTERHEIGHTRATIO = 0.15f;

                    public const float DEFAULTLABELHEIGHTRATIO = 0.03f;

                    //Minimum and maximum height of the gutter and label rows
                    
                    public const float MINIMUMGUTTERHEIGHTRATIO = 0.0f;

                    public const float MAXIMUMGUTTERHEIGHTRATIO = 0.3f;

                    public const float MINIMUMLABELHEIGHTRATIO = 0.01f;

                    public const float MAXIMUMLABELHEIGHTRATIO = 0.05f;
                    public const float LEGENDHEIGHTRATIO = 0.04f;

                    // Row heights

                    public const float MEETINGROWHEIGHTRATIO = 0.062f;
                    public const float MILESTONEROWHEIGHTRATIO = 0.062f;
                    
                    // TIMELINE CONTROL

                    public const float MINIMUMEVENTROWHEIGHTRATIO = 0.025f;
                    public const float MAXIMUMEVENTROWHEIGHTRATIO = 0.08f;

                    // Status bar ratios

                    public const float TITLE_BULLETS_SUCCESS_METRIC_WIDTH_RATIO = 0.25f;
                    /// <summary>
                    /// Each bullet box takes a quarter of the width.
                    /// </summary>
                    public const float TITLE_BULLETS_KEY_ISSUE_WIDTH_RATIO = 0.25f;
                    public const float TITLE_BULLETS_PROJECT_OBJECTIVE_WIDTH_RATIO = 0.25f;
                    public const float TITLE_BULLETS_DELIVERABLES_WIDTH_RATIO = 0.25f;
                    /// <summary>
                    /// The title, status and performance widths sum to 1.0 (0.825 + 0.125 + 0.05).
                    /// The four bullet widths above sum to 1.0 as well (4 × 0.25). Keep each group
                    /// summing to 1 so the row is filled exactly.
                    /// </summary>
                    public const float TITLE_PROJECT_TITLE_WIDTH_RATIO = 0.825f;
                    public const float TITLE_PROJECT_STATUS_WIDTH_RATIO = 0.125f;
                    public const float TITLE_PROJECT_PERFORMANCE_WIDTH_RATIO = 0.05f;

                    // Layout constants 

                    // Horizontal and Vertical distance to leave between items in the legends panel
                    
                    public const int LEGEND_HORIZONTAL_PADDING = 10;
                    public const int LEGEND_VERTICAL_PADDING = 3;

                    // Measure of the percentage height to make the legend colour of the
                    // legend font height

                    public const float LEGEND_COLOUR_HEIGHT_PROPORTION = 0.9f;

                    // Constants for the viewperiod change panel
                    public const float VIEW_PERIOD_CHANGE_PANEL_WIDTH_RATIO = 0.3f;
                    public const float VIEW_PERIOD_CHANGE_PANEL_HEIGHT_RATIO = 0.04f;

                    // Constant for the timescale row height

                    public const int TIMESCALE_ROWHEIGHT = 17;

                    // Constants for the main timeline active bullet area

                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_MINIMUMBULLETWIDTHRATIO = 0.1f;
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_BULLETROWHEIGHTRATIO = 0.12f;
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_BULLETHEIGHTRATIO_LOWERLIMIT = 0.06f;
                    /// <summary>
                    /// The bullet height is clamped between 0.06 and 0.15, and the default of 0.12
                    /// lies inside that range.
                    /// </summary>
                    public const float PAGECONTROL_TIMELINE_TIMELINECONTROL_BULLETHEIGHTRATIO_UPPERLIMIT = 0.15f;

                    // Group of constants for PageControlTimeline.HeaderControl

                    public const float PAGECONTROL_TIMELINE_HEADERCONTROL_LEFTRATIO = 0.0f;
                    public const float PAGECONTROL_TIMELINE_HEADERCONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_TIMELINE_HEADERCONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// The header height of 0.17 plus the timeline control height of 0.83 makes
                    /// 1.0, so the two stack to fill the page. Change both together.
                    /// </summary>
                    public const float PAGECONTROL_TIMELINE_HEADERCONTROL_HEIGHTRATIO = 0.17f;


                    // Constants for drawing linewidth on top of
                    // Activitygroup ends
                    public const float AGLINEWIDTH = 2;
                    public const float SELECTIONLINEWIDTH = 3;
                }

                #endregion
 
                #region ActionListOverTime

                /// <summary>
                /// This static class contains constants relating to the Action list over time page  
                /// </summary>
                public class ActionListOverTime
                {
                    // Group of constants for the action list over time control

                    public const float HEIGHTRATIO = 0.95f;

                    public const float WIDTHRATIO = 1.0f;

                    public const float LEFTRATIO = 0.0f;

                    public const float TOPRATIO = 0.0f;

                    // Constants for the viewperiod change panel
                    public const float VIEW_PERIOD_CHANGE_PANEL_WIDTH_RATIO = 0.1f;
                    /// <summary>
                    /// This is narrower than MainTimeline's panel, at 0.1 against 0.3 of the width.
                    /// </summary>
                    public const float VIEW_PERIOD_CHANGE_PANEL_HEIGHT_RATIO = 0.0375f;

                    public const int MAX_ALOT1WEEK_SCREENS = 12;
                    /// <summary>
                    /// These are separate screen caps for the two period views.
                    /// </summary>
                    public const int MAX_ALOT4WEEK_SCREENS = 13;
                }

                #endregion
  
                #region ProjectStatusReport

                /// <summary>
                /// This static class contains constants relating to the project status report page  
                /// </summary>
                public class ProjectStatusReport
                {
                    // Group of constants for the timeline

                    public const float HEIGHTRATIO = 0.95f;

                    /// <summary>
                    /// The top ratio of 0.04 plus the height ratio of 0.95 makes 0.99, so the
                    /// report ends just above the bottom edge.
                    /// </summary>
                    public const float WIDTHRATIO = 1.0f;

                    public const float LEFTRATIO = 0.0f;

                    public const float TOPRATIO = 0.04f;

                    // Constant for "Actual" header

                    public const float ACTUAL_HEADER_RATIO = 0.05f;

                    // Header box height constant
                    public const float TITLE_HEIGHT_RATIO = 1.1f;
                }
                #endregion

                #region ActivityGroupSummary

                /// <summary>
                /// This static clas contains constants relating to the activity group summary table
                /// </summary>
                public class ActivityGroupSummary
                {
                    // Group of constants for the ActivityGroup summary table

                    public const float HEIGHTRATIO = 0.83f;

                    public const float WIDTHRATIO = 1.0f;

                    public const float LEFTRATIO = 0.0f;

                    public const float TOPRATIO = 0.0f;

                    // Font size for default ActivityGroup and column fonts

                    public const float FONT_SIZE = 10;
                }

                #endregion

                #region ActionList

                /// <summary>
                /// This static class contains constants relating to the action list page  
                /// </summary>
                public class ActionList
                {
                    // Group of constants for the action list control

                    public const float PAGECONTROL_ACTIONLIST_ACTIONLISTCONTROL_LEFTRATIO = 0.0f;
                    public const float PAGECONTROL_ACTIONLIST_ACTIONLISTCONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_ACTIONLIST_ACTIONLISTCONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// The list takes 0.83 of the height, matching the timeline control, while the
                    /// contact list and issue log take 0.95.
                    /// </summary>
                    public const float PAGECONTROL_ACTIONLIST_ACTIONLISTCONTROL_HEIGHTRATIO = 0.83f;

                    // Font size for default ActivityGroup and column fonts

                    public const float ACTIONLIST_FONT_SIZE = 10;
                }

                #endregion

                #region ContactList

                /// <summary>
                /// Static class containing constants for the ContactList PageControl page
                /// </summary>
                public class ContactList
                {
                    // Constants for the ContactList control

                    public const float PAGECONTROL_CONTACTLIST_CONTACTLISTCONTROL_LEFTRATIO = 0.0f;
                    public const float PAGECONTROL_CONTACTLIST_CONTACTLISTCONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_CONTACTLIST_CONTACTLISTCONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// This is 0.95 of the height, unlike the action list at 0.83.
                    /// </summary>
                    public const float PAGECONTROL_CONTACTLIST_CONTACTLISTCONTROL_HEIGHTRATIO = 0.95f;

                    // Font size for default ActivityGroup and column fonts

                    public const float CONTACTLIST_FONT_SIZE = 10;
                }

                #endregion

                #region IssueLog

                /// <summary>
                /// Static class containing constants for the IssueLog PageControl page
                /// </summary>
                public class IssueLog
                {
                    // Group of constants for the IssueLog control

                    public const float PAGECONTROL_ISSUELOG_ISSUELOGCONTROL_LEFTRATIO = 0.0f;
                    public const float PAGECONTROL_ISSUELOG_ISSUELOGCONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_ISSUELOG_ISSUELOGCONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// This is 0.95 of the height, the same as the contact list.
                    /// </summary>
                    public const float PAGECONTROL_ISSUELOG_ISSUELOGCONTROL_HEIGHTRATIO = 0.95f;

                    // Font size for default ActivityGroup and column fonts

                    public const float ISSUELOG_FONT_SIZE = 10;
                }

                #endregion

                #region ActivityGroupDetail

                /// <summary>
                /// This static clas contains constants relating to the activity group detail page
                /// </summary>
                public class ActivityGroupDetail
                {
                    // Title format for the activity group detail page

                    public const string PAGECONTROL_ACTIVITYGROUPDETAIL_TITLE =
                        " {0} Detail - by {1} - [Page {2} of {3}]";


                    // Group of constants for the PageControlActivityGroupDetails.ActivityGroupDetailControl control

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_ACTIVITYGROUPDETAILCONTROL_LEFTRATIO = 0.0f;
                    /// <summary>
                    /// TIMESCALE_ROWHEIGHT here is a float while the MainTimeline one is an int.
                    /// Both must stay at 17.
                    /// </summary>
                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_ACTIVITYGROUPDETAILCONTROL_TOPRATIO = 0.0f;
                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_ACTIVITYGROUPDETAILCONTROL_WIDTHRATIO = 1.0f;
                    /// <summary>
                    /// The title format takes four arguments, {0} to {3}, and every caller must
                    /// supply all four or formatting throws.
                    /// </summary>
                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_ACTIVITYGROUPDETAILCONTROL_HEIGHTRATIO = 0.95f;

                    // Measures within the Activitygroup Detail Header

                    public const float HEADER_AG_STATUS_WIDTH_RATIO = 0.25f;

                    /// <summary>
                    /// These widths are in pixels, unlike the ratio above.
                    /// </summary>
                    public const int HEADER_AG_STATUS_COMBO_WIDTH = 100;

                    public const int HEADER_AG_PERFORMANCE_COMBO_WIDTH = 50;

                    // Constant for maximum height of Pagecontrol Activitygroup Detail header

                    public const float PAGECONTROL_AGDETAIL_MAX_HEADER_HEIGHT_RATIO = 0.25f;

                    // Font constants

                    public const float ACTIVITYGROUPDETAIL_FONT_SIZE = 10;

                    //Timeline control height ratio

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_TIMELINECONTROL_HEIGHT_RATIO = 0.35f;

                    //Timeline date picker width ratio

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_TIMELINEDATEPICKER_WIDTH_RATIO = 0.1f;

                    // Constant for status font size of default (in pagecontrol resolutions)

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_STATUSCONTROL_FONTSIZE = 8.5f;

                    // Constant for status combobox font size of default (in pagecontrol resolutions)

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_STATUSCONTROL_COMBO_FONTSIZE = 8.5f;

                    // Max header heights
                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_HEADER_MAX_HEIGHT_RATIO = 0.12f;


                    // Height ratio of minimum activity group row height

                    public const float PAGECONTROL_ACTIVITYGROUPDETAIL_ACTIVITY_GROUP_ROW_HEIGHT = 0.09f;

                    // Row heights

                    // Constant for the timescale row height
                    // This must be the same as MainTimeline.TIMESCALE_ROWHEIGHT
                    // for the timelines both to draw to the same scale

                    public const float TIMESCALE_ROWHEIGHT = 17;

                }
                #endregion

                #region Grid
                /// <summary>
                /// Contains Constants relating to the actual Activity Group, Project Summary and global grid
                /// </summary>
                public class Grid
                {
                    // Default Grid font size
                    public const float DEFAULT_GRID_FONT_SIZE = 10;
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
