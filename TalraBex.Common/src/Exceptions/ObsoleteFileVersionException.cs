/*
 * Defines an exception for a file that cannot be read because an expected key is missing, as
 * happens with a file from an obsolete version. Each constructor hands its arguments to
 * TalraBexException unchanged and writes a pair of verbose entry and exit trace lines. The
 * Consequence override returns Information whatever severity was passed in.
 */
using System;
using TalraBex.Utils.Trace;

namespace TalraBex.Common.Exceptions
{
    /// <summary>
    /// Exception to be thrown when a file cannot be read because an
    /// expected key has not been found, because it is from an obsolete
    /// version of talraBex.
    /// Consequence property returns ExceptionConsequence.Information.
    /// </summary>
    public class ObsoleteFileVersionException : TalraBexException
    {
        /// <summary>
        /// Severity only, with no message or inner exception.
        /// </summary>
        public ObsoleteFileVersionException(eExceptionSeverity xiSeverity) 
            : base(xiSeverity)
        {
            // The entry and exit traces are adjacent because the body does no other work.
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Entry: ObsoleteFileVersionException.ObsoleteFileVersionException()");
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Exit : ObsoleteFileVersionException.ObsoleteFileVersionException()");
        }

        public ObsoleteFileVersionException(eExceptionSeverity xiSeverity, string s) 
            : base(xiSeverity, s)
        {
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Entry: ObsoleteFileVersionException.ObsoleteFileVersionException()");
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Exit : ObsoleteFileVersionException.ObsoleteFileVersionException()");
        }

        /// <summary>
        /// The inner exception keeps the underlying read failure attached to this one.
        /// </summary>
        public ObsoleteFileVersionException(eExceptionSeverity xiSeverity, string s, Exception e) : 
            base(xiSeverity, s, e)
        {
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Entry: ObsoleteFileVersionException.ObsoleteFileVersionException()");
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Exit : ObsoleteFileVersionException.ObsoleteFileVersionException()");
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; the base restores all state, since this
        /// class adds no fields.
        /// </summary>
        public ObsoleteFileVersionException(
            System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext cxt)
            : base(info, cxt)
        {
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Entry: ObsoleteFileVersionException.ObsoleteFileVersionException()");
            Trace.Write(eTraceLevel.VERBOSE, 
                    "Exit : ObsoleteFileVersionException.ObsoleteFileVersionException()");
        }

        /// <summary>
        /// Constant, so it never reflects the severity given to a constructor.
        /// </summary>
        public override TalraBex.Common.eExceptionConsequence Consequence
        {
            get { return TalraBex.Common.eExceptionConsequence.Information; }
        }
    }
}
