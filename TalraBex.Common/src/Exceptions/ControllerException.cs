namespace TalraBex.Common.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using TalraBex.Utils.Trace;

    /// <summary>
    /// A Controller exception
    /// </summary>
    public class ControllerException : TalraBexException 
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public ControllerException( eExceptionSeverity xiSeverity ) : base(xiSeverity)
		{
			// Severity is passed straight to the base class, so callers choose how serious a
			// controller error is. The entry and exit lines are written together after the base
			// constructor has already run.
			Trace.Write( eTraceLevel.DEVELOP, "Entry: ControllerException.ControllerException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : ControllerException.ControllerException()" );
		}

		/// <summary>
		/// Constructor with a message
		/// </summary>
		public ControllerException( eExceptionSeverity xiSeverity, string s ) : base(xiSeverity, s)
        {
			// The message goes to the base class unchanged, with the caller's severity.
			Trace.Write( eTraceLevel.DEVELOP, "Entry: ControllerException.ControllerException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : ControllerException.ControllerException()" );
		}

		/// <summary>
		/// Constructor with a message and a reference to the parent exception
		/// </summary>
		/// <param name="s">The message of the exception</param>
		/// <param name="e">The parent exception</param>
		public ControllerException( eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			// Keeping the parent exception as the inner exception preserves the original stack
			// trace for whoever handles this one.
			Trace.Write( eTraceLevel.DEVELOP, "Entry: ControllerException.ControllerException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : ControllerException.ControllerException()" );
		}

		/// <summary>
		/// Required constructor to create a new instance from (de)serialized data
		/// </summary>
		/// <param name="info">The serializaed object info</param>
		/// <param name="cxt">The default streaming context.</param>
		public ControllerException( SerializationInfo info, StreamingContext cxt ) : base(info, cxt)
		{
			// This constructor is needed so the exception can be rebuilt from serialized data.
			// Severity comes from the stored data, not from a parameter.
			Trace.Write( eTraceLevel.DEVELOP, "Entry: ControllerException.ControllerException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : ControllerException.ControllerException()" );
		}

    }

}
