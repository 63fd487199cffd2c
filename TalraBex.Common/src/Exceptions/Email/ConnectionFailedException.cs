/*
 * Defines an email connection-failure exception on top of TalraBexException; its four constructors
 * only forward to the base and trace entry and exit. It has no UIText or UITitle overrides, so the
 * base picks the strings by severity: Critical gets the critical wording and any other severity
 * gets the default wording. Consequence reports Information.
 */
using System;
using System.Runtime.Serialization;

using TalraBex.Utils.Trace;

namespace TalraBex.Common.Exceptions.Email
{
	public class ConnectionFailedException : TalraBexException
	{
		public ConnectionFailedException(eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ConnectionFailedException.ConnectionFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ConnectionFailedException.ConnectionFailedException()");
		}
			
		public ConnectionFailedException(eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ConnectionFailedException.ConnectionFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ConnectionFailedException.ConnectionFailedException()");
		}

		public ConnectionFailedException(eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ConnectionFailedException.ConnectionFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ConnectionFailedException.ConnectionFailedException()");
		}
        
		public ConnectionFailedException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ConnectionFailedException.ConnectionFailedException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ConnectionFailedException.ConnectionFailedException()");
		}

		#region Consequence
		/// <summary>
		/// Must be overridden here, since the base getter asserts in debug builds when called on
		/// any derived type.
		/// </summary>
		public override eExceptionConsequence Consequence
		{
			get { return eExceptionConsequence.Information; }
		}
		#endregion
	}
}
