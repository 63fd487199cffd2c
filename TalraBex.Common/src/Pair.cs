using System;
using System.Collections;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// Represents a pairing of two objects.
	/// </summary>
	[Serializable]
	public class Pair
	{
		/// <summary>
		/// Constructor.
		/// Initializes a new instance of Pair.
		/// </summary>
		/// <param name="xiFirst">First element in the pairing.</param>
		/// <param name="xiSecond">Second element in the pairing.</param>
		public Pair(object xiFirst, object xiSecond)
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: Pair.Pair()");

			mFirst = xiFirst;
			mSecond = xiSecond;

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit: Pair.Pair()");
		}

		/// <summary>
		/// Gets the first element in the pairing.
		/// </summary>
		public object First
		{
			get
			{
				Trace.Write(eTraceLevel.DEBUG, "Get the property First");
				
				return mFirst;
			}
		}

		/// <summary>
		/// Gets the second element in the pairing.
		/// </summary>
		public object Second
		{
			get
			{
				Trace.Write(eTraceLevel.DEBUG, "Get the property Second");
				
				return mSecond;
			}
		}

		
		/// <summary>
		/// Determines whether a Pair object is equal to another object.
		/// Pairs should not be used as keys in a SortedList since equality does not imply total ordering of Pairs.
		/// </summary>
		/// <param name="obj">The object to test.</param>
		/// <returns>Returns true if the parameter is a Pair with the same values as this Pair, false otherwise.</returns>
		public override bool Equals(object obj)
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: Pair.Equals()");

			bool lResult = false;
			Pair lPair = obj as Pair;
			if (lPair != null)
			{
				// Two null firsts count as equal, and so do two null seconds.
				if ((
					(lPair.First != null) && (mFirst != null) && (lPair.First.Equals(mFirst))
					)
					||
					((lPair.First == null) && (mFirst == null)))
				{
					if ((lPair.Second != null) && (mSecond != null) && (lPair.Second.Equals(mSecond))
						||
						(lPair.Second == null) && (mSecond == null)
						)
					{
						// The early return skips the exit trace on a match.
						return true;
					}
				}
			}

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit: Pair.Equals()");
			return lResult;
		}

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use 
		/// in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>The hashcode of this Pair.</returns>
		public override int GetHashCode()
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: Pair.GetHashCode()");
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: Pair.GetHashCode()");

			// The second hash is shifted so that swapping First and Second usually gives a
			// different hash; (a,b) and (b,a) are not equal.
			return ((First == null ? 0 : First.GetHashCode()) + (Second == null ? 0 : Second.GetHashCode() << 1));
		}
		
		/// <summary>
		/// Returns a String that represents the current Object.
		/// </summary>
		/// <returns>Returns a String that represents the current Object.</returns>
		public override String ToString()
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: Pair.ToString()");

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit: Pair.ToString()");
			return String.Format("({0},{1})", First, Second);
		}
		
		/// <summary>
		/// Stores the first element in the pairing.
		/// </summary>
		protected object mFirst;

		/// <summary>
		/// Stores the second element in the pairing.
		/// </summary>
		protected object mSecond;
	}

	/// <summary>
	/// Orders pairs by their Second values as strings, comparing them with the current culture.
	/// </summary>
	public class PairStringComparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			// Anything other than two pairs whose seconds are strings throws, including nulls, so
			// a list to be sorted must hold only such pairs.
			if ( 
				x is Pair &&
				y is Pair &&
				((Pair)x).Second is String &&
				((Pair)y).Second is String
				)
			{
				Pair lX = (Pair)x;
				Pair lY = (Pair)y;

				return lX.Second.ToString().CompareTo(lY.Second.ToString());
			}

			throw ( new ArgumentException("Object is not a string containing Pair"));

		}

		#endregion
	}
}
