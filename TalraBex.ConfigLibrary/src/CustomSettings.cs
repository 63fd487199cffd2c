/*
 * Exposes the application's saved preferences as typed properties, grouped in nested classes. Each
 * getter reads a key from the shared Config.Instance store, and each setter writes one, usually
 * with a section name and a default that is used when nothing is stored. Colours are stored as
 * signed ARGB ints through Color.ToArgb and Color.FromArgb, and fractional sizes as strings
 * formatted and parsed in the invariant culture. Static accessors such as Colours, Font and Print
 * go through the virtual *Inner properties of one replaceable instance, so ChangeInstance
 * redirects every later lookup. Many colour getters first check a per-project override cache,
 * which wins until ClearCaches or ClearProjectSpecifics drops it, and the contact and company
 * names fall back to Windows registry lookups.
 */
namespace TalraBex.ConfigLibrary
{
	/// <summary>
	/// An instance holds only its group objects. Apart from the caches inside those groups, no
	/// setting lives in a field, so two instances read and write the same Config keys and differ
	/// only in overrides and cached state.
	/// </summary>
	public class CustomSettings
	{
		/// <summary>
		/// A read-only group. It passes the section name "Debug", while most other groups pass the
		/// empty section "".
		/// </summary>
		public class DebugSettings
		{
			/// <summary>
			/// There is no setter, so this flag changes only when the "NoUndo" key in the "Debug"
			/// section is written by other means.
			/// </summary>
			public bool NoUndo
			{
				get
				{
					// Only a stored value of exactly 1 enables it. Any other value, including the
					// default 0, leaves it off.
					return Config.Instance.ReadInt("NoUndo", "Debug", 0) == 1;
				}
			}
		}

        /// <summary>
        /// Combines Config-backed values with two names looked up in the Windows registry. The
        /// names are cached per object in mDefaultContactName and mDefaultCompanyName.
        /// </summary>
        public class ApplicationSettings
        {
            /// <summary>
            /// Only the PerformanceIconType setter raises this event, with this object as sender.
            /// It fires after the new value has been written.
            /// </summary>
            public event System.EventHandler PerformanceIconTypeChanged;

            /// <summary>
            /// Collects up to 10 stored names for the extension from keys such as
            /// "EmailedFileNames.pdf0" to "...9". Null or empty entries are skipped, so the result
            /// is compacted and can be shorter than 10.
            /// </summary>
            public string[] GetEmailedFileNames(string xiFileExtension)
            {
                // An ArrayList collects the names because the count of non-empty slots is not
                // known until all ten slots have been read.
                System.Collections.ArrayList lFileList = new System.Collections.ArrayList();
                // The bound of 10 must match SetEmailedFileNames. Slots beyond it are never read.
                for (int lLoop = 0; lLoop < 10; ++lLoop)
                {
                    // The default passed is null, so an absent slot yields null, and the check
                    // below skips it. A null extension concatenates as empty, so the keys become
                    // "EmailedFileNames0" to "EmailedFileNames9".
                    string lFile = Config.Instance.ReadString("EmailedFileNames" + xiFileExtension + lLoop, "", null, false);
                    // The list has no gaps. Example: if slots 0 and 2 hold "a" and "c" and slot 1
                    // is empty, the result is the two-element array {"a","c"}.
                    if (lFile != null && !lFile.Equals(""))
                        lFileList.Add(lFile);
                }
                // Copying into a typed string[] means callers never see the ArrayList. When no
                // slot holds a name, the result is an empty array, not null.
                string[] lReturnVal = new string[lFileList.Count];
                lFileList.CopyTo(lReturnVal);
                return lReturnVal;
            }
            /// <summary>
            /// Writes names into slots 0 to 9. It stops at the end of the array and silently
            /// ignores names beyond the tenth. Slots past the array length keep their old values,
            /// so an earlier longer list is not erased by a shorter one.
            /// </summary>
            public void SetEmailedFileNames(string[] xiFileNames, string xiFileExtension)
            {
                // The key format must match GetEmailedFileNames exactly, so each index is read
                // back from the slot it was written to. A null array throws at the Length check
                // before anything is written.
                for (int lLoop = 0; lLoop < 10; ++lLoop)
                {
                    // Returning here is how a short array ends the write. Later slots are left
                    // untouched.
                    if (xiFileNames.Length < lLoop + 1)
                        return;

                    // Example: an array of three names writes slots 0, 1 and 2, and the loop
                    // returns when lLoop reaches 3. An array of twelve writes only the first ten
                    // names.
                    Config.Instance.WriteString("EmailedFileNames" + xiFileExtension + lLoop, "", xiFileNames[lLoop], false);
                }
            }
            /// <summary>
            /// Virtual, like most properties in this group, so a subclass installed through
            /// ChangeInstance can replace it. The default has the form of a .NET custom date format
            /// string, and the setter stores any string without checking it.
            /// </summary>
            public virtual string DefaultDateFormat
            {
                get
                {
                    return Config.Instance.ReadString("DefaultDateFormat", "", "dd/MM/yyyy", false);
                }
                set
                {
                    Config.Instance.WriteString("DefaultDateFormat", "", value, false);
                }
            }
            /// <summary>
            /// Read-only and virtual. The value comes from the store or from a subclass override,
            /// and with nothing stored the limit is 100.
            /// </summary>
            public virtual int DataModelMaxActivityGroups
            {
                get
                {
                    return Config.Instance.ReadInt("DataModelMaxActivityGroups", "", 100);
                }
            }
            /// <summary>
            /// Read-only in the same way as DataModelMaxActivityGroups, with a stored-value default
            /// of 1000. No range check is applied to a stored value.
            /// </summary>
            public virtual int DataModelMaxEvents
            {
                get
                {
                    return Config.Instance.ReadInt("DataModelMaxEvents", "", 1000);
                }
            }
            /// <summary>
            /// Resolved once and cached in the field. The sources are tried in order: the
            /// registration details, the user's Office UserInfo name, the machine's registered
            /// owner, and then the literal "Project Manager". Registry errors are swallowed, so
            /// each failure falls through to the next source.
            /// </summary>
            public virtual string DefaultContactName
            {
                // The getter alone writes the cache field, in up to four stages, and each later
                // stage runs only while the field is still "".
                get
                {
                    // The field starts as "" and is never reset, so an empty string means "not yet
                    // resolved".
                    if (mDefaultContactName == "")
                    {
                        try
                        {
                            // Any exception here, including one from the lookup itself, skips the
                            // Office lookup as well, because both are inside the same try.
                            mDefaultContactName = GetRegistrationDetails("RegUser");

                            // This runs only when the registration value was missing or empty,
                            // because GetRegistrationDetails returns "" in both cases.
                            if (mDefaultContactName == "")
                            {
                                // The HKCU path Software\Microsoft\Office\Common\UserInfo is
                                // opened one level at a time. The false argument opens each key
                                // read-only.
                                Microsoft.Win32.RegistryKey RK_CURRENT_USER = Microsoft.Win32.Registry.CurrentUser;
                                Microsoft.Win32.RegistryKey RK_SOFTWARE = RK_CURRENT_USER.OpenSubKey("Software", false);
                                Microsoft.Win32.RegistryKey RK_MICROSOFT = RK_SOFTWARE.OpenSubKey("Microsoft", false);
                                // Every intermediate OpenSubKey can return null when the key is
                                // absent, so each level is checked before going deeper.
                                if (RK_MICROSOFT != null)
                                {
                                    Microsoft.Win32.RegistryKey RK_OFFICE = RK_MICROSOFT.OpenSubKey("Office", false);
                                    if (RK_OFFICE != null)
                                    {
                                        Microsoft.Win32.RegistryKey RK_COMMON = RK_OFFICE.OpenSubKey("Common", false);
                                        if (RK_COMMON != null)
                                        {
                                            Microsoft.Win32.RegistryKey RK_USERINFO = RK_COMMON.OpenSubKey("UserInfo", false);
                                            if (RK_USERINFO != null)
                                            {
                                                // GetValue is called once for the test and once for
                                                // the value. A value of any registry type becomes
                                                // text through ToString.
                                                if (RK_USERINFO.GetValue("UserName") != null)
                                                    mDefaultContactName = RK_USERINFO.GetValue("UserName").ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (System.Exception) { }

                        // This stage has its own try block, so it still runs after the first stage
                        // has thrown and its catch has absorbed the exception.
                        if (mDefaultContactName == "")
                        {
                            try
                            {
                                // The single-argument OpenSubKey opens each key read-only. The
                                // walk reads the machine-wide RegisteredOwner value under Windows
                                // NT\CurrentVersion.
                                Microsoft.Win32.RegistryKey RK_LOCAL_MACHINE = Microsoft.Win32.Registry.LocalMachine;
                                Microsoft.Win32.RegistryKey RK_SOFTWARE = RK_LOCAL_MACHINE.OpenSubKey("Software");
                                if (RK_SOFTWARE != null)
                                {
                                    Microsoft.Win32.RegistryKey RK_MICROSOFT = RK_SOFTWARE.OpenSubKey("Microsoft");
                                    if (RK_MICROSOFT != null)
                                    {
                                        Microsoft.Win32.RegistryKey RK_WINDOWS = RK_MICROSOFT.OpenSubKey("Windows NT");
                                        if (RK_WINDOWS != null)
                                        {
                                            Microsoft.Win32.RegistryKey RK_CURRENTVERSION = RK_WINDOWS.OpenSubKey("CurrentVersion");
                                            if (RK_CURRENTVERSION != null)
                                            {
                                                // Only a non-null value replaces the field. A
                                                // registry value that holds an empty string leaves
                                                // the field as "", and the literal fallback below
                                                // then applies.
                                                if (RK_CURRENTVERSION.GetValue("RegisteredOwner") != null)
                                                    mDefaultContactName = RK_CURRENTVERSION.GetValue("RegisteredOwner").ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception) { }
                        }

                        // Guarantees a non-empty result, so the lookup above runs at most once per
                        // instance.
                        if (mDefaultContactName == "")
                            mDefaultContactName = "Project Manager";
                    }

                    // After the first successful call the field is not empty, so later reads
                    // return it without touching the registry, even if the registry changes in the
                    // meantime.
                    return mDefaultContactName;
                }
            }
            /// <summary>
            /// Resolved in the same order as DefaultContactName, but there is no final literal
            /// fallback. If every source is empty, the result stays "" and the registry is searched
            /// again on every read.
            /// </summary>
            public virtual string DefaultCompanyName
            {
                // Shares the "" marker rule with the contact name getter, but it has only three
                // sources, and any of them may leave the field empty.
                get
                {
                    if (mDefaultCompanyName == "")
                    {
                        try
                        {
                            // Reads "RegCompany" from the same registration key in which
                            // DefaultContactName looks up "RegUser".
                            mDefaultCompanyName = GetRegistrationDetails("RegCompany");

                            if (mDefaultCompanyName == "")
                            {
                                // The same HKCU Office UserInfo walk as for the contact name, but
                                // it reads the Company value instead of UserName.
                                Microsoft.Win32.RegistryKey RK_CURRENT_USER = Microsoft.Win32.Registry.CurrentUser;
                                Microsoft.Win32.RegistryKey RK_SOFTWARE = RK_CURRENT_USER.OpenSubKey("Software", false);
                                Microsoft.Win32.RegistryKey RK_MICROSOFT = RK_SOFTWARE.OpenSubKey("Microsoft", false);
                                if (RK_MICROSOFT != null)
                                {
                                    Microsoft.Win32.RegistryKey RK_OFFICE = RK_MICROSOFT.OpenSubKey("Office", false);
                                    if (RK_OFFICE != null)
                                    {
                                        Microsoft.Win32.RegistryKey RK_COMMON = RK_OFFICE.OpenSubKey("Common", false);
                                        if (RK_COMMON != null)
                                        {
                                            Microsoft.Win32.RegistryKey RK_USERINFO = RK_COMMON.OpenSubKey("UserInfo", false);
                                            if (RK_USERINFO != null)
                                            {
                                                if (RK_USERINFO.GetValue("Company") != null)
                                                    mDefaultCompanyName = RK_USERINFO.GetValue("Company").ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        { }

                        // As with the contact name, this HKLM stage has its own try and is
                        // attempted even when the first stage threw.
                        if (mDefaultCompanyName == "")
                        {
                            try
                            {
                                Microsoft.Win32.RegistryKey RK_LOCAL_MACHINE = Microsoft.Win32.Registry.LocalMachine;
                                if (RK_LOCAL_MACHINE != null)
                                {
                                    Microsoft.Win32.RegistryKey RK_SOFTWARE = RK_LOCAL_MACHINE.OpenSubKey("Software");
                                    if (RK_SOFTWARE != null)
                                    {
                                        Microsoft.Win32.RegistryKey RK_MICROSOFT = RK_SOFTWARE.OpenSubKey("Microsoft");
                                        if (RK_MICROSOFT != null)
                                        {
                                            Microsoft.Win32.RegistryKey RK_WINDOWS = RK_MICROSOFT.OpenSubKey("Windows NT");
                                            if (RK_WINDOWS != null)
                                            {
                                                Microsoft.Win32.RegistryKey RK_CURRENTVERSION = RK_WINDOWS.OpenSubKey("CurrentVersion");
                                                if (RK_CURRENTVERSION != null)
                                                {
                                                    // RegisteredOrganization sits in the same
                                                    // CurrentVersion key as the RegisteredOwner value
                                                    // that the contact name getter reads.
                                                    if (RK_CURRENTVERSION.GetValue("RegisteredOrganization") != null)
                                                        mDefaultCompanyName = RK_CURRENTVERSION.GetValue("RegisteredOrganization").ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception)
                            { }
                        }
                    }
                    // A non-empty value cached here is never refreshed for the life of this
                    // object, even if the registry is edited later.
                    return mDefaultCompanyName;
                }
            }
            /// <summary>
            /// Reads a named value from a fixed Uninstall subkey under HKLM, and returns "" when
            /// the key or the value is missing. Errors are not caught here, so callers wrap it in
            /// try blocks.
            /// </summary>
            public virtual string GetRegistrationDetails(string xiKey)
            {
                // Initialised to "", so any level that is missing returns the empty string that
                // both name getters treat as "not found".
                string retVal = "";

                Microsoft.Win32.RegistryKey RK_LOCAL_MACHINE = Microsoft.Win32.Registry.LocalMachine;
                // Keys are opened read-only. The path runs
                // Software\Microsoft\Windows\CurrentVersion\Uninstall and then one fixed product
                // subkey.
                Microsoft.Win32.RegistryKey RK_SOFTWARE = RK_LOCAL_MACHINE.OpenSubKey("Software", false);
                Microsoft.Win32.RegistryKey RK_MICROSOFT = RK_SOFTWARE.OpenSubKey("Microsoft", false);
                if (RK_MICROSOFT != null)
                {
                    Microsoft.Win32.RegistryKey RK_WINDOWS = RK_MICROSOFT.OpenSubKey("Windows", false);
                    if (RK_WINDOWS != null)
                    {
                        Microsoft.Win32.RegistryKey RK_CURRENTVERSION = RK_WINDOWS.OpenSubKey("CurrentVersion", false);
                        if (RK_CURRENTVERSION != null)
                        {
                            Microsoft.Win32.RegistryKey RK_UNINSTALL = RK_CURRENTVERSION.OpenSubKey("Uninstall", false);
                            if (RK_UNINSTALL != null)
                            {
                                // The subkey name is fixed, so xiKey selects only the value inside
                                // it, for example "RegUser" or "RegCompany" from the two callers.
                                Microsoft.Win32.RegistryKey RK_LANDEVAN = RK_UNINSTALL.OpenSubKey("Landevan", false);
                                if (RK_LANDEVAN != null)
                                {
                                    // GetValue returns null for an absent value, and ToString
                                    // accepts any registry type, such as a string or a DWORD.
                                    object value = RK_LANDEVAN.GetValue(xiKey);
                                    if (value != null)
                                        retVal = value.ToString();
                                }
                            }
                        }
                    }
                }
                return retVal;
            }
            /// <summary>
            /// The stored key has a "Length" suffix that the property name lacks. With nothing
            /// stored the getter returns 10080, and the setter accepts any int, including zero or a
            /// negative value.
            /// </summary>
            public virtual int MilestoneReminder
            {
                get
                {
                    return Config.Instance.ReadInt("MilestoneReminderLength", "", 10080);
                }
                set
                {
                    Config.Instance.WriteInt("MilestoneReminderLength", "", value);
                }
            }
            /// <summary>
            /// Uses the same key pattern and default as MilestoneReminder, but its own key, so
            /// changing one reminder leaves the others as they were.
            /// </summary>
            public virtual int MeetingReminder
            {
                get
                {
                    return Config.Instance.ReadInt("MeetingReminderLength", "", 10080);
                }
                set
                {
                    Config.Instance.WriteInt("MeetingReminderLength", "", value);
                }
            }
            /// <summary>
            /// An activity group start reminder under its own "AGStartReminderLength" key. The
            /// default matches the other three reminder settings.
            /// </summary>
            public virtual int AGStartReminder
            {
                get
                {
                    return Config.Instance.ReadInt("AGStartReminderLength", "", 10080);
                }
                set
                {
                    Config.Instance.WriteInt("AGStartReminderLength", "", value);
                }
            }
            /// <summary>
            /// The end-of-group counterpart of AGStartReminder, stored separately under
            /// "AGEndReminderLength".
            /// </summary>
            public virtual int AGEndReminder
            {
                get
                {
                    return Config.Instance.ReadInt("AGEndReminderLength", "", 10080);
                }
                set
                {
                    Config.Instance.WriteInt("AGEndReminderLength", "", value);
                }
            }
            /// <summary>
            /// No range check is made, so zero or a negative limit is written and read back
            /// unchanged. The default is 10 until a value is stored.
            /// </summary>
            public virtual int PaginationQueueLimit
            {
                get
                {
                    return Config.Instance.ReadInt("PaginationQueueLimit", "", 10);
                }
                set
                {
                    Config.Instance.WriteInt("PaginationQueueLimit", "", value);
                }
            }
            /// <summary>
            /// Returns 1 until a value is stored. The setter notifies after every write, including
            /// a write of the value already stored.
            /// </summary>
            public virtual int PerformanceIconType
            {
                get
                {
                    return Config.Instance.ReadInt("PerformanceIconType", "", 1);
                }
                // Writes first, then notifies, so subscribers reading PerformanceIconType get the
                // new value.
                set
                {
                    Config.Instance.WriteInt("PerformanceIconType", "", value);
                    //publish change
                    if (PerformanceIconTypeChanged != null)
                        PerformanceIconTypeChanged(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Per object, so a replacement ApplicationSettings resolves the contact name from
            /// scratch on its first read.
            /// </summary>
            private string mDefaultContactName = "";
            /// <summary>
            /// Can stay "" after a failed lookup, whereas the contact field always ends non-empty
            /// after its first read.
            /// </summary>
            private string mDefaultCompanyName = "";
        }

        /// <summary>
        /// Converts between Color and the signed ARGB int that Config stores. Thirteen properties
        /// also have a write-only *Cache setter that holds a project override. Their getter prefers
        /// the override, and where a Color setter exists it writes only the stored setting.
        /// </summary>
        public class ColoursSettings
        {
            /// <summary>
            /// Raised only by setAGLegendColourCache. No member here writes the stored LegendColour
            /// keys, so nothing raises it for them.
            /// </summary>
            public event System.EventHandler AGLegendColourChanged;
            /// <summary>
            /// Protected so that subclasses can raise the event too. The sender is null, so
            /// handlers cannot tell which ColoursSettings object changed.
            /// </summary>
            protected void OnAGLegendColourChanged()
            {
                // Check For Subscribers.
                if (AGLegendColourChanged != null)
                    AGLegendColourChanged(null, new System.EventArgs());

            }
            /// <summary>
            /// Raised by both the GridTitle setter and the GridTitleCache setter, in each case
            /// after the new value is in place.
            /// </summary>
            public event System.EventHandler GridTitleColourChanged;
            /// <summary>
            /// Passes null as sender, like the other two raisers in this class, so handlers re-read
            /// GridTitle to find the new colour.
            /// </summary>
            protected void OnGridTitleColourChanged()
            {
                // Check For Subscribers.
                if (GridTitleColourChanged != null)
                    GridTitleColourChanged(null, new System.EventArgs());

            }
            /// <summary>
            /// Raised by TimelineScaleBackground and by its cache setter. ClearCaches does not
            /// raise it when it drops that cache.
            /// </summary>
            public event System.EventHandler TimelineScaleBackgroundChanged;
            protected void OnTimelineScaleBackgroundChanged()
            {
                // Check For Subscribers.
                if (TimelineScaleBackgroundChanged != null)
                    TimelineScaleBackgroundChanged(null, new System.EventArgs());

            }

            /// <summary>
            /// A simple means of clearing the colour caches used to speed up
            /// colour retrieval, required for when working with multiple projects
            /// that may have different quick colours set.
            /// </summary>
            public void ClearCaches()
            {
                // Setting each cache to null makes the matching getter fall back to its stored
                // Config value on the next read. All thirteen NullableInt caches are reset here.
                mActionCache = null;
                mActivityGroupCache = null;
                mAGDetailBulletBoxColourCache = null;
                mAGDetailAlternatingBulletBoxColourCache = null;
                mGridTitleCache = null;
                mLegendRowHeaderBGCache = null;
                mMeetingCache = null;
                mMilestoneCache = null;
                mPrintBorderCache = null;
                mProjectDirectionHeaderCache = null;
                mProjectDirectionOutlineCache = null;
                mTimelineScaleBackgroundCache = null;
                // No change events are raised in this method, so listeners for the grid title, the
                // timeline scale background or the legend colours are not notified by this call.
                mTitleCache = null;

                // Clear keeps the same Hashtable instance, so setAGLegendColourCache can keep
                // writing to it.
                mAGLegendColourCache.Clear();
            }
            /// <summary>
            /// Uses the default item text colour as the preferred foreground, so the result follows
            /// DefaultItemText unless that colour clashes with the background.
            /// </summary>
            public System.Drawing.Color GetSuitableTextColour(System.Drawing.Color xiBackgroundColour)
            {
                // Goes through the static Colours accessor, so the preferred colour comes from the
                // currently installed instance, which may not be this object.
                return GetSuitableTextColour(CustomSettings.Colours.DefaultItemText, xiBackgroundColour);
            }
            /// <summary>
            /// Picks black text for a dark background and white text for a light one, then adjusts
            /// the preferred foreground to suit. Because the luminosity scale is inverted, "&gt;
            /// 0.4" means a darker background.
            /// </summary>
            public System.Drawing.Color GetSuitableTextColour(System.Drawing.Color xiForegroundColour, System.Drawing.Color xiBackgroundColour)
            {
                // Only the background is measured here. The foreground is measured inside
                // MatchForegroundColourToBackground against the chosen reference.
                double Luminosity = CalculateLuminosity(xiBackgroundColour);
                System.Drawing.Color ReturnVal;
                // A background with inverted luminosity above 0.4 is dark. Passing Black here
                // compares the foreground against a light reference, so a pale foreground is
                // inverted to a dark one.
                if (Luminosity > 0.4)
                {
                    // Trace: background (0,0,0) scores 1.0, so this branch runs. Black also scores
                    // 1.0, so a foreground scoring 0.6 or more, such as (0,0,0), is inverted to
                    // (255,255,255). A foreground scoring below 0.6 is kept.
                    ReturnVal = MatchForegroundColourToBackground(xiForegroundColour, System.Drawing.Color.Black);
                }
                else
                {
                    // Trace: background (255,255,255) scores 0, so this branch runs. White also
                    // scores 0, so a foreground below 0.4, such as (255,255,255), becomes (0,0,0),
                    // and darker foregrounds pass through unchanged.
                    ReturnVal = MatchForegroundColourToBackground(xiForegroundColour, System.Drawing.Color.White);
                }
                return ReturnVal;
            }
            /// <summary>
            /// Returns an inverted luminance: 0.0 for white and 1.0 for black, so a higher value
            /// means a darker colour. Each channel is weighted by 0.299, 0.587 and 0.114, and the
            /// weights add up to 1. Example: pure red (255,0,0) gives 1 - 0.299 = 0.701.
            /// </summary>
            private static double CalculateLuminosity(System.Drawing.Color xiColour)
            {
                // Dividing by 255 maps the weighted sum from 0..255 onto 0..1 before it is
                // subtracted from 1. Example: mid grey (128,128,128) gives 1 - 128/255, about
                // 0.498.
                return 1.0 - ((0.299 * xiColour.R) + (0.587 * xiColour.G) + (0.114 * xiColour.B)) / 255;
            }
            /// <summary>
            /// Inverts the RGB channels when the foreground and the reference colour are both dark
            /// (below 0.4) or both light (0.6 and above), and keeps alpha. Between 0.4 and 0.6 no
            /// inversion happens. Example: foreground (255,255,255) against White gives 0 and 0, so
            /// it becomes (0,0,0).
            /// </summary>
            private System.Drawing.Color MatchForegroundColourToBackground(
                                                                System.Drawing.Color xiForegroundColour,
                                                                System.Drawing.Color xiBackgroundColour)
            {
                // Both values use the inverted scale of CalculateLuminosity, where a higher number
                // means a darker colour.
                double xiBackLum = CalculateLuminosity(xiBackgroundColour);
                double xiForeLum = CalculateLuminosity(xiForegroundColour);

                // Pairs in different zones, or with either value in the 0.4 to 0.6 band, count as
                // contrasting already. Example: foreground (0,0,0) scores 1.0 against White's 0,
                // so it comes back unchanged.
                if ((xiBackLum < 0.4 && xiForeLum < 0.4)
                    || (xiBackLum >= 0.6 && xiForeLum >= 0.6))
                {
                    // Alpha is carried over unchanged, so a translucent foreground stays
                    // translucent after inversion.
                    return System.Drawing.Color.FromArgb(xiForegroundColour.A, 255 - xiForegroundColour.R, 255 - xiForegroundColour.G, 255 - xiForegroundColour.B);

                }
                else
                {
                    return xiForegroundColour;
                }
            }
            /// <summary>
            /// Has no stored setting: a project cache value is used if there is one, otherwise a
            /// fixed ARGB default.
            /// </summary>
            public System.Drawing.Color LegendRowHeaderBG
            {
                get
                {
                    int val;
                    // Only the cache can change this colour. With no cache, every read returns the
                    // fixed ARGB value below, and ClearCaches restores that state.
                    if (mLegendRowHeaderBGCache != null)
                        val = mLegendRowHeaderBGCache.Value;
                    else
                        val = -8355712;

                    return System.Drawing.Color.FromArgb(val);
                }
            }
            /// <summary>
            /// Write-only. Setting it creates a fresh NullableInt, so the cache is "set" even for
            /// the value 0, which distinguishes "cached as 0" from "not cached".
            /// </summary>
            public int LegendRowHeaderBGCache
            {
                set
                {
                    mLegendRowHeaderBGCache = new NullableInt(value);
                }
            }
            public System.Drawing.Color BulletBoxGridColour
            {
                get
                {
                    // Colours are stored as signed ARGB ints from ToArgb, so negative numbers are
                    // normal: any alpha of 128 or more sets the sign bit.
                    int value = Config.Instance.ReadInt("BulletBoxGridColour", "", -8421505);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    // ToArgb gives the same signed int that FromArgb(int) reads back, so a save
                    // and a load keep all four channels, alpha included.
                    Config.Instance.WriteInt("BulletBoxGridColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Has no Color setter. Without a project cache it reads the BulletBoxGridColour key
            /// with the same default, so it follows whatever that property stores.
            /// </summary>
            public System.Drawing.Color ProjectDirectionOutline
            {
                get
                {
                    int val;

                    if (mProjectDirectionOutlineCache != null)
                        val = mProjectDirectionOutlineCache.Value;
                    else
                        val = Config.Instance.ReadInt("BulletBoxGridColour", "", -8421505);

                    return System.Drawing.Color.FromArgb(val);
                }
            }
            public int ProjectDirectionOutlineCache
            {
                set
                {
                    mProjectDirectionOutlineCache = new NullableInt(value);
                }
            }
            public System.Drawing.Color BulletBoxGridBackColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("BulletBoxGridBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("BulletBoxGridBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The setter writes the stored key, but while a project cache is set the getter keeps
            /// returning the cached value. A write shows only after ClearCaches.
            /// </summary>
            public System.Drawing.Color ProjectDirectionHeader
            {
                get
                {
                    int val;

                    if (mProjectDirectionHeaderCache != null)
                        val = mProjectDirectionHeaderCache.Value;
                    else
                        val = Config.Instance.ReadInt("ProjectDirectionHeaderColour", "", -16777063);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectDirectionHeaderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only. It overrides ProjectDirectionHeader until ClearCaches, and unlike
            /// GridTitleCache it raises no event.
            /// </summary>
            public int ProjectDirectionHeaderCache
            {
                set
                {
                    mProjectDirectionHeaderCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// Virtual, so an installed subclass can supply its own text colour. The base class
            /// reads only the stored key and has no cache.
            /// </summary>
            public virtual System.Drawing.Color ProjectDirectionHeaderText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectDirectionHeaderTextColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectDirectionHeaderTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour with no cache or event. The getter reads on every access, so a
            /// change made through the setter is visible immediately.
            /// </summary>
            public System.Drawing.Color DialogueBracketColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("DialogueBracketColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DialogueBracketColour", "", value.ToArgb());
                }
            }

            /// <summary>
            /// The stored key has a "Timescale" prefix that the property name lacks. Saved values
            /// are found only under that key string. CalendarWeekLetterColour uses the same
            /// default.
            /// </summary>
            public System.Drawing.Color CalendarHeaderColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimescaleCalendarHeaderColour", "", -6373643);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimescaleCalendarHeaderColour", "", value.ToArgb());
                }

            }

            /// <summary>
            /// One of the Timescale-prefixed calendar keys. Renaming the property leaves the
            /// storage unchanged, but renaming the key string would leave saved values unread.
            /// </summary>
            public System.Drawing.Color CalendarHeaderTextColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimescaleCalendarHeaderTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimescaleCalendarHeaderTextColour", "", value.ToArgb());
                }

            }

            /// <summary>
            /// Stored under "TimescaleCalendarTodayBorderColour". Like the other calendar colours,
            /// it has no cache, so every read goes to the store.
            /// </summary>
            public System.Drawing.Color CalendarTodayBorderColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimescaleCalendarTodayBorderColour", "", -1015680);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimescaleCalendarTodayBorderColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "TimescaleCalendarSelectedColour", with its own default and no override
            /// path.
            /// </summary>
            public System.Drawing.Color CalendarSelectedColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimescaleCalendarSelectedColour", "", -21498);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimescaleCalendarSelectedColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Shares its default with CalendarHeaderColour but uses its own key, so the two start
            /// out equal and can be changed separately.
            /// </summary>
            public System.Drawing.Color CalendarWeekLetterColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimescaleCalendarWeekLetterColour", "", -6373643);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimescaleCalendarWeekLetterColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual, so a subclass can give grid text a project-specific colour. The base class
            /// reads only "GridTextColour".
            /// </summary>
            public virtual System.Drawing.Color GridTextColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("GridTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored colour. The setter keeps alpha through ToArgb, so a translucent
            /// border survives a save.
            /// </summary>
            public System.Drawing.Color NextPreviousButtonBorderColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("NextPreviousButtonBorderColour", "", -9655595);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("NextPreviousButtonBorderColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Alpha passes through both ToArgb and FromArgb, so a translucent highlight stays
            /// translucent after it is saved and read back.
            /// </summary>
            public System.Drawing.Color TimelineDateHighlight
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineDateHighlight", "", -2130706586);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimelineDateHighlight", "", value.ToArgb());
                }

            }

            /// <summary>
            /// Shares its default with SpellCheckErrorResolvedUnderline, so the two underlines look
            /// alike until one of them is stored.
            /// </summary>
            public System.Drawing.Color SpellCheckErrorUnderline
            {
                get
                {
                    int value = Config.Instance.ReadInt("SpellCheckErrorUnderline", "", -6750208);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("SpellCheckErrorUnderline", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The stored key is "SpellCheckErrorUnderlineResolved", with the word order of the
            /// property name reversed. Keep the key string as it is so that saved values still
            /// load.
            /// </summary>
            public System.Drawing.Color SpellCheckErrorResolvedUnderline
            {
                get
                {
                    int value = Config.Instance.ReadInt("SpellCheckErrorUnderlineResolved", "", -6750208);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("SpellCheckErrorUnderlineResolved", "", value.ToArgb());
                }

            }
            /// <summary>
            /// One of five status report colours, each under its own key and with no cache or
            /// event.
            /// </summary>
            public System.Drawing.Color StatusReportEditableBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportEditableBack", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportEditableBack", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The background for non-editable status report cells. It is independent of
            /// StatusReportEditableBack.
            /// </summary>
            public System.Drawing.Color StatusReportNonEditableBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportNonEditableBack", "", -4920321);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportNonEditableBack", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Shares its default with ActivityGroup, GridTitle, ProjectDirectionHeader and
            /// ViewPeriodButton, but each reads its own key.
            /// </summary>
            public System.Drawing.Color StatusReportHeaderBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportHeaderBack", "", -16777063);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportHeaderBack", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Shares its default with StatusReportOverdueSlippageText. Setting one leaves the
            /// other unchanged.
            /// </summary>
            public System.Drawing.Color StatusReportOverdueSlippageBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportOverdueSlippageBack", "", -6750208);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportOverdueSlippageBack", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The text counterpart of StatusReportOverdueSlippageBack, stored under its own key.
            /// </summary>
            public System.Drawing.Color StatusReportOverdueSlippageText
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportOverdueSlippageText", "", -6750208);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportOverdueSlippageText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour with no cache. The getter queries the store on every read.
            /// </summary>
            public System.Drawing.Color HeaderSplitterBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("HeaderSplitterBack", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("HeaderSplitterBack", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour. The value written is the full ARGB int, including alpha.
            /// </summary>
            public System.Drawing.Color TimelineWeekendShading
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineWeekendShading", "", -2171170);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimelineWeekendShading", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Maps legend slots 1 to 8 to default hatch styles, which the stored setting can
            /// override. An unknown slot reads the empty-string key with a default of 0. The int is
            /// cast straight to HatchStyle, so a stored value outside the enum is not rejected.
            /// </summary>
            public System.Drawing.Drawing2D.HatchStyle AGLegendHatchStyle(int xiLegendNumber)
            {
                string regionName = "";
                int ReturnVal = 0;

                // Example: slot 2 selects the key "LegendHatch2" and the default 23. If that key
                // holds 5, the method returns (HatchStyle)5.
                switch (xiLegendNumber)
                {
                    case 1:
                        regionName = "LegendHatch1";
                        ReturnVal = 22;
                        break;
                    case 2:
                        regionName = "LegendHatch2";
                        ReturnVal = 23;
                        break;
                    case 3:
                        regionName = "LegendHatch3";
                        ReturnVal = 0;
                        break;
                    case 4:
                        regionName = "LegendHatch4";
                        ReturnVal = 1;
                        break;
                    case 5:
                        regionName = "LegendHatch5";
                        ReturnVal = 5;
                        break;
                    case 6:
                        regionName = "LegendHatch6";
                        ReturnVal = 4;
                        break;
                    case 7:
                        regionName = "LegendHatch7";
                        ReturnVal = 6;
                        break;
                    case 8:
                        regionName = "LegendHatch8";
                        ReturnVal = 17;
                        break;
                }

                // The switch sets the default first, so a stored value for the slot always wins
                // over it.
                ReturnVal = Config.Instance.ReadInt(regionName, "", ReturnVal);
                // A slot outside 1..8 reads key "" here, the same key that AGLegendGreyscale,
                // AGLegendGreyscaleText and AGLegendColour read for unknown slots, so all four
                // share one stored value for such slots.
                return (System.Drawing.Drawing2D.HatchStyle)ReturnVal;
            }
            /// <summary>
            /// Greyscale fill for legend slots 1 to 8, read as ARGB. Defaults are unsigned literals
            /// so they can be written with the alpha byte set.
            /// </summary>
            public System.Drawing.Color AGLegendGreyscale(int xiLegendNumber)
            {
                // Stays 0 for a slot outside 1..8. Such a slot then reads key "" with a default of
                // 0.
                uint defaultvalue = 0;
                string regionName = "";

                // Example: slot 6 selects "LegendGreyscale6". A stored int under that key wins,
                // and otherwise the slot's unsigned default is reinterpreted as a signed int
                // below.
                switch (xiLegendNumber)
                {
                    case 1:
                        defaultvalue = 4280229663u;
                        regionName = "LegendGreyscale1";
                        break;
                    case 2:
                        defaultvalue = 4288651167u;
                        regionName = "LegendGreyscale2";
                        break;
                    case 3:
                        defaultvalue = 4282466625u;
                        regionName = "LegendGreyscale3";
                        break;
                    case 4:
                        defaultvalue = 4284440415u;
                        regionName = "LegendGreyscale4";
                        break;
                    case 5:
                        defaultvalue = 4292861919u;
                        regionName = "LegendGreyscale5";
                        break;
                    case 6:
                        defaultvalue = 4294967295u;
                        regionName = "LegendGreyscale6";
                        break;
                    case 7:
                        defaultvalue = 4286545791u;
                        regionName = "LegendGreyscale7";
                        break;
                    case 8:
                        defaultvalue = 4290756543u;
                        regionName = "LegendGreyscale8";
                        break;
                }

                // unchecked is needed because these defaults exceed int.MaxValue. The bits, not
                // the numeric value, are what FromArgb receives.
                int val = Config.Instance.ReadInt(regionName, "", unchecked((int)defaultvalue));
                return System.Drawing.Color.FromArgb(val);
            }
            /// <summary>
            /// Text colour that goes with each greyscale legend fill, stored per slot in the same
            /// way as AGLegendGreyscale.
            /// </summary>
            public System.Drawing.Color AGLegendGreyscaleText(int xiLegendNumber)
            {
                // Uses the same slot numbers, 1 to 8, as AGLegendGreyscale. An unknown slot falls
                // back to key "" and default 0.
                uint defaultvalue = 0;
                string regionName = "";

                // Example: slot 2 selects "LegendGreyscaleText2". With nothing stored, its
                // unsigned default goes through the unchecked cast below.
                switch (xiLegendNumber)
                {
                    case 1:
                        defaultvalue = 4294967295u;
                        regionName = "LegendGreyscaleText1";
                        break;
                    case 2:
                        defaultvalue = 4278190080u;
                        regionName = "LegendGreyscaleText2";
                        break;
                    case 3:
                        defaultvalue = 4294967295u;
                        regionName = "LegendGreyscaleText3";
                        break;
                    case 4:
                        defaultvalue = 4294967295u;
                        regionName = "LegendGreyscaleText4";
                        break;
                    case 5:
                        defaultvalue = 4278190080u;
                        regionName = "LegendGreyscaleText5";
                        break;
                    case 6:
                        defaultvalue = 4278190080u;
                        regionName = "LegendGreyscaleText6";
                        break;
                    case 7:
                        defaultvalue = 4278190080u;
                        regionName = "LegendGreyscaleText7";
                        break;
                    case 8:
                        defaultvalue = 4278190080u;
                        regionName = "LegendGreyscaleText8";
                        break;
                }

                // The same unchecked reinterpretation as in AGLegendGreyscale. The int read back
                // goes straight to FromArgb.
                int val = Config.Instance.ReadInt(regionName, "", unchecked((int)defaultvalue));
                return System.Drawing.Color.FromArgb(val);
            }
            /// <summary>
            /// Returns the legend colour for slot 1 to 8. A value set through
            /// setAGLegendColourCache takes precedence over the stored setting. For any other slot
            /// number the key is the empty string and the default is 0.
            /// </summary>
            public System.Drawing.Color AGLegendColour(int xiLegendNumber)
            {
                // Used only when the cache has no entry for the slot. It stays 0 for slots outside
                // 1..8.
                uint defaultvalue = 0;
                string regionName = "";

                // Set either from the cache or from the store below. It stays 0 only for an
                // unknown slot with nothing stored under key "".
                int val = 0;

                // The Hashtable indexer returns null for a missing key, so an uncached slot falls
                // through to the config store instead of throwing.
                if (mAGLegendColourCache[xiLegendNumber] != null)
                    val = (int)mAGLegendColourCache[xiLegendNumber];
                else
                {
                    // Example: with no cache entry for slot 3, the key becomes "LegendColour3",
                    // and that slot's unsigned default is passed on.
                    switch (xiLegendNumber)
                    {
                        case 1:
                            defaultvalue = 4278190233u;
                            regionName = "LegendColour1";
                            break;
                        case 2:
                            defaultvalue = 4294953984u;
                            regionName = "LegendColour2";
                            break;
                        case 3:
                            defaultvalue = 4288217088u;
                            regionName = "LegendColour3";
                            break;
                        case 4:
                            defaultvalue = 4284440415u;
                            regionName = "LegendColour4";
                            break;
                        case 5:
                            defaultvalue = 4288256511u;
                            regionName = "LegendColour5";
                            break;
                        case 6:
                            defaultvalue = 4294967142u;
                            regionName = "LegendColour6";
                            break;
                        case 7:
                            defaultvalue = 4278216192u;
                            regionName = "LegendColour7";
                            break;
                        case 8:
                            defaultvalue = 4290756543u;
                            regionName = "LegendColour8";
                            break;
                    }

                    // The uint default is reinterpreted bit for bit as a signed ARGB int.
                    // unchecked stops an overflow exception for the values whose top bit is set.
                    val = Config.Instance.ReadInt(regionName, "", unchecked((int)defaultvalue));
                }
                return System.Drawing.Color.FromArgb(val);

            }
            /// <summary>
            /// Caches a project's legend colour for one slot and raises AGLegendColourChanged. The
            /// cache is not written to the config store, and ClearCaches removes it.
            /// </summary>
            public void setAGLegendColourCache(int xiIndex, int xiValue)
            {
                // The Hashtable key is the boxed slot number, which matches the boxed lookup in
                // AGLegendColour. Any index is accepted, and an entry for a slot outside 1..8 is
                // still returned, because the cache is checked before the switch.
                mAGLegendColourCache[xiIndex] = xiValue;
                // Raised after the cache is updated, so handlers that call AGLegendColour get the
                // new colour.
                OnAGLegendColourChanged();
            }
            /// <summary>
            /// Stored under "ALOTEditPopupLinesColour", with a "Colour" suffix the property lacks.
            /// It sits in ColoursSettings, not ActionListOverTimeSettings.
            /// </summary>
            public System.Drawing.Color ALOTEditPopupLines
            {
                get
                {
                    int value = Config.Instance.ReadInt("ALOTEditPopupLinesColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ALOTEditPopupLinesColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored with a "PPT" key prefix, not the full product word in the property name. It
            /// is separate from PDFExportShadowColour.
            /// </summary>
            public System.Drawing.Color PowerPointExportShadowColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("PPTExportShadowColour", "", 1073741824);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PPTExportShadowColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The PDF counterpart of the PowerPoint shadow colour. It has its own key, so the two
            /// export formats can differ.
            /// </summary>
            public System.Drawing.Color PDFExportShadowColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("PDFExportShadowColour", "", -4013374);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PDFExportShadowColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Shares its default with ResizeOutlineText but reads its own
            /// "PPTExportShadowOutlineColour" key.
            /// </summary>
            public System.Drawing.Color PowerPointExportShadowOutlineColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("PPTExportShadowOutlineColour", "", -1157627904);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PPTExportShadowOutlineColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The PDF shadow outline, independent of the PowerPoint one.
            /// </summary>
            public System.Drawing.Color PDFExportShadowOutlineColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("PDFExportShadowOutlineColour", "", -8224126);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PDFExportShadowOutlineColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual, so a subclass can override the footer text colour for PowerPoint export.
            /// The base class reads only the stored key.
            /// </summary>
            public virtual System.Drawing.Color PowerPointExportFooterTextColour
            {
                get
                {
                    int val = Config.Instance.ReadInt("PPTExportFooterTextColour", "", -16777216);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("PPTExportFooterTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual, like the PowerPoint footer colour, but stored under its own
            /// "PageFooterTextColour" key.
            /// </summary>
            public virtual System.Drawing.Color PageFooterTextColour
            {
                get
                {
                    int val = Config.Instance.ReadInt("PageFooterTextColour", "", -16777216);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("PageFooterTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The key spells out "ActivityGroup" in full, while the property uses the short "AG"
            /// prefix.
            /// </summary>
            public System.Drawing.Color AGStatusControlBackColour
            {
                get
                {
                    int val = Config.Instance.ReadInt("ActivityGroupStatusControlBackColour", "", -16777063);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupStatusControlBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored colour under the long "ActivityGroupDetailCompletionBackColour" key.
            /// It has no cache.
            /// </summary>
            public System.Drawing.Color AGDetailCompletionBackColour
            {
                get
                {
                    int val = Config.Instance.ReadInt("ActivityGroupDetailCompletionBackColour", "", -4144960);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupDetailCompletionBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// While AGDetailBulletBoxColourCache is set, the getter ignores the stored
            /// "ActivityGroupDetailBulletNormalColour" value that the setter writes.
            /// </summary>
            public System.Drawing.Color AGDetailBulletBoxColour
            {
                get
                {
                    int val;
                    if (mAGDetailBulletBoxColourCache != null)
                        val = mAGDetailBulletBoxColourCache.Value;
                    else
                        val = Config.Instance.ReadInt("ActivityGroupDetailBulletNormalColour", "", -3355393);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupDetailBulletNormalColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Also changes AGDetailBulletBoxColourEditMode, TimelineBulletBox and
            /// TimelineBulletBoxEditMode, because all three read through AGDetailBulletBoxColour.
            /// It raises no event.
            /// </summary>
            public int AGDetailBulletBoxColourCache
            {
                set
                {
                    mAGDetailBulletBoxColourCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// When a project cache is set, the edit-mode colour is derived from the cached normal
            /// colour rather than read from its own stored key. This keeps project colours and
            /// their edit highlight consistent.
            /// </summary>
            public System.Drawing.Color AGDetailBulletBoxColourEditMode
            {
                // Trace: with a cached normal colour of (0,0,0), the result is GetHighlightColour
                // of it, (30,59,11), whatever the stored edit key holds.
                get
                {
                    // With no project cache, the stored edit colour is used as is, and
                    // GetHighlightColour is not applied.
                    if (mAGDetailBulletBoxColourCache == null)
                    {
                        int val;
                        val = Config.Instance.ReadInt("ActivityGroupDetailBulletNormalEditColour", "", -8947713);

                        return System.Drawing.Color.FromArgb(val);
                    }
                    else
                        return GetHighlightColour(AGDetailBulletBoxColour);
                }
                // The setter writes the stored edit key even while a cache is set. That write
                // shows only after ClearCaches removes the cache.
                set
                {
                    Config.Instance.WriteInt("ActivityGroupDetailBulletNormalEditColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored colour. Unlike the activity group edit colours, it is never derived
            /// from a cache.
            /// </summary>
            public System.Drawing.Color HeaderBulletBoxEditModeColour
            {
                get
                {
                    int val = Config.Instance.ReadInt("HeaderBulletBoxEditModeBackColour", "", -2105377);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("HeaderBulletBoxEditModeBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The alternating-row counterpart of AGDetailBulletBoxColour, with its own key and its
            /// own project cache.
            /// </summary>
            public System.Drawing.Color AGDetailAlternatingBulletBoxColour
            {
                get
                {
                    int val;
                    if (mAGDetailAlternatingBulletBoxColourCache != null)
                        val = mAGDetailAlternatingBulletBoxColourCache.Value;
                    else
                        val = Config.Instance.ReadInt("ActivityGroupDetailBulletAlternatingColour", "", -103);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupDetailBulletAlternatingColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Drives both AGDetailAlternatingBulletBoxColour and its edit-mode getter. Setting it
            /// raises no event.
            /// </summary>
            public int AGDetailAlternatingBulletBoxColourCache
            {
                set
                {
                    mAGDetailAlternatingBulletBoxColourCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// Same rule as the normal bullet box edit mode: a cached project colour is
            /// highlighted, and otherwise the stored edit-mode value is used.
            /// </summary>
            public System.Drawing.Color AGDetailAlternatingBulletBoxColourEditMode
            {
                // Trace: with a cached alternating colour of (255,255,255), which scores 0, the
                // reducing branch of GetHighlightColour gives (224,195,243).
                get
                {
                    if (mAGDetailAlternatingBulletBoxColourCache == null)
                    {
                        int val;
                        val = Config.Instance.ReadInt("ActivityGroupDetailBulletAlternatingEditColour", "", -171);

                        return System.Drawing.Color.FromArgb(val);
                    }
                    else
                        return GetHighlightColour(AGDetailAlternatingBulletBoxColour);
                }
                // Writes only the stored edit key. The value is read back only while no
                // alternating cache is set.
                set
                {
                    Config.Instance.WriteInt("ActivityGroupDetailBulletAlternatingEditColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Shifts a colour darker or lighter by fixed per-channel amounts, clamped to 0..255,
            /// and always returns an opaque colour because alpha is dropped. The offsets 30.498,
            /// 59.874 and 11.628 are 102 times the 0.299, 0.587 and 0.114 luminance weights.
            /// Example: (200,200,200) has inverted luminosity about 0.22, so it becomes
            /// (230,255,211).
            /// </summary>
            public static System.Drawing.Color GetHighlightColour(System.Drawing.Color xiNormalColour)
            {
                // The direction of the shift depends on the inverted score from
                // CalculateLuminosity, with 0.5 as the split point.
                double luminosity = CalculateLuminosity(xiNormalColour);
                System.Drawing.Color retVal;

                // An inverted luminosity below 0.5 means a light colour, so the channels are
                // increased. This test is opposite to the branch bodies' names, so keep the two
                // together when editing.
                if (luminosity < 0.5)
                {
                    // The int cast truncates toward zero, and the clamp below stops a negative
                    // result from reaching FromArgb, which throws on values outside 0..255.
                    int R = (int)(xiNormalColour.R - 30.498);
                    // Trace: (200,200,200) scores about 0.216, so this branch runs and gives
                    // (169,140,188). A channel of 10 gives 10 - 30.498 = -20.498, which is
                    // truncated to -20 and then clamped to 0.
                    int B = (int)(xiNormalColour.B - 11.628);
                    int G = (int)(xiNormalColour.G - 59.874);

                    // Clamping has to happen before FromArgb, because FromArgb throws
                    // ArgumentException for any channel outside 0..255.
                    R = R < 0 ? 0 : R;
                    B = B < 0 ? 0 : B;
                    G = G < 0 ? 0 : G;

                    // FromArgb(R,G,B) gives alpha 255, so any transparency in the input colour is
                    // lost.
                    retVal = System.Drawing.Color.FromArgb(R, G, B);
                }
                else
                {
                    // Reached for colours scoring 0.5 or more. Trace: (0,0,0) scores 1.0 and
                    // becomes (30,59,11), because each sum is truncated toward zero.
                    int R = (int)(xiNormalColour.R + 30.498);
                    int B = (int)(xiNormalColour.B + 11.628);
                    int G = (int)(xiNormalColour.G + 59.874);

                    // Upper clamp for the same reason. For example, R=240 plus 30.498 gives 270,
                    // which is clamped to 255.
                    R = R > 255 ? 255 : R;
                    B = B > 255 ? 255 : B;
                    G = G > 255 ? 255 : G;

                    retVal = System.Drawing.Color.FromArgb(R, G, B);
                }
                return retVal;
            }

            /// <summary>
            /// A plain stored colour under "BulletBoxTitleTextBackColour". Its default is shared
            /// with several other background colours.
            /// </summary>
            public System.Drawing.Color BulletBoxTitleTextBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("BulletBoxTitleTextBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("BulletBoxTitleTextBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual, so a subclass can override the title text colour. The base class has no
            /// cache for it.
            /// </summary>
            public virtual System.Drawing.Color BulletBoxTitleText
            {
                get
                {
                    int val = Config.Instance.ReadInt("BulletBoxTitleTextColour", "", -16777216);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("BulletBoxTitleTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual text colour for grid headers. It is separate from the GridHeader background
            /// that SecondHighlightColumn uses.
            /// </summary>
            public virtual System.Drawing.Color GridHeaderText
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridHeaderTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("GridHeaderTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual, so a subclass can supply the default bullet colour, for example from
            /// project data.
            /// </summary>
            public virtual System.Drawing.Color BulletDefaultColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("BulletDefaultBulletColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("BulletDefaultBulletColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual, with its own key and the same default as most text colours in this class.
            /// </summary>
            public virtual System.Drawing.Color BoozballDefaultColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("BoozballDefaultColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("BoozballDefaultColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The key is spelled "EmbedabbleBulletBoxBackColour", which differs from the property
            /// name. Keep that exact string so that saved values still load.
            /// </summary>
            public System.Drawing.Color EmbeddableBulletBoxBack
            {
                get
                {
                    int val = Config.Instance.ReadInt("EmbedabbleBulletBoxBackColour", "", -1);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("EmbedabbleBulletBoxBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored background. It has no cache, so a project cannot override it through
            /// this class.
            /// </summary>
            public System.Drawing.Color GridBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridBackColour", "", -1);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("GridBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored line colour under "GridLineColour".
            /// </summary>
            public System.Drawing.Color GridLine
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridLineColour", "", -6513508);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("GridLineColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The selected-row background. SelectedRowText is stored separately and is not
            /// adjusted when this changes.
            /// </summary>
            public System.Drawing.Color SelectedRow
            {
                get
                {
                    int value = Config.Instance.ReadInt("SelectedRowColour", "", -13538619);
                    return System.Drawing.Color.FromArgb(value);

                }

                set
                {
                    Config.Instance.WriteInt("SelectedRowColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Read independently of SelectedRow. No contrast check such as GetSuitableTextColour
            /// is applied here.
            /// </summary>
            public System.Drawing.Color SelectedRowText
            {
                get
                {
                    int value = Config.Instance.ReadInt("SelectedRowTextColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("SelectedRowTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored colour under "TimelineLabelBackColour".
            /// </summary>
            public System.Drawing.Color TimelineLabelBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineLabelBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineLabelBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A cached project value takes precedence over the stored colour. Setting either one
            /// raises GridTitleColourChanged.
            /// </summary>
            public System.Drawing.Color GridTitle
            {
                get
                {
                    int value;
                    if (mGridTitleCache != null)
                        value = mGridTitleCache.Value;
                    else
                        value = Config.Instance.ReadInt("GridTitleColour", "", -16777063);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    // The value is written before the event is raised, so handlers that read
                    // GridTitle see the new colour when no cache overrides it.
                    Config.Instance.WriteInt("GridTitleColour", "", value.ToArgb());
                    OnGridTitleColourChanged();
                }
            }
            /// <summary>
            /// Raises the change event too, because the cache overrides the visible grid title
            /// colour.
            /// </summary>
            public int GridTitleCache
            {
                set
                {
                    mGridTitleCache = new NullableInt(value);
                    // No comparison is made first, so the event fires even when the same value is
                    // cached again.
                    OnGridTitleColourChanged();
                }
            }
            /// <summary>
            /// Stored under "ContactListTitleColour". Despite the name, it is not tied to GridTitle
            /// or its cache.
            /// </summary>
            public System.Drawing.Color ContactGridTitle
            {
                get
                {
                    int value = Config.Instance.ReadInt("ContactListTitleColour", "", -30720);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("ContactListTitleColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual. It is stored under "ContactListTitleTextColour", a key that differs from
            /// the property name.
            /// </summary>
            public virtual System.Drawing.Color ContactGridText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ContactListTitleTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("ContactListTitleTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Shares its default with several title and header colours, but reads its own key.
            /// </summary>
            public System.Drawing.Color ViewPeriodButton
            {
                get
                {
                    int value = Config.Instance.ReadInt("ViewPeriodButtonColour", "", -16777063);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("ViewPeriodButtonColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored arrow colour with no cache.
            /// </summary>
            public System.Drawing.Color TimelineViewPeriodArrow
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineViewPeriodArrowColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineViewPeriodArrowColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual text colour drawn over GridTitle. It does not follow the GridTitle cache.
            /// </summary>
            public virtual System.Drawing.Color GridTitleText
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridTitleTextColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("GridTitleTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual. SecondHighlightColumn reads and writes this property through the current
            /// static instance, so overriding it changes both.
            /// </summary>
            public virtual System.Drawing.Color GridHeader
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridHeaderColour", "", -2236963);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("GridHeaderColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored line colour under "TimelineRowLineColour".
            /// </summary>
            public System.Drawing.Color TimelineRowLine
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineRowLineColour", "", -8355712);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineRowLineColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual, so a subclass can override timeline label text. The base class reads only
            /// the stored key.
            /// </summary>
            public virtual System.Drawing.Color TimelineLabelText
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineLabelTextColour", "", -1);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineLabelTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Virtual text colour for timeline events, stored under "TimelineEventTextColour".
            /// </summary>
            public virtual System.Drawing.Color TimelineEventText
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineEventTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineEventTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The getter prefers mTimelineScaleBackgroundCache. The stored
            /// "TimelineScaleBackgroundColour" value is used only when no cache is set.
            /// </summary>
            public System.Drawing.Color TimelineScaleBackground
            {
                get
                {
                    int value;
                    if (mTimelineScaleBackgroundCache != null)
                        value = mTimelineScaleBackgroundCache.Value;
                    else
                        value = Config.Instance.ReadInt("TimelineScaleBackgroundColour", "", -2236963);

                    return System.Drawing.Color.FromArgb(value);
                }
                // The value is stored and then the change is announced. If a project cache is set,
                // listeners will still read the cached value.
                set
                {
                    Config.Instance.WriteInt("TimelineScaleBackgroundColour", "", value.ToArgb());
                    OnTimelineScaleBackgroundChanged();
                }
            }
            /// <summary>
            /// The cache overrides the stored background, so listeners are told when it changes.
            /// </summary>
            public int TimelineScaleBackgroundCache
            {
                set
                {
                    mTimelineScaleBackgroundCache = new NullableInt(value);
                    OnTimelineScaleBackgroundChanged();
                }
            }
            /// <summary>
            /// Virtual text colour on the timeline scale. It has no cache and raises no event.
            /// </summary>
            public virtual System.Drawing.Color TimelineScaleText
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineScaleTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("TimelineScaleTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Stored under "TimelineTodayShadeColour", a key that differs from the property name.
            /// </summary>
            public System.Drawing.Color TimelineTodayShading
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineTodayShadeColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineTodayShadeColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored tick colour with no cache.
            /// </summary>
            public System.Drawing.Color TimelineScaleTick
            {
                get
                {
                    int value = Config.Instance.ReadInt("TimelineScaleTickColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TimelineScaleTickColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// An alias with no storage of its own. It shares the stored value and the project
            /// cache with AGDetailBulletBoxColour.
            /// </summary>
            public System.Drawing.Color TimelineBulletBox
            {
                get
                {
                    return AGDetailBulletBoxColour;
                }

                // Writes the "ActivityGroupDetailBulletNormalColour" key, the same key
                // AGDetailBulletBoxColour writes. Any project cache still hides the change.
                set
                {
                    AGDetailBulletBoxColour = value;
                }

            }
            /// <summary>
            /// An alias of AGDetailBulletBoxColourEditMode, including its cache-dependent highlight
            /// rule.
            /// </summary>
            public System.Drawing.Color TimelineBulletBoxEditMode
            {
                get
                {
                    return AGDetailBulletBoxColourEditMode;
                }

                // Writes the edit-mode key of AGDetailBulletBoxColourEditMode. That value is shown
                // only while no AG detail cache is set.
                set
                {
                    AGDetailBulletBoxColourEditMode = value;
                }

            }
            /// <summary>
            /// A plain stored colour under "PageSurroundsColour".
            /// </summary>
            public System.Drawing.Color PageSurrounds
            {
                get
                {
                    int value = Config.Instance.ReadInt("PageSurroundsColour", "", -8882056);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PageSurroundsColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Stored under "DisabledPaletteItemColour". Its default matches TimelineRowLine and
            /// ResizeOutline.
            /// </summary>
            public System.Drawing.Color Disabled
            {
                get
                {
                    int value = Config.Instance.ReadInt("DisabledPaletteItemColour", "", -8355712);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DisabledPaletteItemColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour. Alpha is kept through the ToArgb round trip.
            /// </summary>
            public System.Drawing.Color MilestoneBaselineColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("MilestoneBaselineColour", "", -286331154);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MilestoneBaselineColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "DefaultColour". It is separate from DefaultNewActivityGroup, which
            /// comes from legend slot 1.
            /// </summary>
            public System.Drawing.Color DefaultItem
            {
                get
                {
                    int value = Config.Instance.ReadInt("DefaultColour", "", -16776961);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DefaultColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The base class throws. Only an instance installed through ChangeInstance that
            /// overrides this property can answer it.
            /// </summary>
            public virtual bool ProjectHasCustomFontColourSet
            {
                get
                {
                    throw new System.NotImplementedException("Attempting to call ProjectHasCustomFontColourSet on CustomSettings base class");
                }
            }
            /// <summary>
            /// Also the preferred foreground for the one-argument GetSuitableTextColour, which
            /// reads it through the current static instance.
            /// </summary>
            public virtual System.Drawing.Color DefaultItemText
            {
                get
                {
                    int value = Config.Instance.ReadInt("DefaultTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                // Raises DefaultItemTextChanged on every set, even when the value is unchanged.
                set
                {
                    Config.Instance.WriteInt("DefaultTextColour", "", value.ToArgb());
                    // The delegate is copied to a local before the null check, so a handler
                    // unsubscribing between the check and the call cannot cause a null reference.
                    System.EventHandler handlers = DefaultItemTextChanged;
                    if (handlers != null)
                        handlers(this, new System.EventArgs());
                }

            }
            /// <summary>
            /// Raised by the DefaultItemText setter with this object as sender, whereas the three
            /// colour events above pass null.
            /// </summary>
            public event System.EventHandler DefaultItemTextChanged;
            /// <summary>
            /// A plain stored background for default item text. Unlike DefaultItemText, it raises
            /// no event.
            /// </summary>
            public System.Drawing.Color DefaultItemTextBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("DefaultTextBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DefaultTextBackColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored border colour under "DefaultBorderColour".
            /// </summary>
            public System.Drawing.Color DefaultItemBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("DefaultBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DefaultBorderColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The setter writes "ActivityGroupColour", but the getter returns mActivityGroupCache
            /// while one is set.
            /// </summary>
            public System.Drawing.Color ActivityGroup
            {
                get
                {
                    int value;

                    if (mActivityGroupCache != null)
                        value = mActivityGroupCache.Value;
                    else
                        value = Config.Instance.ReadInt("ActivityGroupColour", "", -16777063);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only override for ActivityGroup. It raises no event, so callers redraw on
            /// their own.
            /// </summary>
            public int ActivityGroupCache
            {
                set
                {
                    mActivityGroupCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// New activity groups take the colour of legend slot 1, including any cached project
            /// override.
            /// </summary>
            public System.Drawing.Color DefaultNewActivityGroup
            {
                // Read-only. It gives the slot 1 legend colour, so setAGLegendColourCache(1, ...)
                // changes it and also raises AGLegendColourChanged.
                get
                {
                    return AGLegendColour(1);
                }
            }
            /// <summary>
            /// A plain stored border colour. Unlike ActivityGroup, it has no project cache.
            /// </summary>
            public System.Drawing.Color ActivityGroupBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("ActivityGroupBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ActivityGroupBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The setter writes "MeetingColour", but reads return mMeetingCache until ClearCaches
            /// resets it.
            /// </summary>
            public System.Drawing.Color Meeting
            {
                get
                {
                    int val;

                    if (mMeetingCache != null)
                        val = mMeetingCache.Value;
                    else
                        val = Config.Instance.ReadInt("MeetingColour", "", -6750208);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("MeetingColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only override for Meeting. Each set replaces the NullableInt with a new one,
            /// and no event is raised.
            /// </summary>
            public int MeetingCache
            {
                set
                {
                    mMeetingCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// Virtual text colour for meetings, independent of the Meeting cache.
            /// </summary>
            public virtual System.Drawing.Color MeetingText
            {
                get
                {
                    int value = Config.Instance.ReadInt("MeetingTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MeetingTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored background for meeting text.
            /// </summary>
            public System.Drawing.Color MeetingTextBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("MeetingTextBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MeetingTextBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored meeting border colour.
            /// </summary>
            public System.Drawing.Color MeetingBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("MeetingBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MeetingBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The getter prefers mMilestoneCache. The setter always writes "MilestoneColour", even
            /// while a cache hides it.
            /// </summary>
            public System.Drawing.Color Milestone
            {
                get
                {
                    int value;

                    if (mMilestoneCache != null)
                        value = mMilestoneCache.Value;
                    else
                        value = Config.Instance.ReadInt("MilestoneColour", "", -16744448);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("MilestoneColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only override for Milestone. It is cleared only by ClearCaches.
            /// </summary>
            public int MilestoneCache
            {
                set
                {
                    mMilestoneCache = new NullableInt(value);
                }
            }

            /// <summary>
            /// A plain stored colour under "ContactColour", with no cache.
            /// </summary>
            public System.Drawing.Color Contact
            {
                get
                {
                    int value = Config.Instance.ReadInt("ContactColour", "", -154);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ContactColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored border colour for contacts.
            /// </summary>
            public System.Drawing.Color ContactBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("ContactBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ContactBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour under "IssueColour".
            /// </summary>
            public System.Drawing.Color Issue
            {
                get
                {
                    int value = Config.Instance.ReadInt("IssueColour", "", -4299521);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("IssueColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The default of 0 goes through FromArgb(0), which gives a colour with every ARGB byte
            /// zero, alpha included.
            /// </summary>
            public System.Drawing.Color IssueBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("IssueBorderColour", "", 0);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("IssueBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual text colour for issues.
            /// </summary>
            public virtual System.Drawing.Color IssueText
            {
                get
                {
                    int value = Config.Instance.ReadInt("IssueTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("IssueTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual text colour for contacts.
            /// </summary>
            public virtual System.Drawing.Color ContactText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ContactTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ContactTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual text colour for milestones, independent of the Milestone cache.
            /// </summary>
            public virtual System.Drawing.Color MilestoneText
            {
                get
                {
                    int value = Config.Instance.ReadInt("MilestoneTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MilestoneTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored background for milestone text.
            /// </summary>
            public System.Drawing.Color MilestoneTextBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("MilestoneTextBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MilestoneTextBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored milestone border colour.
            /// </summary>
            public System.Drawing.Color MilestoneBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("MilestoneBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("MilestoneBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual, so a subclass override replaces this getter's cache check along with the
            /// stored read.
            /// </summary>
            public virtual System.Drawing.Color PrintBorder
            {
                get
                {
                    int value;
                    if (mPrintBorderCache != null)
                        value = mPrintBorderCache.Value;
                    else
                        value = Config.Instance.ReadInt("PrintBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("PrintBorderColour", "", value.ToArgb());
                }
            }

            /// <summary>
            /// Write-only override read by the base PrintBorder getter. ClearCaches resets it.
            /// </summary>
            public int PrintBorderCache
            {
                set
                {

                    mPrintBorderCache = new NullableInt(value);
                }

            }
            /// <summary>
            /// The getter prefers mActionCache. The setter writes "ActionColour" regardless of the
            /// cache.
            /// </summary>
            public System.Drawing.Color Action
            {
                get
                {
                    int val;

                    if (mActionCache != null)
                        val = mActionCache.Value;
                    else
                        val = Config.Instance.ReadInt("ActionColour", "", -16776961);

                    return System.Drawing.Color.FromArgb(val);
                }
                set
                {
                    Config.Instance.WriteInt("ActionColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only override for Action, with no event.
            /// </summary>
            public int ActionCache
            {
                set
                {
                    mActionCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// Virtual text colour for actions, stored under "ActionTextColour".
            /// </summary>
            public virtual System.Drawing.Color ActionText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ActionTextColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);

                }
                set
                {
                    Config.Instance.WriteInt("ActionTextColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored background for action text.
            /// </summary>
            public System.Drawing.Color ActionTextBack
            {
                get
                {
                    int value = Config.Instance.ReadInt("ActionTextBackColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ActionTextBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored action border colour.
            /// </summary>
            public System.Drawing.Color ActionBorder
            {
                get
                {
                    int value = Config.Instance.ReadInt("ActionBorderColour", "", -16777216);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ActionBorderColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored outline colour under "ResizeOutlineColour".
            /// </summary>
            public System.Drawing.Color ResizeOutline
            {
                get
                {
                    int value = Config.Instance.ReadInt("ResizeOutlineColour", "", -8355712);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ResizeOutlineColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Shares its default with PowerPointExportShadowOutlineColour, but reads its own key.
            /// </summary>
            public System.Drawing.Color ResizeOutlineText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ResizeOutlineTextColour", "", -1157627904);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ResizeOutlineTextColour", "", value.ToArgb());
                }
            }


            /// <summary>
            /// A plain stored button colour. Its default matches Meeting and several other
            /// red-family defaults.
            /// </summary>
            public System.Drawing.Color FormatButton
            {
                get
                {
                    int value = Config.Instance.ReadInt("FormatButtonColour", "", -6750208);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("FormatButtonColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored colour under "EmailLinkColour".
            /// </summary>
            public System.Drawing.Color EmailLinkColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("EmailLinkColour", "", -5636096);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("EmailLinkColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "MenuItemBackgroundColour", a key longer than the property name.
            /// </summary>
            public System.Drawing.Color MenuBackgroundColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("MenuItemBackgroundColour", "", -1250856);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("MenuItemBackgroundColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored text colour under "FormatButtonTextColour".
            /// </summary>
            public System.Drawing.Color FormatButtonText
            {
                get
                {
                    int value = Config.Instance.ReadInt("FormatButtonTextColour", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("FormatButtonTextColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "StatusTitleColour", with the words of the property name reversed.
            /// </summary>
            public System.Drawing.Color TitleStatus
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusTitleColour", "", -4144960);
                    return System.Drawing.Color.FromArgb(value);


                }
                set
                {
                    Config.Instance.WriteInt("StatusTitleColour", "", value.ToArgb());

                }

            }
            /// <summary>
            /// Stored under "StatusDropDownColour". It shares a default with ProjectStatusOrange.
            /// </summary>
            public System.Drawing.Color TitleStatusDropDown
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusDropDownColour", "", -39424);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("StatusDropDownColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "StatusLabelColour", with the same default as TitleStatus.
            /// </summary>
            public System.Drawing.Color TitleStatusLabel
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusLabelColour", "", -4144960);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("StatusLabelColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// The getter prefers mTitleCache. Other title colours, such as TitleLabel, do not
            /// follow that cache.
            /// </summary>
            public System.Drawing.Color Title
            {
                get
                {
                    int value;

                    if (mTitleCache != null)
                        value = mTitleCache.Value;
                    else
                        value = Config.Instance.ReadInt("TitleColour", "", -4144960);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TitleColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Write-only override for Title only. It is cleared by ClearCaches, and setting it
            /// raises no event.
            /// </summary>
            public int TitleCache
            {
                set
                {
                    mTitleCache = new NullableInt(value);
                }
            }
            /// <summary>
            /// A plain stored colour under "TitleTextBoxColour", not affected by the Title cache.
            /// </summary>
            public System.Drawing.Color TitleTextBox
            {
                get
                {
                    int value = Config.Instance.ReadInt("TitleTextBoxColour", "", -4144960);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TitleTextBoxColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// A plain stored label colour for status report summaries.
            /// </summary>
            public System.Drawing.Color StatusReportSummaryLabel
            {
                get
                {
                    int value = Config.Instance.ReadInt("StatusReportSummaryLabelColour", "", -2236963);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("StatusReportSummaryLabelColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour under "TitleLabelColour".
            /// </summary>
            public System.Drawing.Color TitleLabel
            {
                get
                {
                    int value = Config.Instance.ReadInt("TitleLabelColour", "", -4144960);

                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("TitleLabelColour", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Colour for the green project status. Greyscale and text variants are stored under
            /// separate keys below.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreen
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreen", "", -16724992);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreen", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The greyscale substitute for ProjectStatusGreen, kept separate so the two can
            /// differ.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleGreen
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreyscaleGreen", "", -8421505);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreyscaleGreen", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text drawn on the green status colour, read independently of it.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreenText
            {
                get
                {

                    int value = Config.Instance.ReadInt("ProjectStatusGreenText", "", -1);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreenText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text for the greyscale green status.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleGreenText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreyscaleGreenText", "", -16777216);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreyscaleGreenText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Colour for the orange project status.
            /// </summary>
            public System.Drawing.Color ProjectStatusOrange
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusOrange", "", -39424);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusOrange", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The greyscale substitute for ProjectStatusOrange.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleOrange
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreyscaleOrange", "", -2105377);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreyscaleOrange", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text for the orange status.
            /// </summary>
            public System.Drawing.Color ProjectStatusOrangeText
            {
                get
                {

                    int value = Config.Instance.ReadInt("ProjectStatusOrangeText", "", -16777216);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusOrangeText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text for the greyscale orange status.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleOrangeText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreyscaleOrangeText", "", -16777216);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreyscaleOrangeText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Colour for the red project status. It shares a default with OverdueItemColour.
            /// </summary>
            public System.Drawing.Color ProjectStatusRed
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusRed", "", -65536);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusRed", "", value.ToArgb());
                }
            }
            /// <summary>
            /// The key is "ProjectGreyscaleStatusRed", with a word order unlike its sibling keys.
            /// Keep that exact string so that saved values still load.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleRed
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectGreyscaleStatusRed", "", -16777216);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectGreyscaleStatusRed", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text for the red status.
            /// </summary>
            public System.Drawing.Color ProjectStatusRedText
            {
                get
                {

                    int value = Config.Instance.ReadInt("ProjectStatusRedText", "", -1);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusRedText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Text for the greyscale red status. It shares a default with ProjectStatusRedText.
            /// </summary>
            public System.Drawing.Color ProjectStatusGreyscaleRedText
            {
                get
                {
                    int value = Config.Instance.ReadInt("ProjectStatusGreyscaleRedText", "", -1);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("ProjectStatusGreyscaleRedText", "", value.ToArgb());
                }
            }
            /// <summary>
            /// A plain stored colour for overdue items, under its own key.
            /// </summary>
            public System.Drawing.Color OverdueItemColour
            {
                get
                {
                    int value = Config.Instance.ReadInt("OverdueItemColour", "", -65536);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("OverdueItemColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Virtual second-row highlight, stored under "GridSecondRowHighlight".
            /// </summary>
            public virtual System.Drawing.Color SecondHighlightRow
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridSecondRowHighlight", "", -2236963);

                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("GridSecondRowHighlight", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "GridFirstRowHighlight". It is separate from FirstHighlightColumn even
            /// though the two share a default.
            /// </summary>
            public System.Drawing.Color FirstHighlightRow
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridFirstRowHighlight", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {
                    Config.Instance.WriteInt("GridFirstRowHighlight", "", value.ToArgb());
                }

            }
            /// <summary>
            /// Stored under "GridFirstColumnHighlight". There is no stored key for a second column,
            /// which is aliased below.
            /// </summary>
            public System.Drawing.Color FirstHighlightColumn
            {
                get
                {
                    int value = Config.Instance.ReadInt("GridFirstColumnHighlight", "", -1);
                    return System.Drawing.Color.FromArgb(value);
                }

                set
                {

                    Config.Instance.WriteInt("GridFirstColumnHighlight", "", value.ToArgb());
                }

            }
            /// <summary>
            /// An alias of GridHeader, reached through the current static instance rather than this
            /// object.
            /// </summary>
            public System.Drawing.Color SecondHighlightColumn
            {
                get
                {
                    return CustomSettings.Colours.GridHeader;
                }
                set
                {
                    // Writes GridHeaderColour through the current instance's colours. If that
                    // instance overrides GridHeader, the override's setter runs instead.
                    CustomSettings.Colours.GridHeader = value;
                }

            }
            /// <summary>
            /// A plain stored caption colour for dialogue headers.
            /// </summary>
            public System.Drawing.Color DialogueHeaderCaption
            {
                get
                {
                    int value = Config.Instance.ReadInt("DialogueHeaderCaptionColour", "", -16764007);
                    return System.Drawing.Color.FromArgb(value);
                }
                set
                {
                    Config.Instance.WriteInt("DialogueHeaderCaptionColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Null means that no project override is set. ClearCaches sets every NullableInt field
            /// here back to null.
            /// </summary>
            private NullableInt mLegendRowHeaderBGCache;
            private NullableInt mProjectDirectionOutlineCache;
            private NullableInt mProjectDirectionHeaderCache;
            /// <summary>
            /// Read by AGDetailBulletBoxColour and, through it, by both edit-mode getters and the
            /// two timeline bullet box aliases.
            /// </summary>
            private NullableInt mAGDetailBulletBoxColourCache;
            private NullableInt mAGDetailAlternatingBulletBoxColourCache;
            /// <summary>
            /// Set by GridTitleCache, which also raises GridTitleColourChanged.
            /// </summary>
            private NullableInt mGridTitleCache;
            /// <summary>
            /// Set by TimelineScaleBackgroundCache, which also raises
            /// TimelineScaleBackgroundChanged.
            /// </summary>
            private NullableInt mTimelineScaleBackgroundCache;
            private NullableInt mActivityGroupCache;
            private NullableInt mMeetingCache;
            private NullableInt mMilestoneCache;
            private NullableInt mPrintBorderCache;
            private NullableInt mActionCache;
            private NullableInt mTitleCache;
            /// <summary>
            /// Keys are boxed slot numbers and values are boxed ints. ClearCaches empties it
            /// without replacing the instance.
            /// </summary>
            private System.Collections.Hashtable mAGLegendColourCache = new System.Collections.Hashtable();
        }
        public class MouseSettings
        {
            /// <summary>
            /// Uses the empty section "". A written value replaces the default of 5 for every later
            /// read.
            /// </summary>
            public int ResponseTicks { get { return Config.Instance.ReadInt("MouseResponseTicks", "", 5); } set { Config.Instance.WriteInt("MouseResponseTicks", "", value); } }
        }
        /// <summary>
        /// Most keys here use the "PrintSettings" section. ExportDirectory, the two resolutions and
        /// the two colouration values use the "" section instead.
        /// </summary>
        public class PrintSettings
        {
            /// <summary>
            /// Stored under "HideSortByOnPrint", without the PageLabel prefix of the property name.
            /// </summary>
            public bool PageLabelHideSortByOnPrint
            {
                get
                {
                    return Config.Instance.ReadBool("HideSortByOnPrint", "PrintSettings", false);
                }
                set
                {
                    Config.Instance.WriteBool("HideSortByOnPrint", "PrintSettings", value);
                }
            }
            /// <summary>
            /// Defaults to false, so the logo is printed until this flag is stored as true.
            /// </summary>
            public bool HideLogoOnPrint
            {
                get
                {
                    return Config.Instance.ReadBool("HideLogoOnPrint", "PrintSettings", false);
                }
                set
                {
                    Config.Instance.WriteBool("HideLogoOnPrint", "PrintSettings", value);
                }
            }


            /// <summary>
            /// Virtual so that a subclass can provide a project template. The base class simply
            /// uses the global one.
            /// </summary>
            public virtual string PowerpointTemplate
            {
                // The base getter and setter forward to GlobalPowerpointTemplate, so both
                // properties touch the same "DefaultPowerpointTemplate" key.
                get
                {
                    return GlobalPowerpointTemplate;
                }
                set
                {
                    GlobalPowerpointTemplate = value;
                }
            }
            /// <summary>
            /// Stored under its own key, so setting the template path does not change this display
            /// name.
            /// </summary>
            public string GlobalPowerpointTemplateDisplayName
            {
                get
                {
                    return Config.Instance.ReadString("DefaultPowerpointTemplateDisplayName", "PrintSettings", string.Empty, false);
                }
                set
                {
                    Config.Instance.WriteString("DefaultPowerpointTemplateDisplayName", "PrintSettings", value, false);
                }
            }
            /// <summary>
            /// Returns string.Empty when no template has been stored.
            /// </summary>
            public string GlobalPowerpointTemplate
            {
                get
                {
                    return Config.Instance.ReadString("DefaultPowerpointTemplate", "PrintSettings", string.Empty, false);
                }
                set
                {
                    Config.Instance.WriteString("DefaultPowerpointTemplate", "PrintSettings", value, false);
                }
            }
            /// <summary>
            /// Defaults to false, so shadows are printed unless this is stored as true.
            /// </summary>
            public bool HideShadowOnPrint
            {
                get
                {
                    return Config.Instance.ReadBool("HideShadowOnPrint", "PrintSettings", false);
                }
                set
                {
                    Config.Instance.WriteBool("HideShadowOnPrint", "PrintSettings", value);
                }
            }
            public string ExportDirectory
            {
                get
                {
                    // The default is the user's Personal folder, resolved at read time, until an
                    // export directory has been saved.
                    return Config.Instance.ReadString("MostRecentExportDirectory", "", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), false);
                }

                // The string is stored as given. No check here confirms that the directory exists.
                set
                {
                    Config.Instance.WriteString("MostRecentExportDirectory", "", value, false);
                }
            }
            //Print Resolution
            public int PrintResolution
            {
                get
                {
                    // The default comes from the shared resolution table entry at the default
                    // index. It goes through ToString and then int.Parse, so the table entries
                    // must format as plain integers.
                    return Config.Instance.ReadInt("MostRecentPrintResolution", "", int.Parse(Constants.Settings.AdvancedPrintDialogue.PRINT_RESOLUTIONS[Constants.Settings.AdvancedPrintDialogue.PRINT_RESOLUTION_DEFAULT_INDEX].ToString()));
                }
                // Any int is stored, whether or not it appears in the resolution table that
                // supplies the default.
                set
                {
                    Config.Instance.WriteInt("MostRecentPrintResolution", "", value);
                }
            }
            //Export Resolution
            public int ExportResolution
            {
                get
                {
                    // Same conversion as PrintResolution, using the export default index.
                    return Config.Instance.ReadInt("MostRecentExportResolution", "", int.Parse(Constants.Settings.AdvancedPrintDialogue.PRINT_RESOLUTIONS[Constants.Settings.AdvancedPrintDialogue.PRINT_RESOLUTION_EXPORT_DEFAULT_INDEX].ToString()));
                }
                // Stored separately from PrintResolution, so print and export remember their own
                // last choices.
                set
                {
                    Config.Instance.WriteInt("MostRecentExportResolution", "", value);
                }
            }
            /// <summary>
            /// Stored under "ShowPageNumbers", the plural of the property name. The default is
            /// true.
            /// </summary>
            public bool ShowPageNumber
            {
                get
                {
                    return Config.Instance.ReadBool("ShowPageNumbers", "PrintSettings", true);
                }

                set
                {
                    Config.Instance.WriteBool("ShowPageNumbers", "PrintSettings", value);
                }
            }
            /// <summary>
            /// Defaults to true, so the date is shown until this is stored as false.
            /// </summary>
            public bool ShowDate
            {
                get
                {
                    return Config.Instance.ReadBool("ShowDate", "PrintSettings", true);
                }

                set
                {
                    Config.Instance.WriteBool("ShowDate", "PrintSettings", value);
                }
            }
            /// <summary>
            /// Stores the last print colouration as an int, with 0 as the default. The class does
            /// not check the range.
            /// </summary>
            public int PrintColouration
            {
                get
                {
                    return Config.Instance.ReadInt("MostRecentPrintColouration", "", 0);
                }
                set
                {
                    Config.Instance.WriteInt("MostRecentPrintColouration", "", value);
                }
            }
            /// <summary>
            /// The export counterpart of PrintColouration, under its own key.
            /// </summary>
            public int ExportColouration
            {
                get
                {
                    return Config.Instance.ReadInt("MostRecentExportColouration", "", 0);
                }
                set
                {
                    Config.Instance.WriteInt("MostRecentExportColouration", "", value);
                }
            }
        }
        /// <summary>
        /// Two integer sizes in the "" section, neither range-checked.
        /// </summary>
        public class BulletBoxSettings
        {
            /// <summary>
            /// Stored under "BulletGraphicSize", a key that differs from the property name.
            /// </summary>
            public int GraphicSize
            {
                get
                {
                    return Config.Instance.ReadInt("BulletGraphicSize", "", 10);
                }
                set
                {
                    Config.Instance.WriteInt("BulletGraphicSize", "", value);
                }
            }
            /// <summary>
            /// A plain stored int with a default of 15.
            /// </summary>
            public int BulletIndentSize
            {
                get
                {
                    return Config.Instance.ReadInt("BulletIndentSize", "", 15);
                }
                set
                {
                    Config.Instance.WriteInt("BulletIndentSize", "", value);
                }
            }
        }
        /// <summary>
        /// Every key uses the "SpellCheck" section. Flags go through ReadBool and WriteBool, and
        /// the dictionary path goes through ReadString.
        /// </summary>
        public class SpellCheckSettings
        {
            public bool AsYouTypeOn
            {
                get
                {
                    return Config.Instance.ReadBool("AsYouTypeOn", "SpellCheck", true);
                }
                set
                {
                    Config.Instance.WriteBool("AsYouTypeOn", "SpellCheck", value);
                }
            }
            public bool AutocapitalisationOn
            {
                get
                {
                    return Config.Instance.ReadBool("AutocapitalisationOn", "SpellCheck", true);
                }
                set
                {
                    Config.Instance.WriteBool("AutocapitalisationOn", "SpellCheck", value);
                }
            }
            /// <summary>
            /// Defaults to true, like most flags in this group.
            /// </summary>
            public bool AutocorrectOn
            {
                get
                {
                    return Config.Instance.ReadBool("AutocorrectOn", "SpellCheck", true);
                }
                set
                {
                    Config.Instance.WriteBool("AutocorrectOn", "SpellCheck", value);
                }
            }
            /// <summary>
            /// Returns "" when no path is stored. The getter does not check that the path exists.
            /// </summary>
            public string DictionaryPath
            {
                get
                {
                    return Config.Instance.ReadString("DictionaryPath", "SpellCheck", "", false);
                }
                set
                {
                    // ToString on a null value throws, so this setter requires a non-null path.
                    Config.Instance.WriteString("DictionaryPath", "SpellCheck", value.ToString(), false);
                }
            }
            public bool IgnoreAllCaps
            {
                get
                {
                    return Config.Instance.ReadBool("IgnoreAllCaps", "SpellCheck", true);
                }
                set
                {
                    Config.Instance.WriteBool("IgnoreAllCaps", "SpellCheck", value);
                }
            }
            /// <summary>
            /// The only flag in this group that defaults to false.
            /// </summary>
            public bool AllowDigitsInWords
            {
                get
                {
                    return Config.Instance.ReadBool("AllowDigitsInWords", "SpellCheck", false);
                }
                set
                {
                    Config.Instance.WriteBool("AllowDigitsInWords", "SpellCheck", value);
                }
            }
            public bool AllowMixedCase
            {
                get
                {
                    return Config.Instance.ReadBool("AllowMixedCase", "SpellCheck", true);
                }
                set
                {
                    Config.Instance.WriteBool("AllowMixedCase", "SpellCheck", value);
                }
            }
            /// <summary>
            /// No range check is made, so zero or a negative count is stored as given. The default
            /// is 5.
            /// </summary>
            public int MaximumSuggestions
            {
                get
                {
                    return Config.Instance.ReadInt("MaximumSuggestions", "SpellCheck", 5);
                }
                set
                {
                    Config.Instance.WriteInt("MaximumSuggestions", "SpellCheck", value);
                }
            }
        }
        /// <summary>
        /// Distinct from FontSettings.TimelineSettings, which holds timeline font sizes. The static
        /// Timeline accessor returns this outer type.
        /// </summary>
        public class TimelineSettings
        {
            /// <summary>
            /// A plain stored int with a default of 6 rows.
            /// </summary>
            public int DefaultNoOfTimelineRows
            {
                get
                {
                    return Config.Instance.ReadInt("DefaultNoOfTimelineRows", "", 6);
                }
                set
                {
                    Config.Instance.WriteInt("DefaultNoOfTimelineRows", "", value);
                }
            }
            /// <summary>
            /// Stored under "ShowTimelinePalette", a key that differs from the property name. The
            /// default is true.
            /// </summary>
            public bool DisplayPalette
            {
                get
                {
                    return Config.Instance.ReadBool("ShowTimelinePalette", "", true);
                }
                set
                {
                    Config.Instance.WriteBool("ShowTimelinePalette", "", value);
                }
            }
            /// <summary>
            /// Floats are stored as strings in invariant culture, so a decimal comma locale cannot
            /// corrupt them. Reads use the same culture. float.Parse throws on a malformed stored
            /// value.
            /// </summary>
            public float LegendRowHeight
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("LegendRowHeight", "", 0.04f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("LegendRowHeight", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// The same invariant-culture string round trip as LegendRowHeight, with a default of
            /// 0.1.
            /// </summary>
            public float MinBulletWidth
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("MinBulletWidth", "", 0.1f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("MinBulletWidth", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Defaults to true, so overlaps are allowed until the flag is stored as false.
            /// </summary>
            public bool AllowBaselineOverlaps
            {
                get
                {
                    return Config.Instance.ReadBool("AllowBaselineOverlaps", "", true);
                }
                set
                {
                    Config.Instance.WriteBool("AllowBaselineOverlaps", "", value);
                }
            }
            /// <summary>
            /// Stored under "MaximumTimelineLength". The unit is not fixed by this class.
            /// </summary>
            public int MaximumTimelineDuration
            {
                get
                {
                    return Config.Instance.ReadInt("MaximumTimelineLength", "", 6580);
                }
                set
                {
                    Config.Instance.WriteInt("MaximumTimelineLength", "", value);
                }
            }
        }
        /// <summary>
        /// Names are stored as strings and sizes as invariant-culture float strings. Only
        /// DefaultFontName honours the project font cache, and only DefaultFontSize keeps its value
        /// after the first read.
        /// </summary>
        public class FontSettings
        {
            /// <summary>
            /// Set through ProjectCustomFontCache. ClearCaches and ClearProjectSpecifics leave it
            /// alone, so it stays until another value is assigned.
            /// </summary>
            private string mProjectCustomFontCache = null;
            /// <summary>
            /// Write-only, like the colour caches. Assigning null or "" turns the override off.
            /// </summary>
            public string ProjectCustomFontCache
            {
                set
                {
                    mProjectCustomFontCache = value;
                }
            }
            /// <summary>
            /// A non-empty project font overrides the stored default. Both null and "" mean "no
            /// project font".
            /// </summary>
            public string DefaultFontName
            {
                get
                {
                    string val;
                    if (mProjectCustomFontCache != null && mProjectCustomFontCache != "")
                        val = mProjectCustomFontCache;
                    else
                        val = Config.Instance.ReadString("DefaultFontName", "", "Arial", false);

                    return val;
                }
                set
                {
                    // The setter writes the stored default even while a project font is cached.
                    // The getter keeps returning the project font until the cache is emptied.
                    Config.Instance.WriteString("DefaultFontName", "", value, false);
                }
            }

            /// <summary>
            /// -1 marks "not loaded yet". The size is read from the store once and then kept in
            /// memory. The setter writes only to the store and does not update this field.
            /// </summary>
            private float mDefaultFontSize = -1.0f;
            public float DefaultFontSize
            {
                get
                {
                    // Any negative cached value triggers a reload, so a stored negative size would
                    // be read from the store on every access.
                    if (mDefaultFontSize < 0)
                    {
                        // Example: with nothing stored, "10" is parsed to 10 and kept, so later
                        // reads skip the store. A malformed stored string makes float.Parse throw
                        // here.
                        mDefaultFontSize = float.Parse(Config.Instance.ReadString("DefaultFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return mDefaultFontSize;
                }
                set
                {
                    // Example: after a read has cached 10, writing 12 stores "12", but this object
                    // still returns 10. A new FontSettings object would read 12.
                    Config.Instance.WriteString("DefaultFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Parsed on every read, unlike DefaultFontSize, so a value written here is visible
            /// immediately.
            /// </summary>
            public float DefaultBulletFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("DefaultBulletFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("DefaultBulletFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }

            }
            /// <summary>
            /// Invariant-culture round trip with a default of 12.
            /// </summary>
            public float BulletBoxHeaderFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("BulletBoxHeaderFontSize", "", 12f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("BulletBoxHeaderFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }

            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float GridColumnHeaderFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("GridColumnHeaderFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("GridColumnHeaderFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Defaults to 11, one point above the general grid column header size.
            /// </summary>
            public float ActivityGroupSummaryColumnHeaderFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ActivityGroupSummaryColumnHeaderFontSize", "", 11f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ActivityGroupSummaryColumnHeaderFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 12.
            /// </summary>
            public float ProjectDirectionFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ProjectDirectionFontSize", "", 12f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ProjectDirectionFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Defaults to 14, above ProjectDirectionFontSize.
            /// </summary>
            public float ProjectDirectionHeaderFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ProjectDirectionHeaderFontSize", "", 14f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ProjectDirectionHeaderFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 7.
            /// </summary>
            public float AGBulletBoxHeaderFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("AGBulletBoxHeaderFontSize", "", 7f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("AGBulletBoxHeaderFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }

            /// <summary>
            /// Stored under "PowerPointFooterFontSize". The property name says Export and the key
            /// does not.
            /// </summary>
            public float PowerPointExportFooterFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("PowerPointFooterFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("PowerPointFooterFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }

            /// <summary>
            /// Stored under "PowerPointFooterFontName", with "Tahoma" when nothing is stored. It
            /// does not follow DefaultFontName.
            /// </summary>
            public string PowerPointExportFooterFont
            {
                get
                {
                    return Config.Instance.ReadString("PowerPointFooterFontName", "", "Tahoma", false);
                }
                set
                {
                    Config.Instance.WriteString("PowerPointFooterFontName", "", value, false);
                }
            }

            /// <summary>
            /// Stored under "PageFooterFontName", with the same "Tahoma" default as the PowerPoint
            /// footer.
            /// </summary>
            public string PageFooterTextFont
            {
                get
                {
                    return Config.Instance.ReadString("PageFooterFontName", "", "Tahoma", false);
                }
                set
                {
                    Config.Instance.WriteString("PageFooterFontName", "", value, false);
                }
            }

            /// <summary>
            /// Stored under "PageFooterFontSize", with a default of 5.
            /// </summary>
            public float PageFooterTextSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("PageFooterFontSize", "", 5f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("PageFooterFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }

            /// <summary>
            /// Stored under "PageNumberAndDateSize", without the Text word.
            /// </summary>
            public float PageNumberAndDateTextSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("PageNumberAndDateSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("PageNumberAndDateSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }

            /// <summary>
            /// Defaults to "Arial". It does not follow DefaultFontName or the project font cache.
            /// </summary>
            public string PDFExportTitleFont
            {
                get
                {
                    return Config.Instance.ReadString("PDFExportTitleFontName", "", "Arial", false);
                }
                set
                {
                    Config.Instance.WriteString("PDFExportTitleFontName", "", value, false);
                }
            }


            /// <summary>
            /// Get or set the ActionList popups font size
            /// </summary>
            public float ActionListFontSize
            {
                // Invariant-culture round trip with a default of 10.
                get
                {
                    return float.Parse(Config.Instance.ReadString("ActionListFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ActionListFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }

            /// <summary>
            /// Invariant-culture round trip with a default of 7.
            /// </summary>
            public float TimelineFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("TimelineFontSize", "", 7f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("TimelineFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float ContactListFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ContactListFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ContactListFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float ActivityGroupDetailFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ActivityGroupDetailFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ActivityGroupDetailFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float ActivityGroupSummaryFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ActivityGroupSummaryFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ActivityGroupSummaryFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Defaults to "Arial" and ignores the project font cache.
            /// </summary>
            public string ApplicationFontName
            {
                get
                {
                    return Config.Instance.ReadString("ApplicationFontName", "", "Arial", false);
                }
                set
                {
                    Config.Instance.WriteString("ApplicationFontName", "", value, false);
                }
            }
            /// <summary>
            /// Read on every access. It is not tied to the cached DefaultFontSize.
            /// </summary>
            public float ApplicationFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("ApplicationFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("ApplicationFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Stored under "MenuFontSize", a key shorter than the property name.
            /// </summary>
            public float MenuItemFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("MenuFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("MenuFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Stored under "LegendFontSize". The default is 9.
            /// </summary>
            public float LegendItemFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("LegendFontSize", "", 9f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("LegendFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float MessageBoxFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("MessageBoxFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("MessageBoxFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 12.
            /// </summary>
            public float StatusReportLabelFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("StatusReportLabelFontSize", "", 12f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportLabelFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// When no name is stored, the default follows DefaultFontName, which includes any
            /// project font override.
            /// </summary>
            public string StatusReportLabelFontName
            {
                get
                {
                    return Config.Instance.ReadString("StatusReportLabelFontName", "", DefaultFontName, false);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportLabelFontName", "", value, false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float StatusReportGridFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("StatusReportGridFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportGridFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// The default is worked out on each read from DefaultFontName, so a project font
            /// applies until a name is stored here.
            /// </summary>
            public string StatusReportGridFontName
            {
                get
                {
                    return Config.Instance.ReadString("StatusReportGridFontName", "", DefaultFontName, false);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportGridFontName", "", value, false);
                }
            }
            /// <summary>
            /// Invariant-culture round trip with a default of 10.
            /// </summary>
            public float StatusReportSummaryFontSize
            {
                get
                {
                    return float.Parse(Config.Instance.ReadString("StatusReportSummaryFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportSummaryFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                }
            }
            /// <summary>
            /// Like the other status report font names, it falls back to DefaultFontName on each
            /// read.
            /// </summary>
            public string StatusReportSummaryFontName
            {
                get
                {
                    return Config.Instance.ReadString("StatusReportSummaryFontName", "", DefaultFontName, false);
                }
                set
                {
                    Config.Instance.WriteString("StatusReportSummaryFontName", "", value, false);
                }
            }
            /// <summary>
            /// Inside FontSettings the name TimelineSettings refers to the nested class below, not
            /// to CustomSettings.TimelineSettings. One instance is created per FontSettings object.
            /// </summary>
            private TimelineSettings mTimelineSettings = new TimelineSettings();
            /// <summary>
            /// Virtual, so a subclass can return its own timeline font group.
            /// </summary>
            public virtual TimelineSettings Timeline
            {
                get
                {
                    return mTimelineSettings;
                }
            }
            /// <summary>
            /// Two timeline font sizes, each an invariant-culture float string.
            /// </summary>
            public class TimelineSettings
            {
                public float LabelRow
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("TimelineLabelRowFontSize", "", 11f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("TimelineLabelRowFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float EventDateSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("EventDateFontSize", "", 7f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("EventDateFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
            }
            /// <summary>
            /// One palette group per FontSettings object, created once.
            /// </summary>
            private PaletteSettings mPaletteSettings = new PaletteSettings();
            /// <summary>
            /// Virtual, so a subclass can supply a different palette group.
            /// </summary>
            public virtual PaletteSettings Palette
            {
                get
                {
                    return mPaletteSettings;
                }
            }
            /// <summary>
            /// Font sizes for palette items, each stored under a key with a "Palette" prefix.
            /// </summary>
            public class PaletteSettings
            {
                public float AGFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteAGFontSize", "", 7f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteAGFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float MeetingFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteMeetingFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteMeetingFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float MilestoneFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteMilestoneFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteMilestoneFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float ActionFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteActionFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteActionFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float ContactFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteContactFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteContactFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float IssueFontSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("PaletteIssueFontSize", "", 8f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("PaletteIssueFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
            }
            /// <summary>
            /// One header group per FontSettings object, created once.
            /// </summary>
            private HeaderSettings mHeaderSettings = new HeaderSettings();
            /// <summary>
            /// Virtual, so a subclass can supply a different header group.
            /// </summary>
            public virtual HeaderSettings Header
            {
                get
                {
                    return mHeaderSettings;
                }
            }
            /// <summary>
            /// Header font sizes. Each is stored independently under a key with a "Header" prefix.
            /// </summary>
            public class HeaderSettings
            {
                public float TitleSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("HeaderTitleFontSize", "", 14f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("HeaderTitleFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float TitleLabelSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("HeaderTitleLabelFontSize", "", 14f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("HeaderTitleLabelFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                public float StatusSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("HeaderStatusFontSize", "", 10f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("HeaderStatusFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                /// <summary>
                /// Nothing here keeps this at or below MaximumBulletSize. Each bound is stored
                /// independently.
                /// </summary>
                public float MinimumBulletSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("HeaderMinimumBulletFontSize", "", 6f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("HeaderMinimumBulletFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
                /// <summary>
                /// Defaults to 24. Its relation to MinimumBulletSize is not enforced here.
                /// </summary>
                public float MaximumBulletSize
                {
                    get
                    {
                        return float.Parse(Config.Instance.ReadString("HeaderMaximumBulletFontSize", "", 24f.ToString(System.Globalization.CultureInfo.InvariantCulture), false), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    set
                    {
                        Config.Instance.WriteString("HeaderMaximumBulletFontSize", "", value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                }
            }
        }
        /// <summary>
        /// Colours stored under keys with an "ALOT" prefix. Unlike ColoursSettings, this group has
        /// no caches or events.
        /// </summary>
        public class ActionListOverTimeSettings
        {
            /// <summary>
            /// Stored under "ALOTCompletedColour", a key shorter than the property name.
            /// </summary>
            public System.Drawing.Color CompletedEventCrossColour
            {
                get
                {
                    return System.Drawing.Color.FromArgb(Config.Instance.ReadInt("ALOTCompletedColour", "", -4210753));
                }
                set
                {
                    Config.Instance.WriteInt("ALOTCompletedColour", "", value.ToArgb());
                }

            }
            public System.Drawing.Color EditBarMarginColour
            {
                get
                {
                    // The default is written as Color.Black.ToArgb(), the same ARGB-int form that
                    // every stored colour uses.
                    return System.Drawing.Color.FromArgb(Config.Instance.ReadInt("ALOTEditBarMarginColour", "", System.Drawing.Color.Black.ToArgb()));
                }
                set
                {
                    Config.Instance.WriteInt("ALOTEditBarMarginColour", "", value.ToArgb());
                }
            }

            /// <summary>
            /// Fixed and not configurable: there is no setter and no stored key.
            /// </summary>
            public System.Drawing.Color GridLineColour { get { return System.Drawing.Color.FromArgb(217, 217, 217); } }
            /// <summary>
            /// Stored under "ALOTWeekendColumnBackColour".
            /// </summary>
            public System.Drawing.Color WeekendColumnBackColour
            {
                get
                {
                    return System.Drawing.Color.FromArgb(Config.Instance.ReadInt("ALOTWeekendColumnBackColour", "", -4144960));
                }
                set
                {
                    Config.Instance.WriteInt("ALOTWeekendColumnBackColour", "", value.ToArgb());
                }
            }
            /// <summary>
            /// Stored under "ALOTWeekendColumnHighlight", without the "Colour" suffix of the
            /// property name.
            /// </summary>
            public System.Drawing.Color WeekendColumnHighlightColour
            {
                get
                {
                    return System.Drawing.Color.FromArgb(Config.Instance.ReadInt("ALOTWeekendColumnHighlight", "", -1717986919));
                }
                set
                {
                    Config.Instance.WriteInt("ALOTWeekendColumnHighlight", "", value.ToArgb());
                }
            }
        }
        /// <summary>
        /// A reference wrapper so that a null field means "no project value". A plain int field
        /// could not mark that state.
        /// </summary>
        private class NullableInt
        {
            /// <summary>
            /// Set only by the constructor, so a NullableInt never changes. Replacing an override
            /// means creating a new object.
            /// </summary>
            private int mValue;
            /// <summary>
            /// Any int is accepted, including 0 and negative ARGB values.
            /// </summary>
            public NullableInt(int xiValue)
            {
                mValue = xiValue;
            }

            /// <summary>
            /// Read-only. The cache getters read it only after checking that the field is not null.
            /// </summary>
            public int Value
            {
                get
                {
                    return mValue;
                }
            }
        }
        /// <summary>
        /// A process-wide instance reached through static accessors. ChangeInstance replaces it so
        /// that a subclass can override the virtual *Inner properties and settings.
        /// </summary>
        static CustomSettings mInstance = new CustomSettings();
        /// <summary>
        /// Swapping the instance changes what every static accessor returns from then on.
        /// References already taken to the old sub-settings objects keep pointing at the old
        /// instance's objects.
        /// </summary>
        public static void ChangeInstance(CustomSettings xiNewInstance)
        {
            // Passing null makes every static group accessor throw NullReferenceException on its
            // next use, because each one dereferences mInstance.
            mInstance = xiNewInstance;
        }
        /// <summary>
        /// Returns the current instance, which can be a subclass installed by ChangeInstance.
        /// </summary>
        public static CustomSettings Instance
        {
            get
            {
                return mInstance;
            }
        }
        /// <summary>
        /// Protected, so new instances only come from this class or subclasses, which are installed
        /// through ChangeInstance.
        /// </summary>
        protected CustomSettings()
        {
        }
        /// <summary>
        /// Subclasses override this to provide their own ColoursSettings; the static Colours
        /// accessor always goes through it.
        /// </summary>
        protected virtual ColoursSettings ColoursInner
        {
            get
            {
                return mColours;
            }
        }
        /// <summary>
        /// Evaluated on each access through the current instance's ColoursInner.
        /// </summary>
        public static ColoursSettings Colours
        {
            get
            {
                return mInstance.ColoursInner;
            }
        }
        /// <summary>
        /// The same pattern as ColoursInner: the static Mouse accessor below delegates to this
        /// virtual on the current instance.
        /// </summary>
        protected virtual MouseSettings MouseInner
        {
            get
            {
                return mMouse;
            }
        }
        public static MouseSettings Mouse
        {
            get
            {
                return mInstance.MouseInner;
            }
        }
        /// <summary>
        /// A subclass overriding this can return a PrintSettings subclass, for example one that
        /// overrides PowerpointTemplate.
        /// </summary>
        protected virtual PrintSettings PrintInner
        {
            get
            {
                return mPrint;
            }
        }

        public static PrintSettings Print
        {
            get
            {
                return mInstance.PrintInner;
            }
        }
        /// <summary>
        /// The default returns this instance's own BulletBoxSettings.
        /// </summary>
        protected virtual BulletBoxSettings BulletBoxInner
        {
            get
            {
                return mBulletBox;
            }
        }
        public static BulletBoxSettings BulletBox
        {
            get
            {
                return mInstance.BulletBoxInner;
            }
        }
        /// <summary>
        /// The default returns this instance's own SpellCheckSettings.
        /// </summary>
        protected virtual SpellCheckSettings SpellCheckInner
        {
            get
            {
                return mSpellCheck;
            }
        }
        public static SpellCheckSettings SpellCheck
        {
            get
            {
                return mInstance.SpellCheckInner;
            }
        }
        /// <summary>
        /// Returns the outer CustomSettings.TimelineSettings, not the font group nested in
        /// FontSettings.
        /// </summary>
        protected virtual TimelineSettings TimelineInner
        {
            get
            {
                return mTimeline;
            }
        }
        public static TimelineSettings Timeline
        {
            get
            {
                return mInstance.TimelineInner;
            }
        }
        /// <summary>
        /// A subclass may return a FontSettings subclass that overrides the virtual Timeline,
        /// Palette or Header groups.
        /// </summary>
        protected virtual FontSettings FontInner
        {
            get
            {
                return mFont;
            }
        }
        /// <summary>
        /// Reached on every access, so the project font cache belongs to whichever instance is
        /// current.
        /// </summary>
        public static FontSettings Font
        {
            get
            {
                return mInstance.FontInner;
            }
        }
        /// <summary>
        /// The default returns this instance's own ActionListOverTimeSettings.
        /// </summary>
        protected virtual ActionListOverTimeSettings ActionListOverTimeInner
        {
            get
            {
                return mActionListOverTime;
            }
        }
        public static ActionListOverTimeSettings ActionListOverTime
        {
            get
            {
                return mInstance.ActionListOverTimeInner;
            }
        }
        /// <summary>
        /// The registry-derived names are cached in the ApplicationSettings object returned here,
        /// so each instance resolves its own.
        /// </summary>
        protected virtual ApplicationSettings ApplicationInner
        {
            get
            {
                return mApplication;
            }
        }
        public static ApplicationSettings Application
        {
            get
            {
                return mInstance.ApplicationInner;
            }
        }
        /// <summary>
        /// The default returns this instance's DebugSettings, whose only member is read-only.
        /// </summary>
        protected virtual DebugSettings DebugInner
        {
            get
            {
                return mDebug;
            }
        }
        public static DebugSettings Debug
        {
            get
            {
                return mInstance.DebugInner;
            }
        }
        /// <summary>
        /// Called when switching projects, so that one project's cached colours do not show in the
        /// next.
        /// </summary>
        public void ClearProjectSpecifics()
        {
            // Goes through the static Colours accessor, so it clears the current instance's caches
            // even when called on another CustomSettings object. The project font cache in
            // FontSettings is not reset.
            Colours.ClearCaches();
        }

		/// <summary>
		/// Each instance owns its own sub-settings objects, so per-object state such as colour
		/// caches is not shared between instances.
		/// </summary>
		CustomSettings.ColoursSettings mColours = new CustomSettings.ColoursSettings();
		/// <summary>
		/// Per-instance mouse group with no state of its own beyond the store.
		/// </summary>
		CustomSettings.MouseSettings mMouse = new CustomSettings.MouseSettings();
		/// <summary>
		/// Per-instance print group. A subclass can replace it through PrintInner.
		/// </summary>
		CustomSettings.PrintSettings mPrint = new CustomSettings.PrintSettings();
		CustomSettings.BulletBoxSettings mBulletBox = new CustomSettings.BulletBoxSettings();
		CustomSettings.SpellCheckSettings mSpellCheck = new CustomSettings.SpellCheckSettings();
		/// <summary>
		/// Typed as the outer CustomSettings.TimelineSettings, and returned by TimelineInner.
		/// </summary>
		CustomSettings.TimelineSettings mTimeline = new CustomSettings.TimelineSettings();
		/// <summary>
		/// Holds this instance's project font cache, which ClearProjectSpecifics does not reset.
		/// </summary>
		CustomSettings.FontSettings mFont = new CustomSettings.FontSettings();
		CustomSettings.ActionListOverTimeSettings mActionListOverTime = new CustomSettings.ActionListOverTimeSettings();
		/// <summary>
		/// Holds this instance's resolved contact and company names.
		/// </summary>
		CustomSettings.ApplicationSettings mApplication = new CustomSettings.ApplicationSettings();
		/// <summary>
		/// Per-instance debug group, returned by DebugInner.
		/// </summary>
		CustomSettings.DebugSettings mDebug = new CustomSettings.DebugSettings();
	}
}
