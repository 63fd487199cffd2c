/*
 * Defines an exception type derived from TalraBexException whose constructors forward severity,
 * message, inner exception or serialization data to the base class unchanged. Each constructor
 * body writes an entry trace line and then an exit trace line at METHOD_ENTRY level. The base
 * constructor runs first, so both lines appear only after base construction has finished. All four
 * write identical text, so the trace does not show which overload ran.
 */
using System;

namespace TalraBex.Common.Exceptions
{
	public class InvalidParameterException : TalraBexException
	{
		public InvalidParameterException( eExceptionSeverity xiSeverity ) : base( xiSeverity )
		{
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Entry: InvalidParameterException.InvalidParameterException()" );
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Exit : InvalidParameterException.InvalidParameterException()" );
		}

		/// <summary>
		/// The message and severity go straight to the base constructor; any handling of a null
		/// message is left to it.
		/// </summary>
		public InvalidParameterException( eExceptionSeverity xiSeverity, string s ) : base( xiSeverity, s )
		{
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Entry: InvalidParameterException.InvalidParameterException()" );
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Exit : InvalidParameterException.InvalidParameterException()" );
		}

		public InvalidParameterException( eExceptionSeverity xiSeverity, string s, Exception e ) : base( xiSeverity, s, e )
		{
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Entry: InvalidParameterException.InvalidParameterException()" );
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Exit : InvalidParameterException.InvalidParameterException()" );
		}

		/// <summary>
		/// Called when an instance is rebuilt from serialized data; it takes no severity argument,
		/// so any restored state depends on how the base constructor reads info.
		/// </summary>
		public InvalidParameterException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext cxt ) : base( info, cxt )
		{
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Entry: InvalidParameterException.InvalidParameterException()" );
			TalraBex.Utils.Trace.Trace.Write( TalraBex.Utils.Trace.eTraceLevel.METHOD_ENTRY, "Exit : InvalidParameterException.InvalidParameterException()" );
		}
	}
}
