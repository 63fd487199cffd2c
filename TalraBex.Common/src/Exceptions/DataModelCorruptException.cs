/*
 * Defines the exception for data found corrupt after loading, layered on TalraBexException. Its
 * constructors pass severity, message and inner exception straight to the base and only add
 * verbose entry and exit trace lines. The overrides supply localized UI text and title from
 * StringCache under this type's own keys and report the consequence as Fatal.
 */
using System;

using TalraBex.Utils.Trace;
using TalraBex.Language;

namespace TalraBex.Common.Exceptions
{
	/// <summary>
	/// Thrown when data is found after loading to be corrupt
	/// </summary>
	public class DataModelCorruptException : TalraBexException
	{
		public DataModelCorruptException(eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelCorruptException.DataModelCorruptException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelCorruptException.DataModelCorruptException()");
		}
			
		public DataModelCorruptException(eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelCorruptException.DataModelCorruptException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelCorruptException.DataModelCorruptException()");
		}

		public DataModelCorruptException(eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelCorruptException.DataModelCorruptException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelCorruptException.DataModelCorruptException()");
		}
        
		#region UI properties
		public override string UIText
		{
			get { return StringCache.Instance["ExceptionDataModelCorruptUIText"]; }
		}

		public override string UITitle
		{
			get { return StringCache.Instance["ExceptionDataModelCorruptUITitle"]; }
		}
		#endregion

		#region Consequence
		/// <summary>
		/// Always Fatal, whatever severity was passed in. Overriding is required because the base
		/// getter asserts in debug builds when a derived type does not supply its own value.
		/// </summary>
		public override eExceptionConsequence Consequence
		{
			get { return eExceptionConsequence.Fatal; }
		}
		#endregion
	}
}
