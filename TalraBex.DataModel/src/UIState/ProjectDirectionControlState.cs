using System;
using System.Collections.Generic;
using System.Collections;
using TalraBex.Common;
using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;
using TalraBex.ConfigLibrary;
using System.Xml.Serialization;
using System.Drawing;

namespace TalraBex.DataModel.UIState
{

    /// <summary>
    /// A class representing the control state for a project directions page 
    /// within a charter  
    /// </summary>
    [Serializable]
    [XmlType("ProjectDirectionControlState")]
    public class ProjectDirectionControlState : ControlState
    {
      #region Fields

        /// <summary>
        /// A kay which identifies whether boozballs should be draw with
        /// the bullets
        /// </summary>
        protected bool mShowBoozballs = true;
        /// <summary>
        /// A key which identifies whether grid lines should be drawn
        /// </summary>
        protected bool mShowGridLines = false;
        /// <summary>
        /// A key which identifies whether a summary page should be shown
        /// </summary>
        protected bool mShowSummaryPage = true;
        /// <summary>
        /// A hash of the fonts of the various page titles
        /// </summary>
        protected Hashtable mTitleFonts = new Hashtable();
        /// <summary>
        /// A hash of the fonts of the various pages
        /// </summary>
        private Hashtable mPageFonts = new Hashtable();
        /// <summary>
        /// The bullet types which should be shown on the summary page
        /// </summary>
        protected eBulletType[] mSummaryPageContent = { eBulletType.ProjectObjective,
                                                        eBulletType.Deliverable,
                                                        eBulletType.SuccessMetric };
        /// <summary>
        /// The project direction pages to be displayed, given in the order they
        /// should be displayed
        /// </summary>
        protected readonly eBulletType[] mIndividualPages = { eBulletType.ProjectObjective,
                                                      eBulletType.KeyIssue,
                                                      eBulletType.Deliverable,
                                                      eBulletType.SuccessMetric,
                                                      eBulletType.Budget,
                                                      eBulletType.FreeText,
                                                      eBulletType.Scope};
      
      #endregion

      #region Methods
        /// <summary>
        /// Constructor passing in the control to use the state for
        /// This contructor is used when constructing
        /// PageDirectionControlState's for use on a Charter's Project Direction
        /// page
        /// 
        /// </summary>
        /// <param name="xiControlType">The type of the control we are
        /// creating a state for</param>
        public ProjectDirectionControlState(eControlType xiControlType)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.ProjectDirectionControlState()");
            this.mControlType = xiControlType;
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.ProjectDirectionControlState()");
        }
      #endregion


      #region Properties
        /// <summary>
        /// A property indicating whether to show boozballs or not
        /// Get and Set available
        /// </summary>
        public bool ShowBoozballs
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property ShowBoozballs");
                return mShowBoozballs;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property ShowBoozballs");
                bool tempShowBoozballs = this.mShowBoozballs;
                this.mShowBoozballs = value;
                // The previous value is captured before assignment so listeners receive both old
                // and new values, and the event fires even when the value is unchanged.
                this.ChangeEventFire("ShowBoozBalls", tempShowBoozballs, this.mShowBoozballs);
            }
        }
        /// <summary>
        /// A property indicating whether to show grid lines or not
        /// Get and Set available
        /// </summary>
        public bool ShowGridLines
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property ShowGridLines");
                return mShowGridLines;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property ShowGridLines");
                bool tempShowBoozballs = this.mShowGridLines;
                this.mShowGridLines = value;
                this.ChangeEventFire("ShowGridLines", tempShowBoozballs, this.mShowGridLines);
            }
        }

        /// <summary>
        /// A property indicating whether to show a summary page or not
        /// Get and Set available
        /// </summary>
        public bool ShowSummaryPage
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property ShowSummaryPage");
                return mShowSummaryPage;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property ShowSummaryPage");
                bool tempShowSummaryPage = this.mShowSummaryPage;
                this.mShowSummaryPage = value;
                this.ChangeEventFire("ShowSummaryPage", tempShowSummaryPage, this.mShowSummaryPage);
            }
        }
        /// <summary>
        /// The bullet types which should be shown on the summary page
        /// Get and Set available
        /// </summary>
        public eBulletType[] SummaryPageContent
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property SummaryPageContent");
                return mSummaryPageContent;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property SummaryPageContent");
                //we need to remove duplicates but counts for scope
                int actualArrayLength = value.Length;
                //if value contains scope, add extra space to handle scope ins and scope outs later
                if (Array.IndexOf(value, eBulletType.Scope) != -1)
                {
                    // Scope is later split into the ScopeIn and ScopeOut bullet types, so it takes
                    // two of the three summary slots. For example Objective plus Scope counts as
                    // 3.
                    actualArrayLength++;
                }
                //It's stored in tree return a maximum of 3 content types
                System.Diagnostics.Debug.Assert(actualArrayLength <= 3
                    , "More than " + 3 + " categories have been set for the summary page on the control state");
                //If no content should be shown on the summary page
                //we should not be using this control state but throw an assert and
                System.Diagnostics.Debug.Assert(actualArrayLength > 0, "Zero categories we set for the summary page on the control state");
                //create an ArrayList from hear to remove duplicates and return an
                //array

               ArrayList localSelectedCategories = new ArrayList();
               
                // Keeps the first occurrence of each type in its original order, so {Deliverable,
                // Objective, Deliverable} becomes {Deliverable, Objective}. The length checks
                // above run on the list before duplicates are removed.
                for (int x = 0; x < value.Length ; x++)
                {
                    eBulletType cat = value[x];
                    if (localSelectedCategories.Contains(cat) == false)
                    {
                        localSelectedCategories.Add(cat);
                    }
                }
                // ArrayList.ToArray with the element type returns a typed array, so the cast
                // succeeds and never yields null.
                eBulletType[] newSummaryPageContent = localSelectedCategories.ToArray(typeof(eBulletType)) as eBulletType[];

                eBulletType[] tempSummaryPageContent = this.mSummaryPageContent;
                this.mSummaryPageContent = newSummaryPageContent;
                this.ChangeEventFire("SummaryPageContent", tempSummaryPageContent, this.mSummaryPageContent);
            }
        }

        /// <summary>
        /// A hash of the fonts of the page titles
        /// </summary>
        public Hashtable TitleFonts
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property TitleFonts");
                return mTitleFonts;
            }
            set
            {
                Trace.Write(eTraceLevel.Get, "Set the property TitleFonts");
                Hashtable tempTitleFonts = mTitleFonts;
                mTitleFonts = value;
                // The table reference is replaced rather than copied, so later edits made through
                // the passed in table affect this state without raising a change event.
                ChangeEventFire("TitleFonts", tempTitleFonts, mTitleFonts);
            }
        }
       
        /// <summary>
        /// A hash of the fonts of the pages
        /// </summary>
        public Hashtable PageFonts
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property PageFonts");
                return mPageFonts;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property PageFonts");
                Hashtable tempPageFonts = mPageFonts;
                mPageFonts = value;
                ChangeEventFire("PageFonts", tempPageFonts, mPageFonts);
            }
        }

      #endregion

        #region Methods
        /// <summary>
        /// idenifty the number of pages that will be drawn based upon the inclusion of all
        /// categories, indicated by the <see cref="TalraBex.DataModel.Objects.eBulletType"/> items
        /// in mIndividualPages, and the inclusion of the summary page, indicated by mShowSummaryPage
        /// </summary>
        /// <returns>the number of pages that will be drawn</returns>
        public int NumberOfPages()
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.NumberOfPages()");
            
            int numberOfPages = 0;
            //if we want a summary page then we need the ammount of categories that are not displayed
            //individually plus the number of categories that are going to be displayed on the summary page
            if (mShowSummaryPage)
            {
                // The summary page replaces the categories it shows. With 7 individual categories
                // and the default 3 summary categories this gives 7 - 3 + 1 = 5 pages. It assumes
                // every summary category is also one of the individual pages.
                numberOfPages = mIndividualPages.Length - mSummaryPageContent.Length + 1;
            }
            else
            {
                numberOfPages = mIndividualPages.Length;
            }

            Trace.Write(eTraceLevel.MethodEntry, "Exit: ProjectDirectionControlState.NumberOfPages()");
            return numberOfPages;
        }

        /// <summary>
        /// Returns the invarient base ordered contents of the charter pages, given the bullet types
        /// that may exist on (potential) summary pages or individual pages.
        /// </summary>
        public eBulletType[] IndividualPages
        {
            get
            {
                return mIndividualPages;
            }
        }

        /// <summary>
        /// Get the font for the title of a page, falling back to the default
        /// header font when none has been set for the page's category.
        /// </summary>
        /// <param name="xiPageNumber">The page number of the page we want the style of title for</param>
        /// <returns>The font to draw the page title with</returns>
        public Font TitleFontToDisplay(int xiPageNumber)
        {
            // The font table is keyed by the bullet type of the page, not the page number, so
            // pages sharing a type share a font. The summary page looks up the Summary key.
            Font titleFontToDisplay = mTitleFonts[PageType(xiPageNumber)] as Font;
            if (titleFontToDisplay == null)
            {
                // A new Font is built on every call when no font is stored; it is not cached in
                // the table.
                titleFontToDisplay = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.ProjectDirectionHeaderFontSize, TalraBex.Common.FontHelper.Style(CustomSettings.Font.DefaultFontName, FontStyle.Regular));
            }
            return titleFontToDisplay;
        }

        /// <summary>
        /// Get the font for the content of a page, falling back to the default
        /// font when none has been set for the page's category.
        /// </summary>
        /// <param name="xiPageNumber">The page number of the page we want the font for</param>
        /// <returns>The font to draw the page content with</returns>
        public Font FontToDisplay(int xiPageNumber)
        {
            Font fontToDisplay = mPageFonts[PageType(xiPageNumber)] as Font;
            if (fontToDisplay == null)
            {
                fontToDisplay = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.ProjectDirectionFontSize, TalraBex.Common.FontHelper.Style(CustomSettings.Font.DefaultFontName, FontStyle.Regular));
            }
            return fontToDisplay;
        }
 
        /// <summary>
        /// This function should be used to translate a page number into the Bullet Type that
        /// should be displayed on that page
        /// </summary>
        /// <param name="xiPageNumber">the page that we are going to display</param>
        /// <returns>The BulletType which should be displayed on the page</returns>
        public eBulletType PageType(int xiPageNumber)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.BulletsTypeToDisplay()");
            // Null is returned for page numbers below 1 or past the last page.
            eBulletType pageTypeToReturn = eBulletType.Null;

            //validate the input parameters
            if (xiPageNumber > 0)
            {
                //Check for and handle the summary page
                if (mShowSummaryPage && xiPageNumber == 1)
                {
                    pageTypeToReturn = eBulletType.Summary;
                }
                else if (mShowSummaryPage)
                {
                    // Individual page order is kept, with the categories already shown on the
                    // summary page left out.
                    ArrayList nonSummaryPageCategories = new ArrayList(mIndividualPages);
                    foreach (eBulletType summaryCat in mSummaryPageContent)
                    {
                        nonSummaryPageCategories.Remove(summaryCat);
                    }
                    // Page 1 is the summary, so page 2 maps to the first remaining category. For
                    // example with the default settings page 2 is KeyIssue and page 3 is Budget.
                    int arrayPosToReturn = xiPageNumber - 2;
                    if (nonSummaryPageCategories.Count > arrayPosToReturn && arrayPosToReturn >= 0)
                    {
                        pageTypeToReturn = (eBulletType)nonSummaryPageCategories[arrayPosToReturn];
                    }
                }
                else /*no summary page*/ //get the values directly out of the array
                {
                    if ( xiPageNumber > 0 && xiPageNumber <= mIndividualPages.Length)
                    {
                        // Page numbers are 1 based, so page 1 maps to index 0.
                        pageTypeToReturn = mIndividualPages[xiPageNumber - 1];
                    }
                }
            }
            Trace.Write(eTraceLevel.MethodEntry, "Exit: ProjectDirectionControlState.BulletsTypeToDisplay()");
            return pageTypeToReturn;
        }
        /// <summary>
        /// Returns the bullet type the should be displayed on the page num
        /// </summary>
        /// <param name="xiPageNumber">The page num the bullet type will be displayed on</param>
        /// <returns>The bullet type to be displayed</returns>
        public eBulletType[] BulletTypesToDisplay(int xiPageNumber)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.BulletTypesToDisplay()");
            
            eBulletType[] typesToDisplay = { PageType(xiPageNumber) };

            if (typesToDisplay[0] == eBulletType.Summary)
            {
                // This returns the stored summary array itself. When Scope is present a new array
                // is built below, so the stored array is not altered.
                typesToDisplay = mSummaryPageContent;
            }

            int numScopeIndex = Array.IndexOf(typesToDisplay, eBulletType.Scope); 
            //test for the existance of the scope bullet type and
            //subsitute for the in and out scope bullet types which cause the
            //scope quadrant to come out properly and split the scope automatically
            if (numScopeIndex != -1)
            {
                // Scope is replaced in place by ScopeIn then ScopeOut, so the array grows by one
                // and everything after Scope moves along by one. For example {Objective, Scope,
                // Budget} becomes {Objective, ScopeIn, ScopeOut, Budget}.
                eBulletType[] NewTypesToDisplay = new eBulletType[typesToDisplay.Length + 1];
                Array.Copy(typesToDisplay, 0, NewTypesToDisplay, 0, numScopeIndex);
                Array.Copy(typesToDisplay, numScopeIndex + 1, NewTypesToDisplay, numScopeIndex + 2, typesToDisplay.Length - numScopeIndex-1);
                NewTypesToDisplay[numScopeIndex] = eBulletType.ScopeIn;
                NewTypesToDisplay[numScopeIndex + 1] = eBulletType.ScopeOut;
                typesToDisplay = NewTypesToDisplay;
            }
       
            Trace.Write(eTraceLevel.MethodEntry, "Entry: ProjectDirectionControlState.BulletTypesToDisplay()");
            return typesToDisplay;
        }
        #endregion Methods
    }
}
