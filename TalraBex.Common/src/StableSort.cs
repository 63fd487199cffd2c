using System;
using System.Collections;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>A stable, recursive merge-sort.</summary>
	/// <remarks>
	/// Sorting algorithms are broadly categorized as unstable and stable.
	/// A stable sort is one where the original ordering of key-equal records is preserved.
	/// </remarks>
	public class StableSort
	{
		/// <summary>
		/// Returns a new list and leaves the input untouched; a null comparer throws once there are
		/// two or more items to merge.
		/// </summary>
		public static ArrayList Sort( System.Collections.ICollection xiOriginal, IComparer xiComparer )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: StableSort.Sort()");

			// Create an array list to return the result
			ArrayList lNewArrayList = new ArrayList(xiOriginal);
			// Determine the size of the list to sort			
			int lCount = lNewArrayList.Count;

			// Sort list
			if (lCount > 1)
			{
				// Odd counts put the extra item on the right; for 5 items left gets 2 and right
				// gets 3.
				int n = (int)lCount/2;
				object[] left = new object[n];
				object[] right = new object[lCount-n];

				// Copy the list to left and right
				lNewArrayList.CopyTo(0,left, 0, n);
				lNewArrayList.CopyTo(n,right, 0, lCount-n);

				ArrayList leftA = StableSort.Sort(left, xiComparer);
				ArrayList rightA = StableSort.Sort(right, xiComparer);

				// Merge
				object[] results = new object[xiOriginal.Count];
				int li = 0, ri = 0, rl = 0;

				while (li < leftA.Count && ri < rightA.Count)
				{					
					// Taking the left item on ties is what makes the sort stable: equal items keep
					// their original order.
					if (xiComparer.Compare(leftA[li], rightA[ri])  <= 0)
					{

						results[rl++] = leftA[li++];  
					}
					else
					{
						results[rl++] = rightA[ri++];  
					}
				}
			    
				// Only one side can have items left after the loop, so copying just that remainder
				// fills the rest of the results.
				if (li < leftA.Count)
				{
					leftA.CopyTo(li, results, rl, leftA.Count - li);
				}
				else
				{
					rightA.CopyTo(ri, results, rl, rightA.Count - ri);
				}

				// Each level of the recursion allocates new arrays, so memory use is about n log n
				// over the whole sort.
				lNewArrayList = new ArrayList(results); 
			}
			else
			{
				// Cloning a List - probably not necessary
				lNewArrayList = new ArrayList(xiOriginal); 
			}
			
			// Return the sorted list
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : StableSort.Sort()");
			return lNewArrayList;
		}
	}
}
