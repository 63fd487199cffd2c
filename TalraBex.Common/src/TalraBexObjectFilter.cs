/*
 * Matches an object only when it is the same instance given to the constructor; a filter built
 * with null matches nothing.
 */
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// This ITalraBexFilter filters a particular object. This could be a
	/// database entry.
	/// </summary>
	public class TalraBexObjectFilter : ITalraBexFilter
	{
		public TalraBexObjectFilter( object xiValue )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: TalraBexObjectFilter.TalraBexObjectFilter()" );
			mValue = xiValue;
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : TalraBexObjectFilter.TalraBexObjectFilter()" );
		}

		public bool Filter( object xiObject )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: TalraBexObjectFilter.Filter" );
			bool lRet = false;

			if( mValue != null )
			{
				// Both operands are typed object, so this compares references: two separately
				// boxed equal numbers never match.
				lRet = ( xiObject == mValue );
			}
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : TalraBexObjectFilter.Filter" );
			return lRet;
		}

		private object mValue;
	}
}
