using System;
using System.Drawing;
using TalraBex.Utils.Trace;
using TalraBex.ConfigLibrary;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace TalraBex.Utils.DrawItems
{
    ///<summary>
    ///<para>This is an Abstract base class for the item draw details</para>
    ///</summary>
    public abstract class ItemDrawDetailsBase: ICloneable
    {
        #region Fields
        protected string mText;									//Text to be displayed
        protected int mDelta;			//Days effective for
        protected bool mShowDelta;			//Should the text show the days selected
        protected eDeltaPosition mDeltaPosition;		//Should the delta be in the middle of the date selection box or at the end
        protected float mMinFontSize;							//Smallest font allowed
        protected float mMaxFontSize;							//Biggest font allowed
        protected System.Drawing.Font mFont;							//Font to draw strings in
        protected Color mTextColour;							//Colour of text
        protected Color mTextBackColour;						//Back colour of text
        protected Color mDateTextColour;						//Colour of date
        protected bool mTruncated;								//Flag Displaying whether or not title was truncated
        protected ItemShapes mItemShape;						//ItemShape object - Class defining shapes for our workflow. This has scalable symbols
        protected SizeF mBounds;								//Bounds we are constrained too
        protected PointF mPosition;								//Position we are constrained to
        protected RectangleF mTextRectangle;					//Rectangle for Text
        protected RectangleF mDateRectangle;					//Rectangle for Effective date
        protected SizeF mTextSize;								//Minimum x and y required to draw text
        protected PointF[] mSymbol;								//The scaled symbol
        protected Color mSymbolFillColour;						//Fill colour for symbol
        protected Color mSymbolBorderColour;					//Border colour for symbol
        protected float mSymbolBorderWidth;						//Border Width of symbal
        protected float mMaxSymbolScale;						//How much to scale by ?
        protected float mMinSymbolScale;						//How much to at least scale by
        protected float mMaxTextRectangleHeight;				//The maximum y size for the text rectangle
        protected StringFormat mStringFormat;					//Format for wrapping text etc...
        protected bool mIsSelected = false;					//Is the Item Selected on the canvas etc..
        protected int mMaxTextX;								//Horizontal Coordinate (canvas) where text should no longer be written
        protected int mMinTextX;								//Horizontal Coordinate (canvas) where text should start being written at
        protected bool mDrawDateText = true;					//Flag to indicate whether dates should be drawn
        protected DateTime mStartDate;
        protected DateTime mEndDate;
        protected bool mShowDates;
        protected float mDayWidth;
        private static ePrintingColouration mPrintingColouration = ePrintingColouration.Colour;

        #endregion

        //Constructor
        public ItemDrawDetailsBase()
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.ItemDrawDetailsBase()");

            mText = "Default";
            mMinFontSize = 6;								//So that we can control sizes 
            mMaxFontSize = 60;
            mFont = new Font("Arial", 10, FontStyle.Regular);
            mTextColour = CustomSettings.Colours.DefaultItemText;
            mTextBackColour = CustomSettings.Colours.DefaultItemTextBack;
            mDateTextColour = CustomSettings.Colours.DefaultItemText; ;
            mTruncated = false;
            mStringFormat = new StringFormat();
            mStringFormat.Alignment = StringAlignment.Center;
            mStringFormat.LineAlignment = StringAlignment.Near;
            // LineLimit shows only whole lines, and EllipsisWord trims at a word boundary. Draw
            // may switch the trimming to EllipsisCharacter.
            mStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            mStringFormat.Trimming = StringTrimming.EllipsisWord;
            mDateFontSize = CustomSettings.Font.Timeline.EventDateSize;
            mBounds = new SizeF(50, 50);
            mPosition = new PointF(0, 0);
            mSymbolFillColour = CustomSettings.Colours.DefaultItem;
            mSymbolBorderColour = CustomSettings.Colours.DefaultItemBorder;
            mSymbolBorderWidth = 2;
            mMaxSymbolScale = 10;
            // The minimum scale default sets no lower limit, so by default the clamp in
            // ScaleSymbol only caps the scale at the maximum.
            mMinSymbolScale = 0;
  
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.ItemDrawDetailsBase()");
        }

        /// <summary>
        /// Copy constructor. The source must have mSymbol and mItemShape set, meaning it has been
        /// laid out, or the copy throws. The date and delta settings are copied too.
        /// </summary>
        public ItemDrawDetailsBase(ItemDrawDetailsBase xiItemDrawDetailsBase)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.ItemDrawDetailsBase()");
            this.mDayWidth = xiItemDrawDetailsBase.mDayWidth;
            this.mStartDate = xiItemDrawDetailsBase.mStartDate;
            this.mDelta = xiItemDrawDetailsBase.mDelta;
            this.mShowDelta = xiItemDrawDetailsBase.mShowDelta;
            this.mDeltaPosition = xiItemDrawDetailsBase.mDeltaPosition;
            this.mDateFontSize = xiItemDrawDetailsBase.mDateFontSize;
            this.mDrawDateText = xiItemDrawDetailsBase.mDrawDateText;
            this.mDateTextColour = xiItemDrawDetailsBase.mDateTextColour;
            this.mDateRectangle = new RectangleF(xiItemDrawDetailsBase.mDateRectangle.X, xiItemDrawDetailsBase.mDateRectangle.Y,
                xiItemDrawDetailsBase.mDateRectangle.Width, xiItemDrawDetailsBase.mDateRectangle.Height);
            this.mBounds = new SizeF(xiItemDrawDetailsBase.mBounds);
            // This rebuild keeps the date parts down to milliseconds but drops sub-millisecond
            // ticks and the Kind.
            this.mEndDate = new DateTime(xiItemDrawDetailsBase.mEndDate.Year, xiItemDrawDetailsBase.mEndDate.Month, xiItemDrawDetailsBase.mEndDate.Day,
                xiItemDrawDetailsBase.mEndDate.Hour, xiItemDrawDetailsBase.mEndDate.Minute, xiItemDrawDetailsBase.mEndDate.Second, xiItemDrawDetailsBase.mEndDate.Millisecond);
            this.mFont = new Font(xiItemDrawDetailsBase.mFont.Name, xiItemDrawDetailsBase.mFont.Size, xiItemDrawDetailsBase.mFont.Style);
            this.mIsSelected = xiItemDrawDetailsBase.mIsSelected;
            this.mItemShape = new ItemShapes(xiItemDrawDetailsBase.mItemShape);
            this.mMaxFontSize = xiItemDrawDetailsBase.mMaxFontSize;
            this.mMaxSymbolScale = xiItemDrawDetailsBase.mMaxSymbolScale;
            this.mMaxTextRectangleHeight = xiItemDrawDetailsBase.mMaxTextRectangleHeight;
            this.mMaxTextX = xiItemDrawDetailsBase.mMaxTextX;
            this.mMinFontSize = xiItemDrawDetailsBase.mMinFontSize;
            this.mMinSymbolScale = xiItemDrawDetailsBase.mMinSymbolScale;
            this.mMinTextX = xiItemDrawDetailsBase.mMinTextX;
            this.mPosition = new PointF(xiItemDrawDetailsBase.mPosition.X, xiItemDrawDetailsBase.mPosition.Y);
            this.mShowDates = xiItemDrawDetailsBase.mShowDates;
            this.mStringFormat = new StringFormat(xiItemDrawDetailsBase.mStringFormat);
            // Each point is copied, so later scaling of this copy's symbol does not move the
            // source's points.
            this.mSymbol = new PointF[xiItemDrawDetailsBase.mSymbol.Length];
            for (int i = 0; i < xiItemDrawDetailsBase.mSymbol.Length; i++)
            {
                this.mSymbol[i] = new PointF(xiItemDrawDetailsBase.mSymbol[i].X, xiItemDrawDetailsBase.mSymbol[i].Y);
            }
            this.mSymbolBorderColour = Color.FromArgb(xiItemDrawDetailsBase.mSymbolBorderColour.ToArgb());
            this.mSymbolBorderWidth = xiItemDrawDetailsBase.mSymbolBorderWidth;
            this.mSymbolFillColour = Color.FromArgb(xiItemDrawDetailsBase.mSymbolFillColour.ToArgb());
            this.mText = xiItemDrawDetailsBase.mText;
            this.mTextBackColour = Color.FromArgb(xiItemDrawDetailsBase.mTextBackColour.ToArgb());
            this.mTextColour = Color.FromArgb(xiItemDrawDetailsBase.mTextColour.ToArgb());
            this.mTextRectangle = new RectangleF(xiItemDrawDetailsBase.mTextRectangle.X, xiItemDrawDetailsBase.mTextRectangle.Y,
                xiItemDrawDetailsBase.mTextRectangle.Width, xiItemDrawDetailsBase.mTextRectangle.Height);
            this.mTextSize = new SizeF(xiItemDrawDetailsBase.mTextSize);

           
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.ItemDrawDetailsBase()");
        }

        #region Properties

        public float MinFontSize
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MinFontSize");
                return mMinFontSize;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Brief, "Set the property MaxFontSize");
                mMinFontSize = value;
            }
        }


        public int Delta
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Delta");
                return mDelta;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Get the property Delta");
                mDelta = value;
            }
        }

        public bool ShowDelta
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Brief, "Get the property ShowDelta");
                return mShowDelta;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Brief, "Set the property ShowDelta");
                mShowDelta = value;
            }
        }

        public eDeltaPosition DeltaPosition
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property DeltaPosition");
                return mDeltaPosition;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property DeltaPosition");
                mDeltaPosition = value;
            }
        }

        public float MaxFontSize
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MaxFontSize");
                return mMaxFontSize;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property MaxFontSize");
                mMaxFontSize = value;
            }
        }

        public DateTime StartDate
        {
            set { mStartDate = value;}
            get { return mStartDate;}
        }

        public DateTime EndDate
        {
            get { return mEndDate;}
            set {mEndDate = value;}
        }

        public bool ShowDates
        {
            get {return mShowDates;}
            set {mShowDates = value;}
        }

        public float DayWidth
        {
            get {return mDayWidth;}
            set {mDayWidth = value;}
        }

        public Font Font
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Font");
                return mFont;
            }
            set
            {
                // A null font is ignored, so mFont is never null after construction.
                if (value != null)
                {
                    Trace.Trace.Write(eTraceLevel.Moderate, "Set the property Font");
                    mFont = value;
                }
            }
        }

        public RectangleF DateRectangle
        {
            get
            {
                return mDateRectangle;
            }
        }

        public bool IsSelected
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property IsSelected");
                return mIsSelected;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property IsSelected");
                mIsSelected = value;
            }
        }

        public string Text
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Text");
                return mText;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property Text");
                mText = value;
            }
        }

        public ItemShapes ItemShape
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property ItemShapes");
                return mItemShape;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property ItemShapes");
                mItemShape = value;
            }
        }

        public SizeF Bounds
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Bounds");
                return mBounds;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property Bounds");
                mBounds = value;
            }
        }

        public PointF Position
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Position");
                return mPosition;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property Position");
                mPosition = value;
            }
        }

        public PointF[] Symbol
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Symbol");
                return mSymbol;
            }
        }

        public Rectangle TextRectangle
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property TextRectangle");
                // Rectangle.Ceiling rounds each value up, so the text rectangle never shrinks when
                // converted to integer coordinates.
                return Rectangle.Ceiling(mTextRectangle);
            }
        }

        public bool Truncated
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property Truncated");
                return mTruncated;
            }
        }

        public Color SymbolFillColour
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property SymbolFillColour");
                return mSymbolFillColour;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property SymbolFillColour");
                mSymbolFillColour = value;
            }
        }

        public Color SymbolBorderColour
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property SymbolBorderColour");
                return mSymbolBorderColour;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property SymbolBorderColour");
                mSymbolBorderColour = value;
            }
        }

        public float SymbolBorderWidth
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property SymbolBorderWidth");
                return mSymbolBorderWidth;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Get the property SymbolBorderWidth");
                mSymbolBorderWidth = value;
            }
        }

        public Color ItemTextColour
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property TextColour");
                return mTextColour;

            }
            set
            {
                mTextColour = value;

                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property TextColour");
                
            }
        }

        public Color ItemTextBackColour
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property TextBackColour");
                return mTextBackColour;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property TextBackColour");
                mTextBackColour = value;
            }
        }

        public Color DateColour
        {
            get { return mDateTextColour;}
            set { mDateTextColour = value;}
        }

        public float MaxSymbolScale
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MaxSymbolScale");
                return mMaxSymbolScale;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property MaxSymbolScale");
                mMaxSymbolScale = value;
            }
        }

        public float MinSymbolScale
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MinSymbolScale");
                return mMinSymbolScale;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property MinSymbolScale");
                mMinSymbolScale = value;
            }
        }
        
        public float MaxTextRectangleHeight
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MaxTextRectangleHeight");
                return mMaxTextRectangleHeight;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Get the property MaxTextRectangleHeight");
                mMaxTextRectangleHeight = value;
            }
        }

        public SizeF TextSize
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property TextSize");
                return mTextSize;
            }
        }

        public int MaxTextX
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MaxTextX");
                return mMaxTextX;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property MaxTextX");
                mMaxTextX = value;
            }
        }

        public int MinTextX
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property MinTextX");
                return mMinTextX;
            }
            set
            {
                Trace.Trace.Write(eTraceLevel.Moderate, "Set the property MinTextX");
                mMinTextX = value;
            }
        }

       
        protected virtual Color TextColourFromColour(Color xiColour)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.TextColourFromColour()");
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.TextColourFromColour()");
            return Color.Black;
        }

        public Image BitmapImage()
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: DrawItemDetails.BitmapImage()");

            Image lReturn;

            if (mBounds.Width >= 1 && mBounds.Height >= 1)
            {
                // The bitmap size truncates fractional bounds. Anything under 1 in either
                // dimension falls back to a 1x1 bitmap, because Bitmap throws on a zero size.
                lReturn = new Bitmap((int)mBounds.Width, (int)mBounds.Height);
            }
            else
            {
                lReturn = new Bitmap(1, 1);
            }

            // Draw lays the item out at mPosition, so a non-zero position draws offset inside this
            // bounds-sized bitmap.
            using (Graphics lG = Graphics.FromImage(lReturn))
            {
                Draw(lG);
            }

            Trace.Trace.Write(eTraceLevel.Brief, "Exit:DrawItemDetails.BitmapImage()");

            return lReturn;
        }

        #endregion

        #region Functions
    
        public virtual void CalculateLayout(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: BaseItemDrawDetails.CalculateLayout()");

            //Get the Symbol for our item type and scale it to fit the bounding rectangle.
            //We want to maintain aspect ratio, so that items arn't floating outside there boundaries
            ScaleSymbol(mPosition, mBounds, out mSymbol, out mTextRectangle);
            //Calculate the font size for our text
            CalculateFontSize(g);

            Trace.Trace.Write(eTraceLevel.Brief, "Exit: BaseItemDrawDetails.CalculateLayout()");
        }

        //Draw the symbol for the item, its text and its date
        public virtual void Draw(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.Draw()");

            System.Drawing.Drawing2D.SmoothingMode lCurrentSmoothingMode = g.SmoothingMode;
            System.Drawing.Drawing2D.PixelOffsetMode lCurrentPixelOffsetMode = g.PixelOffsetMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            
            CalculateLayout(g);
				
			PointF lP;
			int lSymMaxX = 0;
			int lSymMaxY = 0;
			int lSymMinX = int.MaxValue;
			int lSymMinY = int.MaxValue;
				
			// Integer bounds of the scaled polygon feed the gradient brushes. The max values start
			// at 0, so a symbol lying wholly at negative coordinates gives a zero-or-less size and
			// falls through to the flat brush.
			foreach(PointF p in mSymbol)
			{	
				lP = p;
				
				if (lP.X > lSymMaxX)
					lSymMaxX = (int)Math.Ceiling(lP.X);
				
				if (lP.X < lSymMinX)
					lSymMinX = (int)Math.Floor(lP.X);
				
				if (lP.Y > lSymMaxY)
					lSymMaxY = (int)Math.Ceiling(lP.Y);
				
				if (lP.Y < lSymMinY)
					lSymMinY = (int)Math.Floor(lP.Y);
			}

            int lSymHeight = (lSymMaxY - lSymMinY);
            int lSymWidth = (lSymMaxX - lSymMinX);
            Rectangle lSymRect = new Rectangle(lSymMinX, lSymMinY, lSymWidth, lSymHeight);

            // LinearGradientBrush throws on a zero-sized rectangle, so a degenerate symbol takes
            // the flat print-brush path even in colour mode.
            if (PrintingColouration == ePrintingColouration.Colour && lSymRect.Width > 0 && lSymRect.Height > 0)
            {

                #region Item Draw
                //Draw Symbol on screen with a gradient.				
                LinearGradientBrush lLgb = new LinearGradientBrush(lSymRect, Color.FromArgb(mSymbolFillColour.A, Color.White), mSymbolFillColour, 90, false);
                // The vertical blend runs from 15% of the fill colour at the top, to 70% at 10% of
                // the height, to the full colour at the bottom, which gives a lit top edge.
                float lTopColourPercent = 0.15f;
                float lMiddleColourPercent = 0.7f;
                float lV1Pos = 0.95f;
                float lV2Pos = 1;
                float lMiddleColourPos = 0.1f;


                Blend lB = new Blend(3);
                lB.Factors = new float[3] { lTopColourPercent, lMiddleColourPercent, lV2Pos };
                lB.Positions = new float[3] { 0, lMiddleColourPos, 1 };

                lLgb.Blend = lB;

                g.FillPolygon(lLgb, mSymbol);

                Blend lB1 = new Blend(4);
                lB1.Factors = new float[4] { lTopColourPercent, (lV1Pos - lTopColourPercent) / 2 + lTopColourPercent, lV1Pos, lV2Pos };
                // The horizontal white-to-transparent highlight fades over a fraction of the width
                // equal to 10% of the height divided by the width. For example, 40 high and 80
                // wide gives 0.05. The fraction is capped at 1 so the blend positions stay inside
                // 0..1.
                float lDecay = (lMiddleColourPos * lSymHeight) / lSymWidth; //Fade to nothing at half the width of the symbol for the height of lMiddlePos% of symbol.
                if (lDecay > 1) lDecay = 1;
                lB1.Positions = new float[4] { 0, lDecay / 2, lDecay, 1 };

                Color lCShadowEnd = Color.FromArgb(0, mSymbolFillColour);
                LinearGradientBrush lShadow = new LinearGradientBrush(lSymRect, Color.FromArgb(mSymbolFillColour.A, Color.White), lCShadowEnd, 0, false);
                if (lShadow != null)
                {
                    lShadow.Blend = lB1;
                    g.FillPolygon(lShadow, mSymbol);
                }

                #endregion
            }
            else
            {
                Brush fillBrush = PrintBrushFromColour(mSymbolFillColour);
                if (fillBrush != null)
                {
                    g.FillPolygon(fillBrush, mSymbol);
                }
            }
            
            // The hatch is drawn before the border so the border outline stays on top of it.
            if (mIsSelected)
				DrawSelectionBox(g);

            g.DrawPolygon(new Pen(mSymbolBorderColour, mSymbolBorderWidth), mSymbol);
          
            #region Text Draw
            //Set up the pen and brush for writting text in
            
            //Get Text Colour
            Color lC = mTextColour;

            // AllTextBlackOnWhite takes precedence over greyscale printing. Otherwise greyscale
            // text colour comes from the fill colour through TextColourFromColour, which returns
            // black here.
            if (this.AllTextBlackOnWhite)
            {
                lC = Color.Black;
            }
            else if (PrintingColouration == ePrintingColouration.Greyscale)
            {
                lC = TextColourFromColour(mSymbolFillColour);
            }

            SolidBrush lTextBrush = new SolidBrush(lC);
		
            //Get the bounding size for this text and either the text rectangle size (fixed), OR the size needed (statisfying the defined restraints through scaling)
            //Find out were to draw the text, bounded by the text rectangle and choosing Iteritive Font sizes to fit the text in
            //If there is sufficient height but not width draw text wrapping onto a new line
            //If we are higher than allowed, switch to a smaller Font and start from there again.		
            
            SizeF lTheSize = g.MeasureString(mText, mFont, TextRectangle.Width, mStringFormat);
            
            // This call runs CalculateLayout again, which rebuilds mFont, mSymbol and
            // mTextRectangle. Draw has already called it once, so each draw does the layout twice.
            PointF lP3 = TextOffsetFromTextRectangle(g);
            lP3 = Point.Ceiling(lP3);
		    
            //Calcualte Text Initial rectangle from the top left corner of the text rectangle. Offset the origial point by the offset.
            Point lPO = new Point(((int)lP3.X + this.TextRectangle.X), ((int)lP3.Y + this.TextRectangle.Y));
            RectangleF lTextRect = new RectangleF(lPO, Size.Ceiling(lTheSize));

            //Check we arn't outside the maximum text area (unlikely, but we want to avoid text inside the second line of a two line symbol)
            if (lTextRect.Height > mTextRectangle.Height)
            {
                lTextRect.Height = mTextRectangle.Height;
                lTextRect.Y = mTextRectangle.Top;

                mStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            }

            if (AllTextBlackOnWhite)
            {
                g.FillRectangle(Brushes.White, (int)lTextRect.Left, (int)lTextRect.Top, (int)lTextRect.Width, (int)lTextRect.Height);
            }

            g.DrawString(mText, mFont, lTextBrush , lTextRect, mStringFormat);
            
            #endregion

            if (mDrawDateText)
            {
                SolidBrush dateBrush = new SolidBrush(mDateTextColour);            
                DrawDate(g, dateBrush, false);
            }

            g.SmoothingMode = lCurrentSmoothingMode;
            g.PixelOffsetMode = lCurrentPixelOffsetMode;
            
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.Draw()");
        }

        //Draw a selection Box Around the ItemDrawDetails Item
        public virtual void DrawSelectionBox(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.DrawSelectionBox()");

            // The box reaches 3 past the left, right and top of the bounds, but its height is only
            // the bounds height plus 3, so the bottom edge sits at the bounds bottom.
            PointF lP = new PointF(Position.X - 3, Position.Y - 3);
            SizeF lS = new SizeF(this.Bounds.Width + 6, this.Bounds.Height + 3);
            RectangleF lR = new RectangleF(lP, lS);
			
			//Draw a box around the canvas item to show it has been selected
            HatchBrush lHB = new HatchBrush(HatchStyle.DarkUpwardDiagonal, CustomSettings.Colours.ResizeOutline, Color.Transparent);
			Pen lPenHB = new Pen(lHB, 3);
			g.DrawRectangle(lPenHB, Rectangle.Ceiling(lR));

            Trace.Trace.Write(eTraceLevel.Brief, "Exit:  ItemDrawDetailsBase.DrawSelectionBox()");
        }

        public virtual void DrawDate(Graphics g, SolidBrush xiTextBrush, bool xiDrawDelta)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.DrawDate()");
            SmoothingMode currentSmoothingMode = g.SmoothingMode;
            PixelOffsetMode currentPixelOffsetMode = g.PixelOffsetMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            if (mShowDates)
            {
                // mDateRectangle is only set by ScaleSymbol while mShowDates is true. An item laid
                // out without dates keeps an empty rectangle and draws no date.
                if (mDateRectangle != RectangleF.Empty)
                {
                    using (Font lFont = new Font(mFont.Name, mDateFontSize, mFont.Style))
                    {

                        StringFormat lSF = new StringFormat();
                        lSF.Alignment = StringAlignment.Near;

                        // Only the ordinal day of mEndDate is shown, with no month or year.
                        // mStartDate is not used here.
                        string lDateString = DateString(this.mEndDate);

                        // A zero delta adds nothing. A positive delta gets an explicit plus sign,
                        // and a negative one keeps its own minus sign. For example, 5 gives "12th
                        // +5 days" and -3 gives "12th -3 days".
                        if (mShowDelta && mDelta != 0)
                        {
                            string lDelta = mDelta.ToString();
                            if (mDelta > 0)
                            {
                                lDelta = "+" + lDelta;
                            }

                            lDateString = string.Format("{0} {1} days", lDateString, lDelta);
                        }

                        g.DrawString(lDateString, lFont, xiTextBrush, this.mDateRectangle.Location, lSF);
                    }
                }
            }

            g.SmoothingMode = currentSmoothingMode;
            g.PixelOffsetMode = currentPixelOffsetMode;

            Trace.Trace.Write(eTraceLevel.Brief, "Exit : ItemDrawDetailsBase.DrawDate()");
        }

        public virtual float DateFontSize
        { 
            get {return mDateFontSize;}
            set {mDateFontSize = value;}
        }
        private float mDateFontSize;

        protected string DateString(DateTime xiDate)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.DateString()");
            string lDateString = xiDate.Day.ToString();

            // Days 11, 12 and 13 fall through to "th", because only 1, 21, 31, 2, 22, 3 and 23
            // take other suffixes.
            if (xiDate.Day == 1 || xiDate.Day == 21 || xiDate.Day == 31) lDateString += "st";
            else if (xiDate.Day == 2 || xiDate.Day == 22) lDateString += "nd";
            else if (xiDate.Day == 3 || xiDate.Day == 23) lDateString += "rd";
            else lDateString += "th";
            Trace.Trace.Write(eTraceLevel.Brief, "Exit : ItemDrawDetailsBase.DateString()");
            return lDateString;
        }
    
        public virtual void DrawOutline(Graphics g, RectangleF xiOutlineBounds)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.DrawOutline()");

            //Get the symbol for our item type and scale it to what fits the component rectangle
            CalculateLayout(g);

            PointF[] lSymbol;
            RectangleF lT;
            //Scale Symbol to outline, the aim is to appear as a set size box, other than where
            //the text has had to be scaled
            ScaleSymbol(xiOutlineBounds.Location, xiOutlineBounds.Size, out lSymbol, out lT);
            Pen lP = new Pen(new SolidBrush(CustomSettings.Colours.ResizeOutline), 2);

            //then draw an outline
            g.DrawPolygon(lP, lSymbol);
            g.DrawRectangle(lP, Rectangle.Ceiling(lT));

            DrawDate(g, new SolidBrush(CustomSettings.Colours.ResizeOutlineText), true);

            Trace.Trace.Write(eTraceLevel.Brief, "Exit : ItemDrawDetailsBase.DrawOutline()");
        }
		
        #region Symbol Sizing & Positioning

        //Used to force a singular symbol size, to facillitate resizing the outline
        //to the given canvas item along with the frame
        //This occurs after the scaling has taken place
        public void OverrideSymbolScale(float xiScale)
        {
            Trace.Trace.Write(eTraceLevel.Detailed, "Entry: ItemDrawDetails.OverrideSymbolScale()");

            mMaxSymbolScale = xiScale;
            mMinSymbolScale = xiScale;

            Trace.Trace.Write(eTraceLevel.Detailed, "Exit: ItemDrawDetails.OverrideSymbolScale()");
        }
        
        //Assign a new font size to items of a given type, in order that they all appear
        //the same.
        //Useful for Searching/Analysis output etc when showing the number of items
        //of a given type
        public void OverrideFontSize(float xiFontSize)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.OverrideFontSize()");
            
            mMaxFontSize = xiFontSize;
            mMinFontSize = xiFontSize;
            
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.OverrideFontSize()");
        }

        //Take a standard symbol and moves it to the top left corner of the point passed in, then scale the symbol to fit in the given size
        protected virtual void ScaleSymbol(PointF xiPosition, SizeF xiBounds, out PointF[] xbSymbol, out RectangleF xbTextRectangle)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.ScaleSymbol()");

            xbSymbol = new PointF[mItemShape.Symbol.Length];
            mItemShape.Symbol.CopyTo(xbSymbol, 0);
            xbTextRectangle = new RectangleF(mItemShape.TextRectangle.Location, Size.Ceiling(mItemShape.TextRectangle.Size));

            PointF lSymbolCenter = mItemShape.SymbolCenter; 
            // The shape's BoundingRectangle width and height are divisors here. The smaller ratio
            // keeps the aspect ratio. For example, bounds 100x50 on a 20x20 shape give min(5, 2.5)
            // = 2.5.
            float lWidthScale = (xiBounds.Width / mItemShape.BoundingRectangle.Width);
            float lHeightScale = (xiBounds.Height / mItemShape.BoundingRectangle.Height);
            float lScale = Math.Min(lWidthScale, lHeightScale);

            //Scale within the range for small, medium and large items.
            if (lScale > mMaxSymbolScale)
            {
                lScale = mMaxSymbolScale;
            }
            else if (lScale < mMinSymbolScale)
            {
                lScale = mMinSymbolScale;
            }

            lSymbolCenter.X *= lScale;
            lSymbolCenter.Y *= lScale;
            // Only X is translated, so the scaled symbol centre lands on the middle of the bounds
            // width. Y starts at the top of the bounds.
            PointF lTrans = new PointF((xiBounds.Width / 2) - lSymbolCenter.X, 0);
            float lMaxX = 0;
            float lMinX = float.MaxValue;
            float lMinY = float.MaxValue;
            float lMaxY = 0;

            for (int i = 0; i < xbSymbol.Length; i++)
            {
                xbSymbol[i].X *= lScale;
                xbSymbol[i].Y *= lScale;
                xbSymbol[i].X += lTrans.X;
                xbSymbol[i].Y += lTrans.Y;
                xbSymbol[i].X += xiPosition.X;
                xbSymbol[i].Y += xiPosition.Y;

                if (xbSymbol[i].X < lMinX)
                {
                    lMinX = xbSymbol[i].X;
                }

                if (xbSymbol[i].X > lMaxX)
                {
                    lMaxX = xbSymbol[i].X;
                }

                if (xbSymbol[i].Y < lMinY)
                {
                    lMinY = xbSymbol[i].Y;
                }

                if (xbSymbol[i].Y > lMaxY)
                {
                    lMaxY = xbSymbol[i].Y;
                }

            }

            float lSymbolWidth = lMaxX - lMinX;
            lMaxX = 0;

            //Scale and translate text rectangle to exist inside the second half of the symbol
            xbTextRectangle.X = (int)Math.Ceiling(lScale * xbTextRectangle.X);
            xbTextRectangle.Y = (int)Math.Ceiling(lScale * xbTextRectangle.Y);
            xbTextRectangle.Width = (int)Math.Ceiling(lScale * xbTextRectangle.Width);
            xbTextRectangle.Height = (int)Math.Ceiling(lScale * xbTextRectangle.Height);
           
            // This overwrites the scaled X and Width from the lines above. The text rectangle
            // always spans the full bounds width and keeps only the scaled Y.
            xbTextRectangle.X = 0;
            xbTextRectangle.Width = (int)Math.Ceiling(xiBounds.Width);
            // The height is the smaller of mMaxTextRectangleHeight and the room left below the
            // text top. When mMaxTextRectangleHeight is left at 0, the height is 0.
            xbTextRectangle.Height = (int)Math.Ceiling(Math.Min(mMaxTextRectangleHeight, (xiBounds.Height - xbTextRectangle.Y)));

            //Make their position relative to the element outline
            xbTextRectangle.X += (int)Math.Ceiling(xiPosition.X);
            xbTextRectangle.Y += (int)Math.Ceiling(xiPosition.Y);

            // With dates shown, the symbol shifts left by a third of half the width. For example,
            // with bounds 90 wide it moves 14.85 to free space on the right. The date rectangle
            // starts 3 past the new rightmost point and ends at the top of the text.
            if (mShowDates)
            {
                for (int lI = 0; lI < xbSymbol.Length; lI++)
                {
                    xbSymbol[lI].X -= (float)(xiBounds.Width / 2 * 0.33f);

                    if (xbSymbol[lI].X > lMaxX)
                    {
                        lMaxX = xbSymbol[lI].X;
                    }
                }

                // mDateRectangle is set as a side effect even when this is called from DrawOutline
                // with outline bounds, so the last caller decides where DrawDate writes.
                mDateRectangle = new RectangleF(lMaxX + 3, xiPosition.Y, xiBounds.Width - lMaxX + xiPosition.X + 3, xbTextRectangle.Top - xiPosition.Y);
            }

            // Clips the text rectangle to mMinTextX, but only when it straddles that coordinate. A
            // rectangle lying wholly to one side is left unchanged.
            if (xbTextRectangle.X < mMinTextX && xbTextRectangle.Width + xbTextRectangle.X > mMinTextX)
            {
                xbTextRectangle.Width -= mMinTextX - xbTextRectangle.X;
                xbTextRectangle.X = mMinTextX;
            }

            // The same straddle rule applies to mMaxTextX. Because both fields default to 0, the
            // clipping only has an effect once a caller sets them.
            if (xbTextRectangle.X + xbTextRectangle.Width > mMaxTextX && xbTextRectangle.X < mMaxTextX)
            {
                xbTextRectangle.Width = mMaxTextX - xbTextRectangle.X;
            }
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.ScaleSymbol()");
        }

        #endregion

        //Taking into account string rectangle type factors, calcualte how big the Font should be
        protected void CalculateFontSize(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "ItemDrawDetailsBase.CalculateFontSize()");
            
			SizeF lImageSize;
            System.Drawing.Font lF;
			float lFontSize;				
			bool lFitsBounds = false;
            // An empty mText gives one empty word, which always fits. mText must not be null,
            // because Split would throw.
            string[] lWords = mText.Split(' ');

            // The starting size is capped by the text rectangle height in the font's own units.
            // For example, a 14-high rectangle with a max of 60 starts at 14, and the result is
            // then raised to at least mMinFontSize.
            lFontSize = Math.Min(mMaxFontSize, this.mTextRectangle.Height);
            lFontSize = Math.Max(lFontSize, this.mMinFontSize);

            Trace.Trace.Write(eTraceLevel.Moderate, "To determine how big the Font should be cycle though Font sizes until either the text fits or the minimum size has been reached (in CalculateFontSize)");

			// Steps down one point at a time until the wrapped text fits the rectangle height and
			// no single word is wider than the rectangle. At mMinFontSize it stops and accepts the
			// overflow, so the loop always ends.
			do
			{
				lF = new Font(mFont.Name, lFontSize, mFont.Style, mFont.Unit);
				
				lImageSize = g.MeasureString(mText, lF, (int)mTextRectangle.Width, mStringFormat);
					
				if (lImageSize.Height <= mTextRectangle.Height)
				{
                    lFitsBounds = true;

                    //but if width then means we ought to check if each word fits (as there can be word wrapping)
                    foreach (string lW in lWords)
                    {
                        // Each word is measured against twice the rectangle width so that GDI+
                        // does not wrap it. A word wider than the rectangle would otherwise be
                        // broken mid-word, which is what forces a smaller font here.
                        SizeF lSizeOneWord = g.MeasureString(lW, lF, (int)(2 * mTextRectangle.Width));

                        if (lSizeOneWord.Width > mTextRectangle.Width)
                        {
                            Trace.Trace.Write(eTraceLevel.Moderate, "The text will fit in the allotted area but with word wrapping, so try a smaller font if possible (in CalculateFontSize)");
                            lFitsBounds = false;
                        }
                    }
				}

				if (!lFitsBounds)
				{
					// Reaching this point means even the minimum size does not fit. lFitsBounds is
					// forced true so the loop ends, and the clipped text is trimmed by
					// mStringFormat when drawn.
					if ((lFontSize - 1) < mMinFontSize)
                    {
                        Trace.Trace.Write(eTraceLevel.Moderate,"The text will not fit in the allotted area so set it to the min font size (in CalculateFontSize)");
                        //We arn't ever going to be able to show the text in the area we have been assigned.
                        //Use cutoff's
				        lFontSize = mMinFontSize;
				        lF = new Font(mFont.Name , lFontSize, mFont.Style, mFont.Unit);
				        lImageSize = g.MeasureString(mText,lF, (int)mTextRectangle.Width);
				        lFitsBounds = true;
                    }
                    else
                    {
                        //Try a smaller Font
						lFontSize -=1;
                    }
				}
				
			}while (!lFitsBounds);

			// The chosen size replaces mFont, so the next CalculateLayout starts from this font's
			// name, style and unit. mTextSize is measured with it, and TextOffsetFromTextRectangle
			// centres the text using that size.
			mFont = new Font(mFont.Name, lFontSize, mFont.Style, mFont.Unit);
            mTextSize = g.MeasureString(mText, mFont, (int)mTextRectangle.Width);

            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.CalculateFontSize()");
        }

        #region Symbol Stuff

        public RectangleF SymbolBounds()
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.SymbolBounds()");
            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.SymbolBounds()");
            return ItemDrawDetailsBase.PolygonBounds(mSymbol);
        }

        public static RectangleF PolygonBounds(PointF[] xiPolygon)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.PolygonBounds()");

            RectangleF lR = RectangleF.Empty;

            if ((xiPolygon != null) && (xiPolygon.Length > 0))
            {
                float lMinX = xiPolygon[0].X;
                float lMaxX = xiPolygon[0].X;
                float lMinY = xiPolygon[0].Y;
                float lMaxY = xiPolygon[0].Y; ;

                // Min and max start from the first point, so the else-if checks cannot miss an
                // extreme. A null or empty polygon gives RectangleF.Empty.
                foreach (PointF lP in xiPolygon)
                {
                    if (lP.X < lMinX)
                    {
                        lMinX = lP.X;
                    }
                    else if (lP.X > lMaxX)
                    {
                        lMaxX = lP.X;
                    }

                    if (lP.Y < lMinY)
                    {
                        lMinY = lP.Y;
                    }
                    else if (lP.Y > lMaxY)
                    {
                        lMaxY = lP.Y;
                    }
                }

                lR = new RectangleF(lMinX, lMinY, lMaxX - lMinX, lMaxY - lMinY);
            }

            Trace.Trace.Write(eTraceLevel.Brief, "Exit: ItemDrawDetailsBase.PolygonBounds()");
            return lR;
        }

        #endregion

        //Calculates what the offset should be in the canvas for the start of a string with context to the given text rectangle
        //The strings calculated are the top and directly above the left most characters
        public PointF TextOffsetFromTextRectangle(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.TextOffsetFromTextRectangle()");

            // Recalc the layout to get the updated text sizes
            CalculateLayout(g);

            PointF lReturn = new PointF(0, 0);

            switch (mStringFormat.Alignment)
            {
                case StringAlignment.Center:
                    // This uses mTextSize, which is measured without mStringFormat, so the offset
                    // can differ from the formatted size measured in Draw. Near alignment leaves
                    // the offset at 0.
                    lReturn.X = (mTextRectangle.Width - mTextSize.Width) / 2;
                    break;
                case StringAlignment.Far:
                    lReturn.X = (mTextRectangle.Width - mTextSize.Width);
                    break;
            }

            switch (mStringFormat.LineAlignment)
            {
                case StringAlignment.Center:
                    // Floor and then minus 1 moves vertically centred text up by about one pixel.
                    lReturn.Y = (float)(Math.Floor((double)((mTextRectangle.Height - mTextSize.Height) / 2)) - 1);
                    //A Near line alignment means there will be space at the bottom of our text rectangle
                    break;
                case StringAlignment.Far:
                    lReturn.Y = (mTextRectangle.Height - mTextSize.Height);
                    break;
            }

            Trace.Trace.Write(eTraceLevel.Brief, "Exit : ItemDrawDetailsBase.TextOffsetFromTextRectangle()");
            return lReturn;
        }

        public PointF TextOffset(Graphics g)
        {
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.TextOffset()");
            PointF lT = TextOffsetFromTextRectangle(g);
            lT.X = lT.X + mTextRectangle.X;
            lT.Y = lT.Y + mTextRectangle.Y;
            Trace.Trace.Write(eTraceLevel.Brief, "Entry: ItemDrawDetailsBase.TextOffset()");
            return lT;
        }

        /// <summary>
        /// Flag to indicate whether the date of the event should be drawn (defaults to true)
        /// </summary>
        public bool DrawDateText
        {
            get
            {
                return mDrawDateText;
            }
            set
            {
                this.mDrawDateText = value;
            }
        }

        /// <summary>
        /// Based on our current colouration setting, return a brush for filling the
        /// symbol. By default it returns a solid colour based on the input parameter
        /// </summary>
        /// <param name="xiColour">Teh colour to use to create our brush</param>
        /// <returns>A Brush based on the Colouration setting, defaults to a solidcolour</returns>
        protected virtual Brush PrintBrushFromColour(Color xiColour)
        {
            return new SolidBrush(xiColour);
        }

        /// <summary>
        /// The Printing Colouration setting to be used
        /// </summary>
        static public ePrintingColouration PrintingColouration
        {
            get
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Get the property PrintingColouration");
                return ItemDrawDetailsBase.mPrintingColouration;
            }
            // This is a static setting, so changing it affects how every item draws, including
            // items drawn by other threads.
            set
            {
                Trace.Trace.Write(eTraceLevel.Detailed, "Set the property PrintingColouration");
                ItemDrawDetailsBase.mPrintingColouration = value;
            }
        }

        protected virtual bool AllTextBlackOnWhite
        {
            get { return false; }
        }


        public abstract object Clone();
        #endregion

    }

}
