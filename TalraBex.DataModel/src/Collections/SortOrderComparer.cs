using System;
using System.Collections;

namespace TalraBex.DataModel.Collections
{
	/// <summary>
	/// Orders objects by their SortOrder property (rows, bullets), ascending or descending.
	/// </summary>
	public class SortOrderComparer : IComparer
	{
		private bool mSortAscending = true;

		public SortOrderComparer(bool xiSortAscending)
		{
			mSortAscending = xiSortAscending;
		}

		public int Compare(object x, object y)
		{
			int lX = (int)x.GetType().GetProperty("SortOrder").GetValue(x, null);
			int lY = (int)y.GetType().GetProperty("SortOrder").GetValue(y, null);
			return mSortAscending ? lX.CompareTo(lY) : lY.CompareTo(lX);
		}
	}
}
