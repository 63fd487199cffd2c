using System;
using System.Reflection;
using TalraBex.ConfigLibrary;

namespace TalraBex.Utils.Trace
{
  /// <summary>
  ///   Summary description for BaseTrace.
  /// </summary>
  class BaseTrace
  {
    protected const string TRACE_SECTION = "";
    protected const string TRACE_BEHAVIOUR_TAG = "TraceBehaviour";
    protected const string TRACE_LEVEL_TAG = "TraceLevel";
    protected const string TRACE_OUTPUT_FILENAME_TAG = "TraceFilename";
    protected const string TRACE_DEFAULT_FILENAME = "C:\\ProjectXLog.text";
    protected const string TRACE_FLUSH_EACH_WRITE = "TraceFlushEachWrite";
    protected const string SYSTEM_DATETIME_FORMAT = "dd/MM/yyyy HH:mm:ss.fff";

    protected eTraceLevel mInstanceTraceLevel;
    protected eTraceBehaviour mInstanceTraceBehaviour;

    public BaseTrace()
    {
      const eTraceBehaviour DEFAULT_BEHAVIOUR = eTraceBehaviour.Static;
      const int DEFAULT_BEHAVIOUR_INT = (int)DEFAULT_BEHAVIOUR;
      // Behaviour is read only here, so switching between Static and Dynamic takes effect only for
      // a newly created trace object. Integers that are not eTraceBehaviour members fall back to
      // Static.
      int lBehaviourInt = Config.Instance.ReadInt(TRACE_BEHAVIOUR_TAG, TRACE_SECTION, DEFAULT_BEHAVIOUR_INT);
      if (Enum.IsDefined(typeof(eTraceBehaviour), lBehaviourInt)) {
        mInstanceTraceBehaviour = (eTraceBehaviour)lBehaviourInt;
      }
      else {
        mInstanceTraceBehaviour = DEFAULT_BEHAVIOUR;
      }
      // The level is read in the base constructor, which runs before any derived constructor body,
      // so FileTrace can already test mInstanceTraceLevel when deciding whether to open its file.
      RefreshDynamicConfig();
    }

    /// <summary>
    /// Close the trace output.
    /// </summary>
    public virtual void Close()
    {
    }

    /// <summary>
    /// Ensure output is flushed from trace class.
    /// </summary>
    public virtual void Flush()
    {
    }

    /// <summary>
    ///   Gets the current trace settings from the configuration
    ///   system.
    ///   Only called when requested (or in Dynamic mode). This avoids
    ///   the overhead of reading the configuration settings on each
    ///   trace call when in Static mode.
    /// </summary>
    protected void RefreshDynamicConfig()
    {
      const eTraceLevel DEFAULT_LEVEL = eTraceLevel.None;
      const int DEFAULT_LEVEL_INT = (int)DEFAULT_LEVEL;
      // A configured number that is not an eTraceLevel member is treated as None rather than being
      // cast through unchecked.
      int lLevelInt = Config.Instance.ReadInt(TRACE_LEVEL_TAG, TRACE_SECTION, DEFAULT_LEVEL_INT);
      if (Enum.IsDefined(typeof(eTraceLevel), lLevelInt)) {
        mInstanceTraceLevel = (eTraceLevel)lLevelInt;
      }
      else {
        mInstanceTraceLevel = DEFAULT_LEVEL;
      }
    }

    /// <summary>
    ///   Write a message to the output(s).
    /// </summary>
    /// <param name = "xiTraceLevel"></param>
    /// <param name = "xiText"></param>
    public virtual void Write(eTraceLevel xiTraceLevel, string xiText)
    {
    }

    /// <summary>
    ///   Determine whether the output should occur based on current trace level
    ///   settings.
    /// </summary>
    /// <param name = "xiTraceLevel">The trace level of the message.</param>
    /// <returns>True if the message should be logged, otherwise false.</returns>
    protected bool ShouldWriteOutput(eTraceLevel xiTraceLevel)
    {
      // In Dynamic mode configuration is re-read on every check, so a level change applies to the
      // next message without a restart; Static keeps the value from construction or the last
      // explicit refresh.
      if (mInstanceTraceBehaviour == eTraceBehaviour.Dynamic) {
        RefreshDynamicConfig();
      }
      // A message passes when its level is numerically at or below the configured level, so
      // raising the configured value admits more messages.
      return (mInstanceTraceLevel >= xiTraceLevel);
    }

    /// <summary>
    ///   Format the output by adding a time stamp, tab delimiter, and a new
    ///   line.
    /// </summary>
    /// <param name = "xiText">The text to format.</param>
    /// <returns></returns>
    protected string FormatOutput(string xiText)
    {
      // The line break is prepended, not appended, so each entry starts on a new line and the last
      // entry has no trailing newline. The stamp is day/month/year followed by 24-hour time with
      // milliseconds, then a tab and the text.
      return "\r\n " + DateTime.Now.ToString(SYSTEM_DATETIME_FORMAT) + "\t"
             + xiText;
    }
  }
}
