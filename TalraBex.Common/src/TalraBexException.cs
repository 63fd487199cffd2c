/*
 * Base exception for the application, carrying a severity alongside the usual message and inner
 * exception. WriteException builds one text block from the exception, the consequence and the
 * caller's stack. It writes that block to the Windows Application event log and appends it to a
 * log file under local application data, catching failures around each write. Subclasses override
 * UIText, UITitle and Consequence, and can override EventId and EventCategory to label event log
 * entries.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.Serialization;

using TalraBex.Utils.Trace;
using Trace = TalraBex.Utils.Trace.Trace;
using TalraBex.Language;

namespace TalraBex.Common
{
	public class TalraBexException : System.ApplicationException
	{
		/// <summary>
		/// Static and protected, so a change made through any subclass affects logging for every
		/// exception; WriteException skips the file when this is null or empty.
		/// </summary>
		static protected string mErrorLogPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Torridon\Swiftlight\TalraBexErrors.log";

		protected eExceptionSeverity mSeverity;

		public TalraBexException(eExceptionSeverity xiSeverity)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.TalraBexException()");
			
			mSeverity = xiSeverity;

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.TalraBexException()");
		}
			
		public TalraBexException(eExceptionSeverity xiSeverity, string s) : base(s)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.TalraBexException()");

			mSeverity = xiSeverity;

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.TalraBexException()");
		}

		public TalraBexException(eExceptionSeverity xiSeverity, string s, Exception e) : base(s, e)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.TalraBexException()");

			mSeverity = xiSeverity;

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.TalraBexException()");
		}
        
		public TalraBexException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.TalraBexException()");

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.TalraBexException()");
		}

		#region WriteException
		public virtual void WriteException(eExceptionConsequence xiConsequence)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.WriteException()");
			
			try
			{
				// Checking or creating an event source can throw without enough rights; the
				// failure is ignored, and the later WriteEntry has its own guard.
				bool wSourceExists = EventLog.SourceExists("Swiftlight");
				if (!wSourceExists)
				{
					EventLog.CreateEventSource("Swiftlight","Application");
				}
			}
			catch (Exception) {}

			EventLog wLog = new EventLog("Application");
			wLog.Source = "Swiftlight";

			StringBuilder wExceptionText = new StringBuilder();
			StringWriter wExceptionWriter = new StringWriter(wExceptionText);

			try
			{
				wExceptionWriter.WriteLine(this.ToString());
				wExceptionWriter.WriteLine("Consequence: " + xiConsequence.ToString());
				wExceptionWriter.WriteLine("");
				wExceptionWriter.WriteLine("Stack trace of current location : ");
				// Skipping one frame starts the trace at WriteException's caller with file and
				// line details where available. This shows where the exception is being logged,
				// while ToString already holds where it was thrown.
				StackTrace wStack = new StackTrace(1, true);
				wExceptionWriter.WriteLine(wStack.ToString());
				wExceptionWriter.WriteLine("");
				wExceptionWriter.WriteLine("--------------------------------------------");
				wExceptionWriter.WriteLine("");
			}
			catch (Exception) {}
			finally
			{
				try
				{
					wExceptionWriter.Close();
					wLog.WriteEntry(wExceptionText.ToString(),EventLogEntryType.Error,this.EventId,this.EventCategory);
				}
				catch (Exception) {}

				try
				{
					if (mErrorLogPath != null && mErrorLogPath != "")
					{
						// Opens in append mode, so entries accumulate across runs, each block
						// ending with the dashed separator written above.
						using (StreamWriter errorFile = new StreamWriter(mErrorLogPath, true))
						{
							errorFile.Write(wExceptionText.ToString());
						}
					}
				}
				catch (Exception) {}
			}

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.WriteException()");
		}
		#endregion

		public void WriteException()
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.WriteException()");
			
			// Logs Unknown as the consequence rather than this instance's Consequence value.
			WriteException(eExceptionConsequence.Unknown);

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.WriteException()");
		}

		public override string ToString()
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexException.ToString()");
			
			string wString = base.ToString();
			wString += "\r\n";

			// Adds the severity on its own line after the base text, which holds type, message,
			// inner exception and stack trace.
			wString += "Severity : " + mSeverity;

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexException.ToString()");

			return wString;
		}

		#region EventId / EventCategory
		/// <summary>
		/// EventId labels an entry in the windows event log
		/// </summary>
		protected virtual int EventId
		{
			get																			{return 0;}
		}

		/// <summary>
		/// EventCategory labels an entry in the windows event log
		/// </summary>
		protected virtual Int16 EventCategory
		{
			get																			{return 0;}
		}
		#endregion

		#region UI properties
		public virtual string UIText
		{
			get
			{
				// Only Critical gets distinct wording; every other severity shares the default
				// strings.
				if (mSeverity == eExceptionSeverity.Critical)
				{
					return StringCache.Instance["ExceptionCriticalUIText"];
				}
				else
				{
					return StringCache.Instance["ExceptionDefaultUIText"];
				}
			}
		}

		public virtual string UITitle
		{
			get
			{
				if (mSeverity == eExceptionSeverity.Critical)
				{
					return StringCache.Instance["ExceptionCriticalUITitle"];
				}
				else
				{
					return StringCache.Instance["ExceptionDefaultUITitle"];
				}
			}
		}

		public eExceptionSeverity Severity
		{
			get																			{return mSeverity;}
		}
		#endregion

		/// <summary>
		/// Consequence indicates what action the handler should take for the suppied exception.
		/// </summary>
		public virtual eExceptionConsequence Consequence
		{
			get
			{	
				// A subclass reaches this only when it has no override of its own; debug builds
				// flag that, and release builds return Visible.
				Debug.Assert(this.GetType() == typeof(TalraBexException), @"Child type of TalraBexException didn't override Consequence");
				return eExceptionConsequence.Visible;
			}
		}
	}
}
