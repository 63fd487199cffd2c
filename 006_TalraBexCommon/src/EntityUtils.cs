using System;

namespace TalraBex.Common
{
    #region ENUMS

    /// <summary>
    /// Identifies which display asks for a date string, so each timescale row, grid or event view
    /// can use its own format.
    /// </summary>
    public enum eDateFormatConsumer
    {
        Null,
        TimescaleRowDay,
        TimescaleRowWeek,
        TimescaleRowMonth,
        TimescaleRowQuarter,
        TimescaleRowYear,
        Grid,
        ALoTEvent,
        ALoTTimescale4Week,
        ALoTTimescale1Week
    }

    public enum eDatePrefixType
    {
        Null,
        WeekCommencing,
        WeekEnding,
        WeekNumber,
        YearNumber
    }

    /// <summary>
    /// Ordered from most to least disruptive to the user, with Unknown last.
    /// </summary>
    public enum eExceptionConsequence
    {
        Fatal,
        Visible,
        Information,
        Invisible,
        Unknown
    }

    public enum eExceptionSeverity
    {
        Critical,
        Major,
        Minor
    }

    public enum eMiddleButtonState
    {
        None,
        Down,
        Up
    }

    /// <summary>
    /// Null is the first member and so the default value of an unset status.
    /// </summary>
    public enum eStatus
    {
        Null,
        NotStarted,
        InProgress,
        Completed,
        Deferred,
        WaitingOnSomeoneElse,
        Unscheduled,
        Scheduled,
        CompletedAndMinuted,
        NotYetAchieved,
        Achieved
    }

    public enum eWebActivationProgress
    {
        Connecting,
        ServerRequest,
        ApplyingCode,
        Success,
        Failure,
        ServerPinging
    }

    #endregion ENUMS

    /// <summary>
    /// Returns true when the given object passes the filter; callers pass untyped objects, so
    /// implementations must check the type themselves.
    /// </summary>
    public interface ITalraBexFilter
    {
        Boolean Filter( object xiObject );
    }
}
