using System.Drawing ;

using TalraBex.Utils.Trace;

namespace TalraBex.Utils.DrawItems
{
  /// <summary>
  /// Contains information about the activity item shape.
  /// </summary>
  public class ItemShapes
  {

    #region Fields

    /// <summary>
    /// Holds an array of points (all relative to a 0 to 1 coordinate system).
    /// </summary>
    protected PointF[] mSymbol ;

    /// <summary>
    /// The center of the symbol.\n(relative to a 0 to 1 coordinate system).
    /// </summary>
    protected PointF mSymbolCenter ;

    /// <summary>
    /// The positioning rectangle for text draw.\n(relative to a 0 to 1 coordinate system).
    /// </summary>
    protected RectangleF mTextRectangle ; 

    /// <summary>
    /// The bounding rectangle, used for object selection.\n(relative to a 0 to 1 coordinate system).
    /// </summary>
    protected RectangleF mBoundingRectangle ;


    #endregion


    #region Construction and Destruction

    
    /// <summary>
    /// Default constructor.
    /// </summary>
    public ItemShapes()
    {

      Trace.Trace.Write(eTraceLevel.Brief,"Entry: ItemShapes.ItemShapes");

      Trace.Trace.Write(eTraceLevel.Brief,"Exit: ItemShapes.ItemShapes");

    }//End of Constructor




    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="xiItemShape">The item's shape symbol and information.</param>
    public ItemShapes(ItemShapes xiItemShape)
    {

      Trace.Trace.Write(eTraceLevel.Brief,"Entry: ItemShapes.ItemShapes()");
  
      //Copy the symbol
      mSymbol = new PointF[xiItemShape.Symbol.Length] ;

      // Each point is rebuilt into the new array, so later changes to either shape's point array
      // never reach the other. A null source or a null Symbol throws here.
      for (int v_count=0 ; v_count < xiItemShape.Symbol.Length ; v_count++)
      {
        //Copy the symbol
        mSymbol[v_count] = new PointF(xiItemShape.Symbol[v_count].X,xiItemShape.Symbol[v_count].Y) ;
      }

      //Copy the point
      mSymbolCenter = new PointF(xiItemShape.SymbolCenter.X,xiItemShape.SymbolCenter.Y) ;

      //Copy the rectangle
      mTextRectangle = new RectangleF(xiItemShape.TextRectangle.X, xiItemShape.TextRectangle.Y,
                                      xiItemShape.TextRectangle.Width, xiItemShape.TextRectangle.Height) ;

      //Copy the rectangle
      mBoundingRectangle = new RectangleF(xiItemShape.BoundingRectangle.X, xiItemShape.BoundingRectangle.Y,
                                          xiItemShape.BoundingRectangle.Width, xiItemShape.BoundingRectangle.Height) ;

      Trace.Trace.Write(eTraceLevel.Brief,"Exit: ItemShapes.ItemShapes()");

    }//End of Constructor




    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="xiSymbol">The symbol for this shape.</param>
    /// <param name="xiSymbolCenter">The center of the symbol for this shape.</param>
    /// <param name="xiTextRectangle">The positioning rectangle for the text.</param>
    /// <param name="xiBoundingRectangle">The bounding rectangle for this shape.</param>
    public ItemShapes(PointF[] xiSymbol, PointF xiSymbolCenter,  RectangleF xiTextRectangle,  RectangleF xiBoundingRectangle)
    {

      Trace.Trace.Write(eTraceLevel.Brief,"Entry: ItemShapes.ItemShapes()");
  
      // The caller's array is kept by reference, not copied; editing it afterwards changes this
      // shape too. Use the copy constructor when an independent shape is needed.
      mSymbol = xiSymbol ;

      mSymbolCenter = xiSymbolCenter ;

      mTextRectangle = xiTextRectangle ;

      mBoundingRectangle = xiBoundingRectangle ;

      Trace.Trace.Write(eTraceLevel.Brief,"Exit: ItemShapes.ItemShapes()");

    }//End of Constructor

    #endregion


    #region Public Properties



    /// <summary>
    /// The Symbol property.
    /// </summary>
    public PointF[] Symbol
    {

      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property Symbol") ;
        // The stored array itself is returned, so a caller writing to its elements alters this
        // shape. The static shape properties build a fresh instance on every get, so editing one
        // of those never affects the next.
        return mSymbol ;
      }
    }




    /// <summary>
    /// The SymbolCenter property.
    /// </summary>
    public PointF SymbolCenter
    {

      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property SymbolCenter") ;
        return mSymbolCenter ;
      }
    }



    /// <summary>
    /// The TextRectangle property.
    /// </summary>
    public RectangleF TextRectangle
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property TextRectangle") ;

        return mTextRectangle ;

      }//End of Get property Accessor

    }//End of Property TextRectangle






    public RectangleF BoundingRectangle
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property BoundingRectangle") ;
  
        return mBoundingRectangle ;

      }//End of Get property Accessor

    }//End of Property BoundingRectangle



    #endregion

    #region Public Static Properties


    /// <summary>
    /// Static Property that returns the Shape required to generate an Activity Box (Wider Hexagon) 
    /// </summary>
    public static ItemShapes ActivityGroupShape
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property ActivityGroupShape") ;


        //Start is at the top left, going around clockwise
        PointF[] v_Symbol ;
        // The five points run clockwise from the top left: straight along the top to 0.75, out to
        // a point at (1, 0.5), and back in. The text rectangle ends at x = 0.05 + 0.65 = 0.70,
        // which keeps text clear of the pointed end that starts at 0.75.
        v_Symbol = new PointF[5] ;  //5 is number of points in shape for 5 sided polygon.

        v_Symbol[0] = new PointF(0,0) ;
        v_Symbol[1] = new PointF(0.75F,0) ;
        v_Symbol[2] = new PointF(1,0.5F) ;
        v_Symbol[3] = new PointF(0.75F,1) ;
        v_Symbol[4] = new PointF(0,1) ;
   
        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.50F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0.05F,0.05F,0.65F,0.90F) ;

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F,0F,1,1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }





    
    /// <summary>
    /// Static Property that returns the Shape required to generate a Milestone Symbol 
    /// </summary>
    public static ItemShapes MilestoneShape
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property MilestoneShape") ;


        PointF[] v_Symbol ;
        v_Symbol = new PointF[3] ;

        // A triangle pointing up that fills only the top half (y 0 to 0.5); its centre at (0.5,
        // 0.25) is the middle of that half, and the text band takes y 0.70 to 1.0 below it.
        v_Symbol[0] = new PointF(0.5F,0) ;
        v_Symbol[1] = new PointF(0.79F,0.5F) ;
        v_Symbol[2] = new PointF(0.21F,0.5F) ;
   
        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.25F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F,0.70F,1,0.30F) ;

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F,0F,1,1) ;


        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }



    /// <summary>
    /// Static Property that returns the Shape required to generate a Milestone Symbol 
    /// </summary>
    public static ItemShapes MilestoneSymbol
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property MilestoneSymbol") ;


        PointF[] v_Symbol ;
        v_Symbol = new PointF[3] ;

        // A triangle pointing up that fills most of the unit square; y runs from 0.1 to 0.9, so
        // the centre at (0.5, 0.5) is the middle of that span.
        v_Symbol[0] = new PointF(0.5F,0.1F) ;
        v_Symbol[1] = new PointF(0.04F,0.9F) ;
        v_Symbol[2] = new PointF(0.96F,0.9F) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.5F) ;

        RectangleF  v_TextRectangle ;
        // The zero-size text rectangle gives this symbol no text area.
        v_TextRectangle = new RectangleF(0F,0F,0,0) ;

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F,0F,1,1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }





    /// <summary>
    /// Static Property that returns the Shape required to generate a Meeting Symbol 
    /// </summary>
    public static ItemShapes MeetingShape
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property MeetingShape") ;


        //Rectangle symbol, flag height of 1/2
        PointF[] v_Symbol ;
        // The flag is half the height (y 0 to 0.5) and half the width (x 0.25 to 0.75); the centre
        // (0.5, 0.25) is its midpoint. The gap from 0.5 to 0.7 separates the flag from the text
        // band.
        v_Symbol = new PointF[4] ;

        v_Symbol[0] = new PointF(0.25F, 0.00F) ;
        v_Symbol[1] = new PointF(0.75F, 0.00F) ;
        v_Symbol[2] = new PointF(0.75F, 0.50F) ;
        v_Symbol[3] = new PointF(0.25F, 0.50F) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.25F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }




    /// <summary>
    /// Static Property that returns the Shape required to generate a Contact Symbol
    /// </summary>
    public static ItemShapes ContactShape
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property ContactShape") ;


        //Rectangle symbol, flag height of 70%
        PointF[] v_Symbol ;
        v_Symbol = new PointF[4] ;

        // The flag is 70% high, so its bottom edge at y = 0.70 meets the top of the text band
        // exactly, and the centre y of 0.35 is half of 0.70.
        v_Symbol[0] = new PointF(0.15F, 0.00F) ;
        v_Symbol[1] = new PointF(0.85F, 0.00F) ;
        v_Symbol[2] = new PointF(0.85F, 0.70F) ;
        v_Symbol[3] = new PointF(0.15F, 0.70F) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.35F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }




    /// <summary>
    /// Static Property that returns the Shape required to generate an Issue Symbol
    /// </summary>
    public static ItemShapes IssueShape
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property IssueShape") ;


        //Rectangle symbol, flag height of 70%
        PointF[] v_Symbol ;
        v_Symbol = new PointF[4] ;

        // These values are the same as ContactShape's; the two outlines match.
        v_Symbol[0] = new PointF(0.15F, 0.00F) ;
        v_Symbol[1] = new PointF(0.85F, 0.00F) ;
        v_Symbol[2] = new PointF(0.85F, 0.70F) ;
        v_Symbol[3] = new PointF(0.15F, 0.70F) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.35F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }



    /// <summary>
    /// Static Property that returns the Shape required to generate a Meeting Symbol 
    /// </summary>
    public static ItemShapes MeetingSymbol
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property MeetingSymbol") ;


        //Square symbol
        PointF[] v_Symbol ;
        // An 80% square inset by 0.10 on every side, centred at (0.5, 0.5). The text band (y 0.70
        // to 1.0) overlaps the square's lower part.
        v_Symbol = new PointF[4] ;

        v_Symbol[0] = new PointF(0.10f, 0.10f);
        v_Symbol[1] = new PointF(0.90f, 0.10f);
        v_Symbol[2] = new PointF(0.90f, 0.90f);
        v_Symbol[3] = new PointF(0.10f, 0.90f);

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50F,0.50F) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;


        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }



    /// <summary>
    /// Static Property that returns the Shape required to generate a Action Shape.
    /// </summary>
    public static ItemShapes ActionShape
    {
      get
      {
        // This getter writes the MeetingShape name to the trace, so its trace lines look like
        // MeetingShape's.
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property MeetingShape") ;

        //Rectangle symbol, flag height of 1/2
        PointF[] v_Symbol ;
        v_Symbol = new PointF[4] ;

        // These values are the same as MeetingShape's.
        v_Symbol[0] = new PointF(0.25f, 0.00f) ;
        v_Symbol[1] = new PointF(0.75f, 0.00f) ;
        v_Symbol[2] = new PointF(0.75f, 0.50f) ;
        v_Symbol[3] = new PointF(0.25f, 0.50f) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50f,0.25f) ;

        RectangleF  v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF  v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }





    
    /// <summary>
    /// Static Property that returns the Shape required to generate a Action Symbol 
    /// </summary>
    public static ItemShapes ActionSymbol
    {
      get
      {
        Trace.Trace.Write(eTraceLevel.Detailed,"Get the property ActionSymbol") ;


        PointF[] v_Symbol ;
        v_Symbol = new PointF[4] ;

        // These values are the same as MeetingSymbol's.
        v_Symbol[0] = new PointF(0.10f, 0.10f) ;
        v_Symbol[1] = new PointF(0.90f, 0.10f) ;
        v_Symbol[2] = new PointF(0.90f, 0.90f) ;
        v_Symbol[3] = new PointF(0.10f, 0.90f) ;

        PointF v_SymbolCenter ;
        v_SymbolCenter = new PointF(0.50f,0.50f) ;

        RectangleF v_TextRectangle ;
        v_TextRectangle = new RectangleF(0F, 0.70F, 1F, 0.30F) ;   //Text to bottom 30% of object.

        RectangleF v_BoundingRectangle ;
        v_BoundingRectangle = new RectangleF(0F, 0F, 1, 1) ;

        return  new ItemShapes(v_Symbol, v_SymbolCenter, v_TextRectangle,  v_BoundingRectangle) ;

      }

    }



    #endregion     // Public Static Properties


  }//End of Class ItemShapes

}//End of namespace DrawItems
