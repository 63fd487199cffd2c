/*
 * Sorts Bullet objects by their SortOrder value, for any sort that takes a non-generic IComparer.
 * The direction is fixed when the comparer is built.
 */
using System;
using System.Collections;

using TalraBex.DataModel.Objects;

namespace TalraBex.DataModel.Comparers
{
	public class BulletSortOrderComparer : IComparer
	{
		/// <summary>
		/// Fixed at construction. When true, the natural order of SortOrder is kept; when false, it
		/// is reversed.
		/// </summary>
		private bool mSortAscending = true;

		/// <summary>
		/// constructor to be used for standard compare.
		/// </summary>
		public BulletSortOrderComparer( bool xiSortAscending ) 
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: BulletSortOrderComparer.BulletSortOrderComparer()");
			mSortAscending = xiSortAscending;
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : BulletSortOrderComparer.BulletSortOrderComparer()");
		}

		/// <summary>
		/// used to implement the IComparer interface. 
		/// </summary>
		public int Compare(object x, object y)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: BulletSortOrderComparer.Compare()");
			// Anything that is not a Bullet, including null, falls through to the
			// ArgumentException below, so a list holding other objects can't be sorted with this
			// comparer.
			if (x is Bullet && y is Bullet)
			{
				Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : BulletSortOrderComparer.Compare()");
				
				if (mSortAscending)
				{
					return ((Bullet)x).SortOrder.CompareTo(((Bullet)y).SortOrder);
				}
				else
				{
					// Swapping the operands reverses the order. With x at SortOrder 2 and y at 5,
					// the ascending branch returns a negative value and puts x first, while this
					// branch returns a positive value and puts y first.
					return ((Bullet)y).SortOrder.CompareTo(((Bullet)x).SortOrder);
				}
			}
			else
			{
				throw new ArgumentException("BulletSortOrderComparer was asked to compare non Bullet objects");
			}

		}
	}
}
