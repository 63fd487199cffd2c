namespace TalraBex.Utils.Trace
{

	#region Enumerated Types


  /// <summary>
  /// Enumerated type for trace destination; describes where the output will be sent.
  /// </summary>
  public enum eTraceDestination
	{
		/// <summary>
    /// Indicates a destination of file (typically text file).
		/// </summary>
		File = 0,
    

    /// <summary>
    /// Indicates a destination of screen; typically standard output or console window.
    /// </summary>    
    Screen
  }//End of enum eTraceDestination


	#endregion     // Enumerated Types


}//End of namespace Trace
