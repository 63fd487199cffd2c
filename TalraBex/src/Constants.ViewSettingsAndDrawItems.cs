/*
 * Holds the fixed numbers, strings and point shapes that the program's views, grids and drawn
 * items read for font sizes, column width ratios, spacing, defaults and labels. They are grouped
 * as nested classes under the partial Constants class, so callers reach them by paths such as
 * Constants.Settings.Timeline.AG_MIN_FONT_SIZE. There are no methods and no state that changes at
 * run time: scalars are const and arrays are static readonly. A const is copied into each caller
 * when the caller is compiled, so a caller in another assembly keeps the old value until it is
 * rebuilt, while the arrays are read at run time. Several values appear in more than one class,
 * such as the header height 30, the font name Arial and the 14-day minimum, and changing one copy
 * leaves the others as they are.
 */
using System;

using System.Drawing;

namespace TalraBex
{
    public partial class Constants
    {
        public partial class Settings
        {
            /// <summary>
            /// Traced for the two symbol multiples below, a 12-point font gives a symbol of 12 ×
            /// 1.25 = 15 with 12 × 0.25 = 3 of padding, and an 8-point font gives 10 with 2 of
            /// padding.
            /// </summary>
            public class ActionListOverTime
            {
                /// <summary>
                ///  Minimum Ag Font Size
                /// </summary>
                public const float AG_MIN_FONT_SIZE = 8.0F;

                /// <summary>
                ///  Maximum Ag Font Size
                /// </summary>
                public const float AG_MAX_FONT_SIZE = 12.0F;

                /// <summary>
                ///  Event symbol size as a multiple of font size.
                /// </summary>
                public const float EVENT_SYMBOL_SIZE_FONT_MULTIPLE = 1.25F;

                /// <summary>
                /// Event symbol padding as a multiple of font size.
                /// </summary>
                public const float EVENT_SYMBOL_PADDING_FONT_MULTIPLE = 0.25F;

                /// <summary>
                /// This 30 matches GridBase.COLUMNHEADERHEIGHT and
                /// ActivityGroupDetail.COLUMNHEADERHEIGHT, but the three are separate constants, so
                /// editing one leaves the other two at 30.
                /// </summary>
                public const int COLUMNHEADERHEIGHT = 30;
                /// <summary>
                /// This is a fraction, not a pixel count: applied to a length of 500 it gives 90.
                /// </summary>
                public const float ROWHEADERRATIO = 0.18F;
                /// <summary>
                /// The 0.67 is 8/12 rounded up from 0.6667, so applied to the 12-point
                /// AG_MAX_FONT_SIZE it gives 8.04, slightly above the 8-point AG_MIN_FONT_SIZE
                /// rather than equal to it.
                /// </summary>
                public const float EVENTFONTSIZEMULTIPLE = 0.67F; // 8/12

                /// <summary>
                /// These are ints, so arithmetic with them stays whole: a width of 300 less
                /// EDITBARWIDTHDECREMENT is 280.
                /// </summary>
                public const int EDITBARTOPINCREMENT = 10;
                public const int EDITBARWIDTHDECREMENT = 20;
                /// <summary>
                /// At 36 this is one more than AGROW_DEFAULT_HEIGHT (35) further down, and the two
                /// are independent constants.
                /// </summary>
                public const int DEFAULTEMPTYROWHEIGHT = 36;

                /// <summary>
                /// The close button is square, 15 by 15.
                /// </summary>
                public const int EDITBARCLOSEBUTTONWIDTH = 15;
                public const int EDITBARCLOSEBUTTONHEIGHT = 15;

                /// <summary>
                /// The same face name is defined again as DrawItems.Layout.ItemDefaults.ITEM_FONT,
                /// and each is its own constant.
                /// </summary>
                public const String DEFAULTFONTNAME = "Arial";
                /// <summary>
                /// The group default of 12 sits at the top of the 8-to-12 AG range above, and the
                /// description default of 10 falls inside it.
                /// </summary>
                public const float DEFAULTGROUPFONTSIZE = 12.0F;
                public const float DEFAULTDESCRIPTIONFONTSIZE = 10.0F;

                /// <summary>
                /// Only the four-week view uses the same 7 as the general
                /// ACTIVITYGROUP_DEFAULT_LENGTH. The seven-day-week and one-week views both use 1.
                /// </summary>
                public const int ACTIVITYGROUP_DEFAULT_LENGTH_FOURWEEK_VIEW = 7;
                public const int ACTIVITYGROUP_DEFAULT_LENGTH_SEVENDAYWEEK_VIEW = 1;
                public const int ACTIVITYGROUP_DEFAULT_LENGTH_ONEWEEK_VIEW = 1;
                public const int ACTIVITYGROUP_DEFAULT_LENGTH = 7;

                /// <summary>
                /// Both bounds are whole weeks, since 14 = 2 × 7 and 364 = 52 × 7. Stepping by
                /// CHANGE_PERIOD_DAYS from 14 therefore lands on 364 after exactly (364 − 14) / 7 =
                /// 50 steps without overshooting.
                /// </summary>
                public const int MINIMUM_NUMBER_DAYS_DISPLAY = 14; // 2 weeks
                public const int MAXIMUM_NUMBER_DAYS_DISPLAY = 364; // 1 year 
                public const int AGROW_DEFAULT_HEIGHT = 35; // Default height for a new activity group
                /// <summary>
                /// The value 7 divides both display bounds above evenly.
                /// </summary>
                public const int CHANGE_PERIOD_DAYS = 7;
            }

            /// <summary>
            /// The title and the title label both default to 14 as separate constants, and the
            /// bullet sizes run from 6 to 24.
            /// </summary>
            public class Header
            {
                /// <summary>
                /// Default Title Font Size.
                /// </summary>
                public const float TITLE_DEFAULT_FONT_SIZE = 14F;

                /// <summary>
                /// Default Status Font Size.
                /// </summary>
                public const float STATUS_DEFAULT_FONT_SIZE = 10F;

                /// <summary>
                /// Default Title Label Font Size.
                /// </summary>
                public const float TITLE_LABEL_DEFAULT_FONT_SIZE = 14F;

                /// <summary>
                /// Minimum Bullet Font Size.
                /// </summary>
                public const float MINIMUM_BULLET_FONT_SIZE = 6F;

                /// <summary>
                /// Maximum Bullet Font Size.
                /// </summary>
                public const float MAXIMUM_BULLET_FONT_SIZE = 24F;

                /// <summary>
                /// This has no doc comment. It is a float like the font sizes around it, so it
                /// combines with them without a cast.
                /// </summary>
                public const float DEFAULT_BOOZBALL_SIZE = 15.0F;

                /// <summary>
                /// Minimum title width ratio.
                /// </summary>
                public const float MINIMUM_TITLE_WIDTH_RATIO = 0.2F;

                /// <summary>
                /// Minimum bullet width ratio.
                /// </summary>
                public const float MINIMUM_BULLET_WIDTH_RATIO = 0.75F;
            }

            /// <summary>
            /// The key and response lengths divide evenly into their group lengths: 25 / 5 gives 5
            /// groups and 20 / 4 also gives 5 groups.
            /// </summary>
            public class Licensing
            {
                public const int LICENSEKEYLENGTH = 25;
                public const int LICENSEKEYGROUPLENGTH = 5;
                public const int RESPONSECODELENGTH = 20;
                public const int RESPONSECODEGROUPLENGTH = 4;
                /// <summary>
                /// MAXSERIALLENGTH and MAXPWDLENGTH hold the same 10 and 9 as MAX_SERIAL_LEN and
                /// MAX_PWD_LEN below. Each pair is two separate constants, so an edit to one leaves
                /// the other unchanged.
                /// </summary>
                public const int MAXSERIALLENGTH = 10;
                public const int MAXPWDLENGTH = 9;
                public const int MAXTRIGGERONELENGTH = 10;
                public const int MAXTRIGGERTWOLENGTH = 10;

                public const int MAX_SERIAL_LEN = 10;
                public const int MAX_PWD_LEN = 9;
                /// <summary>
                /// Used as a C# string or array index, 7 addresses the eighth element, because
                /// indexing counts from zero.
                /// </summary>
                public const int PWD_START_INDEX = 7;
                public const int ENCODED_PWD_LEN = 11;
                public const int LICENSE_KEY_LEN = 20;
                public const int PWD_SUM_MULTIPLIER = 41;
                public const int SERIAL_SUM_MULTIPLIER = 47;
                public const String BUY_NOW_URL = "http://www.vendor.example/Purchase.html";
            }

            /// <summary>
            /// All members are int, so dividing them truncates: (BUTTON_WIDTH − PADDING) / 2 is (75
            /// − 12) / 2 = 31, not 31.5.
            /// </summary>
            public class MessageBox
            {
                /// <summary>
                /// Height of MessageBox buttons.
                /// </summary>
                public const int BUTTON_HEIGHT = 25;

                /// <summary>
                /// Width of MessageBox buttons.
                /// </summary>
                public const int BUTTON_WIDTH = 75;

                /// <summary>
                /// Spacing between adjacent MessageBox bottons.
                /// </summary>
                public const int BUTTON_SPACING = 10;

                /// <summary>
                /// Spacing between MessageBox buton and enclosig MessageBox.
                /// </summary>
                public const int BUTTON_PADDING = 10;

                /// <summary>
                /// Maximum MessageBox bottom width.
                /// </summary>
                public const int MAX_BUTTON_WIDTH = 200;

                /// <summary>
                /// CHECKBOX_LEFT has no doc comment, and at 50 it is larger than the 12 of PADDING.
                /// </summary>
                public const int CHECKBOX_LEFT = 50;

                /// <summary>
                /// Padding between MessageBox boarder and MessageBox text.
                /// </summary>
                public const int PADDING = 12;
            }

            public class Mouse
            {
                /// <summary>
                /// Time in ticks taken at which the application sends a MouseHover event.
                /// </summary>
                public const int APPLICATION_DEFAULT_MOUSE_RESPONSE_TICKS = 5;
            }

            /// <summary>
            /// These defaults are shared by the grid views, while the per-view column ratios live
            /// in the classes that follow.
            /// </summary>
            public class GridBase
            {
                public const float TITLE_BUTTON_WIDTH_RATIO = 0.1F;
                public const float DEFAULT_FONT_SIZE = 8.0F;
                public const float EVENTTYPE_WIDTHRATIO = 1.5F;
                public const string GRID_BAND_NAME = "TalraBexBand";
                /// <summary>
                /// These are counts of fixed item lists, 9, 2 and 3, so a zero-based loop below
                /// each count visits indices 0–8, 0–1 and 0–2.
                /// </summary>
                public const int NUMBER_OF_STATUSANDCOLOUR_ITEMS = 9;
                public const int NUMBER_OF_ISSUESTATUS_ITEMS = 2;
                public const int NUMBER_OF_IMPACT_ITEMS = 3;

                /// <summary>
                /// The default event-type image is 30 wide by 20 high, an aspect of 30 / 20 = 1.5,
                /// which equals EVENTTYPE_WIDTHRATIO above.
                /// </summary>
                public const int DEFAULT_EVENTTYPE_IMAGE_HEIGHT = 20;
                public const int DEFAULT_EVENTTYPE_IMAGE_WIDTH = 30;
                public const float DEFAULT_PAGE_TITLE_FONT_SIZE = 12.0F;
                public const float DEFAULT_PAGE_TITLE_UDSO_BUTTON_SIZE = 9.0F;
                public const float DEFAULT_STATUS_REPORT_GRID_HEADER_FONT_SIZE = 9.0F;
                /// <summary>
                /// These are scale factors, not sizes: for instance 12 × 1.9 = 22.8. The image
                /// factors 2.5 and 1.7 stretch width and height by different amounts.
                /// </summary>
                public const float DEFAULT_TITLE_HEIGHT_SCALE_FACTOR = 1.9F;
                public const float DEFAULT_IMAGE_WIDTH_SCALE = 2.5F;
                public const float DEFAULT_IMAGE_HEIGHT_SCALE = 1.7F;
                /// <summary>
                /// These are const display strings, so any comparison against them matches these
                /// exact characters, parentheses included.
                /// </summary>
                public const string CLEAR_FILTER_NAME = "(All)";
                public const string CUSTOM_FILTER_NAME = "(Custom)";
                /// <summary>
                /// The 0.01 equals IssueLog.ISSUELOGSPACER_COLUMN_WIDTHRATIO, and applied to a
                /// width of 1000 it gives 10.
                /// </summary>
                public const float MIN_COLUMN_WIDTH_RATIO = 0.01F;
                public const int NUMBER_OF_LINES_IN_HEADER = 1;
                /// <summary>
                /// The three dialogue spacings add up to 50 + 5 + 5 = 60.
                /// </summary>
                public const int DIALOGUE_COLUMN_NAME_WIDTH = 50;
                public const int DIALOGUE_COLUMN_NAME_SPACE = 5;
                public const int DIALOGUE_COLUMN_CHECKBOX_SPACE = 5;
                /// <summary>
                /// This is the third separate copy of the header height 30, alongside those in
                /// ActionListOverTime and ActivityGroupDetail.
                /// </summary>
                public const int COLUMNHEADERHEIGHT = 30;

                /// <summary>
                /// With 4 per page, 10 rows would take ceiling(10 / 4) = 3 pages.
                /// </summary>
                public const int MAX_ROWS_PER_PAGE = 4;
            }

            public class BulletBox
            {
                public const int APPLICATION_DEFAULT_BULLET_TEXT_SPACING = 5;
                public const int APPLICATION_DEFAULT_BULLET_SIZE = 10;
                public const int APPLICATION_DEFAULT_BULLET_INDENT_SIZE = 15;
                /// <summary>
                /// At 5 levels of 15 each, the deepest indent comes to 5 × 15 = 75.
                /// </summary>
                public const int MAX_BULLET_INDENT_LEVEL = 5;
                public const int BULLETGRID_PEN_WIDTH = 1;
                /// <summary>
                /// The four side borders are 4 each, and this one is 8, twice that.
                /// </summary>
                public const int BULLETGRID_BOOZBALL_BORDER = 8;
                public const int BULLETGRID_LEFT_BORDER = 4;
                public const int BULLETGRID_RIGHT_BORDER = 4;
                public const int BULLETGRID_TOP_BORDER = 4;
                public const int BULLETGRID_BOTTOM_BORDER = 4;
            }

            /// <summary>
            /// These fourteen ratios sum to 1.82, so taken together they exceed one full width.
            /// Applied to a width of 1000, the 0.19 entries each give 190.
            /// </summary>
            public class ActionList
            {
                public const float ACTIVITYGROUP_COLUMN_WIDTHRATIO = 0.12F;
                public const float EVENTTYPE_COLUMN_WIDTHRATIO = 0.05F;
                public const float DESCRIPTION_COLUMN_WIDTHRATIO = 0.19F;
                public const float RESPONSIBLE_COLUMN_WIDTHRATIO = 0.12F;
                public const float INVOLVED_COLUMN_WIDTHRATIO = 0.1F;
                public const float DUEDATE_COLUMN_WIDTHRATIO = 0.1F;
                public const float STATUSANDCOLOUR_COLUMN_WIDTHRATIO = 0.1F;
                public const float PRIORITY_COLUMN_WIDTH_RATIO = 0.04F;
                public const float PERFORMANCE_COLUMN_WIDTH_RATIO = 0.04F;
                public const float COMMENT_COLUMN_WIDTHRATIO = 0.19F;
                public const float BUDGET_COLUMN_WIDTHRATIO = 0.2F;
                public const float ADDITIONAL1_COLUMN_WIDTHRATIO = 0.19F;
                public const float ADDITIONAL2_COLUMN_WIDTHRATIO = 0.19F;
                public const float ADDITIONAL3_COLUMN_WIDTHRATIO = 0.19F;
            }

            public class ProjectStatusReport
            {
                /// <summary>
                /// The header height here is counted in lines, as an int of 3, unlike the pixel
                /// heights used elsewhere.
                /// </summary>
                public const int HEADERROWHEIGHTINLINES = 3;
                public const float STATUSREPORTGRID_FONT_SIZE = 10.0F;
                public const float STATUSREPORTSUMMARY_FONT_SIZE = 10.0F;
                public const float STATUSREPORTLABEL_FONT_SIZE = 12.0F;

                /// <summary>
                /// These nine ratios sum to exactly 1.0 (0.13 + 0.09 + 0.065 + 4 × 0.1 + 0.08 +
                /// 0.235). Adding or removing an entry moves the total off 1.0 unless the others
                /// are adjusted. Readonly fixes only the array reference, so a write to an element
                /// is seen by every reader.
                /// </summary>
                public static readonly float[] AGGridColumnWidths = { 0.13F, 0.09F, 0.065F, 0.1F, 0.1F, 0.1F, 0.1F, 0.08F, 0.235F };
                /// <summary>
                /// These seven ratios also sum to 1.0. The 0.255 entry equals the AG grid's 0.09 +
                /// 0.065 + 0.1, and the five entries after it match the AG grid's last five.
                /// </summary>
                public static readonly float[] CurrentMilestonesColumnWidths = { 0.13F, 0.255F, 0.1F, 0.1F, 0.1F, 0.08F, 0.235F };
                /// <summary>
                /// This holds the same seven values as CurrentMilestonesColumnWidths, but as a
                /// separate array instance.
                /// </summary>
                public static readonly float[] FutureMilestonesColumnWidths = { 0.13F, 0.255F, 0.1F, 0.1F, 0.1F, 0.08F, 0.235F };
            }

            /// <summary>
            /// These eighteen ratios total 2.095. The 0.095 entry is the only one with three
            /// decimals, and it gives 95 against a width of 1000.
            /// </summary>
            public class ContactList
            {
                public const float CONTACTNAME_COLUMN_WIDTHRATIO = 0.15F;
                public const float PROJECTROLE_COLUMN_WIDTHRATIO = 0.12F;
                public const float OFFICEPHONE_COLUMN_WIDTHRATIO = 0.11F;
                public const float EMAIL_COLUMN_WIDTHRATIO = 0.14F;
                public const float PROJECTTEAM_COLUMN_WIDTHRATIO = 0.095F;
                public const float NOMINALALLOCATION_COLUMN_WIDTHRATIO = 0.1F;
                public const float STEERINGCOMMITEE_COLUMN_WIDTHRATIO = 0.09F;
                public const float STAKEHOLDER_COLUMN_WIDTHRATIO = 0.08F;
                public const float COMMENTS_COLUMN_WIDTHRATIO = 0.19F;
                public const float DEPARTMENT_COLUMN_WIDTHRATIO = 0.12F;
                public const float COMPANY_COLUMN_WIDTHRATIO = 0.12F;
                public const float JOBTITLE_COLUMN_WIDTHRATIO = 0.12F;
                public const float MOBILEPHONE_COLUMN_WIDTHRATIO = 0.11F;
                public const float PROJECTMANAGER_COLUMN_WIDTHRATIO = 0.08F;
                public const float PROJECTSPONSOR_COLUMN_WIDTHRATIO = 0.08F;
                public const float HOMEPHONE_COLUMN_WIDTHRATIO = 0.12F;
                public const float BUSINESSFAX_COLUMN_WIDTHRATIO = 0.12F;
                public const float BUSINESSADDRESS_COLUMN_WIDTHRATIO = 0.15F;
            }

            /// <summary>
            /// These thirteen ratios total 1.04.
            /// </summary>
            public class IssueLog
            {
                public const float ISSUENAME_COLUMN_WIDTHRATIO = 0.09F;
                public const float DATERAISED_COLUMN_WIDTHRATIO = 0.1F;
                public const float DESCRIPTION_COLUMN_WIDTHRATIO = 0.14F;
                public const float IMPACT_COLUMN_WIDTHRATIO = 0.06F;
                public const float RESPONSIBLE_COLUMN_WIDTHRATIO = 0.09F;
                public const float ISSUESTATUS_COLUMN_WIDTHRATIO = 0.1F;
                public const float ISSUELOGSPACER_COLUMN_WIDTHRATIO = 0.01F;
                public const float ACTIONPOINTDESCRIPTION_COLUMN_WIDTHRATIO = 0.15F;
                public const float ACTIONPOINTRESPONSIBLE_COLUMN_WIDTHRATIO = 0.09F;
                public const float DUEDATE_COLUMN_WIDTHRATIO = 0.07F;
                public const float STATUSANDCOLOUR_COLUMN_WIDTHRATIO = 0.10F;
                public const float PERFORMANCE_COLUMN_WIDTH_RATIO = 0.04F;
                /// <summary>
                /// A ratio of 0.00 gives zero against any total, for example 0 × 1000 = 0.
                /// </summary>
                public const float ISSUEID_COLUMN_WIDTHRATIO = 0.00F;
            }

            public class ActivityGroupDetail
            {
                public const float TITLE_BUTTON_WIDTH_RATIO = 0.04F;
                public const float GO_TO_BUTTON_WIDTH_RATIO = 0.07F;
                /// <summary>
                /// The seven ratios from this one through COMMENT_COLUMN_WIDTHRATIO sum to 0.05 +
                /// 0.22 + 0.15 + 0.12 + 0.12 + 0.12 + 0.22 = 1.0. The budget and both button ratios
                /// fall outside that total.
                /// </summary>
                public const float EVENTTYPE_COLUMN_WIDTHRATIO = 0.05F;
                public const float DESCRIPTION_COLUMN_WIDTHRATIO = 0.22F;
                public const float RESPONSIBLE_COLUMN_WIDTHRATIO = 0.15F;
                public const float INVOLVED_COLUMN_WIDTHRATIO = 0.12F;
                public const float DUEDATE_COLUMN_WIDTHRATIO = 0.12F;
                public const float STATUSANDCOLOUR_COLUMN_WIDTHRATIO = 0.12F;
                public const float COMMENT_COLUMN_WIDTHRATIO = 0.22F;
                public const float BUDGET_COLUMN_WIDTHRATIO = 0.20F;
                /// <summary>
                /// This is the same 30 as the other two COLUMNHEADERHEIGHT constants.
                /// </summary>
                public const int COLUMNHEADERHEIGHT = 30;
                public const int AGD_HEADER_COMPLETION_TEXTBOX_WIDTH = 35;
                public const int AGD_HEADER_COMPLETION_LABEL_WIDTH = 20;
                public const int AGD_TIMELINE_LENGTH_SCALE_FACTOR = 10;
                /// <summary>
                /// Unlike the int sizes around it, this is a fraction: 0.06 of a height of 500 is
                /// 30.
                /// </summary>
                public const float AGD_TIMELINE_AG_ROW_HEIGHT = 0.06F;
                public const int PAGE_HEADER_AG_TITLE_LENGTH = 50;
            }

            /// <summary>
            /// These thirteen ratios total 1.78, and seven of them share the value 0.18.
            /// </summary>
            public class ActivityGroupSummary
            {
                public const float ACTIVITYGROUPTITLE_COLUMN_WIDTHRATIO = 0.18F;
                public const float OBJECTIVES_COLUMN_WIDTHRATIO = 0.18F;
                public const float DELIVERABLES_COLUMN_WIDTHRATIO = 0.18F;
                public const float KEYISSUES_COLUMN_WIDTHRATIO = 0.18F;
                public const float SUCCESSMETRICS_COLUMN_WIDTHRATIO = 0.18F;
                public const float RESPONSIBLE_COLUMN_WIDTH_RATIO = 0.12F;
                public const float BUDGET_COLUMN_WIDTHRATIO = 0.18F;
                public const float FREETEXT_COLUMN_WIDTHRATIO = 0.18F;
                public const float STATUSANDCOLOUR_COLUMN_WIDTHRATIO = 0.1F;
                public const float PERFORMANCE_COLUMN_WIDTH_RATIO = 0.04F;
                public const float COMPLETION_COLUMN_WIDTH_RATIO = 0.06F;
                public const float ENDDATE_COLUMN_WIDTH_RATIO = 0.1F;
                public const float STARTDATE_COLUMN_WIDTH_RATIO = 0.1F;
            }

            public class SpellCheck
            {
                /// <summary>
                /// Of the six behaviour flags, only ALLOWDIGITS defaults to false and the other
                /// five default to true.
                /// </summary>
                public const bool DEFAULT_IGNOREALLCAPS_BEHAVIOUR = true;
                public const bool DEFAULT_ALLOWMIXEDCASE_BEHAVIOUR = true;
                public const bool DEFAULT_ALLOWDIGITS_BEHAVIOUR = false;
                public const string DEFAULT_DICTIONARY_PATH = "";
                public const bool DEFAULT_ASYOUTYPEON_BEHAVIOUR = true;
                public const bool DEFAULT_AUTOCAPITALISATIONON_BEHAVIOUR = true;
                public const bool DEFAULT_AUTOCORRECTON_BEHAVIOUR = true;
                public const int SPLIT_WORD_THRESHOLD = 2;
                public const int DEFAULT_MAXIMUMSUGGESTIONS = 5;
                public const int UNDERLINE_HEIGHT = 3;   // Height of a spellcheck underline
            }

            public class Timeline
            {
                public const float ROW_FONT_RATIO = 0.6F;
                /// <summary>
                /// This is the same 14 as ActionListOverTime.MINIMUM_NUMBER_DAYS_DISPLAY, but the
                /// maximum beside it is 6580 instead of 364.
                /// </summary>
                public const int MINIMUM_NUMBER_DAYS_DISPLAY = 14; // 2 weeks
                public const int MAXIMUM_NUMBER_DAYS_DISPLAY = 6580;
                public const float DEFAULT_AG_DURATION_RATIO = 0.1F;
                public const int INITIAL_AG_DURATION = 1;
                public const int DEFAULT_NO_OF_TIMELINE_ROWS = 6;
                /// <summary>
                /// Both the plain and the interlaced overlap settings use a default of 2 with a cap
                /// of 6.
                /// </summary>
                public const int DEFAULT_EVENT_OVERLAP = 2;
                public const int MAX_EVENT_OVERLAP = 6;
                public const int DEFAULT_INTERLACED_EVENT_OVERLAP = 2;
                public const float DEFAULT_INTERLACED_BULLET_TEXT_HEIGHT = 9.0F;
                public const int MAX_INTERLACED_EVENT_OVERLAP = 6;
                public const int MAX_INTERLACED_TEXT_ROWS = 2;
                public const int EVENT_OVERLAPSYMBOL_HEIGHT = 5;
                public const float EVENT_SHOWDATE_SYMBOL_POSITION = 0.33F;
                /// <summary>
                /// At −1, this sort order comes before every row numbered from 0 upward in an
                /// ascending sort.
                /// </summary>
                public const int PROJECTPROCESSDUMMYROW_SORTORDER = -1;
                public const int ITEM_RESIZEBORDERWIDTH = 6;
                public const int TIMELINECONTROL_DEFAULTSPAN = 8; // Number of week displayed in traditional timeline view.
                /// <summary>
                /// The default 0.075 lies inside the 0.02 to 0.1 range set by the next two
                /// constants. Against a width of 1000 that is 75, within a range of 20 to 100.
                /// </summary>
                public const float DEFAULTEVENTWIDTH_RATIO = 0.075F;
                public const float MIN_EVENT_WIDTH_RATIO = 0.02F;
                public const float MAX_EVENT_WIDTH_RATIO = 0.1F;

                /// <summary>
                /// The meeting and milestone minimums and maximums are all 9, so a clamp between
                /// either pair always yields 9, while activity groups range from 8 to 12.
                /// </summary>
                public const float AG_MIN_FONT_SIZE = 8.0F;
                public const float AG_MAX_FONT_SIZE = 12.0F;
                public const float MEETING_MIN_FONT_SIZE = 9.0F;
                public const float MEETING_MAX_FONT_SIZE = 9.0F;
                public const float MILESTONE_MIN_FONT_SIZE = 9.0F;
                public const float MILESTONE_MAX_FONT_SIZE = 9.0F;
                public const float LABELROW_FONT_SIZE = 11.0F;
                public const float EVENTDATE_FONT_SIZE = 7.0F;
                public const float TIMESCALEDATE_FONT_SIZE = 10.0F;

                public const int SCROLL_TIP_DISPLAY_TIME = 2000;
                public const int TOOLTIP_X_OFFSET = 0;
                public const int TOOLTIP_Y_OFFSET = 10;
                /// <summary>
                /// A scale of 0.8 shrinks by a fifth, so 12-point text becomes 9.6.
                /// </summary>
                public const float REVIEWMODE_AG_SCALE = 0.8F;

                /// <summary>
                /// This alpha is on the 0–255 scale of System.Drawing.Color.FromArgb, where 127 /
                /// 255 is about 0.498, just under half opacity.
                /// </summary>
                public const int BASELINE_ITEM_ALPHA = 127;

                //
                // Time periods delimiters for timescale labelling
                //
                public const int TIMELINE_FIRST_PERIOD_EXTENSION_WEEKS = 1;
                /// <summary>
                /// The extension weeks double from one period to the next, going 1, 2, 4 and then
                /// 8, and each is paired with the tag string that follows it.
                /// </summary>
                public const String TIMELINE_FIRST_TIME_PERIOD_TAG = "TimelineFirstTimePeriodTag";
                public const int TIMELINE_SECOND_PERIOD_EXTENSION_WEEKS = 2;
                public const String TIMELINE_SECOND_TIME_PERIOD_TAG = "TimelineSecondTimePeriodTag";
                public const int TIMELINE_THIRD_PERIOD_EXTENSION_WEEKS = 4;
                public const String TIMELINE_THIRD_TIME_PERIOD_TAG = "TimelineThirdTimePeriodTag";
                public const int TIMELINE_FOURTH_PERIOD_EXTENSION_WEEKS = 8;
                public const String TIMELINE_FOURTH_TIME_PERIOD_TAG = "TimelineFourthTimePeriodTag";

                /// <summary>
                /// The expression 52 / 2 is integer division done at compile time and gives 26. The
                /// three markers are therefore 13, 26 and 52 weeks, each double the one before.
                /// </summary>
                public const int FIRST_TIME_PERIOD_MARKER_WEEKS = 13;
                public const int SECOND_TIME_PERIOD_MARKER_WEEKS = 52 / 2;
                public const int THIRD_TIME_PERIOD_MARKER_WEEKS = 52;
                /// <summary>
                /// This is a composite format with two placeholders, so
                /// String.Format(DATE_DELTA_FORMAT, "a", 3) yields "a 3 days". Passing fewer than
                /// two arguments throws FormatException.
                /// </summary>
                public const string DATE_DELTA_FORMAT = "{0} {1} days";

                public const int PROGRESS_BALL_BORDER_WIDTH_PIXELS = 1;
                /// <summary>
                /// Under System.Drawing's convention, angles run clockwise from the positive
                /// x-axis, which puts 270 degrees at twelve o'clock.
                /// </summary>
                public const float PROGRESS_BALL_PIE_CHART_START_ANGLE = 270; // Start indicator at top on clock (of left to right clockwise).
                /// <summary>
                /// Applied to a slide height of 600, the 0.10 fraction caps the ball at 60.
                /// </summary>
                public const float PROGRESS_BALL_MAX_HEIGHT_FRACTION_OF_SLIDE_HEIGHT = 0.10F;  // Fixed size at 10%.
            }

            public class Language
            {
                public const int MAX_TOKEN_LENGTH = 40;
            }

            public class Print
            {
                /// <summary>
                /// Of the five print defaults, page number and date are true and the other three
                /// are false.
                /// </summary>
                public const bool DEFAULT_PAGELABELHIDESORTBYONPRINT_BEHAVIOUR = false;
                public const bool DEFAULT_HIDELOGOONPRINT_BEHAVIOUR = false;
                public const bool DEFAULT_HIDESHADOWONPRINT_BEHAVIOUR = false;
                public const bool DEFAULT_SHOWPAGENUMBER_BEHAVIOUR = true;
                public const bool DEFAULT_SHOWDATE_BEHAVIOUR = true;
            }
        }

        public class DrawItems
        {
            /// <summary>
            /// Every min/max pair in this class spans 6 to 60, a tenfold range, which is much wider
            /// than the 8 to 12 AG range under Settings.
            /// </summary>
            public class Fonts
            {
                public const float DEFAULT_ITEM_MIN_FONT_SIZE = 6.0F;
                public const float DEFAULT_ITEM_MAX_FONT_SIZE = 60.0F;
                public const float ACTIVITY_GROUP_MIN_FONT_SIZE = 6.0F;
                public const float ACTIVITY_GROUP_MAX_FONT_SIZE = 60.0F;
                public const float MILESTONE_MIN_FONT_SIZE = 6.0F;
                public const float MILESTONE_MAX_FONT_SIZE = 60.0F;

                public const float CONTACT_MIN_FONT_SIZE = 6.0F;
                public const float CONTACT_MAX_FONT_SIZE = 60.0F;

                public const float ISSUE_MIN_FONT_SIZE = 6.0F;
                public const float ISSUE_MAX_FONT_SIZE = 60.0F;

                public const float MEETING_MIN_FONT_SIZE = 6.0F;
                public const float MEETING_MAX_FONT_SIZE = 60.0F;

                public const float ACTION_MIN_FONT_SIZE = 6.0F;
                public const float ACTION_MAX_FONT_SIZE = 60.0F;
            }

            public class Layout
            {
                /// <summary>
                /// Each array holds points in a unit square, with x and y kept between 0.1 and 0.9
                /// to leave a tenth of margin on each side. Scaling by a 20 by 20 button turns
                /// (0.7, 0.1) into (14, 2). Because y grows downward in System.Drawing, 0.1 lies
                /// near the top.
                /// </summary>
                public class ViewPeriodButtons
                {
                    /// <summary>
                    /// Joined in order, these five points draw the shaft from left to right, then a
                    /// head leg up to (0.7, 0.1), back to the tip (0.9, 0.5), and down to (0.7,
                    /// 0.9). Repeating the tip lets both legs start from it in one continuous line.
                    /// </summary>
                    public static readonly PointF[] ARROW_FORWARD = {
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.70F, 0.10F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.70F, 0.90F)};
                    /// <summary>
                    /// This mirrors ARROW_FORWARD with each x replaced by 1 − x, so 0.7 becomes
                    /// 0.3. The two head legs come in the opposite order, which draws the same
                    /// shape.
                    /// </summary>
                    public static readonly PointF[] ARROW_BACK = {
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.30F, 0.90F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.30F, 0.10F)};
                    /// <summary>
                    /// The first two points are a vertical stroke at x = 0.1, and the third returns
                    /// to its midpoint (0.1, 0.5). The last five points are exactly ARROW_FORWARD,
                    /// so bar and arrow join into one seven-point path.
                    /// </summary>
                    public static readonly PointF[] EXTEND_FORWARD = {
                        //
                        //     > >
                        //
                                                                        new PointF (0.10F, 0.10F),
                                                                        new PointF (0.10F, 0.90F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.70F, 0.10F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.70F, 0.90F)};
                    /// <summary>
                    /// This mirrors EXTEND_FORWARD: the bar moves to x = 0.9, and the last five
                    /// points are exactly ARROW_BACK.
                    /// </summary>
                    public static readonly PointF[] EXTEND_BACK = {
                        //
                        //     < <
                        //
                                                                        new PointF (0.90F, 0.10F),
                                                                        new PointF (0.90F, 0.90F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.30F, 0.90F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.30F, 0.10F)};
                    /// <summary>
                    /// The bar stays at x = 0.1, but the shaft stops at x = 0.7 and the legs run
                    /// out to x = 0.9. The tip at (0.7, 0.5) therefore points back toward the bar
                    /// rather than away from it.
                    /// </summary>
                    public static readonly PointF[] CONTRACT_BACK = {
                        //
                        //     < >
                        //
                                                                        new PointF (0.10F, 0.10F),
                                                                        new PointF (0.10F, 0.90F),
                                                                        new PointF (0.10F, 0.50F),
                                                                        new PointF (0.70F, 0.50F),
                                                                        new PointF (0.90F, 0.10F),
                                                                        new PointF (0.70F, 0.50F),
                                                                        new PointF (0.90F, 0.90F)};
                    /// <summary>
                    /// This mirrors CONTRACT_BACK, with the bar at x = 0.9, the tip at (0.3, 0.5)
                    /// and the legs out to x = 0.1, so the head points right toward the bar.
                    /// </summary>
                    public static readonly PointF[] CONTRACT_FORWARD = {
                        //
                        //     > <
                        //
                                                                        new PointF (0.90F, 0.10F),
                                                                        new PointF (0.90F, 0.90F),
                                                                        new PointF (0.90F, 0.50F),
                                                                        new PointF (0.30F, 0.50F),
                                                                        new PointF (0.10F, 0.90F),
                                                                        new PointF (0.30F, 0.50F),
                                                                        new PointF (0.10F, 0.10F)};

                }

                public class ItemDefaults
                {
                    public const float ITEM_HEIGHT = 50F;
                    public const float ITEM_WIDTH = 50F;
                    /// <summary>
                    /// The generic border here is 2, while each specific item class below uses 1.
                    /// </summary>
                    public const float ITEM_BORDER_WIDTH = 2F;
                    /// <summary>
                    /// Stepping down by 1 from ITEM_FONT_SIZE 10 would reach the 6-point minimum in
                    /// DrawItems.Fonts after 4 steps.
                    /// </summary>
                    public const float FONT_DECREMENT = 1F;
                    public const string ITEM_FONT = "Arial";
                    public const float ITEM_FONT_SIZE = 10F;
                    /// <summary>
                    /// FontStyle is an enum, which is why it can be declared const.
                    /// </summary>
                    public const FontStyle ITEM_STYLE = FontStyle.Regular;
                    public const string ITEM_TEXT = "Default";
                    /// <summary>
                    /// The range from 10 to 50 is fivefold, and the per-item classes below repeat
                    /// it as MIN_SCALE and MAX_SCALE.
                    /// </summary>
                    public const float ITEM_MAX_SCALE = 50F;
                    public const float ITEM_MIN_SCALE = 10F;
                    public const int ITEM_X = 0;
                    public const int ITEM_Y = 0;
                }

                /// <summary>
                /// Unlike the item classes after it, this class has no scale limits.
                /// MAX_NOSE_LENGTH is an int of 20.
                /// </summary>
                public class ActivityGroup
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const int MAX_NOSE_LENGTH = 20;
                    public const string TEXT = "ActivityGroup";
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }

                /// <summary>
                /// TIMELINE_SCALE 20 lies inside the 10 to 50 range of MIN_SCALE and MAX_SCALE.
                /// MAX_TEXT_RECTANGLE_HEIGHT equals HEIGHT at 50.
                /// </summary>
                public class Meeting
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const float MIN_SCALE = 10F;
                    public const float TIMELINE_SCALE = 20F;
                    public const float MAX_SCALE = 50F;
                    public const string TEXT = "Meeting";
                    public const float MAX_TEXT_RECTANGLE_HEIGHT = 50F;
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }

                /// <summary>
                /// This class uses the same numbers as Meeting, and only TEXT differs.
                /// </summary>
                public class Milestone
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const float MIN_SCALE = 10F;
                    public const float TIMELINE_SCALE = 20F;
                    public const float MAX_SCALE = 50F;
                    public const string TEXT = "Milestone";
                    public const float MAX_TEXT_RECTANGLE_HEIGHT = 50F;
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }

                /// <summary>
                /// This class also uses the same numbers as Meeting, with only TEXT differing.
                /// </summary>
                public class Contact
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const float MIN_SCALE = 10F;
                    public const float TIMELINE_SCALE = 20F;
                    public const float MAX_SCALE = 50F;
                    public const string TEXT = "Contact";
                    public const float MAX_TEXT_RECTANGLE_HEIGHT = 50F;
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }

                /// <summary>
                /// This class again matches Meeting in every number, and only TEXT differs.
                /// </summary>
                public class Issue
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const float MIN_SCALE = 10F;
                    public const float TIMELINE_SCALE = 20F;
                    public const float MAX_SCALE = 50F;
                    public const string TEXT = "Issue";
                    public const float MAX_TEXT_RECTANGLE_HEIGHT = 50F;
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }

                /// <summary>
                /// This class keeps the 10 to 50 scale range but, unlike Meeting, Milestone,
                /// Contact and Issue, has no TIMELINE_SCALE member.
                /// </summary>
                public class Action
                {
                    public const float HEIGHT = 50F;
                    public const float WIDTH = 50F;
                    public const float BORDER_WIDTH = 1F;
                    public const float MIN_SCALE = 10F;
                    public const float MAX_SCALE = 50F;
                    public const float MAX_TEXT_RECTANGLE_HEIGHT = 50F;
                    public const string TEXT = "Action";
                    public const FontStyle FONT_STYLE = FontStyle.Regular;
                }


            }
        }
    }

}
