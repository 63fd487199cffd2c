namespace TalraBex.Common.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	using TalraBex.Utils.Trace;
	using TalraBex.Language;

    /// <summary>
	/// Exception that is thrown on a license problem
	/// </summary>
	public class LicenseException : TalraBexException 
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LicenseException( eExceptionSeverity xiSeverity ) : base(xiSeverity)
		{
			// The severity is supplied by the caller, but Consequence is fixed at Fatal whatever
			// severity is given.
			Trace.Write( eTraceLevel.DEVELOP, "Entry: DataModelException.DataModelException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : DataModelException.DataModelException()" );
		}

		/// <summary>
		/// Constructor with a message
		/// </summary>
        public LicenseException(eExceptionSeverity xiSeverity, string s)
            : base(xiSeverity, s)
        {
			Trace.Write( eTraceLevel.DEVELOP, "Entry: DataModelException.DataModelException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : DataModelException.DataModelException()" );
		}

        /// <summary>
        /// Constructor with a message and a reference to the parent exception
        /// </summary>
        /// <param name="s">The message of the exception</param>
        /// <param name="e">The parent exception</param>
        public LicenseException(eExceptionSeverity xiSeverity, string s, Exception e)
            : base(xiSeverity, s, e)
        {
			Trace.Write( eTraceLevel.DEVELOP, "Entry: DataModelException.DataModelException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : DataModelException.DataModelException()" );
		}

        /// <summary>
        /// Required constructor to create a new instance from (de)serialized data
        /// </summary>
        /// <param name="info">The serializaed object info</param>
        /// <param name="cxt">The default streaming context.</param>
        public LicenseException(SerializationInfo info, StreamingContext cxt)
            : base(info, cxt)
        {
			Trace.Write( eTraceLevel.DEVELOP, "Entry: DataModelException.DataModelException()" );
			Trace.Write( eTraceLevel.DEVELOP, "Exit : DataModelException.DataModelException()" );
		}
		
        /// <summary>
        /// Text to show in message box
        /// </summary>
        public override string UIText
        {
            get
            {
                // The message box text is looked up by key on every read, so it follows the
                // current language. The exception's own message is never shown here.
                return StringCache.Instance["ExceptionLicenseUIText"];
            }
		}

        /// <summary>
        /// Title for message box
        /// </summary>
        public override string UITitle
        {
            get
            {
                // The title is localized through the same string cache, using its own key,
                // separate from the text.
                return StringCache.Instance["ExceptionLicenseUITitle"];
            }
		}

        /// <summary>
        /// Gets the Consequence of this exception
        /// </summary>
        /// <value>eExceptionConsequence</value>
        public override eExceptionConsequence Consequence
        {
            get
            {
                // Every license problem is treated as fatal, whichever constructor built the
                // exception.
                return eExceptionConsequence.Fatal;
            }
        }
    }


}
