namespace TalraBex.Utils.DrawItems
{
  /// <summary>
  /// Interface used to define common Properties to do with Image Based Charts.  
  /// The Interface, IChartPropertiesPanel should be used in conjunction with this interface.
  /// </summary>
  public interface IImageBasedDetails
	{
    /// <summary>
    /// Boolean indicating whether Image Chart Enabled
    /// </summary>
    bool  Enabled { get ; set ; }


  }//End of IImageBasedDetails

}//End of namespace
