/*
 * Holds the program's colour palette as named values nested in Constants.Colour, so drawing, grid,
 * export and dialogue code can read each colour from one place as Constants.Colour.NAME. Almost
 * every entry is a const uint packed in 0xAARRGGBB order, with alpha in the top byte. Only the two
 * dialogue subsection colours are System.Drawing.Color objects, and they are the only reason
 * System.Drawing is imported. Several groups are parallel sets, either numbered 1 to 8 or split
 * into normal and greyscale variants, and they only stay consistent when edited together.
 */
using System.Drawing;

namespace TalraBex
{
	public partial class Constants
	{
		/// <summary>
		/// Nested inside the partial Constants, so callers qualify each value as
		/// Constants.Colour.X. Because these are const, each uint is copied into the compiled code
		/// of whatever uses it, so a caller in another assembly keeps the old colour until that
		/// assembly is rebuilt.
		/// </summary>
		public class Colour
		{
			/// <summary>
			/// Each uint reads as 0xAARRGGBB, so here alpha is 0xAA (170 of 255) over black, giving
			/// a partly see-through dark colour. Any value with a top byte above 0x7F, such as
			/// 0xFF000000, exceeds int.MaxValue, so passing it to Color.FromArgb(int) needs an
			/// unchecked cast to int.
			/// </summary>
			public const uint WATERMARK_COLOUR_ARGB = 0xAA000000;

			/// <summary>
			/// The top byte 0xEE gives alpha 238 of 255, so this colour is slightly translucent,
			/// unlike the fully opaque 0xFF entries around it.
			/// </summary>
			public const uint MILESTONE_BASELINE_COLOUR_ARGB = 0xEEEEEEEE;
			public const uint APPLICATION_DISABLED_PALETTE_ITEM_COLOUR_ARGB = 0xFF808080;
			public const uint APPLICATION_DEFAULT_ITEM_COLOUR_ARGB = 0xFF0000FF;
			public const uint APPLICATION_DEFAULT_ITEM_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ITEM_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ITEM_TEXT_BACK_COLOUR_ARGB = 0xFFFFFFFF;
            public const uint BULLET_BOX_TITLE_TEXT_BACK = 0xFFFFFFFF;
            public const uint BULLET_BOX_TITLE_TEXT = 0xFF000000;
			public const uint BULLET_DEFAULT_COLOUR = 0xFF000000;
			public const uint BOOZBALL_DEFAULT_COLOUR = 0xFF000000;
			public const uint EMBEDDABLE_BULLET_BOX_BACK = 0xFFFFFFFF;
			public const uint GRID_BACK = 0xFFFFFFFF;
			public const uint GRID_LINE = 0xFF9C9C9C;
			public const uint GRID_HEADER_TEXT = 0xFF000000;
			public const uint SELECTED_ROW = 0xFF316AC5;
			public const uint SELECTED_ROW_TEXT = 0xFFFFFFFF;
			public const uint ALOT_EDIT_POPUP_LINES = 0xFF000000;
			/// <summary>
			/// The PPT_EXPORT shadow uses alpha 0x40 (64, a quarter of full) for its fill and 0xBB
			/// (187) for its outline. The PDF_EXPORT pair below uses opaque greys with alpha 0xFF
			/// instead.
			/// </summary>
			public const uint PPT_EXPORT_SHADOW_COLOUR = 0x40000000;
			public const uint PPT_EXPORT_SHADOW_OUTLINE_COLOUR = 0xBB000000;
			public const uint PDF_EXPORT_SHADOW_COLOUR = 0xFFC2C2C2;
			public const uint PDF_EXPORT_SHADOW_OUTLINE_COLOUR = 0xFF828282;
			public const uint PPT_EXPORT_FOOTER_TEXT_COLOUR = 0xFF000000;
			public const uint PAGE_FOOTER_TEXT_COLOUR = 0xFF000000;

			public const uint HEADER_SPLITTER_BACK = 0xFF000000;
            public const uint NEXT_PREVIOUS_BUTTON_BORDER_COLOUR = 0xFF6CAAD5;

			/// <summary>
			/// The back and text values are the same opaque 0xFF990000.
			/// </summary>
			public const uint STATUSREPORT_OVERDUESLIPPAGE_BACK = 0xFF990000;
			public const uint STATUSREPORT_OVERDUESLIPPAGE_TEXT = 0xFF990000;

			public const uint APPLICATION_DEFAULT_MILESTONE_COLOUR_ARGB = 0xFF008000;
			public const uint APPLICATION_DEFAULT_MILESTONE_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_CONTACT_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ISSUE_TEXT_COLOUR_ARGB = 0xFF000000;
		    public const uint APPLICATION_DEFAULT_MILESTONE_TEXT_BACK_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_MILESTONE_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_CONTACT_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_CONTACT_COLOUR_ARGB = 0xFFFFFF66;
			public const uint APPLICATION_DEFAULT_ISSUE_COLOUR_ARGB = 0xFFBE64FF;
			/// <summary>
			/// Alpha 0x00 makes this border fully transparent whatever its colour bytes are,
			/// whereas the other default border colours in this class are opaque black 0xFF000000.
			/// </summary>
			public const uint APPLICATION_DEFAULT_ISSUE_BORDER_COLOUR_ARGB = 0x00000000;
			public const uint APPLICATION_DEFAULT_MEETING_COLOUR_ARGB = 0xFF990000;
			public const uint APPLICATION_DEFAULT_MEETING_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_MEETING_TEXT_BACK_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_MEETING_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ACTIVITY_GROUP_COLOUR_ARGB = 0xFF000099;
			public const uint APPLICATION_DEFAULT_ACTIVITY_GROUP_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ACTIVITY_GROUP_LIGHT_TEXT_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_ACTIVITY_GROUP_DARK_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ACTION_COLOUR_ARGB = 0xFF0000FF;
			public const uint APPLICATION_DEFAULT_ACTION_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_ACTION_TEXT_BACK_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_ACTION_BORDER_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_TABLE_HEADERS_COLOUR_ARGB = 0xFFDDDDDD;
			public const uint APPLICATION_DEFAULT_PRINT_BORDER_COLOUR_ARGB = 0xFF000000;
            public const uint APPLICATION_DEFAULT_RESIZE_OUTLINE_COLOUR_ARGB = 0xFF808080;
            /// <summary>
            /// Alpha 0xBB (187 of 255) leaves this text colour slightly translucent, while the
            /// resize outline colour just above is opaque.
            /// </summary>
            public const uint APPLICATION_DEFAULT_RESIZE_OUTLINE_TEXT_COLOUR_ARGB = 0xBB000000;
            public const uint APPLICATION_DEFAULT_FORMATBUTTON_COLOUR_ARGB = 0xFF990000;
            public const uint FORMATBUTTON_TEXT = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_MENUITEM_BACKGROUND_COLOUR_ARGB = 0xFFECE9D8;

			public const uint APPLICATION_TIMELINEROW_COLOUR_ARGB = 0xFF808080;
			public const uint APPLICATION_TIMELINELABELTEXT_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_TIMELINE_EVENTTEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_TIMELINE_SCALE_BACKGROUND_COLOUR_ARGB = 0xFFDDDDDD;
			public const uint APPLICATION_TIMELINE_SCALE_TEXT_COLOUR_ARGB = 0xFF000000;
            /// <summary>
            /// Alpha 0x80 (128) lets this highlight blend roughly half and half with whatever lies
            /// beneath it. GRID_HIGHLIGHTCELL_COLOUR further down uses the same 0x80FFFF66.
            /// </summary>
            public const uint APPLICATION_TIMELINE_DATE_HIGHLIGHT = 0x80FFFF66;
            public const uint APPLICATION_TIMELINE_TODAY_SHADE_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_TIMELINE_BULLET_BOX_COLOUR_ARGB = 0xFFCCCCFF;
			public const uint APPLICATION_TIMELINE_BULLET_BOX_COLOUR_EDITMODE_ARGB = 0xFF7777FF;
			public const uint APPLICATION_TIMELINE_SCALETICK_COLOUR_ARGB = 0xFF000000;

            public const uint APPLICATION_PAGESURROUNDS_COLOUR_ARGB = 0xFF787878;
			public const uint TIMELINE_WEEKEND_SHADING = 0xFFDEDEDE;

            public const uint TIMELINE_LABEL_BACK = 0xFFFFFFFF;
			
			public const uint APPLICATION_DEFAULT_TITLE_COLOUR = 0xFFC0C0C0;
			public const uint APPLICATION_DEFAULT_TITLE_TEXT_BOX_COLOUR = 0xFFC0C0C0;
			public const uint APPLICATION_DEFAULT_TITLE_LABEL_COLOUR = 0xFFC0C0C0;

			public const uint APPLICATION_DEFAULT_STATUS_TITLE_COLOUR = 0xFFC0C0C0;
			public const uint APPLICATION_DEFAULT_STATUS_DROP_DOWN_COLOUR = 0xFFFF6600;
			public const uint APPLICATION_DEFAULT_STATUS_LABEL_COLOUR = 0xFFC0C0C0;
            public const uint APPLICATION_DEFAULT_STATUS_REPORT_SUMMARY_LABEL_COLOUR = 0xFFDDDDDD;
            public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREEN_COLOUR = 0xFF00CC00;
            
			/// <summary>
			/// Each project status fill is paired with a text colour for contrast: white text on
			/// green 0xFF00CC00 and on red 0xFFFF0000, and black text on orange 0xFFFF6600.
			/// </summary>
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREEN_TEXT_COLOUR = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_GREEN_TEXT_COLOUR = 0xFF000000;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_ORANGE_TEXT_COLOUR = 0xFF000000;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_RED_TEXT_COLOUR = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_ORANGE_COLOUR = 0xFFFF6600;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_ORANGE_TEXT_COLOUR = 0xFF000000;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_RED_COLOUR = 0xFFFF0000;
			/// <summary>
			/// The greyscale variants tell the three statuses apart by brightness alone: red
			/// becomes black (0x00 per channel), green becomes mid grey (0x7F), and orange becomes
			/// light grey (0xDF). Matching this, only GREYSCALE_RED_TEXT is white and the other two
			/// greyscale text colours are black.
			/// </summary>
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_RED_COLOUR = 0xFF000000;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_GREEN_COLOUR = 0xFF7F7F7F;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_GREYSCALE_ORANGE_COLOUR = 0xFFDFDFDF;
			public const uint APPLICATION_DEFAULT_PROJECT_STATUS_RED_TEXT_COLOUR = 0xFFFFFFFF;

			public const uint PAGE_LABEL_CONTROL_PANEL_COLOUR = 0xFFFFFFFF;

			/// <summary>
			/// These eight colours are numbered 1 to 8, matching the GREYSCALE_TEXT and GREYSCALE
			/// sets below. Keeping the numbers aligned across all three sets keeps each colour
			/// paired with its grey and its text colour.
			/// </summary>
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_1 = 0xFF000099;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_2 = 0xFFFFCC00;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_3 = 0xFF990000;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_4 = 0xFF5F5F5F;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_5 = 0xFF9999FF;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_6 = 0xFFFFFF66;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_7 = 0xFF006600;
			public const uint APPLICATION_DEFAULT_LEGEND_COLOUR_8 = 0xFFBFBFBF;

			/// <summary>
			/// The text colour for each greyscale entry follows that entry's brightness. White is
			/// used over the dark greys 1 (0x1F), 3 (0x41) and 4 (0x5F). Black is used over 2, 5,
			/// 6, 7 and 8, which are all 0x7F or lighter.
			/// </summary>
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_1 = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_2 = 0xFF000000;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_3 = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_4 = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_5 = 0xFF000000;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_6 = 0xFF000000;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_7 = 0xFF000000;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_TEXT_8 = 0xFF000000;

			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_1 = 0xFF1F1F1F;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_2 = 0xFF9F9F9F;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_3 = 0xFF414141;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_4 = 0xFF5F5F5F;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_5 = 0xFFDFDFDF;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_6 = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_7 = 0xFF7F7F7F;
			public const uint APPLICATION_DEFAULT_LEGEND_GREYSCALE_8 = 0xFFBFBFBF;

			/// <summary>
			/// A Color is not a compile-time constant, so these two are static readonly instead of
			/// const. The three-argument Color.FromArgb takes red, green and blue and sets alpha to
			/// 255, so both colours are opaque.
			/// </summary>
			public static readonly Color DIALOGUE_SUBSECTION_BACKCOLOR = Color.FromArgb(221, 231, 238);
			public static readonly Color DIALOGUE_SUBSECTION_FORECOLOR = Color.FromArgb(0, 21, 110);
			public const uint TIMELINE_LEGEND_LABEL_DEFAULT_COLOUR = 0xFF808080;
			/// <summary>
			/// Each bullet box colour here has an EDIT counterpart that differs only in its colour
			/// bytes. For example, the normal 0xFFCCCCFF becomes 0xFF7777FF, the same pair used by
			/// the timeline bullet box above.
			/// </summary>
			public const uint ACTIVITY_GROUP_DETAIL_BULLET_BOX_NORMAL_COLOUR = 0xFFCCCCFF;
			public const uint ACTIVITY_GROUP_DETAIL_BULLET_BOX_NORMAL_EDIT_COLOUR = 0xFF7777FF;
			public const uint ACTIVITY_GROUP_DETAIL_BULLET_BOX_ALTERNATING_COLOUR = 0xFFFFFF99;
			public const uint ACTIVITY_GROUP_DETAIL_BULLET_BOX_ALTERNATING_EDIT_COLOUR = 0xFFFFFF55;
			public const uint ACTIVITY_GROUP_DETAIL_COMPLETION_BACK_COLOUR = 0xFFC0C0C0;
			public const uint ACTIVITY_GROUP_STATUS_CONTROL_BACK_COLOUR = 0xFF000099;
			public const uint HEADER_BULLET_BOX_EDIT_MODE_BACK_COLOUR = 0xFFDFDFDF;

			public const uint APPLICATION_GRID_TITLE_COLOUR_ARGB = 0xFF000099;
			public const uint APPLICATION_TIMELINE_VIEW_PERIOD_BUTTON_ARGB = 0xFF000099;
			public const uint APPLICATION_TIMELINE_VIEW_PERIOD_ARROW_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_CONTACT_GRID_TITLE_COLOUR_ARGB = 0xFFFF8800;
			public const uint APPLICATION_CONTACT_GRID_TITLE_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_TIMESCALE_CALENDAR_HEADER_TEXT_COLOUR_ARGB = 0xFF000000;

            public const uint SPELLCHECK_ERRORUNDERLINE = 0xFF990000;
            public const uint SPELLCHECK_ERRORUNDERLINE_RESOLVED = 0xFF990000;

			public const uint APPLICATION_TIMESCALE_CALENDAR_HEADER_COLOUR_ARGB = 0xFF9EBEF5;
			public const uint APPLICATION_DIALOGUE_BRACKET_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_BULLETBOX_GRID_COLOUR_ARGB = 0xFF7F7F7F;
			public const uint APPLICATION_BULLETBOX_GRID_BACK_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_PROJECT_DIRECTION_HEADER_COLOUR_ARGB = 0xFF000099;
			public const uint APPLICATION_PROJECT_DIRECTION_HEADER_COLOUR_TEXT_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_TIMESCALE_CALENDAR_WEEK_LETTER_COLOUR_ARGB = 0xFF9EBEF5;
			public const uint APPLICATION_TIMESCALE_CALENDAR_TODAY_BORDER_COLOUR_ARGB = 0xFFF08080;
			public const uint APPLICATION_TIMESCALE_CALENDAR_SELECTED_COLOUR_ARGB = 0xFFFFAC06;
			public const uint APPLICATION_GRID_TITLE_TEXT_COLOUR_ARGB = 0xFFFFFFFF;
			public const uint APPLICATION_GRID_HEADER_COLOUR_ARGB = 0xFFDDDDDD;
			public const uint APPLICATION_GRID_TEXT_COLOUR_ARGB = 0xFF000000;
			public const uint APPLICATION_DEFAULT_GRID_FIRST_HIGHLIGHT_COLUMN_COLOUR = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_GRID_SECOND_HIGHLIGHT_COLUMN_COLOUR = 0xFFDDDDDD;
			public const uint APPLICATION_DEFAULT_GRID_FIRST_HIGHLIGHT_ROW_COLOUR = 0xFFFFFFFF;
			public const uint APPLICATION_DEFAULT_GRID_SECOND_HIGHLIGHT_ROW_COLOUR = 0xFFDDDDDD;
			public const uint APPLICATION_DEFAULT_LEGEND_BACK_COLOUR = 0xFFFFFFFF;

			public const uint ALOT_COMPLETE_COLOUR = 0xFFBFBFBF;
			public const uint GRID_HIGHLIGHTLINE_COLOUR = 0xFF0000FF;
			/// <summary>
			/// This is the same half-transparent 0x80FFFF66 as the timeline date highlight, so
			/// anything drawn under a highlighted cell stays visible through it.
			/// </summary>
			public const uint GRID_HIGHLIGHTCELL_COLOUR = 0x80FFFF66;
			public const uint APPLICATION_DEFAULT_OVERDUE_COLOUR = 0xFFFF0000;
			public const uint ACTIONLISTOVERTIME_WEEKEND_COLUMN_BACKCOLOUR = 0xFFC0C0C0;
			/// <summary>
			/// Alpha 0x99 (153) over a grey of 0x99 per channel makes this highlight partly
			/// see-through, unlike the opaque 0xFFC0C0C0 weekend back colour just above it.
			/// </summary>
			public const uint ACTIONLISTOVERTIME_WEEKEND_COLUMN_HIGHLIGHTCOLOUR = 0x99999999;

			public const uint STATUSREPORT_HEADER_BACK = 0xFF000099;
			public const uint STATUSREPORT_EDITABLE_BACK = 0xFFFFFFFF;
			public const uint STATUSREPORT_NONEDITABLE_BACK = 0xFFB4EBFF;
			public const uint EMAIL_LINK_COLOUR = 0xFFAA0000;
			public const uint DIALOGUE_DATE_HIGHLIGHT_COLOUR = 0xFFFFAC06;
			public const uint APPLICATION_DIALOGUE_HEADER_CAPTION_COLOUR = 0xFF003399;
		}
	}
}
