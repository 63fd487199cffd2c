namespace TalraBex.Utils.Trace
{

	#region Enumerated Types

   /// <summary>
   /// Enumerated type for the trace level; describes what level of tracing we want to perform.\n
   /// None is for no tracing at all, Error displays tracing information that can help diagnose a problem, 
   /// Brief displays a minimal level of tracing and should help identify what area of code is failing, 
   /// Moderate and Detailed give greater detail and Method entry and exit give a full call-stack trace.
   /// </summary>
  public enum eTraceLevel
  {
    /// <summary>
    /// A null trace level; this level is used for general code operations such as object creation and initialisation.
    /// </summary>
    None = 0,


    /// <summary>
    /// An error occurred with the application.
    /// </summary>
    Error,


    /// <summary>
    /// This trace  information is brief and provides a event marker for your code. Typically used with development code.
    /// </summary>
    Brief,


    /// <summary>
    /// This trace information is of moderate detail and provides further event trace information for your code.
    /// </summary>
    Moderate,


    /// <summary>
    /// This trace information is of fairly detail and also provides further event trace information for your code.
    /// </summary>
    Detailed,
    

    /// <summary>
    /// A method is called at the Brief trace granularity level.
    /// </summary>
    MethodEntry = Brief,


    /// <summary>
    /// All new Setter/Getter methods are called at the Moderate trace granularity level
    /// </summary>
    SetterEntry = Moderate,

    /// <summary>
    /// Other names that callers use for the levels above.
    /// </summary>
    INFORMATION = Brief, INFO = Brief, Info = Brief, INFORMATIV = Brief, Low = Brief, VERYLOW = Brief,
    METHOD_ENTRY = MethodEntry, FUNCTION_ENTRY = MethodEntry, FUNCTION_ENTER = MethodEntry, FUNCTION_EXIT = MethodEntry,
    FUNCTION_OUTREACH = MethodEntry, CONSTRUCTOR_ENTER = MethodEntry, CONSTRUCTOR_EXIT = MethodEntry,
    CONSTRUCTOR_OUTREACH = MethodEntry, TRACE_ENTRY = MethodEntry, Entry = MethodEntry,
    Get = SetterEntry, Set = SetterEntry,
    Medium = Moderate, MEDIUM = Moderate, Flow_Details = Moderate, Flow_Results = Moderate,
    High = Detailed, HIGH = Detailed, TRACELEVEL_HIGH = Detailed, VERYHIGH = Detailed, HighVolume = Detailed,
    TRACE_ENTRY_DETAILED = Detailed, METHOD_ARGS = Detailed, TRACE_PROPERTIES = Detailed, TRACE_FULL = Detailed,
    VERBOSE = Detailed, Verbose = Detailed, DEEP_DEBUG = Detailed, DEBUG = Detailed, Debug = Detailed,
    DEBUG4 = Detailed, DEBUG_3 = Detailed, DEVELOP = Detailed, DETAIL = Detailed, MINUTIAE = Detailed,
    POLITENESS = Detailed, L5 = Detailed, L6 = Detailed, L7 = Detailed,
  }//End of Enumerated Type


	#endregion     // Enumerated Types

}//End of namespace Trace
