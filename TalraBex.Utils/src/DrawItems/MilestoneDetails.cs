/*
 * Describes how a milestone item is drawn. The constructor sets the label, a 6 to 60 font range,
 * milestone colours from ConfigLibrary.CustomSettings, symbol scale limits of 10 to 50, a 50 by 50
 * starting size and the milestone shape. Draw is not overridden here, so painting uses the
 * inherited ItemDrawDetailsBase implementation with these settings. Clone copies through the copy
 * constructor, which adds nothing beyond the base copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalraBex.Utils.DrawItems
{
  using Trace = TalraBex.Utils.Trace.Trace;

  /// <summary>
  /// Class defining how a milestone is drawn.
  /// </summary>
  public class MilestoneDetails : ItemDrawDetailsBase, System.ICloneable
  {
    #region Constructor methods

    /// <summary>
    /// Default constructor.
    /// </summary>
    public MilestoneDetails(bool xiOnSlide) : base()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Entry: MilestoneDetails.MilestoneDetails()");
      // Text will be ignored, shown the general name
      mText = "Milestone";
      mMinFontSize = 6;
      mMaxFontSize = 60;
      // Slide items use the default font family and all others use the application font.
      string lFontName = xiOnSlide ? ConfigLibrary.CustomSettings.Font.DefaultFontName
                                   : ConfigLibrary.CustomSettings.Font.ApplicationFontName;

      // The size comes from the palette's meeting font size, the same entry the contact and
      // meeting items use.
      mFont = new Font( lFontName, ConfigLibrary.CustomSettings.Font.Palette.MeetingFontSize, FontStyle.Regular);
      mTextColour = ConfigLibrary.CustomSettings.Colours.MilestoneText;
      mTextBackColour = ConfigLibrary.CustomSettings.Colours.MilestoneTextBack;
      mMaxTextRectangleHeight = 50;

      mBounds = new SizeF( 50, 50 );
      mSymbolFillColour = ConfigLibrary.CustomSettings.Colours.Milestone;
      mSymbolBorderColour = ConfigLibrary.CustomSettings.Colours.MilestoneBorder;
      mSymbolBorderWidth = 1;
      mMinSymbolScale = 10;
      mMaxSymbolScale = 50;
      mItemShape = TalraBex.Utils.DrawItems.ItemShapes.MilestoneShape;
      Trace.Write(Utils.Trace.eTraceLevel.Detailed, "Exit: MilestoneDetails.MilestoneDetails()");
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="xiMilestoneDetails"></param>
    public MilestoneDetails(MilestoneDetails xiMilestoneDetails) : base(xiMilestoneDetails)
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MilestoneDetails.MilestoneDetails()");
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MilestoneDetails.MilestoneDetails()");
    }

    #endregion

    #region ICloneable members
    /// <summary>
    /// Create and return a copy of this object.
    /// </summary>
    /// <returns>A new MilestoneDetails object.</returns>
    public override object Clone()
    {
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Entry: MilestoneDetails.Clone()");
      Trace.Write(Utils.Trace.eTraceLevel.Brief, "Exit: MilestoneDetails.Clone()");
      // Goes through the copy constructor, so only base state is carried over.
      return new MilestoneDetails(this);
    }
    #endregion

  }
}
