/*
 * Defines the exception for a failed save as a thin subclass of TalraBexException whose four
 * constructors forward to the base and add verbose trace lines.
 */
using System;
using System.Runtime.Serialization;

using TalraBex.Utils.Trace;
using TalraBex.Language;

namespace TalraBex.Common.Exceptions
{
	/// <summary>
	/// Overrides nothing, so UIText and UITitle fall back to the base strings chosen by severity,
	/// and Consequence comes from the base getter, which returns Visible.
	/// </summary>
	public class SaveFailedException : TalraBexException
	{
		public SaveFailedException(eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: SaveFailedException.SaveFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : SaveFailedException.SaveFailedException()");
		}
			
		public SaveFailedException(eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: SaveFailedException.SaveFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : SaveFailedException.SaveFailedException()");
		}

		public SaveFailedException(eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: SaveFailedException.SaveFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : SaveFailedException.SaveFailedException()");
		}
        
		public SaveFailedException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: SaveFailedException.SaveFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : SaveFailedException.SaveFailedException()");
		}
	}
}
