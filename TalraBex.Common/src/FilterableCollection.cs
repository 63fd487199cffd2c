using System;
using System.Collections;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// A FilterableCollection is similar in behaviour and use to the ArrayList. New methods provided allow the list to be traversed and filtered.
	/// </summary>
	public class FilterableCollection : System.Collections.CollectionBase, IEnumerable
	{
		#region Constructors/Destructor

		/// <summary>
		/// Constructor.
		/// Initializes a new instance of FilterableCollection.
		/// </summary>
		public FilterableCollection()
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.FilterableCollection() Constructor");

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection. FilterableCollection() Constructor");
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Adds an object to the end of the FilterableCollection.
		/// </summary>
		/// <param name="xiItem">The object to be added to the end of the FilterableCollection. The value can be null.</param>
		/// <returns>The FilterableCollection index at which the xiItem has been added.</returns>
		public int Add( Object xiItem )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Add()");			

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : FilterableCollection.Add()");
			// The position comes from the inner list, so the returned index is the new Count minus
			// one.
			return InnerList.Add( xiItem );
		}

		/// <summary>
		/// Gets the number of elements actually contained in the FilterableCollection.
		/// </summary>
		public int Count
		{
			get { return InnerList.Count; }
		}

		/// <summary>
		/// Gets or sets the object at the specified index.
		/// </summary>
		public object this[ int index ]  
		{
			get { return ( InnerList[ index ] ); }
			set { InnerList[ index ] = value; }
		}

		/// <summary>
		/// Removes the element at the specified index of the FilterableCollection.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		public void RemoveAt( int index )
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.RemoveAt");

			InnerList.RemoveAt( index );

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection.RemoveAt");
		}

		/// <summary>
		/// Inserts an element into the FilterableCollection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="value">The object to insert. The value can be null.</param>
		public void Insert( int index, Object value )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Insert");

			// Insert silently does nothing when the value is already present, unlike Add, which
			// appends duplicates; callers cannot tell from the return whether the item went in.
			if(!InnerList.Contains(value))
				InnerList.Insert( index, value );

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection.Insert");		
		}

		/// <summary>
		/// Determines whether an element is in the FilterableCollection.
		/// </summary>
		/// <param name="value">The object to locate in the FilterableCollection. The value can be null.</param>
		/// <returns>true if value is found in the FilterableCollection; otherwise, false. </returns>
		public bool Contains( Object value )
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Contains");
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection.Contains");
			return InnerList.Contains( value );
		}


		/// <summary>
		/// Removes all items from the FilterableCollection.
		/// </summary>
		public void Clear()
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Clear");

			InnerList.Clear();

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection.Clear");
		}

		/// <summary>
		/// Searches for the specified object and returns the zero-based index of the first occurrence within the entire FilterableCollection.
		/// </summary>
		/// <param name="value">The object to locate in the FilterableCollection. The value can be null.</param>
		/// <returns>The zero-based index of the first occurrence of value within the entire collection, if found; otherwise, -1.</returns>
		public int IndexOf( Object value )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.IndexOf");
			
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  FilterableCollection.IndexOf");
			return InnerList.IndexOf( value );
		}

		/// <summary>
		/// Gets a value indicating whether the FilterableCollection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the FilterableCollection has a fixed size.
		/// </summary>
		public bool IsFixedSize
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the FilterableCollection is synchronized (thread-safe).
		/// </summary>
		public bool IsSynchronized
		{
			get { return false; }
		}

		/// <summary>
		/// Copies the entire FilterableCollection to a one-dimensional Array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional Array that is the destination of the elements copied from the FilterableCollection. 
		/// The Array must have zero-based indexing.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		public void CopyTo(System.Array array, int index)
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entering CopyTo(Array array, int index) Method");
			InnerList.CopyTo(array, index);
		    Trace.Write(eTraceLevel.DEEP_DEBUG, "Exiting CopyTo(Array array, int index) Method");
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the FilterableCollection.
		/// </summary>
		public Object SyncRoot
		{
			  get { return InnerList.SyncRoot; }
		}


		/// <summary>
		/// Adds the elements of an FilterableCollection array to the end of the FilterableCollection.
		/// </summary>
		/// <param name="xiItems">The FilterableCollection whose elements should be added to the end of the FilterableCollection.</param>
		public void AddRange( FilterableCollection xiItems )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.AddRange()");

			if (xiItems != null)
			{
				// A null source is ignored rather than throwing; the items are appended in their
				// existing order.
				InnerList.AddRange(xiItems.InnerList);
			}

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : FilterableCollection.AddRange()");
		}

		/// <summary>
		/// Sorts the FilterableCollection using a specified comparer.
		/// </summary>
		/// <param name="xiComparer">The comparer to be used when performing the sort.</param>
		public void Sort( IComparer xiComparer )
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Sort()");

			// ArrayList.Sort is not stable, so equal items may swap places; StableSort keeps their
			// order.
			InnerList.Sort(xiComparer);

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : FilterableCollection.Sort()");
		}

		/// <summary>
		/// Traverses the current FilterableCollection, filtering each Object, and returning another FilterableCollection of only those
		/// Objects which match the filter criteria. If no filter is given, all Objects are returned.
		/// </summary>
		/// <param name="xiFilter">The filter through which Objects must pass for inclusion in the returned FilterableCollection.</param>
		/// <returns>An FilterableCollection of Objects which match the criteria specified by xiFilter.</returns>
		public FilterableCollection Filter(ITalraBexFilter xiFilter )
		{	
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.Filter()");

			FilterableCollection lCollection = new FilterableCollection();
			// The result holds the same references, not copies, so changing an object through the
			// filtered collection changes it here too.
			foreach ( Object lObject in InnerList )
			{
				// A null filter copies every item, giving a shallow copy of the collection in the
				// same order.
				if ( xiFilter == null || xiFilter.Filter( lObject ) )
				{
					// Items go straight into the inner list so that Add's tracing is not run for
					// each one.
					lCollection.InnerList.Add( lObject );
				}
			}
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : FilterableCollection.Filter()");
			return lCollection;
		}

		/// <summary>Provides a string representation of all the values in the collection.</summary>
		/// <returns>A <see cref="string"/> containing all the values of the collection.</returns>
		public override string ToString()
		{
			// The empty case says Empty rather than listing nothing, so the two forms differ in
			// shape.
			if((InnerList == null) || (InnerList.Count == 0))
			{
				return base.ToString() + " - Empty";
			}
			else
			{
				string lReturnValue = base.ToString() + " - " + InnerList.Count + " items";

				foreach(Object lObject in InnerList)
				{
					// Each item is followed by a line break, but none comes before the first, so
					// it follows the count on the same line.
					lReturnValue += lObject + "\r\n";
				}

				return lReturnValue;
			}
		}

		/// <summary>
		/// Called internally for the traversal of the List. Simply defers to <see cref="ArrayList.GetEnumerator()"/></summary>
		/// <returns><see cref="IEnumerator"/> for the internal <see cref="ArrayList"/>.</returns>
		public IEnumerator GetEnumerator()
		{
			Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: FilterableCollection.GetEnumerator()");

			Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : FilterableCollection.GetEnumerator()");

			// Enumerating while the collection is changed throws, as with any ArrayList
			// enumerator.
			return InnerList.GetEnumerator();
		}
		#endregion
	}
}
