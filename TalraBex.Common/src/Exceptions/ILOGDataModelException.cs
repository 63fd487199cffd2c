/*
 * Defines the ILOGDataModel exception as a TalraBexException subclass with no fields of its own.
 * Each constructor hands severity, message, inner exception or serialization data to the matching
 * base constructor between verbose trace lines. UI text and title come from StringCache under
 * ILOG-specific keys, and the consequence is Fatal whatever severity was given.
 */
using System;
using System.Runtime.Serialization;

using TalraBex.Utils.Trace;
using TalraBex.Language;

namespace TalraBex.Common.Exceptions
{
	public class ILOGDataModelException : TalraBexException
	{
		public ILOGDataModelException(eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ILOGDataModelException.ILOGDataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ILOGDataModelException.ILOGDataModelException()");
		}
			
		public ILOGDataModelException(eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ILOGDataModelException.ILOGDataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ILOGDataModelException.ILOGDataModelException()");
		}

		public ILOGDataModelException(eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ILOGDataModelException.ILOGDataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ILOGDataModelException.ILOGDataModelException()");
		}
        
		public ILOGDataModelException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: ILOGDataModelException.ILOGDataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : ILOGDataModelException.ILOGDataModelException()");
		}

		#region UI properties
		/// <summary>
		/// Replaces the base's severity-based choice, so a Critical instance shows the same text as
		/// a non-critical one.
		/// </summary>
		public override string UIText
		{
			get { return StringCache.Instance["ExceptionILOGDataModelUIText"]; }
		}

		public override string UITitle
		{
			get { return StringCache.Instance["ExceptionILOGDataModelUITitle"]; }
		}
		#endregion

		#region Consequence
		/// <summary>
		/// Fatal for every instance, independent of mSeverity.
		/// </summary>
		public override eExceptionConsequence Consequence
		{
			get { return eExceptionConsequence.Fatal; }
		}
		#endregion
	}
}
