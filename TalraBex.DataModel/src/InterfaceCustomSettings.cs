/*
 * Layers the open project's values over the application-wide defaults held by the base settings
 * classes. InterfaceCustomSettings builds one application, one colour and one print settings
 * object, all sharing the same Interface, and hands them out through the overridden inner
 * accessors. Each child looks up its project through a private Project property on every read. A
 * getter returns the project's value when one is set and otherwise falls through to the base
 * class. Setters write only to the base class, so they change the global fallback and never the
 * project.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Language;

namespace TalraBex.DataModel
{
    /// <summary>
    /// Summary for the InterfaceCustomSettings class
    /// </summary>
    public class InterfaceCustomSettings : CustomSettings
    {
        #region Members

        private Interface mInterface;

        /// <summary>
        /// Created once in the constructor and returned by the inner accessors, so every caller of
        /// one accessor shares the same child object.
        /// </summary>
        private InterfaceApplicationSettings mApplicationSettings;
        private InterfaceColourSettings mColourSettings;
        private InterfacePrintSettings mPrintSettings;

        #endregion

        #region Constructors

        /// <summary>
        /// A null interface is accepted; the children then return only the global values from their
        /// base classes.
        /// </summary>
        public InterfaceCustomSettings(Interface xiInterface)
        {
            mInterface = xiInterface;

            // Each child settings object holds the same Interface so that it reads the current
            // project each time, not the project loaded when it was built.
            mApplicationSettings = new InterfaceApplicationSettings(xiInterface);
            mColourSettings = new InterfaceColourSettings(xiInterface);
            mPrintSettings = new InterfacePrintSettings(xiInterface);
        }

        #endregion

        #region Accessor methods

        /// <summary>
        /// Get the Application Settings for this instance
        /// </summary>
        protected override ApplicationSettings ApplicationInner
        {
            // Returns the child built in the constructor, not a new object, so state held in the
            // base class persists between calls.
            get { return mApplicationSettings; }
        }

        /// <summary>
        /// Get the Colours Settings for this instance
        /// </summary>
        protected override ColoursSettings ColoursInner
        {
            get { return mColourSettings; }
        }

        /// <summary>
        /// Same pattern as the other two accessors: the single print settings child built in the
        /// constructor is returned every time.
        /// </summary>
        protected override PrintSettings PrintInner
        {
            get { return mPrintSettings; }
        }
        #endregion

        #region Child classes

        /// <summary>
        /// Summary for the InterfaceApplicationSettings class
        /// </summary>
        public class InterfaceApplicationSettings : ApplicationSettings
        {
            #region Members

            /// <summary>
            /// Kept only to reach the current project; this class never stores a project itself.
            /// </summary>
            private Interface mInterface;
            #endregion

            #region Constructors

            public InterfaceApplicationSettings(Interface xiInterface)
            {
                mInterface = xiInterface;
            }
            #endregion

            #region Accessor methods

            private IProjectRO Project
            {
                // Re-read on every access, so overrides follow a project switch; a null interface
                // or no open project falls back to global settings.
                get { return (mInterface != null) ? mInterface.CurrentProject : null; }
            }

            /// <summary>
            /// Example: if the project has PerformanceImageTypeSet true, its PerformanceImageType
            /// is returned even when the global value differs; with the flag false the project's
            /// stored type is ignored.
            /// </summary>
            public override int PerformanceIconType
            {
                get
                {
                    // The project overrides the icon type only when it has one explicitly set;
                    // otherwise the global setting applies.
                    if (Project != null && Project.PerformanceImageTypeSet)
                    {
                        // The project's image type is converted to the int form that the base
                        // property exposes.
                        return (int)Project.PerformanceImageType;
                    }

                    // Reached with no interface, no open project, or a project whose flag is not
                    // set.
                    return base.PerformanceIconType;
                }
                set
                {
                    // The setter writes only the global value; a project override still wins on
                    // the next read.
                    base.PerformanceIconType = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Summary for the InterfacePrintSettings class
        /// </summary>
        public class InterfacePrintSettings : PrintSettings
        {
            #region Members

            private Interface mInterface;
            #endregion

            #region Constructors

            public InterfacePrintSettings(Interface xiInterface)
            {
                mInterface = xiInterface;
            }
            #endregion

            #region Accessor methods

            /// <summary>
            /// Same lookup as in the application settings: a null interface or no open project
            /// gives null, and the getter falls back to the global template.
            /// </summary>
            private IProjectRO Project
            {
                get { return (mInterface != null) ? mInterface.CurrentProject : null; }
            }

            /// <summary>
            /// The value returned is a file name relative to a fixed subfolder of the local
            /// application data folder, not a full path. Existence is checked on the combined full
            /// path, but callers receive only the stored name and must combine it again themselves.
            /// </summary>
            public override string PowerpointTemplate
            {
                get
                {
                    // Both null and an empty string count as no project template, so the project
                    // check is skipped and only the global template is considered.
                    if ((Project != null) && (Project.PowerpointTemplateFile != null) &&
                        (Project.PowerpointTemplateFile != ""))
                    {
                        // A project template is used only if the file exists under the local
                        // application data folder; otherwise the global template is tried.
                        string lFullPath =
                            Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                "Welnovan\\Swiftlight\\" + Project.PowerpointTemplateFile);
                        // Only existence is checked; the file is not opened or validated here.
                        if (File.Exists(lFullPath))
                        {
                            // Returns the project's stored name rather than lFullPath, keeping the
                            // same relative form as the global branch below.
                            return Project.PowerpointTemplateFile;
                        }
                    }

                    // If the base template is null or empty, the concatenation yields just the
                    // folder path; File.Exists returns false for a directory, so the getter then
                    // returns an empty string.
                    string lDefaultTemplateFile =
                        Path.Combine(
                            Environment.GetFolderPath(
                                Environment.SpecialFolder.LocalApplicationData),
                            "Welnovan\\Swiftlight\\" + base.PowerpointTemplate);
                    if (File.Exists(lDefaultTemplateFile))
                    {
                        // base.PowerpointTemplate is read a second time here rather than reusing
                        // the value used to build the path.
                        return base.PowerpointTemplate;
                    }

                    // An empty string means no template file was found in either place.
                    return string.Empty;
                }
                // Writes only the global template; while a project names a template whose file
                // exists, the getter keeps returning the project's name instead.
                set
                {
                    base.PowerpointTemplate = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Summary for the InterfaceColourSettings class
        /// </summary>
        public class InterfaceColourSettings : ColoursSettings
        {
            #region Members

            /// <summary>
            /// Used only to reach the current project for the colour overrides below.
            /// </summary>
            private Interface mInterface;
            #endregion

            #region Constructors

            public InterfaceColourSettings(Interface xiInterface)
            {
                mInterface = xiInterface;
            }
            #endregion

            #region Accessor methods

            /// <summary>
            /// Looked up again on each use inside a getter, so one getter may call CurrentProject
            /// several times.
            /// </summary>
            private IProjectRO Project
            {
                get { return (mInterface != null) ? mInterface.CurrentProject : null; }
            }

            /// <summary>
            /// Uses IsEmpty, unlike the getters below, which compare ARGB values. A colour built
            /// from ARGB 0 is not IsEmpty, so this can report true while getters such as
            /// DefaultItemText still fall back to their global colours.
            /// </summary>
            public override bool ProjectHasCustomFontColourSet
            {
                get
                {
                    // With no project loaded, no custom font colour is set.
                    return (Project != null) && (Project.ProjectCustomFontColour.IsEmpty == false);
                }
            }

            /// <summary>
            /// Like most text colour getters below, this takes the project's single custom font
            /// colour, so one project setting recolours many kinds of text at once.
            /// </summary>
            public override Color DefaultItemText
            {
                get
                {
                    // Color.Empty has ARGB 0, so a project colour that is fully transparent black
                    // also counts as not set and falls back to the global colour.
                    if ((Project != null) && (((Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()))) == false)
                    {
                        // The project's Color is returned as stored, not rebuilt from its ARGB
                        // value.
                        return Project.ProjectCustomFontColour;
                    }

                    return base.DefaultItemText;
                }
                set
                {
                    base.DefaultItemText = value;
                }
            }
            /// <summary>
            /// Unlike the font colour, the project stores the border as a raw ARGB int. Example: a
            /// stored value of -65536 (0xFFFF0000) is returned as opaque red.
            /// </summary>
            public override Color PrintBorder
            {
                get
                {
                    // Here the project stores the colour as an ARGB int, where 0 means not set.
                    if ((Project != null) && (Project.PrintBorderColour == Color.Empty.ToArgb()) == false)
                    {
                        // FromArgb builds a new Color from the stored int, so the result carries
                        // no known-colour name.
                        return Color.FromArgb(Project.PrintBorderColour);
                    }

                    return base.PrintBorder;
                }
                set
                {
                    base.PrintBorder = value;
                }
            }
            /// <summary>
            /// Operator precedence makes this (Project != null) &amp;&amp; ((argb == 0) == false),
            /// so the project branch runs only with an open project and a non-zero font colour.
            /// </summary>
            public override Color GridTitleText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.GridTitleText;
                }
                set
                {
                    base.GridTitleText = value;
                }
            }

            /// <summary>
            /// Stored as an ARGB int like PrintBorder, and also read by SecondHighlightRow, so a
            /// project header colour changes both.
            /// </summary>
            public override Color GridHeader
            {
                get
                {
                    if ((Project != null) && (Project.GridHeader == Color.Empty.ToArgb()) == false)
                    {
                        return Color.FromArgb(Project.GridHeader);
                    }

                    return base.GridHeader;
                }
                set
                {
                    base.GridHeader = value;
                }
            }

            public override Color SecondHighlightRow
            {
                get
                {
                    // The second highlight row takes the project's grid header colour, so both
                    // change together.
                    if ((Project != null) && (Project.GridHeader == Color.Empty.ToArgb()) == false)
                    {
                        return Color.FromArgb(Project.GridHeader);
                    }

                    // Falls back to its own global value, not to base.GridHeader, so without a
                    // project override the two colours can differ.
                    return base.SecondHighlightRow;
                }
                set
                {
                    base.SecondHighlightRow = value;
                }
            }

            /// <summary>
            /// Grid text follows the project font colour, so the global grid text colour shows only
            /// when the project has no custom font colour.
            /// </summary>
            public override Color GridTextColour
            {
                get
                {
                    if ((Project != null) &&
                        (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.GridTextColour;
                }
                set
                {
                    base.GridTextColour = value;
                }
            }

            /// <summary>
            /// Setting the global timeline label colour has no visible effect while the open
            /// project has a non-zero custom font colour.
            /// </summary>
            public override Color TimelineLabelText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.TimelineLabelText;
                }
                set
                {
                    base.TimelineLabelText = value;
                }
            }

            /// <summary>
            /// Scale text and label text both take the project font colour, so a project override
            /// makes them identical.
            /// </summary>
            public override Color TimelineScaleText
            {
                get
                {
                    if ((Project != null) &&
                        (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.TimelineScaleText;
                }
                set
                {
                    base.TimelineScaleText = value;
                }
            }

            /// <summary>
            /// Header text follows the font colour, while the header background comes from the
            /// project's GridHeader value; the two are set independently.
            /// </summary>
            public override Color GridHeaderText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.GridHeaderText;
                }
                set
                {
                    base.GridHeaderText = value;
                }
            }

            /// <summary>
            /// Same rule as the other text colours: project font colour when non-zero, else the
            /// global value.
            /// </summary>
            public override Color ProjectDirectionHeaderText
            {
                get
                {
                    if ((Project != null) &&
                        (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.ProjectDirectionHeaderText;
                }
                set
                {
                    base.ProjectDirectionHeaderText = value;
                }
            }

            /// <summary>
            /// Bullet colour is driven by the project font colour rather than by a separate project
            /// setting.
            /// </summary>
            public override Color BulletDefaultColour
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.BulletDefaultColour;
                }
                set
                {
                    base.BulletDefaultColour = value;
                }
            }

            /// <summary>
            /// Action text takes the project font colour whenever one is set; the setter below
            /// changes only the global fallback.
            /// </summary>
            public override Color ActionText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.ActionText;
                }
                set
                {
                    base.ActionText = value;
                }
            }

            /// <summary>
            /// Same font colour override as the text properties, applied here to a default colour.
            /// </summary>
            public override Color BoozballDefaultColour
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.BoozballDefaultColour;
                }
                set
                {
                    base.BoozballDefaultColour = value;
                }
            }

            /// <summary>
            /// Box title text shares the project font colour with bullets, so both change together
            /// under a project override.
            /// </summary>
            public override Color BulletBoxTitleText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.BulletBoxTitleText;
                }
                set
                {
                    base.BulletBoxTitleText = value;
                }
            }

            /// <summary>
            /// Grid text for contacts and plain contact text below both follow the same project
            /// font colour.
            /// </summary>
            public override Color ContactGridText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.ContactGridText;
                }
                set
                {
                    base.ContactGridText = value;
                }
            }

            /// <summary>
            /// Returns the global contact text colour only when no project is open or its font
            /// colour has ARGB 0.
            /// </summary>
            public override Color ContactText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.ContactText;
                }
                set
                {
                    base.ContactText = value;
                }
            }

            /// <summary>
            /// Issue text follows the project font colour under the same non-zero rule.
            /// </summary>
            public override Color IssueText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.IssueText;
                }
                set
                {
                    base.IssueText = value;
                }
            }

            /// <summary>
            /// Meeting text is recoloured by the project font colour like the other item texts.
            /// </summary>
            public override Color MeetingText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.MeetingText;
                }
                set
                {
                    base.MeetingText = value;
                }
            }

            /// <summary>
            /// Milestone text has no separate project setting; it takes the project font colour.
            /// </summary>
            public override Color MilestoneText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.MilestoneText;
                }
                set
                {
                    base.MilestoneText = value;
                }
            }

            /// <summary>
            /// With a project font colour set, printed page footers and the PowerPoint export
            /// footer below show the same colour.
            /// </summary>
            public override Color PageFooterTextColour
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.PageFooterTextColour;
                }
                set
                {
                    base.PageFooterTextColour = value;
                }
            }

            /// <summary>
            /// Export footers follow the same project font colour as printed footers; their global
            /// values apply only without a project override.
            /// </summary>
            public override Color PowerPointExportFooterTextColour
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.PowerPointExportFooterTextColour;
                }
                set
                {
                    base.PowerPointExportFooterTextColour = value;
                }
            }

            /// <summary>
            /// The last text colour that takes the project font colour; with no project or an ARGB
            /// 0 colour, the global timeline event colour is returned.
            /// </summary>
            public override Color TimelineEventText
            {
                get
                {
                    if ((Project != null) && (Project.ProjectCustomFontColour.ToArgb() == Color.Empty.ToArgb()) == false)
                    {
                        return Project.ProjectCustomFontColour;
                    }

                    return base.TimelineEventText;
                }
                set
                {
                    base.TimelineEventText = value;
                }
            }

            #endregion
        }

        #endregion
    }
}
