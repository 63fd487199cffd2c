/*
 * Exception that records which kind of data model item hit a limit, alongside the severity passed
 * to the TalraBexException base. Three constructors add an optional message and inner exception
 * and store the item type. The serialization constructor only hands off to the base, so ItemType
 * stays at eDataModelItemType.Null on an instance built that way. The UI text and title are looked
 * up in the shared StringCache by key, and Consequence is the same for every instance.
 */
using System;
using System.Runtime.Serialization;


using TalraBex.Language;
using TalraBex.Common;



namespace TalraBex.DataModel
{
	public class DataModelLimitException : TalraBexException
	{
		public DataModelLimitException(eDataModelItemType xiItemType, eExceptionSeverity xiSeverity) : base(xiSeverity)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: CommandExecutionException.CommandExecutionException()");
			mItemType = xiItemType;
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : CommandExecutionException.CommandExecutionException()");
		}
		public DataModelLimitException(eDataModelItemType xiItemType, eExceptionSeverity xiSeverity, string s) : base(xiSeverity, s)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: CommandExecutionException.CommandExecutionException()");
			mItemType = xiItemType;
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : CommandExecutionException.CommandExecutionException()");
		}
		public DataModelLimitException(eDataModelItemType xiItemType, eExceptionSeverity xiSeverity, string s, Exception e) : base(xiSeverity, s, e)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: CommandExecutionException.CommandExecutionException()");
			mItemType = xiItemType;
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : CommandExecutionException.CommandExecutionException()");
		}
		/// <summary>
		/// Rebuilds the exception from serialized data. mItemType is not read from info here, so it
		/// keeps its field initializer value.
		/// </summary>
		public DataModelLimitException(SerializationInfo info, StreamingContext cxt) : base(info, cxt)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: CommandExecutionException.CommandExecutionException()");
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : CommandExecutionException.CommandExecutionException()");
		}

		public eDataModelItemType ItemType
		{
			get 
			{ 
				return mItemType;
			}
		}

		/// <summary>
		/// The starting value that the serialization constructor leaves in place. The other three
		/// constructors overwrite it with their xiItemType.
		/// </summary>
		private eDataModelItemType mItemType = eDataModelItemType.Null;
		public override string UIText
		{
			get 
			{
				// Text comes from StringCache by key at each read, so the shown wording follows
				// whatever strings the cache holds at that moment.
				return StringCache.Instance["ExceptionCommandExecutionUIText"];
			}
		}
		public override string UITitle
		{
			get
			{
				return StringCache.Instance["ExceptionCommandExecutionUITitle"];
			}
		}

		/// <summary>
		/// This does not depend on item type or severity. Any handler that acts on Consequence
		/// treats every one of these exceptions as EDITOR_CLOSURE.
		/// </summary>
		public override eExceptionConsequence Consequence
		{
			get
			{
				return eExceptionConsequence.EDITOR_CLOSURE;
			}
		}
	}
}
