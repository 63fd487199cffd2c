using TalraBex.ConfigLibrary;

using System;


namespace TalraBex.Utils.Trace
{
	/// <summary>
	/// This class contains tracing information for the application.
	/// </summary>
	public class Trace
	{


		////Do not allow construction of the class; no instances are made and all members are static.

		/// <summary>
		/// Constructor - This constructor performs no processing - it is here to exclude the generation of a default constructor.
		/// </summary>
		private Trace()
		{
			
			//Do not add any constructor code.

		}//End of the constructor



		#region Instance Fields


    /// <summary>
    /// Holds a instance of the OS abstraction trace class.
    /// </summary>
    private static BaseTrace mInstanceBaseTrace ;


    /// <summary>
    /// The destination of the trace output; either File or Screen.
    /// </summary>
    private static eTraceDestination mDest ;


    #endregion     // Instance Fields







		#region Construction and Destruction



		/// <summary>
		/// This static constructor is used to read the application configuration class and obtain the required
		/// trace destination.
		/// </summary>
		static Trace()
		{

			try
			{

        //Default trace destination is to file.
        eTraceDestination v_DefaultTraceDest = eTraceDestination.File ;
        // The default goes through an int because the config value is read as an int; it is cast
        // back to the enum only once the value is known to be defined.
        int v_default = (int)v_DefaultTraceDest ;

				//Must read an 'int' then cast it to an enum, hence all the casting...
        int v_TraceDest ;
        v_TraceDest = Config.Instance.ReadInt("TraceDestination", "", v_default) ;

        // An int that is not a defined eTraceDestination member, such as 5, falls back to File, so
        // mDest only ever holds a real member.
        if (Enum.IsDefined(typeof(eTraceDestination), v_TraceDest))
				{
          mDest = (eTraceDestination)v_TraceDest ;
				}
				else
				{
          mDest = v_DefaultTraceDest ;
				}

			}
			catch (Exception)
			{
			}//End of Try-Catch


		}//End of Constructor




		#endregion  // Construction and Destruction







		#region Public Methods


		/// <summary>
		/// This static method closes the trace class by removing Trace objects ready for the application close down.
		/// </summary>
		public static void Close()
		{
				// This throws if Write has not yet created the trace object, or if Close was
				// already called. A Write after Close builds a new trace object.
				mInstanceBaseTrace.Close() ; 
				mInstanceBaseTrace = null ;
		}//End of method Close





		/// <summary>
		/// This static method writes the information string to the current trace output.
		/// </summary>
		/// <param name="xiTraceLevel">The trace level for this information.</param>
		/// <param name="xiInformation">The trace information string to be output.</param>
		public static void Write(eTraceLevel xiTraceLevel, string xiInformation)
		{
          //If the instance hasn't been created then create it based on the destination. Else just write,
          //as method will use the previously configured destination.
			if (mInstanceBaseTrace == null)
			{
				// The destination is fixed by the static constructor. If that constructor threw,
				// mDest keeps its default of 0, which is File.
				if (mDest == eTraceDestination.File)
				{
          mInstanceBaseTrace = new FileTrace();
				}
				else
				{
          mInstanceBaseTrace = new ScreenTrace();
				}
			}

			mInstanceBaseTrace.Write(xiTraceLevel,xiInformation);

		}//End of Method Write






		/// <summary>
		/// This static method forces all the current trace output to be written to the destination trace.
		/// </summary>
		public static void Flush()
		{
          // This throws if nothing has been written yet, or if Close has run, because there is
          // then no trace object to flush.
          mInstanceBaseTrace.Flush();
		}//End of Method Flush


		#endregion    // Public Methods




	}//End of class Trace
}//End of namespace Trace
