using System;
using System.IO;

namespace TalraBex.Utils.Trace
{
  /// <summary>
  /// Contains all the tracing code for a screen destination.
  /// </summary>
  /// <remarks>
  /// This class writes all the current trace to the console window (or standard output).
  /// </remarks>
  internal class ScreenTrace : BaseTrace
	{


		#region Construction and Destruction

		/// <summary>
		/// Constructor.
		/// </summary>
		public ScreenTrace() : base()
		{}//End of Constructor




		#endregion     // Construction and Destruction




		#region Public Methods



		/// <summary>
		/// This function writes the information to the current output trace window.
		/// </summary>
		/// <param name="xiTraceLevel">The current trace level.</param>
		/// <param name="xiText">The text to output as part of the trace.</param>
		/// <exception cref="IOException">Trace Output Screen was shutdown.</exception>
		public override void Write(eTraceLevel xiTraceLevel, string xiText)
		{

			// Text below the current trace level is dropped without formatting, so filtered calls
			// cost only this check.
			if (ShouldWriteOutput(xiTraceLevel))
			{

        //Format the trace string based on current trace level
        string v_outString ;
        v_outString = FormatOutput(xiText) ;

        // Write adds no newline, so any line break has to come from FormatOutput.
        Console.Write(v_outString) ;
				
			}//End of if write out

		}//End of method write


		#endregion    // Public Methods




	}//End of class ScreenTrace
}//End of namespace Trace
