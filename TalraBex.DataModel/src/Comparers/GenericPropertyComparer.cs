using System;
using System.Collections;
using System.Reflection;

namespace TalraBex.DataModel.Comparers
{
	/// <summary>
	/// Orders objects of a type by a list of its properties: the first property that differs
	/// decides, in the given direction. Null sorts before any value. Control states keep these in
	/// their sort orders, so they are serializable, and two comparers with the same type,
	/// properties and settings are equal.
	/// </summary>
	[Serializable]
	public class GenericPropertyComparer : IComparer
	{
		#region Private Member Variables
		private Type mType;
		private PropertyInfo[] mProperties;
		private bool mSortAscending;
		private bool mIgnoreCase;
		#endregion

		#region Constructors
		public GenericPropertyComparer(Type xiType, PropertyInfo[] xiProperties, bool xiSortAscending)
			: this(xiType, xiProperties, xiSortAscending, false)
		{ }

		/// <param name="xiIgnoreCase">Compare text values without regard to case.</param>
		public GenericPropertyComparer(Type xiType, PropertyInfo[] xiProperties, bool xiSortAscending, bool xiIgnoreCase)
		{
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Entry: GenericPropertyComparer.GenericPropertyComparer()");
			mType = xiType;
			mProperties = xiProperties;
			mSortAscending = xiSortAscending;
			mIgnoreCase = xiIgnoreCase;
			Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.VERYLOW, "Exit : GenericPropertyComparer.GenericPropertyComparer()");
		}
		#endregion

		#region Public Methods
		public int Compare(object x, object y)
		{
			int lResult = 0;
			for (int i = 0; i < mProperties.Length && lResult == 0; i++)
			{
				object lX = mProperties[i].GetValue(x, null);
				object lY = mProperties[i].GetValue(y, null);
				if (lX is string && lY is string)
				{
					lResult = string.Compare((string)lX, (string)lY, mIgnoreCase);
				}
				else
				{
					lResult = System.Collections.Comparer.Default.Compare(lX, lY);
				}
			}
			return mSortAscending ? lResult : -lResult;
		}

		public override bool Equals(object obj)
		{
			GenericPropertyComparer lOther = obj as GenericPropertyComparer;
			bool lEqual = lOther != null && lOther.mType == mType && lOther.mSortAscending == mSortAscending
				&& lOther.mIgnoreCase == mIgnoreCase && lOther.mProperties.Length == mProperties.Length;
			for (int i = 0; lEqual && i < mProperties.Length; i++)
			{
				lEqual = object.Equals(lOther.mProperties[i], mProperties[i]);
			}
			return lEqual;
		}

		public override int GetHashCode()
		{
			int lHash = (mType == null) ? 0 : mType.GetHashCode();
			foreach (PropertyInfo lProperty in mProperties)
			{
				lHash = lHash * 31 + ((lProperty == null) ? 0 : lProperty.Name.GetHashCode());
			}
			return lHash;
		}
		#endregion
	}
}
