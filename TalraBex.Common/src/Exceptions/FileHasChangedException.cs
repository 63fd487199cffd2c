using System;
using System.Runtime.Serialization;
using TalraBex.Language;
using TalraBex.Utils.Trace;

namespace TalraBex.Common.Exceptions
{
	/// <summary>
	/// FileHasChangedException is thrown when a file has changed.
	/// </summary>
	public class FileHasChangedException : TalraBexException
	{
		#region Public Constructors

		/// <summary>
		/// Contructor which passes nothing.
		/// </summary>
		public FileHasChangedException( eExceptionSeverity xiSeverity ) : base( xiSeverity )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: FileHasChangedException.FileHasChangedException()" );
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : FileHasChangedException.FileHasChangedException()" );
		}

		/// <summary>
		/// The FileHasChangedException constructor.
		/// </summary>
		/// <param name="s">The exception error message.</param>
		public FileHasChangedException( eExceptionSeverity xiSeverity, string s ) : base( xiSeverity, s )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: FileHasChangedException.FileHasChangedException()" );
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : FileHasChangedException.FileHasChangedException()" );
		}

		/// <summary>
		/// The FileHasChangedException constructor.
		/// </summary>
		/// <param name="s">The exception error message.</param>
		/// <param name="e">Exception that caused this exception to be thrown.</param>
		public FileHasChangedException( eExceptionSeverity xiSeverity, string s, Exception e ) : base( xiSeverity, s, e )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: FileHasChangedException.FileHasChangedException()" );
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : FileHasChangedException.FileHasChangedException()" );
		}

		/// <summary>
		///  Standard exception constructor.
		/// </summary>
		public FileHasChangedException( SerializationInfo info, StreamingContext cxt ) : base( info, cxt )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: FileHasChangedException.FileHasChangedException()" );
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : FileHasChangedException.FileHasChangedException()" );
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the text to display.
		/// </summary>
		/// <value>The text to display.</value>
		public override string UIText
		{
			get
			{
				// The text and title come from the string table under these keys; the keys have to
				// exist there.
				return StringCache.Instance[ "ExceptionILOGDataModelUIText" ];
			}
		}

		/// <summary>
		/// Gets the dialogue caption to display.
		/// </summary>
		/// <value>The dialogue caption to display.</value>
		public override string UITitle
		{
			get
			{
				return StringCache.Instance[ "ExceptionILOGDataModelUITitle" ];
			}
		}

		/// <summary>
		/// Gets the consequence of this exception.
		/// </summary>
		/// <value>The exception is invisible to the user.</value>
		public override eExceptionConsequence Consequence
		{
			get
			{
				// Invisible, so this exception is handled without being shown to the user even
				// though UIText and UITitle are defined.
				return eExceptionConsequence.Invisible;
			}
		}

		#endregion
	}
}
