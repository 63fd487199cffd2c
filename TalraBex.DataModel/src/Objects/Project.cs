/*
 * Holds one whole project in memory and moves it to and from XML. The project owns the top-level
 * collections (activity groups, timeline rows, bullets, contacts, issues and status reports) plus
 * one root collection per data object type. Most setters report changes through ChangeEventFire,
 * and many also push their value into shared static caches in CustomSettings, DateFormat or
 * StringCache, so those caches hold whatever the project that set them last put there. Load
 * deserializes, rebuilds cross-object links by id in InitialiseAfterXmlLoad, applies version
 * fixups and makes sure a contact exists; Save stamps the product version before writing. Child
 * date changes keep the single project-process activity group spanning the project's dates, and
 * per-view UI state is created on demand and stored as binary blobs inside the XML.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;

using TalraBex.Common;
using TalraBex.Common.Exceptions;
using TalraBex.Language;
using TalraBex.Utils.Trace;

using TalraBex.ConfigLibrary;

using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.Root;
using TalraBex.DataModel.Filters;
using TalraBex.DataModel.UIState;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// Root data object of a project. Members whose read-only form differs implement IProjectRO
	/// explicitly, so code holding the interface gets read-only collection types while code holding
	/// a Project gets the editable ones.
	/// </summary>
	public class Project : ProjectDataObjectBase, TalraBex.DataModel.Objects.ReadOnly.IProjectRO
    {
        /// <summary>
        /// Chains to the Guid-taking constructor with Guid.Empty, then clears the static Event and
        /// ActivityGroup instance counters again after that constructor has run.
        /// </summary>
        public Project() : this(System.Guid.Empty)
        {
            Event.mInstanceCount = 0;
            ActivityGroup.mInstanceCount = 0;
        }

        #region Fields

        /// <summary>
        /// Version string meaning that no version is recorded. FileVersion starts at this value,
        /// and FileMajorMinorVersion returns it for anything it cannot split into major and minor
        /// parts. These statics are not readonly, so assigning them changes the meaning for every
        /// project.
        /// </summary>
        public static string NoVersion = "0.0.0";

        // The first version of the software is 1.0.0
        // The second version of the software is 1.1.0 for the added View States on load of the file
        // The third version of the software is 1.2.0 for the added Grid and Print States on load of the file
        private string mFileVersion = NoVersion;

        /// <summary>
        /// Major.minor strings in the same form that FileMajorMinorVersion produces, for comparing
        /// against a loaded file's version.
        /// </summary>
        public static string OnePointZero = "1.0";
        public static string OnePointOne = "1.1";
        public static string OnePointTwo = "1.2";

        /// <summary>
        /// Static, so the relationship cache exposed through RelationshipCache is one table shared
        /// by every Project instance rather than one per project.
        /// </summary>
        protected static HybridDictionary mRelationshipCache;
        [NonSerialized]
        protected static ObjectCreatedEventHandler mOnObjectCreated;

        private string mTitle;
        private eStatus mStatus;
        private ePerformance mPerformance;
        private eColour mStatusColour;
        private int mCompletion;
        private DateTime mStartDate;
        private DateTime mEndDate;
        private DateTime mModifiedDate;
        private DateTime mCreationDate;
        private string mProjectFontName;
        private bool mUseProjectCustomFontForProjectFontName;
        private bool mUseProjectCustomFontForDefaultEventFont;
        private bool mUseProjectCustomFontForDefaultIssueFont;

        private string mPowerpointTemplateFile;
        private string mPowerpointTemplateFileDisplayName;

        /// <summary>
        /// Per-instance map from object type to root collection. It stays null until the first
        /// RootCollectionFromType call builds it by reflection, and later calls reuse it.
        /// </summary>
        private HybridDictionary mRootCollectionTypeCache;
        ActivityGroupCollection mActivityGroups;
        TimelineRowCollection mTimelineRows;
        BulletCollection mBullets;
        ContactCollection mContacts;
        IssueCollection mIssues;
        StatusReportCollection mStatusReports;
        TalraBexNameValueCollection mItemNamesCollection;
        byte[] mReplacementLogoBytes;
        int mDateLocale;
        string mCustomFontName = null;

        TalraBexFont mDefaultEventFont;
        Color mDefaultEventColour;

        TalraBexFont mDefaultIssueFont;
        Color mDefaultIssueColour;

        DateTime mWeekOneDate;

        bool mWorkMondays;
        bool mWorkTuesdays;
        bool mWorkWednesdays;
        bool mWorkThursdays;
        bool mWorkFridays;
        bool mWorkSaturdays;
        bool mWorkSundays;
        string[] mDeletedItemEntryIDs;
        DateTime mLastStatusReportDate = DateFormat.GlobalMinDate;
        /// <summary>
        /// Starts at GlobalMinDate, which ChildObjectDatesChanged reads as "no first date seen yet"
        /// while the project-process group is still set to timeline dates.
        /// </summary>
        DateTime mFirstEventDate = DateFormat.GlobalMinDate;
        /// <summary>
        /// While true, ChildObjectDatesChanged waits for two distinct child dates, sets the
        /// project-process group to span them and then clears this flag. While false, it widens or
        /// narrows the group directly.
        /// </summary>
        bool mPPActivityGroupSetToTimelineDates;

        bool mSetOutlookLabelPropertyOnExport;
        Color mProjectTitleColour = Color.Empty;
        TalraBexFont mProjectTitleFont;
        bool mUseProjectCustomFontForTitleFont;
        Color mProjectCustomFontColour = Color.Empty;
        TalraBex.Common.PerformanceGraphics.ePerformanceImageType mPerformanceImageType = TalraBex.Common.PerformanceGraphics.ePerformanceImageType.Speedometer;
        bool mPerformanceImageTypeSet = false;
        /// <summary>
        /// These colour settings are ARGB ints. Their setters treat 0 as unset and push only
        /// non-zero values into the matching CustomSettings.Colours cache.
        /// </summary>
        int mActivityGroupLabelRow;
        int mDefaultNewAGColour;
        int mMeetingColour;
        int mMilestoneColour;
        int mTitleRowBG;
        int mLegendRowBG;
        int mTimelineScaleBG;
        int mViewRowTitleBG;
        int mActionColour;
        int mGridHeader;
        int mPrintBorderColour;
        int mObjAndScopeColumnHeader;
        int mObjAndScopeBorder;
        int mAGGroupBulletBox;
        int mAGGroupBulletBoxAlt;
        int mAGLegendColour1;
        int mAGLegendColour2;
        int mAGLegendColour3;
        int mAGLegendColour4;
        int mAGLegendColour5;
        int mAGLegendColour6;
        int mAGLegendColour7;
        int mAGLegendColour8;

        /// <summary>
        /// One root collection per data object type, created in the constructor and never replaced.
        /// RootCollectionFromType finds them through their RootCollectionAttribute.
        /// </summary>
        private ActivityGroupRootCollection mActivityGroupsRoot;
        private SubActivityGroupRootCollection mSubActivityGroupsRoot;
        private ContactRootCollection mContactsRoot;
        private IssueRootCollection mIssuesRoot;
        private ActionPointRootCollection mActionPointsRoot;
        private EventRootCollection mEventsRoot;
        private BulletRootCollection mBulletsRoot;
        private TimelineRowRootCollection mTimelineRowsRoot;
        private StatusReportRootCollection mStatusReportsRoot;

        /// <summary>
        /// Keyed by eViewType. ViewState(eViewType) fills it on demand, and the two byte[]
        /// serialisable properties persist it.
        /// </summary>
        private ListDictionary mViewStates;

        /// <summary>
        /// Cached result of LastWorkingDayInWeek, valid only while mResetLastWorkingDay is false.
        /// Every work-day setter and the first-day setter set that flag to force a recomputation.
        /// </summary>
        private DayOfWeek mLastWorkingDayInWeek;
        private bool mResetLastWorkingDay;
        private DayOfWeek mFirstDayInWorkingWeek = System.DayOfWeek.Monday;

        // Report and Page Label stuff
        private long mLastModifiedTime;
        private bool mPageLabelHideSortByOnPrint = false;
        private long mFileSize;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds an empty project. Every root and top-level collection is created here, so none of
        /// them is null after construction; title, dates and colours keep their type defaults until
        /// they are set or loaded.
        /// </summary>
        public Project(Guid xiGuid) : base(xiGuid)
		{
			Trace.Write(eTraceLevel.Verbose, "Entering Project() Constructor");
			// Clears project-specific values in the process-wide CustomSettings singleton.
			// Constructing any Project does this, including the instance XmlSerializer creates
			// through the parameterless constructor during Load, so it wipes whatever the
			// previously active project left there.
			TalraBex.ConfigLibrary.CustomSettings.Instance.ClearProjectSpecifics();
			mActivityGroupsRoot = new ActivityGroupRootCollection();
			mSubActivityGroupsRoot = new SubActivityGroupRootCollection();
			mContactsRoot = new ContactRootCollection();
			mIssuesRoot = new IssueRootCollection();
			mActionPointsRoot = new ActionPointRootCollection();
			mEventsRoot = new EventRootCollection();
			mBulletsRoot = new BulletRootCollection();
			mTimelineRowsRoot = new TimelineRowRootCollection();
			mStatusReportsRoot = new StatusReportRootCollection();

			// Sort-order upkeep is switched on only for timeline rows and bullets among the
			// top-level collections.
			mTimelineRows = new TimelineRowCollection(eRelationship.TimelineRowHasParent, this);
			mTimelineRows.MaintainItemSortOrders = true;
			mActivityGroups = new ActivityGroupCollection(eRelationship.ActivityGroupHasParent, this);

			mStatusReports = new StatusReportCollection(eRelationship.StatusReportHasProject, this);
			mItemNamesCollection = new TalraBexNameValueCollection();
			mContacts = new ContactCollection(eRelationship.ContactHasProject, this);

			mIssues = new IssueCollection(eRelationship.IssueHasProject, this);

			mPerformance = ePerformance.None;
			mBullets = new BulletCollection(eRelationship.BulletHasParent, this);
			mBullets.MaintainItemSortOrders = true;

			mDefaultEventColour = Color.Empty;
			// Both default fonts start as the configured default font name at the default bullet
			// size, so the font setters below find a non-null previous font on a freshly built
			// project.
			mDefaultEventFont = new TalraBexFont(new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.DefaultBulletFontSize));

			mDefaultIssueColour = Color.Empty;
			mDefaultIssueFont = new TalraBexFont(new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.DefaultBulletFontSize));

			// Assigned through the property rather than the field, so the DateFormat caches are
			// reset for the current culture's LCID from the start.
			DateLocale = CultureInfo.CurrentCulture.LCID;
			mViewStates = new ListDictionary();
			mPerformance = ePerformance.None;
			mSetOutlookLabelPropertyOnExport = true;
			// Resets the static counters that InitialiseAfterXmlLoad increments once per activity
			// group and once per event, so counting starts from zero for each new project.
			Event.mInstanceCount = 0;
			ActivityGroup.mInstanceCount = 0;
			Trace.Write(eTraceLevel.Verbose, "Exiting Project() Constructor");
        }

        #endregion Constructor

        #region Data members

        public long LastModifiedTime
		{
			get{return mLastModifiedTime;}
			set{mLastModifiedTime = value;}
		}

        /// <summary>
        /// Overrides the base hook so the base class reads and writes the static
        /// mRelationshipCache. Setting it on one project replaces it for all projects.
        /// </summary>
        protected override HybridDictionary RelationshipCache
		{
			get{return mRelationshipCache;}
			set{mRelationshipCache = value;}
		}

        public string Title
         {
			get {return mTitle;}
			// Like most setters here, this one captures the old value, assigns the new one, then
			// reports the name, old value and new value through ChangeEventFire. No equality check
			// is made, so assigning the same value still fires.
			set {string oldValue = mTitle; mTitle = value; ChangeEventFire("Title", oldValue, value); }
        }

        public string FileVersion
        {
            get { return mFileVersion; }
            set { mFileVersion = value; }
        }

        /// <summary>
        /// Keeps only the first two dot-separated parts, so "1.2.0" gives "1.2". "1" has fewer than
        /// two parts and "0.0.0" is NoVersion itself, so both return NoVersion.
        /// </summary>
        public string FileMajorMinorVersion
        {
            get {
                string[] split = this.mFileVersion.Split(".".ToCharArray());

                if (split.Length < 2 || this.mFileVersion == NoVersion)
                {
                    return NoVersion;
                }
                else
                {
                    return split[0] + "." + split[1];
                }
            }
        }

        public eStatus Status
        {
            get {return mStatus;}
            set {eStatus oldValue = mStatus; mStatus = value; ChangeEventFire("Status", oldValue, value); }
        }

        public ePerformance Performance
        {
            get {return mPerformance;}
            set {ePerformance oldValue = mPerformance; mPerformance = value; ChangeEventFire("Performance", oldValue, value); }
        }

        public eColour StatusColour
        {
            get {return mStatusColour;}
            set {eColour oldValue = mStatusColour; mStatusColour = value; ChangeEventFire("StatusColour", oldValue, value); }
        }

        public int Completion
        {
            get {return mCompletion;}
            set {int oldValue = mCompletion; mCompletion = value; ChangeEventFire("Completion", oldValue, value); }
        }

        public DateTime StartDate
        {
            get {return mStartDate;}
            // Also resets the shared DateFormat.WeekOneDate to 1 January of the new start year,
            // overwriting any value set through WeekOneDate. A custom week-one date survives only
            // if WeekOneDate is set after StartDate.
            set {DateTime oldValue = mStartDate; mStartDate = value; DateFormat.WeekOneDate = new DateTime(value.Year, 1, 1); ChangeEventFire("StartDate", oldValue, value); }
        }

        public DateTime EndDate
        {
            get {return mEndDate;}
            set {DateTime oldValue = mEndDate; mEndDate = value; ChangeEventFire("EndDate", oldValue, value); }
        }

        public DateTime CreationDate
        {
            get {return mCreationDate;}
            set {DateTime oldValue = mCreationDate; mCreationDate = value; ChangeEventFire("CreationDate", oldValue, value); }
        }

        public DateTime ModifiedDate
        {
            get { return mModifiedDate; }
            set { DateTime oldValue = mModifiedDate; mModifiedDate = value; ChangeEventFire("ModifiedDate", oldValue, value); }
        }

        [XmlIgnore]
        public Font ProjectTitleFont
        {
            // Returns a freshly created default title font when the custom-font flag is set or no
            // title font is stored; otherwise it returns the stored font.
            get
            {
                Font font;
                if (this.mUseProjectCustomFontForTitleFont || this.mProjectTitleFont == null)
                {
                    font = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.Header.TitleSize);
                }
                else
                {
                    font = (this.mProjectTitleFont != null) ? this.mProjectTitleFont.Font : null;
                }

                return font;
            }

            set
            {
                // The flag is computed from the font held before this assignment. Replacing a
                // missing font sets it true, so the getter keeps returning the default title font;
                // replacing an existing font clears it.
                this.mUseProjectCustomFontForTitleFont = (this.mProjectTitleFont == null);
                Font fontOld = null;
                if (this.mProjectTitleFont != null)
                {
                    fontOld = this.mProjectTitleFont.Font;
                }

                this.mProjectTitleFont = new TalraBexFont(value);
                ChangeEventFire("ProjectTitleFont", fontOld, value);
            }
        }

        /// <summary>
        /// XML form of the title font, since ProjectTitleFont is XmlIgnore. It reads and writes the
        /// stored font without touching the custom-font flag and without raising a change event.
        /// </summary>
        public TalraBexFont TalraBexTitleFont
        {
            get { return this.mProjectTitleFont; }
            set {
                this.mProjectTitleFont = value;
            }
        }

        /// <summary>
        /// Persisted with the project. After loading, it decides whether ProjectTitleFont returns
        /// the stored font or the default one.
        /// </summary>
        public bool UseProjectCustomFontForTitleFont
        {
            get { return this.mUseProjectCustomFontForTitleFont; }
            set { this.mUseProjectCustomFontForTitleFont = value; }
        }


        /// <summary>
        /// The stored colour with no default substitution; it is Color.Empty when unset. The value
        /// is persisted through ProjectCustomFontColourArgb.
        /// </summary>
        [XmlIgnore]
        public Color ProjectCustomFontColour
        {
            get { return this.mProjectCustomFontColour;}
        }

        /// <summary>
        /// XmlIgnore wrapper over ProjectCustomFontColourArgb. It applies the same 0-means-Empty
        /// conversion and then raises a change event with the old and new Color values, which the
        /// plain ARGB setter does not do.
        /// </summary>
        [XmlIgnore]
        public int ProjectCustomFontColourArgbFireEvent
        {
            get { return this.ProjectCustomFontColourArgb; }
            set {
                Color oldValue = this.mProjectCustomFontColour;
                this.ProjectCustomFontColourArgb = value;
                ChangeEventFire("ProjectCustomFontColour", oldValue, this.mProjectCustomFontColour);
            }
        }

        public int ProjectCustomFontColourArgb
        {
            get { return this.mProjectCustomFontColour.ToArgb(); }
            set {
                // Color.Empty.ToArgb() is 0, so 0 is stored as Color.Empty instead of
                // Color.FromArgb(0). The two compare unequal as Color values even though both give
                // 0 from ToArgb.
                if (value == Color.Empty.ToArgb())
                {
                    this.mProjectCustomFontColour = Color.Empty;
                }
                else
                {
                    this.mProjectCustomFontColour = Color.FromArgb(value);
                }
            }
        }

        [XmlIgnore]
        public Color ProjectTitleColour
        {
            get
            {
                // Unset is tested by ARGB value. Both Color.Empty and a transparent black read
                // back from ProjectTitleColourArgb count as unset and yield the configured default
                // item text colour.
                if (this.mProjectTitleColour.ToArgb() == Color.Empty.ToArgb())
                {
                    return TalraBex.ConfigLibrary.CustomSettings.Colours.DefaultItemText;
                }
                else
                {
                    return this.mProjectTitleColour;
                }
            }

            set
            {
                // Compares against the effective colour from the getter, not the raw field.
                // Assigning the default text colour to a project with no title colour therefore
                // does nothing: the field stays empty and no event fires.
                if (value != this.ProjectTitleColour)
                {
                    Color oldValue = mProjectTitleColour;
                    this.mProjectTitleColour = value;
                    ChangeEventFire("ProjectTitleColour", oldValue, value);
                }
            }
        }


        /// <summary>
        /// Persisted form of the title colour. The setter raises no event and stores Color.FromArgb
        /// even for 0, which the getter above still treats as unset.
        /// </summary>
        public int ProjectTitleColourArgb
        {
            get {return this.mProjectTitleColour.ToArgb();}
            set {this.mProjectTitleColour = Color.FromArgb(value);}
        }

        public ActivityGroupCollection ActivityGroups
		{
			get{return mActivityGroups;}
		}

		/// <summary>
		/// Protected counterparts of the public collection properties. Each is tagged with the same
		/// eRelationship value its collection was constructed with, and each has a setter that the
		/// public property lacks.
		/// </summary>
		[RelationshipAttribute(eRelationship.ActivityGroupHasParent, false)]
		protected ActivityGroupCollection ActivityGroupsInternal
		{
			get{return mActivityGroups;}
			set{mActivityGroups = value;}
		}

		public TimelineRowCollection TimelineRows
		{
			get{return mTimelineRows;}
		}

		[RelationshipAttribute(eRelationship.TimelineRowHasParent, false)]
		protected TimelineRowCollection TimelineRowsInternal
		{
			get{return mTimelineRows;}
			set{mTimelineRows = value;}
		}

		[RelationshipAttribute(eRelationship.BulletHasParent, false)]
		protected BulletCollection BulletsInternal
		{
			get{return mBullets;}
			set{mBullets = value;}
		}

        public BulletCollection Bullets
        {get{return mBullets;}}

		public ContactCollection Contacts
		{
			get {return mContacts;}
		}

        public IssueCollection Issues
        {get{return mIssues;}}

        public StatusReportCollection StatusReports
        {get{return mStatusReports;}}

        [XmlIgnore]
        public Contact DefaultContact
        {
            get
            {
                // The default contact is simply the first contact in the collection, or null when
                // there are none. InitialiseAfterXmlLoad uses it as the fallback responsible
                // contact, so contact order decides which one is used.
                if (mContacts.Count > 0)
                {
                    return mContacts[0];
                }
                else
                {
                    return null;
                }
            }
        }

		[RelationshipAttribute(eRelationship.ContactHasProject, false)]
		protected ContactCollection ContactsInternal
		{
			get{return mContacts;}
			set{mContacts = value;}
		}

		[RelationshipAttribute(eRelationship.IssueHasProject, false)]
		protected IssueCollection IssuesInternal
		{
			get{return mIssues;}
			set{mIssues = value;}
		}

		[RelationshipAttribute(eRelationship.StatusReportHasProject, false)]
		protected StatusReportCollection StatusReportsInternal
		{
			get{return mStatusReports;}
			set{mStatusReports = value;}
		}

		/// <summary>
		/// Returns the bullets of one type by passing all project bullets to
		/// Bullet.SubsetFromCollection. Every typed bullet property of IProjectRO goes through
		/// here.
		/// </summary>
		protected TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO BulletSubset(eBulletType xiType)
        {
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.BulletSubset()");
            Trace.Write(eTraceLevel.Verbose, "Exit : Project.BulletSubset()");
			return Bullet.SubsetFromCollection(mBullets, xiType);
        }
        #endregion


		#region Date and localisation
		/// <summary>
		/// Changing the locale resets the shared DateFormat caches for that LCID, so the last
		/// project to set a locale decides date formatting process-wide.
		/// </summary>
		public int DateLocale
		{
			get{return mDateLocale;}
			set
			{
				mDateLocale = value;
				DateFormat.ResetCaches(mDateLocale);
			}
		}

		[XmlIgnore]
		public CultureInfo LocaleCulture
		{
			get
			{
				// Builds a new CultureInfo from the stored LCID on every read. An LCID the system
				// does not recognise makes the CultureInfo constructor throw.
				return new CultureInfo(mDateLocale);
			}
		}

		public string PSRGridDateFormat
		{
			get
			{
				// Calling ViewState creates and stores the status report view state if it does not
				// exist yet, so merely reading this property can add an entry to mViewStates.
				ViewState vs = this.ViewState(eViewType.ProjectStatusReport);
				if (vs != null)
				{
					ProjectStatusReportControlState cs = vs.GetControlState(eControlType.ProjectStatusReport) as ProjectStatusReportControlState;
					if (cs!= null && cs.DateFormat != null)
					{
						return cs.DateFormat.Format;
					}
				}
				// Empty string when the control state or its date format is missing.
				return "";
			}
			set
			{
			}
		}

		public DateTime WeekOneDate
		{
			get
			{
				Trace.Write(eTraceLevel.Debug, "Get the property WeekOneDate");
				return mWeekOneDate;
			}
			set
			{
				// Writes both the stored value and the shared DateFormat.WeekOneDate. StartDate
				// also writes the latter, so whichever of the two was assigned last decides what
				// DateFormat holds.
				Trace.Write(eTraceLevel.Info, "Set the property WeekOneDate");
				DateTime oldValue = mWeekOneDate; 
				mWeekOneDate = value; 				
                DateFormat.WeekOneDate = value;
				ChangeEventFire("WeekOneDate", oldValue, value);
			}
		}
		#endregion

		#region Settings
        public string ProjectFontName
        {
            get
            {
                string fontName;
                // The default font name is used when the custom-font flag is set or no name is
                // stored (null or empty).
                if (this.mUseProjectCustomFontForProjectFontName || this.mProjectFontName == null || this.mProjectFontName == "")
                {
                    fontName = CustomSettings.Font.DefaultFontName;
                }
                else
                {
                    fontName = mProjectFontName;
                }

                return fontName;
            }

            set
            {
                // As with the title font, the flag comes from the name held before this
                // assignment. The first name given to a project that has none leaves the getter
                // returning the default font name until the flag is cleared.
                this.mUseProjectCustomFontForProjectFontName = (this.mProjectFontName == null || this.mProjectFontName == "");
                string oldValue = mProjectFontName;
                mProjectFontName = value;
                ChangeEventFire("ProjectFontName", oldValue, value);
            }
        }

        public bool UseProjectCustomFontForProjectFontName
        {
            get { return this.mUseProjectCustomFontForProjectFontName; }
            set { this.mUseProjectCustomFontForProjectFontName = value; }
        }


        [XmlIgnore]
        public Font DefaultEventFont
        {
            get
            {
                // With the custom-font flag set, the result is a new Font that keeps the stored
                // size but uses the configured default font name. Otherwise the stored font is
                // returned, or null if none is held.
                if ((this.UseProjectCustomFontForDefaultEventFont) && (this.mDefaultEventFont != null))
                {
                    return new Font(CustomSettings.Font.DefaultFontName, this.mDefaultEventFont.Size);
                }
                else
                {
                    return (this.mDefaultEventFont != null) ? this.mDefaultEventFont.Font : null;
                }
            }
            set
            {
                // The flag is set when no font was stored or when the new font deep-equals the
                // stored one; only assigning a different font clears it. The old value is read
                // from the stored font, so a font must be present, which the constructor ensures.
                this.mUseProjectCustomFontForDefaultEventFont = (this.mDefaultEventFont == null || TalraBexFont.DeepEquals(this.mDefaultEventFont, new TalraBexFont(value)));
                Font oldValue = this.mDefaultEventFont.Font;
                this.mDefaultEventFont = new TalraBexFont(value);

                ChangeEventFire("DefaultEventFont", oldValue, value);
            }
        }

        public bool UseProjectCustomFontForDefaultEventFont
        {
            get { return this.mUseProjectCustomFontForDefaultEventFont; }
            set { this.mUseProjectCustomFontForDefaultEventFont = value; }
        }

        /// <summary>
        /// Persisted form of the default event font. Assigning it fires a change event under its
        /// own name but leaves the custom-font flag alone.
        /// </summary>
        public TalraBexFont DefaultEventTalraBexFont
        {
            get { return this.mDefaultEventFont; }
            set { 
                TalraBexFont oldFont = this.mDefaultEventFont;
                this.mDefaultEventFont = value;
                ChangeEventFire("DefaultEventTalraBexFont", oldFont, value);
            }
        }

        [XmlIgnore]
        public Color DefaultEventColour
        {
            get
            {
                // A stored Empty (ARGB 0) means unset and is reported as the configured default
                // item text colour. The setter stores whatever it is given, Empty included.
                if (this.mDefaultEventColour.ToArgb() == Color.Empty.ToArgb())
                {
                    return TalraBex.ConfigLibrary.CustomSettings.Colours.DefaultItemText;
                }
                else
                {
                    return this.mDefaultEventColour;
                }
            }

            set
            {
                Color oldValue = this.mDefaultEventColour;
                this.mDefaultEventColour = value;
                ChangeEventFire("DefaultEventColour", oldValue, value);
            }
        }


        /// <summary>
        /// Persisted ARGB form. Assigning it raises no event, and 0 reads back as unset through
        /// DefaultEventColour.
        /// </summary>
        public int DefaultEventColourArgb
        {
            get { return this.mDefaultEventColour.ToArgb(); }
            set { this.mDefaultEventColour = Color.FromArgb(value); }
        }


        [XmlIgnore]
        public Font DefaultIssueFont
        {
            get
            {
                // Mirrors DefaultEventFont for issues: the default font name at the stored size
                // when the flag is set, otherwise the stored font or null.
                if ((this.UseProjectCustomFontForDefaultIssueFont) && (this.mDefaultIssueFont != null))
                {
                    return new Font(CustomSettings.Font.DefaultFontName, this.mDefaultIssueFont.Size);
                }
                else
                {
                    return (this.mDefaultIssueFont != null) ? this.mDefaultIssueFont.Font : null;
                }
            }
            set
            {
                // Same flag rule as the event font: true when nothing was stored or when the new
                // font deep-equals the stored one.
                this.mUseProjectCustomFontForDefaultIssueFont = (this.mDefaultIssueFont == null || TalraBexFont.DeepEquals(this.mDefaultIssueFont, new TalraBexFont(value)));
                Font oldValue = this.mDefaultIssueFont.Font;
                this.mDefaultIssueFont = new TalraBexFont(value);

                ChangeEventFire("DefaultIssueFont", oldValue, value);
            }
        }

        public bool UseProjectCustomFontForDefaultIssueFont
        {
            get { return this.mUseProjectCustomFontForDefaultIssueFont; }
            set { this.mUseProjectCustomFontForDefaultIssueFont = value; }
        }

        public TalraBexFont DefaultIssueTalraBexFont
        {
            get { return this.mDefaultIssueFont; }
            set { 
                TalraBexFont oldFont = this.mDefaultIssueFont;
                this.mDefaultIssueFont = value;
                ChangeEventFire("DefaultIssueTalraBexFont", oldFont, value);
            }
        }


        [XmlIgnore]
        public Color DefaultIssueColour
        {
            get
            {
                // Same unset rule as DefaultEventColour: ARGB 0 yields the configured default item
                // text colour.
                if (this.mDefaultIssueColour.ToArgb() == Color.Empty.ToArgb())
                {
                    return TalraBex.ConfigLibrary.CustomSettings.Colours.DefaultItemText;
                }
                else
                {
                    return this.mDefaultIssueColour;
                }
            }

            set
            {
                Color oldValue = this.mDefaultIssueColour;
                this.mDefaultIssueColour = value;
                ChangeEventFire("DefaultIssueColour", oldValue, value);
            }
        }


        public int DefaultIssueColourArgb
        {
            get { return this.mDefaultIssueColour.ToArgb(); }
            set { this.mDefaultIssueColour = Color.FromArgb(value); }
        }

		public bool WorkMondays
		{
			get {return mWorkMondays;}
			// Each of the seven work-day setters marks the cached last working day as stale, and
			// LastWorkingDayInWeek recomputes it on its next read.
			set {bool oldValue = mWorkMondays; mWorkMondays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkMondays", oldValue, value);}
		}

		public bool WorkTuesdays
		{
			get {return mWorkTuesdays;}
			set {bool oldValue = mWorkTuesdays; mWorkTuesdays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkTuesdays", oldValue, value);}
		}

		public bool WorkWednesdays
		{
			get {return mWorkWednesdays;}
			set {bool oldValue = mWorkWednesdays; mWorkWednesdays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkWednesdays", oldValue, value);}
		}

		public bool WorkThursdays
		{
			get {return mWorkThursdays;}
			set {bool oldValue = mWorkThursdays; mWorkThursdays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkThursdays", oldValue, value);}
		}

		public bool WorkFridays
		{
			get {return mWorkFridays;}
			set {bool oldValue = mWorkFridays; mWorkFridays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkFridays", oldValue, value);}
		}
		
		public bool WorkSaturdays
		{
			get {return mWorkSaturdays;}
			set {bool oldValue = mWorkSaturdays; mWorkSaturdays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkSaturdays", oldValue, value);}
		}
	
		public bool WorkSundays
		{
			get {return mWorkSundays;}
			set {bool oldValue = mWorkSundays; mWorkSundays = value; mResetLastWorkingDay = true; ChangeEventFire("WorkSundays", oldValue, value);}
		}

		public DayOfWeek FirstDayInWorkingWeek
		{
			get {return mFirstDayInWorkingWeek;}
			// Updates the stored value, marks the last working day as stale and pushes the day
			// into the shared DateFormat.FirstDayInWorkingWeek. StartDateOfWeek reads the field
			// here, not the DateFormat copy.
			set
            {
                DayOfWeek oldValue = mFirstDayInWorkingWeek; 
                mFirstDayInWorkingWeek = value; 
                mResetLastWorkingDay = true; 
                DateFormat.FirstDayInWorkingWeek = value;
                ChangeEventFire("FirstDayInWorkingWeek", oldValue, value);
            }
		}
		#endregion

		#region Read only data members

        /// <summary>
        /// Typed read-only collection of all events in the project
        /// </summary>
        [XmlIgnore]
		public TalraBex.DataModel.Collections.ReadOnly.IEventCollectionRO Events
		{
			// Builds a new EventCollection on every call by appending the Events of each top-level
			// activity group in collection order. Nothing is cached, so a caller that reads it
			// repeatedly pays for the rebuild each time.
			get
			{
				EventCollection events = new EventCollection();
				foreach (ActivityGroup ag in mActivityGroups)
				{
					events.AddRange(ag.Events);
				}
				return events;
			}
		}

        /// <summary>
        /// Typed read-only collection of all action points in the project
        /// </summary>
        [XmlIgnore]
		public TalraBex.DataModel.Collections.ReadOnly.IActionPointCollectionRO ActionPoints
		{
			get
			{
				// Same approach for action points: a new collection gathered from every issue on
				// each read.
				ActionPointCollection actionPoints = new ActionPointCollection();
				foreach (Issue issue in mIssues)
				{
					actionPoints.AddRange(issue.ActionPoints);
				}
				return actionPoints;
			}
		}

		#endregion

		#region Project Custom Font

        public string ProjectCustomFontName
        {
            get { return mCustomFontName;}
            // Also writes the name into CustomSettings.Font.ProjectCustomFontCache, which is
            // shared and so reflects the last project that set it.
            set { string oldValue = mCustomFontName; mCustomFontName = value;
                TalraBex.ConfigLibrary.CustomSettings.Font.ProjectCustomFontCache = this.mCustomFontName;
                ChangeEventFire("ProjectCustomFontName", oldValue, this.mCustomFontName);
            }
        }

        public string PowerpointTemplateFile
        {
            get { return mPowerpointTemplateFile;}
            set { string oldValue = mPowerpointTemplateFile; mPowerpointTemplateFile = value;
                ChangeEventFire("PowerpointTemplateFile", oldValue, this.mPowerpointTemplateFile);
            }
        }

        public string PowerpointTemplateFileDisplayName
        {
            get { return mPowerpointTemplateFileDisplayName; }
            set { string oldValue = mPowerpointTemplateFileDisplayName; mPowerpointTemplateFileDisplayName = value;
                ChangeEventFire("PowerpointTemplateFileDisplayName", oldValue, this.mPowerpointTemplateFileDisplayName);
            }
        }

        #endregion 
        #region Project Legend Colours
        public int AGLegendColour1
        {
            get { return this.mAGLegendColour1; }
            // A non-zero value goes to legend cache slot 1 and is also applied to the
            // project-process activity group when that group's colour differs. PPActivityGroup
            // throws unless exactly one such group exists, so any non-zero assignment needs that
            // group to be present already.
            set
            {
                int oldValue = this.mAGLegendColour1; this.mAGLegendColour1 = value;
                if (this.mAGLegendColour1 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(1, this.mAGLegendColour1);

                    // No AG wil have this colour when we set it here, except ProjectProcess
                    if (this.PPActivityGroup.Colour.ToArgb() != this.mAGLegendColour1)
                    {
                        ((ActivityGroup)this.PPActivityGroup).Colour = Color.FromArgb(this.mAGLegendColour1);
                    }
                }

                ChangeEventFire("AGLegendColour1", oldValue, this.mAGLegendColour1);
            }
        }

        public int AGLegendColour2
        {
            get { return this.mAGLegendColour2; }
            set
            {
                // Slots 2 to 8 follow the same rule as slot 1 but touch no activity group. A 0 is
                // stored but left out of the legend cache, so the cache keeps its previous entry
                // for that slot.
                int oldValue = this.mAGLegendColour2; this.mAGLegendColour2 = value;
                if (this.mAGLegendColour2 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(2, this.mAGLegendColour2);
                }

                ChangeEventFire("AGLegendColour2", oldValue, this.mAGLegendColour2);
            }
        }

        public int AGLegendColour3
        {
            get { return this.mAGLegendColour3; }
            set
            {
                int oldValue = this.mAGLegendColour3; this.mAGLegendColour3 = value;
                if (this.mAGLegendColour3 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(3, this.mAGLegendColour3);
                }

                ChangeEventFire("AGLegendColour3", oldValue, this.mAGLegendColour3);
            }
        }

        public int AGLegendColour4
        {
            get { return this.mAGLegendColour4; }
            set
            {
                int oldValue = this.mAGLegendColour4; this.mAGLegendColour4 = value;
                if (this.mAGLegendColour4 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(4, this.mAGLegendColour4);
                }

                ChangeEventFire("AGLegendColour4", oldValue, this.mAGLegendColour4);
            }
        }

        public int AGLegendColour5
        {
            get { return this.mAGLegendColour5; }
            set
            {
                int oldValue = this.mAGLegendColour5; this.mAGLegendColour5 = value;
                if (this.mAGLegendColour5 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(5, this.mAGLegendColour5);
                }

                ChangeEventFire("AGLegendColour5", oldValue, this.mAGLegendColour5);
            }
        }

        public int AGLegendColour6
        {
            get { return this.mAGLegendColour6; }
            set
            {
                int oldValue = this.mAGLegendColour6; this.mAGLegendColour6 = value;
                if (this.mAGLegendColour6 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(6, this.mAGLegendColour6);
                }

                ChangeEventFire("AGLegendColour6", oldValue, this.mAGLegendColour6);
            }
        }

        public int AGLegendColour7
        {
            get { return this.mAGLegendColour7; }
            set
            {
                int oldValue = this.mAGLegendColour7; this.mAGLegendColour7 = value;
                if (this.mAGLegendColour7 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(7, this.mAGLegendColour7);
                }

                ChangeEventFire("AGLegendColour7", oldValue, this.mAGLegendColour7);
            }
        }

        public int AGLegendColour8
        {
            get { return this.mAGLegendColour8; }
            set
            {
                int oldValue = this.mAGLegendColour8; this.mAGLegendColour8 = value;
                if (this.mAGLegendColour8 != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.setAGLegendColourCache(8, this.mAGLegendColour8);
                }

                ChangeEventFire("AGLegendColour8", oldValue, this.mAGLegendColour8);
            }
        }

        #endregion
        #region Colours
        public int ActivityGroupLabelRow
        {
            get {return this.mActivityGroupLabelRow;}
            set
            {
                // ActivityGroupLabelRow and DefaultNewAGColour both write
                // CustomSettings.Colours.ActivityGroupCache, so the cache holds whichever of the
                // two was last set to a non-zero value.
                int oldValue = this.mActivityGroupLabelRow;
                this.mActivityGroupLabelRow = value;
                if (this.mActivityGroupLabelRow != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.ActivityGroupCache = this.mActivityGroupLabelRow;
                }

                ChangeEventFire("ActivityGroupLabelRow", oldValue, this.mActivityGroupLabelRow);
            }
        }

        public int DefaultNewAGColour
        {
            get {return this.mDefaultNewAGColour;}
            set
            {
                int oldValue = this.mDefaultNewAGColour;
                this.mDefaultNewAGColour = value;
                if (this.mDefaultNewAGColour != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.ActivityGroupCache = this.mDefaultNewAGColour;
                }

                ChangeEventFire("DefaultNewAGColour", oldValue, this.mDefaultNewAGColour);
            }
        }

        public int MeetingColour
        {
            get {return this.mMeetingColour;}
            set
            {
                int oldValue = this.mMeetingColour;
                this.mMeetingColour = value;
                if (this.mMeetingColour != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.MeetingCache = this.mMeetingColour;
                }

                ChangeEventFire("MeetingColour", oldValue, this.mMeetingColour);
            }
        }

        public int MilestoneColour
        {
            get {return this.mMilestoneColour;}
            set
            {
                int oldValue = this.mMilestoneColour;
                this.mMilestoneColour = value;
                if (this.mMilestoneColour != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.MilestoneCache = this.mMilestoneColour;
                }

                ChangeEventFire("MilestoneColour", oldValue, this.mMilestoneColour);
            }
        }

        public int TitleRowBG
        {
            get {return this.mTitleRowBG;}
            set
            {
                int oldValue = this.mTitleRowBG;
                this.mTitleRowBG = value;
                if (this.mTitleRowBG != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.TitleCache = this.mTitleRowBG;
                }

                ChangeEventFire("TitleRowBG", oldValue, this.mTitleRowBG);
            }
        }

        public int LegendRowBG
        {
            get {return this.mLegendRowBG;}
            set
            {
                int oldValue = this.mLegendRowBG;
                this.mLegendRowBG = value;
                if (this.mLegendRowBG != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.LegendRowHeaderBGCache = this.mLegendRowBG;
                }

                ChangeEventFire("LegendRowBG", oldValue, this.mLegendRowBG);
            }
        }

        public int TimelineScaleBG
        {
            get {return this.mTimelineScaleBG;}
            set
            {
                int oldValue = this.mTimelineScaleBG;
                this.mTimelineScaleBG = value;
                if (this.mTimelineScaleBG != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.TimelineScaleBackgroundCache = this.mTimelineScaleBG;
                }

                ChangeEventFire("TimelineScaleBG", oldValue, this.mTimelineScaleBG);
            }
        }

        public int ViewRowTitleBG
        {
            get {return this.mViewRowTitleBG;}
            set
            {
                int oldValue = this.mViewRowTitleBG;
                this.mViewRowTitleBG = value;
                if (this.mViewRowTitleBG != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.GridTitleCache = this.mViewRowTitleBG;
                }

                ChangeEventFire("ViewRowTitleBG", oldValue, this.mViewRowTitleBG);
            }
        }

        public int ActionColour
        {
            get {return this.mActionColour;}
            set
            {
                int oldValue = this.mActionColour;
                this.mActionColour = value;
                if (this.mActionColour != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.ActionCache = this.mActionColour;
                }

                ChangeEventFire("ActionColour", oldValue, this.mActionColour);
            }
        }

        public int GridHeader
        {
            get {return this.mGridHeader;}
            set
            {
                // Unlike the neighbouring colour settings, GridHeader is only stored and reported;
                // it feeds no CustomSettings cache.
                int oldValue = this.mGridHeader;
                this.mGridHeader = value;

                ChangeEventFire("GridHeader", oldValue, this.mGridHeader);
            }
        }

        public int PrintBorderColour
        {
            get {return this.mPrintBorderColour;}
            set
            {
                int oldValue = this.mPrintBorderColour;
                this.mPrintBorderColour = value;
                if (this.mPrintBorderColour != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.PrintBorderCache = this.mPrintBorderColour;
                }

                ChangeEventFire("PrintBorderColour", oldValue, this.mPrintBorderColour);
            }
        }

        #endregion
        #region Report Settings

        public TalraBex.Common.PerformanceGraphics.ePerformanceImageType PerformanceImageType
        {
            get {return this.mPerformanceImageType;}
            set
            {
                // Starts as Speedometer from the field initializer. PerformanceImageTypeSet is a
                // separate flag that this setter does not change.
                TalraBex.Common.PerformanceGraphics.ePerformanceImageType oldValue = this.mPerformanceImageType;
                this.mPerformanceImageType = value;

                ChangeEventFire("PerformanceImageType", oldValue, this.mPerformanceImageType);
            }
        }


        public bool PerformanceImageTypeSet
        {
            get { return this.mPerformanceImageTypeSet; }
            set
            {
                bool oldValue = this.mPerformanceImageTypeSet;
                this.mPerformanceImageTypeSet = value;
                ChangeEventFire("PerformanceImageTypeSet", oldValue, this.mPerformanceImageTypeSet);
            }
        }
        #endregion Report Settings

        #region Objectives and Scope
        public int ObjAndScopeColumnHeader
        {
            get {return this.mObjAndScopeColumnHeader;}
            set
            {
                // The Objectives and Scope colours feed the ProjectDirection header and outline
                // caches under the same non-zero rule.
                int oldValue = this.mObjAndScopeColumnHeader;
                this.mObjAndScopeColumnHeader = value;
                if (this.mObjAndScopeColumnHeader != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.ProjectDirectionHeaderCache = this.mObjAndScopeColumnHeader;
                }

                ChangeEventFire("ObjAndScopeColumnHeader", oldValue, this.mObjAndScopeColumnHeader);
            }
        }

        public int ObjAndScopeBorder
        {
            get {return this.mObjAndScopeBorder;}
            set
            {
                int oldValue = this.mObjAndScopeBorder;
                this.mObjAndScopeBorder = value;
                if (this.mObjAndScopeBorder != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.ProjectDirectionOutlineCache = this.mObjAndScopeBorder;
                }

                ChangeEventFire("ObjAndScopeBorder", oldValue, this.mObjAndScopeBorder);
            }
        }

        #endregion

        #region Activity Group colours

        public int AGGroupBulletBox
        {
            get {return this.mAGGroupBulletBox;}
            set
            {
                int oldValue = this.mAGGroupBulletBox;
                this.mAGGroupBulletBox = value;
                if (this.mAGGroupBulletBox != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.AGDetailBulletBoxColourCache = this.mAGGroupBulletBox;
                }

                ChangeEventFire("AGGroupBulletBox", oldValue, this.mAGGroupBulletBox);
            }
        }

        public int AGGroupBulletBoxAlt
        {
            get {return this.mAGGroupBulletBoxAlt;}
            set
            {
                int oldValue = this.mAGGroupBulletBoxAlt;
                this.mAGGroupBulletBoxAlt = value;
                if (this.mAGGroupBulletBoxAlt != 0)
                {
                    TalraBex.ConfigLibrary.CustomSettings.Colours.AGDetailAlternatingBulletBoxColourCache = this.mAGGroupBulletBoxAlt;
                }

                ChangeEventFire("AGGroupBulletBoxAlt", oldValue, this.mAGGroupBulletBoxAlt);
            }
        }
        #endregion

        #region Read-only interface

        [XmlIgnore]
        string TalraBex.DataModel.Objects.ReadOnly.IProjectRO.FileVersion
        {
            // The explicit IProjectRO members in this region return the same underlying objects as
            // the class fields, typed as read-only interfaces. ActionPoints is the exception and
            // builds a new collection.
            get { return this.mFileVersion; }
        }

        [XmlIgnore]
        TalraBex.DataModel.Collections.ReadOnly.IActivityGroupCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ActivityGroups
		{
			get{return mActivityGroups;}
		}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IContactCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.Contacts
		{
			get {return mContacts;}
		}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IIssueCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.Issues
		{get{return mIssues;}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IActionPointCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ActionPoints
		{
			get
			{
				// Builds a fresh collection of every issue's action points on each read, the same
				// way the public ActionPoints property does.
				ActionPointCollection actionPoints = new ActionPointCollection();
				foreach (Issue issue in mIssues)
				{
					actionPoints.AddRange(issue.ActionPoints);
				}
				return actionPoints;
			}
		}

        [XmlIgnore]
        public TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO PPActivityGroup
        {
            get
            {
                // Finds the project-process group by filtering all top-level activity groups on a
                // Type equal to ProjectProcess. The search runs on every read.
                GenericPropertyFilter filter;
                filter = new GenericPropertyFilter("Type",
                                                    typeof(TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO),
                                                    eActivityGroupType.ProjectProcess,
                                                    GenericPropertyFilter.eFilterType.Equals);

                TalraBexCollectionFilter collFilter;
                collFilter = new TalraBexCollectionFilter(filter);

                TalraBex.DataModel.Collections.ReadOnly.IActivityGroupCollectionRO result;
                result = (TalraBex.DataModel.Collections.ReadOnly.IActivityGroupCollectionRO)this.mActivityGroups.Filter(collFilter);

                // Zero matches and several matches both throw a critical DataModelException. Every
                // caller, including the date-range methods and AGLegendColour1, therefore needs
                // exactly one project-process group.
                if (result.Count != 1)
                {
                    throw new DataModelException(eExceptionSeverity.eCritical, "Unique project process activity group could not be found");
                }
                return result[0];
            }
        }

        public bool PPActivityGroupSetToTimelineDates
        {
            get {return this.mPPActivityGroupSetToTimelineDates;}
            set {this.mPPActivityGroupSetToTimelineDates = value;}
        }

        public bool SetOutlookLabelPropertyOnExport
        {
            get {return this.mSetOutlookLabelPropertyOnExport;}
            set {this.mSetOutlookLabelPropertyOnExport = value;}
        }

        #endregion

         #region Collections
        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IEventCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.Events
		{
			get{return this.Events;}
		}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.Bullets
		{get{return mBullets;}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.ITimelineRowCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.TimelineRows
		{get{return mTimelineRows;}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IStatusReportCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.StatusReports
		{get{return mStatusReports;}}

        /// <summary>
        /// Each typed bullet view filters the single mBullets collection by eBulletType through
        /// BulletSubset.
        /// </summary>
        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ProjectObjectiveBullets
		{get{return BulletSubset(eBulletType.ProjectObjective);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.KeyIssueBullets
		{get{return BulletSubset(eBulletType.KeyIssue);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.DeliverableBullets
		{get{return BulletSubset(eBulletType.Deliverable);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.BudgetBullets
		{
			get
			{
				Trace.Write(eTraceLevel.Debug, "Get the BudgetBullets property");
				return BulletSubset(eBulletType.Budget);
			}
		}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.SuccessMetricBullets
		{get{return BulletSubset(eBulletType.SuccessMetric);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ScopeInBullets
		{get{return BulletSubset(eBulletType.ScopeIn);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ScopeOutBullets
		{get{return BulletSubset(eBulletType.ScopeOut);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.FreeTextBullets
		{get{return BulletSubset(eBulletType.FreeText);}}

        [XmlIgnore]
		TalraBex.DataModel.Collections.ReadOnly.IBulletCollectionRO TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ScratchpadBullets
		{get{return BulletSubset(eBulletType.Scratchpad);}}

        [XmlIgnore]
		string TalraBex.DataModel.Objects.ReadOnly.IProjectRO.PowerpointTemplateFile
		{get{return this.PowerpointTemplateFile;}}
        #endregion

        #region Logo Stuff 

        [XmlIgnore]
        Image TalraBex.DataModel.Objects.ReadOnly.IProjectRO.ReplacementLogo
        {
            // Decodes the stored bytes into a new Image on each read, or returns null when no logo
            // bytes are held. The MemoryStream is not closed here; an Image created with
            // Image.FromStream needs its stream for as long as the image is in use.
            get { return (this.ReplacementLogoBytes == null) ? null : Image.FromStream(new MemoryStream(this.ReplacementLogoBytes));}
        }

        public byte[] ReplacementLogoBytes
        {
            // Raw logo bytes, persisted with the project; assigning them raises no change event.
            get { return this.mReplacementLogoBytes; }
            set { this.mReplacementLogoBytes = value; }
        }

        public TalraBexNameValueCollection ItemNamesCollection
        {
            get { return this.mItemNamesCollection; }
            set
            {
                TalraBexNameValueCollection oldValue = this.mItemNamesCollection;
                this.mItemNamesCollection = value;
                // Also replaces StringCache.Instance.CustomItemNames, so the shared string lookups
                // use this project's item names from then on.
                StringCache.Instance.CustomItemNames = value;
                ChangeEventFire("ItemNamesCollection", oldValue, value);
            }
        }

        public TalraBexNameValueCollection ItemNamesCollectionXML
        {
            // Get-only alias of the same collection; reading it does not touch StringCache.
            get { return this.mItemNamesCollection; }
        }
		#endregion

		public string[] DeletedItemEntryIDs
		{
			get {return mDeletedItemEntryIDs;}
			set {string[] oldValue = mDeletedItemEntryIDs; mDeletedItemEntryIDs = value; ChangeEventFire("DeletedItemEntryIDs", oldValue, value);}
		}

		public DateTime LastStatusReportDate
		{
			get {return mLastStatusReportDate;}
			set {DateTime oldValue = mLastStatusReportDate; mLastStatusReportDate = value; ChangeEventFire("LastStatusReportDate", oldValue, value);}
		}
        public DateTime StartDateOfWeek(DateTime xiDateInWeek)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.StartDateOfWeek()");
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.StartDateOfWeek()");
			// Uses the project's own first working day; the overload below does the arithmetic.
			return StartDateOfWeek(xiDateInWeek, this.mFirstDayInWorkingWeek);
		}

		public DateTime StartDateOfWeek(DateTime xiDateInWeek, DayOfWeek xiFirstDayOfWeek)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.StartDateOfWeek()");
			// Number of days to step back to the week's first day, kept in 0..6 by adding 7 before
			// the modulo. Wednesday (3) with Monday (1) first gives (3-1+7)%7 = 2, so back two
			// days. Sunday (0) with Monday first gives (0-1+7)%7 = 6, back to the previous Monday.
			// The result is truncated to midnight.
			int offset = ((int)xiDateInWeek.DayOfWeek - (int) xiFirstDayOfWeek + 7) % 7;
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.StartDateOfWeek()");
			return xiDateInWeek.AddDays(- offset).Date;
		}

		[XmlIgnore]
		public DayOfWeek LastWorkingDayInWeek
		{
			get
			{
				// Recomputed only after a work-day setter or the first-day setter has marked it
				// stale. Until one of them runs, the returned value is the field default,
				// DayOfWeek.Sunday.
				if (mResetLastWorkingDay)
				{
					DayOfWeek firstDay = mFirstDayInWorkingWeek;
					DayOfWeek lastWorkingDayInWeek = mFirstDayInWorkingWeek;
					// Walks the seven days in working-week order, starting at the first day, and
					// the last working day found wins. With Monday first and Monday to Friday
					// working, the result is Friday; if no day is working, the first day is
					// returned.
					for(int index = 0; index < 7; index++)
					{
						// Adding the index to the enum value and taking modulo 7 wraps past
						// Saturday (6) to Sunday (0). With Thursday (4) first, index 3 gives 7 %
						// 7, which is Sunday.
						DayOfWeek thisDay = (DayOfWeek)((int)(firstDay + index) % 7);
						bool workDay = false;
						switch(thisDay)
						{
							case DayOfWeek.Monday: 
								workDay = mWorkMondays;
								break;
							case DayOfWeek.Tuesday: 
								workDay = mWorkTuesdays;
								break;
							case DayOfWeek.Wednesday:
								workDay = mWorkWednesdays;
								break;
							case DayOfWeek.Thursday:
								workDay = mWorkThursdays;
								break;
							case DayOfWeek.Friday:
								workDay = mWorkFridays;
								break;
							case DayOfWeek.Saturday:
								workDay = mWorkSaturdays;
								break;
							case DayOfWeek.Sunday:
								workDay = mWorkSundays;
								break;
						}

						if (workDay) 
						{
							lastWorkingDayInWeek = thisDay;
						}
					}
					mLastWorkingDayInWeek = lastWorkingDayInWeek;
					mResetLastWorkingDay = false;
				}
				return mLastWorkingDayInWeek; 
			}
		}

        #region Schema-Enforcing Ordering Collections
        /// <summary>
        /// These root collections are XmlIgnore, so they are not part of the saved file. The
        /// attribute gives the object type under which RootCollectionFromType files each
        /// collection.
        /// </summary>
        [XmlIgnore]
        [RootCollectionAttribute(typeof(ActivityGroup))]
        public ActivityGroupRootCollection ActivityGroupsRoot
        { get { return this.mActivityGroupsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(SubActivityGroup))]
        public SubActivityGroupRootCollection SubActivityGroupsRoot
        { get { return this.mSubActivityGroupsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(Contact))]
        public ContactRootCollection ContactsRoot
        { get { return this.mContactsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(Issue))]
        public IssueRootCollection IssuesRoot
        { get { return this.mIssuesRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(ActionPoint))]
        public ActionPointRootCollection ActionPointsRoot
        { get { return this.mActionPointsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(Event))]
        public EventRootCollection EventsRoot
        { get { return this.mEventsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(Bullet))]
        public BulletRootCollection BulletsRoot
        { get { return this.mBulletsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(TimelineRow))]
            public TimelineRowRootCollection TimelineRowsRoot
            { get { return this.mTimelineRowsRoot; } }

        [XmlIgnore]
        [RootCollectionAttribute(typeof(StatusReport))]
        public StatusReportRootCollection StatusReportsRoot
        { get { return this.mStatusReportsRoot; } }

        #endregion 

        #region Post-Deserialisation Fixups

        internal void CreateEventFire()
		{
			// Raises the static OnObjectCreated event with this project if a handler is attached.
			// The handler is static, so it is shared by all projects.
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		/// <summary>
		/// Rebuilds the object links that the XML does not carry directly, in a fixed order.
		/// AddObjectsToRoot runs first and contacts are indexed by Id. Activity groups then get
		/// their timeline rows and contacts, issues and actions get contacts, and events refresh
		/// their status. Status report milestones are swapped for the objects found by guid, and
		/// finally the project-process group is stretched over the earliest and latest dates found.
		/// </summary>
		public void InitialiseAfterXmlLoad()
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.InitialiseAfterXmlLoad()");

			AddObjectsToRoot();

			// Index of contacts by Id, built from ContactsRoot. When two contacts share an Id, the
			// first one met is kept and the later one is never referenced.
			Hashtable relationshipLookup = new Hashtable();
			foreach (Contact contact in this.ContactsRoot)
			{
				if (!relationshipLookup.ContainsKey(contact.Id))
				{
					relationshipLookup.Add(contact.Id, contact);
				}
			}

			// First, ensure that all timeline rows, activity groups, activities and events are successfully connected
			foreach (ActivityGroup ag in this.ActivityGroups)
			{
                // Both tests raise EndDate to 23:59:59.999 of the start day when it is earlier
                // than that. A group starting at 10:00 with an end at 15:00 the same day hits the
                // first test, because the end's midnight is before the start. A group starting
                // exactly at midnight hits the second. Ends on later days are left alone.
                if (ag.StartDate > ag.EndDate.Date)
                {
                    ag.EndDate = ag.StartDate.Date.AddDays(1).AddMilliseconds(- 1);
                }
                else if (ag.EndDate < ag.StartDate.Date.AddDays(1).AddMilliseconds(-1))
                {
                    ag.EndDate = ag.StartDate.Date.AddDays(1).AddMilliseconds(-1);
                }
                // Counts loaded groups in the static counter that the constructors reset to zero.
                ActivityGroup.mInstanceCount++;
				// Scans every timeline row for each group to match its three row ids. One row may
				// fill several of the three roles, and an id with no matching row leaves that
				// reference as it was.
				foreach (TimelineRow row in this.TimelineRows)
				{
					if (row.Id == ag.TimelineRowId) 
					{
						ag.TimelineRow = row;
					}

					if (row.Id == ag.TimelineGanttRowId) 
					{
						ag.TimelineGanttRow = row;
					}
					
					if (row.Id == ag.TimelineReviewRowId) 
					{
						ag.TimelineReviewRow = row;
					}
				}

				// NOW set all the contacts
				if (relationshipLookup[ag.ResponsibleContactId] != null)
				{
					ag.ResponsibleContact = relationshipLookup[ag.ResponsibleContactId] as Contact;
				}
				else
				{
					// An unknown or missing contact id falls back to DefaultContact, which is null
					// when the project has no contacts. Load adds a default contact only after
					// this method returns.
					ag.ResponsibleContact = this.DefaultContact;
				}

				// Associated contact ids that match no contact are skipped rather than replaced.
				if (ag.AssociatedContactIds != null)
				{
					for (int count = 0; count < ag.AssociatedContactIds.Length; count++)
					{
						if (relationshipLookup[ag.AssociatedContactIds[count]] != null)
						{
							ag.AssociatedContacts.Add(relationshipLookup[ag.AssociatedContactIds[count]]);
						}
					}
				}

				// Only events inside sub activity groups get their contact resolved here. An
				// unknown id falls back to the parent group's responsible contact resolved just
				// above, which is why each group is handled before its events.
				if (ag.SubActivityGroups != null)
				{
					foreach (SubActivityGroup sag in ag.SubActivityGroups)
					{
						if (sag.Events != null)
						{
							foreach (Event oEvent in sag.Events)
							{
                                if (relationshipLookup[oEvent.ResponsibleContactId] != null)
                                {
                                    oEvent.ResponsibleContact = relationshipLookup[oEvent.ResponsibleContactId] as Contact;
                                }
                                else
                                {
                                    oEvent.ResponsibleContact = ag.ResponsibleContact;
                                }
							}
						}
					}
				}
			}

			// Issues reference actions
			foreach (Issue issue in this.Issues)
			{
				if (relationshipLookup[issue.ResponsibleContactId] != null)
				{
					issue.ResponsibleContact = relationshipLookup[issue.ResponsibleContactId] as Contact;
				}
				else
				{
					// Issues fall back to the default contact, and their action points fall back
					// to the issue's contact, so each issue is resolved before its actions.
					issue.ResponsibleContact = this.DefaultContact;
				}

				foreach (ActionPoint action in issue.ActionPoints)
				{
					if (relationshipLookup[action.ResponsibleContactId] != null)
					{
						action.ResponsibleContact = relationshipLookup[action.ResponsibleContactId] as Contact;
					}
					else
					{
						action.ResponsibleContact = issue.ResponsibleContact;
					}
				}
			}

			// Iterates the Events property, which gathers events from the top-level activity
			// groups only. Each event's status is updated and the event is counted in the static
			// event counter.
			foreach (TalraBex.DataModel.Objects.ReadOnly.IEventRO ev in this.Events)
			{
				ev.UpdateStatusAfterLoad();
				Event.mInstanceCount++;
			}

			foreach (StatusReport sr in this.mStatusReports)
			{
				for (int count = 0; count < sr.DueMilestones.Length; count++)
				{
					// Each saved milestone is replaced by the object DataObjectFromGuid returns
					// for the same guid. Only entries in DueMilestones are marked as due.
					sr.DueMilestones[count] = DataObjectFromGuid(((ReportMilestone)sr.DueMilestones[count]).Guid)as ReportMilestone;
					((ReportMilestone)sr.DueMilestones[count]).IsDueMilestone = true;
				}

				for (int count = 0; count < sr.FutureMilestones.Length; count++)
				{
					sr.FutureMilestones[count] = DataObjectFromGuid(((ReportMilestone)sr.FutureMilestones[count]).Guid)as ReportMilestone;
				}
			}

			// Now reset the pp activity group start/end dates to ensure they encapsulate all other dates
			DateTime projStart = this.GetEarliestDate();
			// GetEarliestDate, GetLatestDate and PPActivityGroup all need exactly one
			// project-process group; if the loaded project lacks one, the load throws here.
			DateTime projEnd = this.GetLatestDate();
			ActivityGroup projProcessAg = this.PPActivityGroup as ActivityGroup;
			// If the earliest date is not before the latest, the end becomes midnight after the
			// start's day, so the project-process group never ends at or before its start.
			if (projStart >= projEnd)
			{
				projEnd = projStart.Date.AddDays(1);
			}
			projProcessAg.StartDate = projStart;
			projProcessAg.EndDate = projEnd;

			Trace.Write(eTraceLevel.Verbose, "Exit : Project.InitialiseAfterXmlLoad()");
		}

        /// <summary>
        /// Called by Load after versioning. When the project has no contacts, it records a
        /// CreateDefaultContact script command and then creates the contact with the same guid.
        /// </summary>
        private void EnsureRequiredItemsExist()
        {
            if (this.Contacts.Count == 0)
            {
                Guid contactGuid = new Guid();
                ScriptCommand.AddCommandToList(new ScriptCommand(eScriptCommand.CreateDefaultContact, contactGuid));
                this.CreateDefaultContact(contactGuid);
            }
        }

        /// <summary>
        /// Acts only when there are no contacts, so repeated calls create at most one default
        /// contact. The contact is created through ContactsRoot with the given guid, named from
        /// application settings and added to Contacts.
        /// </summary>
        public void CreateDefaultContact(Guid xiGuid)
        {
            if (this.Contacts.Count == 0)
            {
                Contact contact = this.ContactsRoot.CreateItem(xiGuid);
                contact.Name = CustomSettings.Application.DefaultContactName;
                contact.Company = CustomSettings.Application.DefaultCompanyName;
                Contacts.Add(contact);
            }
        }

        #endregion Post-Deserialisation

        /// <summary>
        /// Deserializes a project from the stream and finishes it in a fixed order: build links,
        /// upgrade an older file version, then ensure a contact exists. The success callback runs
        /// inside the try, after deserialization and before these steps, so an exception thrown by
        /// it is handled the same way as a deserialization failure.
        /// </summary>
        public static Project Load(Stream xiInputStream, Delegate xiSuccessCallback)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.Load()");
			XmlSerializer serializer = new XmlSerializer(typeof(Project));
			// Paired with RestoreGuids in the catch, which runs for any failure before the
			// exception is rethrown unchanged.
			DataObjectBase.ClearGuids();

			Project result = null;
			try
			{
				XmlTextReader myReader = new XmlTextReader(xiInputStream);
				myReader.Normalization = false;
				myReader.WhitespaceHandling = WhitespaceHandling.Significant;
				// With a null XmlResolver the reader resolves no external DTDs or entities.
				// Significant whitespace handling drops insignificant whitespace nodes.
				myReader.XmlResolver = null;
				result = serializer.Deserialize(myReader) as Project;
				DataObjectBase.ClearOldGuidCache();
				xiSuccessCallback.DynamicInvoke();
			} 
			catch (Exception) 
			{
				DataObjectBase.RestoreGuids();
				throw;
			}

			if (result != null)
			{
				int timelineRowCount = result.TimelineRows.Count;
				// Links are rebuilt before the version fixup, so VersioningHelper receives a fully
				// linked project. The fixup runs only when the saved version differs from the
				// running product version, and it can replace the project through the ref
				// parameter.
				result.InitialiseAfterXmlLoad();

                // DO FILE VERSIONING FIXUP
                if (result.FileVersion != Application.ProductVersion)
                {
                    TalraBex.DataModel.Objects.Versioning.VersioningHelper.UpdateProjectVersion(ref result);
                }

                result.EnsureRequiredItemsExist();
			}
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.Load()");
			return result;
		}

        /// <summary>
        /// Returns the root collection registered for a data object type, or null if none is
        /// registered. The first call reflects over Project's properties, keeps those whose type
        /// implements ITalraBexRootCollection and maps each RootCollectionAttribute object type to
        /// the property's value; later calls only read that map.
        /// </summary>
        protected internal ITalraBexRootCollection RootCollectionFromType(Type xiType)
        {
            ITalraBexRootCollection result = null;

            if (this.mRootCollectionTypeCache != null)
            {
                result = this.mRootCollectionTypeCache[xiType] as ITalraBexRootCollection;
            }
            else
            {
                HybridDictionary rootCollectionTypeCache = new HybridDictionary();
                // NonPublic properties are included in the scan, but only properties whose type
                // implements the interface and that carry the attribute end up in the map.
                PropertyInfo[] types = typeof(Project).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (PropertyInfo info in types)
                {
                    Type[] interfaces = info.PropertyType.GetInterfaces();
                    bool isTalraBexRootCollection = false;
                    for (int count = 0; count < interfaces.Length; count++)
                    {
                        if (interfaces[count] == typeof(ITalraBexRootCollection))
                        {
                            isTalraBexRootCollection = true;
                            break;
                        }
                    }

                    if (isTalraBexRootCollection)
                    {
                        object[] customAttributes = info.GetCustomAttributes(typeof(RootCollectionAttribute), true);
                        foreach (RootCollectionAttribute customAttribute in customAttributes)
                        {
                            // HybridDictionary.Add throws on a duplicate key, so two root
                            // collection properties naming the same object type would make the
                            // first lookup throw. The nine properties shown each name a different
                            // type.
                            rootCollectionTypeCache.Add(customAttribute.ObjectType, info.GetValue(this, null));
                            if (customAttribute.ObjectType == xiType)
                            {
                                result = info.GetValue(this, null) as ITalraBexRootCollection;
                            }
                        }
                    }
                }
                this.mRootCollectionTypeCache = rootCollectionTypeCache;
            }
            return result;
        }

        #region Serialisation

        private void AddObjectsToRoot()
		{
			// Passes the project itself and a fresh, empty Stack to AddSubtreeToRoot.
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.AddObjectsToRoot()");
			AddSubtreeToRoot(this, new Stack());
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.AddObjectsToRoot()");
		}

		/// <summary>
		/// Writes the project as XML. The overrides below make this serializer skip event due dates
		/// and activity group start, end and baseline dates, so those values are not written.
		/// FileVersion is stamped with the running product version just before writing, and Load
		/// later compares against it.
		/// </summary>
		public void Save(Stream xiOutputStream)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.Save()");
			XmlAttributeOverrides xOver = new XmlAttributeOverrides();
			XmlAttributes atts = new XmlAttributes();
			atts.XmlIgnore = true;
			// One XmlAttributes object with XmlIgnore set is shared by all six overrides.
			xOver.Add(typeof(Event), "DueDate", atts);			
			xOver.Add(typeof(Event), "BaselineDueDate", atts);
			xOver.Add(typeof(ActivityGroup), "StartDate", atts);
			xOver.Add(typeof(ActivityGroup), "BaselineStartDate", atts);
			xOver.Add(typeof(ActivityGroup), "EndDate", atts);
			xOver.Add(typeof(ActivityGroup), "BaselineEndDate", atts);			
            XmlSerializer serializer = new XmlSerializer(typeof(Project), xOver);

			// update application version number
            this.FileVersion = Application.ProductVersion;

			// FileVersion was stamped just above, so the written file carries the current product
			// version.
			serializer.Serialize(xiOutputStream, this);
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.Save()");
        }

        #endregion Serialisation

        #region Date Range Methods

		/// <summary>
		/// Called when a child date moves from xiOldValue to xiNewValue, to keep the
		/// project-process group covering all dates. Unchanged values, dates not after
		/// GlobalMinDate and projects without activity groups are ignored.
		/// </summary>
		public void ChildObjectDatesChanged(DateTime xiOldValue, DateTime xiNewValue)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.ChildObjectDatesChanged()");
			if ((xiNewValue != xiOldValue) && (xiNewValue > DateFormat.GlobalMinDate))
			{
				if (this.ActivityGroups.Count > 0)
				{
					TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO ppActivityGroup = this.PPActivityGroup;

					// Works in two modes. While the group is still set to timeline dates, it waits
					// for two distinct dates and spans them once; otherwise it widens or narrows
					// the current span.
					if (mPPActivityGroupSetToTimelineDates)
					{
						// Get rid of the doomed 1900-01-01 values...
						if (mFirstEventDate <= DateFormat.GlobalMinDate)
						{
							// The first usable date is only remembered; the group is not changed
							// yet.
							mFirstEventDate = xiNewValue;
						}
						else if (mFirstEventDate != xiNewValue)
						{
							// Spans the remembered date and the new one, with the end pushed to
							// the last millisecond of the later day. If 09:00 on one day was
							// remembered and the new date is 15:00 two days later, the start is
							// that first 09:00 and the end is 23:59:59.999 two days later. The
							// mode flag is then cleared, so the next call takes the widen or
							// narrow branch.
							DateTime start = (xiNewValue < mFirstEventDate) ? xiNewValue : mFirstEventDate;
							DateTime end = (xiNewValue > mFirstEventDate) ? xiNewValue.Date.AddDays(1).AddMilliseconds(- 1) : mFirstEventDate.Date.AddDays(1).AddMilliseconds(- 1);
				
							// Ensure end is always strictly less than the next day's midnight time
							if (start > end.Date)
							{
								end = start.Date.AddDays(1).AddMilliseconds(- 1);
							}
							else if (end < start.Date.AddDays(1).AddMilliseconds(-1))
							{
								end = start.Date.AddDays(1).AddMilliseconds(-1);
							}
                            ((ActivityGroup)ppActivityGroup).StartDate = start;
                            ((ActivityGroup)ppActivityGroup).EndDate = end;
							mPPActivityGroupSetToTimelineDates = false;
						}
					}
					else
					{
						// Widening: a new date before the start or after the end moves that edge
						// out to it. Only one edge moves per call.
						if (xiNewValue < ppActivityGroup.StartDate)
						{
							((ActivityGroup)ppActivityGroup).StartDate = xiNewValue;
						}
						else if(xiNewValue > ppActivityGroup.EndDate)
						{
							((ActivityGroup)ppActivityGroup).EndDate = xiNewValue;
						}

						// Narrowing: if the moved item defined the start and moved later, the
						// start is recomputed from all groups and events. If the recomputed start
						// lands on the current end, it is stepped back a day so that start and end
						// do not coincide.
						if (xiOldValue == ppActivityGroup.StartDate && xiNewValue > xiOldValue)
						{
							DateTime newStartDate = this.GetEarliestDate();
							if (newStartDate != ppActivityGroup.StartDate)
							{
								if (newStartDate == ppActivityGroup.EndDate)
								{
									newStartDate = newStartDate.AddDays(-1);
								}
								((ActivityGroup)ppActivityGroup).StartDate = newStartDate;
							}
						}
						// Same for the end: an item that defined the end and moved earlier
						// triggers GetLatestDate, and a result equal to the start is pushed one
						// day later.
						if (xiOldValue == ppActivityGroup.EndDate && xiNewValue < xiOldValue)
						{
							DateTime newEndDate = this.GetLatestDate();
							if (newEndDate != ppActivityGroup.EndDate)
							{
								if (newEndDate == ppActivityGroup.StartDate)
								{
									newEndDate = newEndDate.AddDays(1);
								}
								((ActivityGroup)ppActivityGroup).EndDate = newEndDate;
							}
						}
					}
				}
			}
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.ChildObjectDatesChanged()");
		}

		/// <summary>
		/// Minimum over top-level group start dates and their event due dates. The seed is the
		/// project-process group's start, but the first non-project-process group or the first
		/// event reached replaces it unconditionally. The project-process group's own start
		/// therefore competes only if it is met after that, and the seed is returned only when
		/// there is nothing else.
		/// </summary>
		private DateTime GetEarliestDate()
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.GetEarliestDate()");
			bool firstDate = false;
			DateTime earliestDate = this.PPActivityGroup.StartDate;
			foreach (TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO ag in this.ActivityGroups)
			{
				if(ag.StartDate < earliestDate || (!firstDate && ag != this.PPActivityGroup))
				{
					earliestDate  = ag.StartDate;
					firstDate = true;
				}

				foreach (TalraBex.DataModel.Objects.ReadOnly.IEventRO ev in ag.Events)
				{
					if(ev.DueDate < earliestDate || !firstDate)
					{
						earliestDate  = ev.DueDate;
						firstDate = true;
					}
				}
			}
			Trace.Write(eTraceLevel.Verbose, "Exit: Project.GetEarliestDate()");
			return earliestDate;
		}

		/// <summary>
		/// Maximum counterpart of GetEarliestDate over group end dates and event due dates, with
		/// the same seeding rule based on the project-process group's end.
		/// </summary>
		private DateTime GetLatestDate()
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.GetLatestDate()");
			DateTime latestDate = this.PPActivityGroup.EndDate;
			bool firstDate = false;
			foreach (TalraBex.DataModel.Objects.ReadOnly.IActivityGroupRO ag in this.ActivityGroups)
			{
				if(ag.EndDate > latestDate || (!firstDate && ag != this.PPActivityGroup))
				{
					latestDate  = ag.EndDate;
					firstDate = true;
				}

				foreach (TalraBex.DataModel.Objects.ReadOnly.IEventRO ev in ag.Events)
				{
					if(ev.DueDate > latestDate || !firstDate)
					{
						latestDate  = ev.DueDate;
						firstDate = true;
					}
				}
			}			
			Trace.Write(eTraceLevel.Verbose, "Exit : Project.GetLatestDate()");
			return latestDate;
		}

        #endregion

        #region Object Creation Tracking

		// Project.OnObjectCreated is static for namespace visibility
		[XmlIgnore]
		public static ObjectCreatedEventHandler OnObjectCreated
		{
			get{return mOnObjectCreated;}
			set{mOnObjectCreated = value;} 
		}

		#endregion Object Creation Tracking
		#region ViewState & ControlState
        /// <summary>
        /// Persists view states as a BinaryFormatter blob inside the XML. The array is sized to the
        /// dictionary count and null entries are skipped, which leaves trailing null slots that the
        /// setter ignores.
        /// </summary>
        public byte[] ViewStateSerialisable
        {
            get
            {
                ViewState[] viewStates = new ViewState[this.mViewStates.Values.Count];
                int index = 0;
                foreach (TalraBex.DataModel.UIState.ViewState vs in this.mViewStates.Values)
                {
                    if (vs != null)
                    {
                        viewStates.SetValue(vs, index++);
                        byte[] controlState = vs.ControlStateSerialisable;
                    }
                }

                // Simple assembly style records assembly names without version information.
                IFormatter binaryFormatter = new BinaryFormatter();
                ((BinaryFormatter)binaryFormatter).AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                MemoryStream ms = new MemoryStream();
                binaryFormatter.Serialize(ms, viewStates);
                ms.Close();

                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the serialized data. The extra bytes go into the saved blob too, and
                // deserialization stops at the end of the object graph.
                return ms.GetBuffer();
            }
            set
            {
                MemoryStream ms = new MemoryStream(value);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                // Types are resolved through ViewState.StateBinder. Any failure is swallowed:
                // states added before the failure stay, the rest are lost, and no error reaches
                // the caller.
                binaryFormatter.Binder = new ViewState.StateBinder();
                try
                {
                    ViewState[] states = (ViewState[])binaryFormatter.Deserialize(ms);
                    foreach (ViewState vs in states)
                    {
                        if (vs != null)
                        {
                            // ListDictionary.Add throws if the view type is already present. That
                            // exception lands in the empty catch and ends the loop.
                            this.mViewStates.Add(vs.ViewType, vs);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Second blob: each view state's control state bytes, keyed by view type. The setter
        /// writes into view states that must already exist, so ViewStateSerialisable has to be
        /// applied first; a key with no view state throws inside the try and ends the loop without
        /// reporting anything.
        /// </summary>
        public byte[] ControlStateSerialisable
        {
		    get
		    {
                Hashtable controlStates = new Hashtable();
				foreach (TalraBex.DataModel.UIState.ViewState vs in this.mViewStates.Values)
				{
					controlStates.Add(vs.ViewType, vs.ControlStateSerialisable);
				}

                IFormatter binaryFormatter = new BinaryFormatter();
                ((BinaryFormatter)binaryFormatter).AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                MemoryStream ms = new MemoryStream();
                binaryFormatter.Serialize(ms, controlStates);
                ms.Close();

                return ms.GetBuffer();
            }
            set
            {
                MemoryStream ms = new MemoryStream(value);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                try
                {
                    binaryFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    binaryFormatter.Binder = new ViewState.StateBinder();
                    Hashtable controlStates = (Hashtable)binaryFormatter.Deserialize(ms);
                    foreach (DictionaryEntry de in controlStates)
                    {
                        ((ViewState)this.mViewStates[de.Key]).ControlStateSerialisable = (byte[])de.Value;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
        #region Activity Group Label Settings

        public bool PageLabelHideSortByOnPrint
        {
            get { return this.mPageLabelHideSortByOnPrint; }
            set { this.mPageLabelHideSortByOnPrint = value; }
        }

        #endregion ActivityGroup Label Settings
		#region Offline Handling

        /// <summary>
        /// Not persisted; it only holds a value set at runtime.
        /// </summary>
        [XmlIgnore]
		public long FileSize
		{
			get{return mFileSize;}
			set{mFileSize = value;}
		}

        #endregion Offline Handling

        /// <summary>
        /// Replaces any existing state for the same view type or adds a new entry, so there is at
        /// most one state per type.
        /// </summary>
        public void SetViewState(ViewState xiViewState)
		{
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.SetViewState()");
			if (this.mViewStates[xiViewState.ViewType] != null)
			{
                this.mViewStates[xiViewState.ViewType] = xiViewState;
			}
			else
			{
				this.mViewStates.Add(xiViewState.ViewType, xiViewState);
			}
			Trace.Write(eTraceLevel.Verbose, "Entry: Project.SetViewState()");
		}

        /// <summary>
        /// Returns the state for a view type, creating it on first request with a new guid, a
        /// localised name from StringCache and empty control states, and storing it for later
        /// calls. A type with no case below returns null, and nothing is stored.
        /// </summary>
        public ViewState ViewState(eViewType xiType)
		{
			ViewState viewState = (ViewState)this.mViewStates[xiType];
			if (this.mViewStates[xiType] == null)
			{
				switch(xiType)
				{
					case eViewType.Timeline: 
						viewState = new TimelineViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewTimelineName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ActionListOverTime: 
						viewState = new ActionListOverTimeViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewActionListOverTimeName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ActionList: 
						viewState = new ActionListViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewActionListName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ActivityGroupDetail: 
						viewState = new ActivityGroupDetailViewState(System.Guid.NewGuid(), xiType, StringCache.Instance.GetString("ViewActivityGroupDetailName"));
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ActivityGroupSummary: 
						viewState = new ActivityGroupSummaryViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewActivityGroupSummaryName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ProjectDirection: 
						viewState = new ProjectDirectionViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ProjectDirectionName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.IssueLog: 
						viewState = new IssueLogViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewIssueLogName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ContactList: 
						viewState = new ContactListViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewContactListName"]);
						viewState.InitialiseEmptyControlStates();
						break;

					case eViewType.ProjectStatusReport: 
						viewState = new ProjectStatusReportViewState(System.Guid.NewGuid(), xiType, StringCache.Instance["ViewProjectStatusReportName"]);
						viewState.InitialiseEmptyControlStates();
						break;

				}
				if (viewState != null)
				{
					this.mViewStates[xiType] = viewState;
				}
			}
			else
			{
				viewState = (ViewState)this.mViewStates[xiType];
			}
			return viewState;
		}

		#region IComparable Members

		/// <summary>
		/// Orders projects by Title using string.CompareTo. Anything that is not a Project, null
		/// included, throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is Project)
			{
				return this.Title.CompareTo(((Project)obj).Title);
			}
			else
			{
				throw new ArgumentException("Object is not an Project");
			}
		}

		#endregion
    }
}
