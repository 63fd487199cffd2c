namespace TalraBex.Common.Exceptions
{
    using TalraBex.Utils.Trace;

    /// <summary>
    /// Summary description for TalraBexHandledException.
    /// </summary>
    public class TalraBexHandledException : TalraBexException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiInner">the other exception</param>
        public TalraBexHandledException(System.Exception xiInner)
            : base(eExceptionSeverity.Minor, xiInner.Message, xiInner)
        {
            // The wrapped exception's message is reused, so xiInner must not be null; a null value
            // fails when Message is read, before this line runs.
            Trace.Write(eTraceLevel.DEVELOP, "Entry: TalraBexHandledException.TalraBexHandledException()");
            Trace.Write(eTraceLevel.DEVELOP, "Exit : TalraBexHandledException.TalraBexHandledException()");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiInner">the other exception</param>
        /// <param name="xiMessage">the new message</param>
        public TalraBexHandledException(System.Exception xiInner, string xiMessage)
            : base(eExceptionSeverity.Minor, xiMessage, xiInner)
        {
            // The new message replaces the shown text, while the original exception is still kept
            // as the inner exception.
            Trace.Write(eTraceLevel.DEVELOP, "Entry: TalraBexHandledException.TalraBexHandledException()");
            Trace.Write(eTraceLevel.DEVELOP, "Exit : TalraBexHandledException.TalraBexHandledException()");
		}


        /// <summary>
        /// Inherited from base
        /// </summary>
        public override eExceptionConsequence Consequence
		{
			get 
			{
                // Invisible means an error that was already handled is not reported again.
                // Severity is always Minor in both constructors.
                return eExceptionConsequence.Invisible;
            }
		}
	}
}
