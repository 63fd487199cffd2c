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
  }//End of Enumerated Type


	#endregion     // Enumerated Types

}//End of namespace Trace
