/*
 * Describes how a contact item is drawn. The constructor sets the label, a 6 to 60 font range, a
 * 50 by 50 starting size and the contact shape, and loads an enabled and a disabled icon from
 * resources embedded in the executing assembly. Draw paints the selection box when selected, then
 * one of the two icons depending on Enabled, then the label when the symbol overlaps the clip
 * region horizontally. Clone goes through the copy constructor, which reuses the source's icon
 * bitmaps instead of loading new ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace TalraBex.Utils.DrawItems
{
  using Trace = TalraBex.Utils.Trace.Trace;

  /// <summary>
  /// Class defining how a situational entity (e.g. Meeting, Task) is drawn.
  /// </summary>
  public class ContactDetails : ItemDrawDetailsBase, System.ICloneable, IImageBasedDetails
  {
    private Image mImage;
    private Image mDisabledImage;
    private bool mEnabled = true;

    #region Constructor methods
    /// <summary>
    /// Default constructor.
    /// </summary>
    public ContactDetails(bool xiOnSlide) : base()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Entry: ContactDetails.ContactDetails()");
      // Text will be ignored, shown the general name
      mText = "Contact";
      mMinFontSize = 6;
      mMaxFontSize = 60;
      // The font family depends on whether the item is on a slide, but the size always comes from
      // the palette's meeting font size.
      string lFontName = xiOnSlide ? ConfigLibrary.CustomSettings.Font.DefaultFontName 
                                   : ConfigLibrary.CustomSettings.Font.ApplicationFontName;
      mFont = new Font(lFontName, ConfigLibrary.CustomSettings.Font.Palette.MeetingFontSize, FontStyle.Regular);

      mBounds = new SizeF(50, 50);
      mItemShape = TalraBex.Utils.DrawItems.ItemShapes.ContactShape;

      Assembly lAssembly = Assembly.GetExecutingAssembly();
      // The resource names must match resources embedded in this assembly, or no stream is found
      // for the bitmap. Each instance built this way loads its own pair of icons.
      mImage = new Bitmap(lAssembly.GetManifestResourceStream("TalraBex.Utils.DrawItems.Icons.Contact.png"));
      mDisabledImage = new Bitmap(lAssembly.GetManifestResourceStream("TalraBex.Utils.DrawItems.Icons.Contactdisabled.png"));


      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Exit: ContactDetails.ContactDetails()");
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="xiContactDetails"></param>
    public ContactDetails(ContactDetails xiContactDetails) : base(xiContactDetails)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: ContactDetails.ContactDetails()");
      // With a null source, the fields keep their declared defaults: no images, and Enabled is
      // true.
      if (xiContactDetails != null) {
        // Only the references are copied, so the clone and the source draw the same Bitmap
        // objects, and disposing one's image affects the other.
        mImage = xiContactDetails.mImage;
        mDisabledImage = xiContactDetails.mDisabledImage;
        mEnabled = xiContactDetails.mEnabled;
      }
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: ContactDetails.ContactDetails()");
    }

    #endregion

    #region Accessors
    /// <summary>
    /// Chooses which of the two icons Draw paints. It defaults to true and carries over to copies.
    /// </summary>
    public bool Enabled
    {
      get { return mEnabled; }
      set { mEnabled = value; }
    }
    #endregion

    #region Virtual method overrides
    #region ItemDrawDetailsBase overrides
    public override void Draw(Graphics g)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MeetingDetails.Draw()");
      // The caller's modes are saved so they can be restored at the end, leaving the Graphics as
      // it was passed in.
      SmoothingMode lInitSmoothingMode = g.SmoothingMode;
      PixelOffsetMode lInitPixelOffsetMode = g.PixelOffsetMode;
      g.SmoothingMode = SmoothingMode.AntiAlias;
      g.PixelOffsetMode = PixelOffsetMode.HighQuality;

      // Layout is calculated before the selection box, SymbolBounds or mTextRectangle are used.
      CalculateLayout(g);
      if (mIsSelected) {
        DrawSelectionBox(g);
      }
      // Draw Symbol
      Rectangle lPictureRect = Rectangle.Round(SymbolBounds());
      // DrawImage scales the chosen icon to fill SymbolBounds, rounded to whole pixels.
      if (mEnabled) {
        g.DrawImage(mImage, lPictureRect);
      }
      else {
        g.DrawImage(mDisabledImage, lPictureRect);
      }

      // The label is drawn only when the symbol overlaps the clip region horizontally. For
      // example, with a clip of 100 to 300, a symbol spanning 80 to 130 passes, while one spanning
      // 20 to 60 is skipped.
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
      }

      g.SmoothingMode = lInitSmoothingMode;
      g.PixelOffsetMode = lInitPixelOffsetMode;

      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MeetingDetails.Draw()");
    }
    #endregion

    #region ICloneable members
    /// <summary>
    /// Create and return a copy of this object.
    /// </summary>
    /// <returns>A new ContactDetails object.</returns>
    public override object Clone()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: ContactDetails.Clone()");
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: ContactDetails.Clone()");
      // Goes through the copy constructor, so Enabled and the shared icons carry over along with
      // the base state.
      return new ContactDetails(this);
    }
    #endregion
    #endregion
  }
}
