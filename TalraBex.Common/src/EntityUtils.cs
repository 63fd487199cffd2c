/*
 * Holds shared enums for date formatting, date prefixes, exception consequence and severity,
 * middle-button state, item status and web activation progress, plus a one-method filter
 * interface. Several enums end with alias names that reuse an earlier member's value, so many
 * names share one underlying integer. Code that compares these values cannot tell an alias from
 * the member it copies.
 */
using System;

namespace TalraBex.Common
{
    #region ENUMS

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
        ALoTTimescale1Week,
        /// <summary>
        /// DAY_TIMESCALE and GridColumnHeader both equal TimescaleRowDay (1), so a switch cannot
        /// give them separate case labels, and parsing either name yields the same value.
        /// </summary>
        DAY_TIMESCALE = TimescaleRowDay, WEEK_TIMESCALE = TimescaleRowWeek, MONTH_TIMESCALE = TimescaleRowMonth,
        QUARTER_TIMESCALE = TimescaleRowQuarter, YEAR_TIMESCALE = TimescaleRowYear,
        GridColumnHeader = TimescaleRowDay, Chart = TimescaleRowWeek, ChartUnits = TimescaleRowMonth,
        ChartGroupUnits = TimescaleRowQuarter, ChartGroupGroupUnits = TimescaleRowYear,
        Timescale1WeekCell = ALoTTimescale1Week, Timescale4WeekCell = ALoTTimescale4Week, Event = ALoTEvent,
        /// <summary>
        /// Four names here equal Grid (6), so date formatting chosen by this value is the same for
        /// all of them.
        /// </summary>
        ActionsViewTab = Grid, AGDGRIDDATE = Grid, IssueLogGridStates = Grid, GraphProjectReport = Grid
    }

    public enum eDatePrefixType
    {
        Null,
        WeekCommencing,
        WeekEnding,
        WeekNumber,
        YearNumber,
        /// <summary>
        /// None equals Null (0), the default of an unset field, and Bold equals WeekCommencing (1).
        /// </summary>
        None = Null, Bold = WeekCommencing
    }

    public enum eExceptionConsequence
    {
        Fatal,
        Visible,
        Information,
        Invisible,
        Unknown,
        /// <summary>
        /// EDITOR_CLOSURE equals Fatal (0), which is also the value of an uninitialised
        /// eExceptionConsequence.
        /// </summary>
        EDITOR_CLOSURE = Fatal
    }

    public enum eExceptionSeverity
    {
        Critical,
        Major,
        Minor,
        /// <summary>
        /// Critical is 0, so Fatal, FATAL, eCritical and default(eExceptionSeverity) all equal
        /// Critical; Error, Non_Fatal and DIALOGUE are 1 (Major) and Warning is 2 (Minor).
        /// </summary>
        Fatal = Critical, FATAL = Critical, eCritical = Critical,
        Error = Major, Non_Fatal = Major, DIALOGUE = Major, Warning = Minor
    }

    public enum eMiddleButtonState
    {
        None,
        Down,
        Up
    }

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
        Achieved,
        /// <summary>
        /// Green, Normal and offtrack all equal NotStarted (1); the next line maps done to Achieved
        /// (10) and closed to CompletedAndMinuted (8).
        /// </summary>
        Waiting = WaitingOnSomeoneElse, CompletedMinuted = CompletedAndMinuted, Green = NotStarted, Normal = NotStarted,
        offtrack = NotStarted, ongoing = InProgress, complete = Completed, done = Achieved, closed = CompletedAndMinuted,
        blocked = WaitingOnSomeoneElse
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

    public interface ITalraBexFilter
    {
        Boolean Filter( object xiObject );
    }
}
