namespace TalraBex.Utils.DrawItems
{
	#region Enumerated Types


	/// <summary>
	/// Different printing formats for the chart elements
	/// </summary>
	public enum ePrintingColouration
	{
    /// <summary>
    /// Null Value
    /// </summary>
    Null = 0,
    

    /// <value>Setting to colour</value>
    Colour,


    /// <value>Setting to greyscale</value>
    Greyscale,


    /// <value>Setting to hatch</value>
    Hatching

  }//End of Enumerated Type


	#endregion     // Enumerated Types

}//End of namespace
