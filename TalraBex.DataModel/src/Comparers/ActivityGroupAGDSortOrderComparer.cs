using System;
using System.Collections;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Comparers
{
    /// <summary>
    /// Comparer to sort a list of IActivityGroups by timeline row SortOrder then StartDate then EndDate (descending) then Title
    /// </summary>
    public class ActivityGroupAGDSortOrderComparer : IComparer
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ActivityGroupAGDSortOrderComparer()
            : base()
        {
            Trace.Write(eTraceLevel.Entry, "Entry: ActivityGroupAGDSortOrderComparer.ActivityGroupAGDSortOrderComparer()");
            Trace.Write(eTraceLevel.Entry, "Exit: ActivityGroupAGDSortOrderComparer.ActivityGroupAGDSortOrderComparer()");
        }
        /// <summary>
        /// Implementation of the IComparer Compare method
        /// </summary>
        /// <param name="x">First IActivityGroup object to compare</param>
        /// <param name="y">Second IActivityGroup object to compare</param>
        /// <returns>
        /// A signed number indicating the relative values of the two IactivityGroups
        /// Less than zero: x is less than y
        /// Zero: x is equal to y
        /// Greater than zero: x is greater than y
        /// 
        /// Exceptions:
        /// thrown if x or y are not IActivityGroups
        /// </returns>
        public int Compare(object x, object y)
        {
            Trace.Write(eTraceLevel.Entry, "Entry: ActivityGroupAGDSortOrderComparer.Compare()");

            int compareResult = 0;
            // Both arguments must be IActivityGroupRO. A null argument fails this test too, so
            // nulls also throw rather than sorting first.
            if (x is IActivityGroupRO && y is IActivityGroupRO)
            {
                //sort by timeline row first
                if (((IActivityGroupRO)x).TimelineRow != null && ((IActivityGroupRO)y).TimelineRow != null)
                {
                    // Rows are compared only when both groups have one. If either row is null,
                    // this step is skipped and the order is decided from StartDate onward, so a
                    // group without a row is not placed before or after the rows.
                    compareResult = ((IActivityGroupRO)x).TimelineRow.SortOrder.CompareTo(((IActivityGroupRO)y).TimelineRow.SortOrder);
                }
                //then sort by StartDate
                if (compareResult == 0)
                {
                    // This step is reached only when the rows tie or are not compared. The later
                    // steps run only on an exact tie of the step before.
                    compareResult = ((IActivityGroupRO)x).StartDate.CompareTo(((IActivityGroupRO)y).StartDate);
                    //then EndDate
                    if (compareResult == 0)
                    {
                        //reverse sort by End Date
                        compareResult = ((IActivityGroupRO)y).EndDate.CompareTo(((IActivityGroupRO)x).EndDate);
                        //then Title
                        if (compareResult == 0)
                        {
                            // Two null titles tie. A single null title sorts before any non-null
                            // title, including an empty one.
                            if (((IActivityGroupRO)x).Title == null && ((IActivityGroupRO)y).Title == null)
                            {
                                compareResult = 0;
                            }
                            else if (((IActivityGroupRO)x).Title == null)
                            {
                                compareResult = -1;
                            }
                            else if (((IActivityGroupRO)y).Title == null)
                            {
                                compareResult = 1;
                            }
                            else
                            {
                                // String.CompareTo uses the current culture, so title order can
                                // vary with the thread culture.
                                compareResult = ((IActivityGroupRO)x).Title.CompareTo(((IActivityGroupRO)y).Title);
                            }
                        }
                    }
                }
            }
            else
            {
                // This throws before the exit trace is written, so a failed comparison logs an
                // entry with no matching exit.
                throw new ArgumentException("ActivityGroupAGDSortOrder was asked to compare non IActivityGroupRO objects");
            }
            Trace.Write(eTraceLevel.Entry, "Exit: ActivityGroupAGDSortOrderComparer.Compare()");
            return compareResult;
        }
    }
}
