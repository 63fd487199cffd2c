using System;
using TalraBex.Common;
using TalraBex.Utils.Trace;
using TalraBex.Language;
using TalraBex.Common.Exceptions;

namespace TalraBex.Common.Exceptions
{
	/// <summary>
	/// Exception raised for pagination problems.
	/// </summary>
	public class PaginationException : TalraBexException
	{
		/// <summary>
		/// Only forwards severity and message to TalraBexException.
		/// </summary>
		public PaginationException(eExceptionSeverity xiExceptionSeverity, string xiMessage)
			: base(xiExceptionSeverity, xiMessage)
		{
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Entry: PaginationException.TalraBexHandledException()");
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Exit : PaginationException.TalraBexHandledException()");
		}
	}
}
