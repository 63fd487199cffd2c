/*
 * Describes how a meeting item is drawn: a filled ellipse with a border, plus a label and a date.
 * The constructor takes the font, colours and size limits from ConfigLibrary.CustomSettings, and
 * picks the font family by whether the item is on a slide. Draw calculates the layout, then paints
 * the selection box, the ellipse and, when the symbol overlaps the clip region horizontally, the
 * label and date. DrawOutline instead paints a resize preview fitted to given bounds. Clone copies
 * through the copy constructor, which adds nothing beyond the base copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalraBex.Utils.DrawItems
{
  using Trace = TalraBex.Utils.Trace.Trace;

  /// <summary>
  /// Class defining how a situational entity (e.g. Meeting, Task) is drawn.
  /// </summary>
  public class MeetingDetails : ItemDrawDetailsBase, System.ICloneable
  {
    #region Constructor methods

    /// <summary>
    /// Default constructor.
    /// </summary>
    public MeetingDetails(bool xiOnSlide) : base()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Entry: MeetingDetails.MeetingDetails()");
      // Text will be ignored, shown the general name
      mText = "Meeting";
      mMinFontSize = 6;
      // Minimum and maximum are both 6, so the font size range holds a single value, unlike the 6
      // to 60 range of the contact and milestone items.
      mMaxFontSize = 6;
      string lFontName = xiOnSlide ? ConfigLibrary.CustomSettings.Font.DefaultFontName 
                                   : ConfigLibrary.CustomSettings.Font.ApplicationFontName;
      mFont = new Font( lFontName, ConfigLibrary.CustomSettings.Font.Palette.MeetingFontSize, FontStyle.Regular);
      mTextColour = ConfigLibrary.CustomSettings.Colours.MeetingText;
      mTextBackColour = ConfigLibrary.CustomSettings.Colours.MeetingTextBack;
      mMaxTextRectangleHeight = 50;

      mBounds = new SizeF( 50, 50 );
      mSymbolFillColour = ConfigLibrary.CustomSettings.Colours.Meeting;
      mSymbolBorderColour = ConfigLibrary.CustomSettings.Colours.MeetingBorder;
      mSymbolBorderWidth = 1;
      mMinSymbolScale = 10;
      mMaxSymbolScale = 50;
      mItemShape = TalraBex.Utils.DrawItems.ItemShapes.MeetingShape;
      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Exit: MeetingDetails.MeetingDetails()");
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="xiMeetingDetails"></param>
    public MeetingDetails(MeetingDetails xiMeetingDetails) : base(xiMeetingDetails)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MeetingDetails.MeetingDetails()");
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MeetingDetails.MeetingDetails()");
    }

    #endregion

    #region Virtual method overrides
    #region ItemDrawDetailsBase overrides
    public override void Draw(Graphics g)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MeetingDetails.Draw()");
      // Saved here and restored after drawing, so the caller's Graphics keeps its own smoothing
      // and pixel offset settings.
      SmoothingMode lInitSmoothingMode = g.SmoothingMode;
      PixelOffsetMode lInitPixelOffsetMode = g.PixelOffsetMode;
      g.SmoothingMode = SmoothingMode.AntiAlias;
      g.PixelOffsetMode = PixelOffsetMode.HighQuality;

      // Layout must be calculated before SymbolBounds, mTextRectangle or the selection box are
      // used.
      CalculateLayout(g);
      if (mIsSelected) {
        DrawSelectionBox(g);
      }
      // Draw Symbol
      g.FillEllipse(new SolidBrush(mSymbolFillColour), Rectangle.Round(SymbolBounds()));
      // The fill is painted before the border. Reversing the order would cover the inner half of
      // the pen stroke.
      g.DrawEllipse(new Pen(mSymbolBorderColour, mSymbolBorderWidth), Rectangle.Round(SymbolBounds()));

      // Both the label and the date are skipped unless the symbol overlaps the clip region
      // horizontally. For example, with a clip of 100 to 300, a symbol spanning 280 to 330 passes,
      // while one spanning 310 to 360 does not.
      if ((SymbolBounds().Right >= g.ClipBounds.Left) && (SymbolBounds().Left <= g.ClipBounds.Right))
      {
        // Draw Text
        StringFormat lFormat = new StringFormat();
        lFormat.Alignment = StringAlignment.Center;
        RectangleF lClippedTextRectangle = mTextRectangle;
        // Clip 
        if (lClippedTextRectangle.Left < g.ClipBounds.Left) {
          lClippedTextRectangle.X = 0;
          lClippedTextRectangle.Width -= g.ClipBounds.Left - lClippedTextRectangle.Left;
        }
        if (lClippedTextRectangle.Right > g.ClipBounds.Right) {
          lClippedTextRectangle.Width -= lClippedTextRectangle.Right - g.ClipBounds.Right;
        }

        SolidBrush lTextBrush = new SolidBrush(mTextColour);
        g.DrawString(mText, mFont, lTextBrush, mTextRectangle, mStringFormat);
        SolidBrush lDateBrush = new SolidBrush(mDateTextColour);
        // The flag is false here, whereas DrawOutline passes true when drawing the date of the
        // resize preview.
        DrawDate(g, lDateBrush, false);
      }

      g.SmoothingMode = lInitSmoothingMode;
      g.PixelOffsetMode = lInitPixelOffsetMode;

      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MeetingDetails.Draw()");
    }

    public override void DrawOutline(Graphics g, RectangleF xiOutlineBounds)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MeetingDetails.DrawOutline()");
      // Layout is calculated first. ScaleSymbol then fits the symbol to the outline's location and
      // size, returning the polygon and the image rectangle that the preview traces.
      CalculateLayout(g);

      PointF[] lPolygonOutline;
      RectangleF lImageOutline;
      ScaleSymbol(xiOutlineBounds.Location, xiOutlineBounds.Size, out lPolygonOutline, out lImageOutline);

      Pen lOutlinePen = new Pen(new SolidBrush(ConfigLibrary.CustomSettings.Colours.ResizeOutline), 2);
      // The ellipse follows the polygon's bounding box. Ceiling rounds the image rectangle up, so
      // 10.2, 10.2, 20.1, 20.1 becomes 11, 11, 21, 21.
      g.DrawEllipse(lOutlinePen, Rectangle.Round(PolygonBounds(lPolygonOutline)));
      g.DrawRectangle(lOutlinePen, Rectangle.Ceiling(lImageOutline));
      // The date is drawn in the resize outline text colour rather than the date colour used by
      // Draw.
      DrawDate(g, new SolidBrush(ConfigLibrary.CustomSettings.Colours.ResizeOutlineText), true);

      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit : MeetingDetails.DrawOutline()");
    }
    #endregion

    #region ICloneable members
    /// <summary>
    /// Create and return a copy of this object.
    /// </summary>
    /// <returns>A new MeetingDetails object.</returns>
    public override object Clone()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MeetingDetails.Clone()");
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MeetingDetails.Clone()");
      // Goes through the copy constructor, which copies only the base state.
      return new MeetingDetails(this);
    }
    #endregion
    #endregion
  }
}
