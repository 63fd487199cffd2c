/*
 * Describes non-fatal conversion problems: a ConversionWarning holds one warning kind, and its
 * Warning property turns that kind into a user-facing message. NonFatalWarningException carries
 * one or more of these warnings together as a single throwable object.
 */
using System;

namespace TalraBex.DataFormatConverters
{
    public class ConversionWarning
    {
        public enum eWarningType
        {
            EventOutsideBoundsOfActivityGroup, EventFellOverAWeekend
        }

        eWarningType mWarningType;
        public ConversionWarning(eWarningType xiType)
        {
            WarningType = xiType;
        }

        public eWarningType WarningType
        {
            get { return mWarningType; }
            set { mWarningType = value; }
        }

        public string Warning
        {
            get
            {
                // Each named kind maps to fixed text; the default branch covers any other value,
                // such as one cast from an integer outside the enum.
                switch (WarningType)
                {
                    case eWarningType.EventOutsideBoundsOfActivityGroup:
                        return "In the source file there was at least one Event that fell outside the bounds of its Activity Group.";
                    case eWarningType.EventFellOverAWeekend:
                        return "In the Swiftlight file, there was at least one Event that had a due date falling on a weekend day. " +
                            "Following the conversion, MS Project will most likely move the event(s) to the following Monday and, " +
                            "if needed, adjust the duration of their Activity Groups accordingly. To avoid this in future, make sure " +
                            "all Events have due dates during the working week.";
                    default:
                        return "An unrecognised (but non-fatal) problem occurred during conversion.";
                }
            }
        }
    }

    public class NonFatalWarningException : Exception
    {
        ConversionWarning[] mWarnings;

        /// <summary>
        /// A lone warning is wrapped in a one-element array so that Warnings reads the same way for
        /// both constructors.
        /// </summary>
        public NonFatalWarningException(ConversionWarning xiWarning)
        {
            mWarnings = new ConversionWarning[] { xiWarning };
        }

        /// <summary>
        /// Stores the caller's array reference as given, so later changes to that array show
        /// through Warnings; no message is passed to the base Exception.
        /// </summary>
        public NonFatalWarningException(ConversionWarning[] xiWarnings)
        {
            mWarnings = xiWarnings;
        }

        public ConversionWarning[] Warnings
        {
            get { return mWarnings; }
            set { mWarnings = value; }
        }
    }
}
