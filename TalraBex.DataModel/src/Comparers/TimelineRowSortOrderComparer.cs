/*
 * Orders TimelineRow objects by their SortOrder for non-generic sorts, tracing entry and exit; any
 * other pairing throws.
 */
using System;
using System.Collections;

using TalraBex.Utils.Trace;
using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Comparers
{
	public class TimelineRowSortOrderComparer : IComparer
	{
		public TimelineRowSortOrderComparer()
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entry: TimelineRowSortOrderComparer.TimelineRowSortOrderComparer()");
			Trace.Write(eTraceLevel.METHOD_ARGS, "Exit : TimelineRowSortOrderComparer.TimelineRowSortOrderComparer()"); 
		}

		public int Compare(object x, object y)
		{
			Trace.Write(eTraceLevel.METHOD_ARGS, "Entry: TimelineRowSortOrderComparer.Compare()");
			if (x is TimelineRow && y is TimelineRow)
			{
				Trace.Write(eTraceLevel.METHOD_ARGS, "Exit : TimelineRowSortOrderComparer.Compare()");
				// A row whose SortOrder compares lower sorts first.
				return ((TimelineRow)x).SortOrder.CompareTo(((TimelineRow)y).SortOrder);
			}
			else
			{
				// A null x or y also lands here, because the is test fails for null.
				throw new ArgumentException("TimelineRowSortOrderComparer was asked to compare non TimelineRow objects");
			}
		}
	}
}
