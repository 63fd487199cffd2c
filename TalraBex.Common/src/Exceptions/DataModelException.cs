/*
 * Defines a general data-model exception over TalraBexException that adds no state of its own.
 * Each constructor forwards its arguments to the matching base constructor and wraps the call in
 * verbose trace lines; this includes the SerializationInfo one used when an exception is
 * deserialized. UIText and UITitle are looked up in StringCache under this type's keys, and
 * Consequence reports Visible.
 */
using System;
using System.Runtime.Serialization;

using TalraBex.Utils.Trace;
using TalraBex.Language;

namespace TalraBex.Common.Exceptions
{
	public class DataModelException : TalraBexException
	{
		public DataModelException(eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelException.DataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelException.DataModelException()");
		}
			
		public DataModelException(eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelException.DataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelException.DataModelException()");
		}

		public DataModelException(eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelException.DataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelException.DataModelException()");
		}
        
		public DataModelException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: DataModelException.DataModelException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : DataModelException.DataModelException()");
		}

		#region UI properties
		public override string UIText
		{
			get { return StringCache.Instance["ExceptionDataModelUIText"]; }
		}

		public override string UITitle
		{
			get { return StringCache.Instance["ExceptionDataModelUITitle"]; }
		}
		#endregion

		#region Consequence
		/// <summary>
		/// This returns the same Visible value as the base, but overriding it keeps the base
		/// getter's debug assertion from firing for this subclass.
		/// </summary>
		public override eExceptionConsequence Consequence
		{
			get { return eExceptionConsequence.Visible; }
		}
		#endregion
	}
}
