namespace TalraBex.Utils.Trace
{
  /// <summary>
  /// Enumerated behaviours for output trace in file.
  /// </summary>
  public enum eTraceBehaviour
  {
    /// <summary>
    /// A static trace file - generated per session of the Layer.
    /// </summary>
    Static = 0,
    

    /// <summary>
    /// Responds to the flush command (generate a new file on each flush command).
    /// </summary>    
    Dynamic
  }//End of enum eTraceBehaviour
}//End of namespace
