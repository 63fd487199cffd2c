namespace TalraBex.Utils.DrawItems
{
	#region Enumerated Types


	/// <summary>
	/// Relative position of a chart element.
	/// </summary>
	public enum eDeltaPosition
	{
    /// <value>In front</value>
    Front = 0,


    /// <value>Behind</value>
    Back = 1

  }//End of Enumerated Type


	#endregion     // Enumerated Types

}//End of namespace
