/*
 * Accepts an object when an int property, read by reflection, lies in the inclusive range from min
 * to max; for example, min 1 and max 5 accept 1 and 5 and reject 6. The property is given directly
 * or looked up by name on a type. Objects that are not of the property's declaring type or a
 * subclass of it are rejected.
 */
using System;
using System.Reflection;
using TalraBex.Common;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// Filter accepting objects whose integer property lies within a range.
	/// </summary>
	public class TalraBexPropertyRangeFilter : ITalraBexFilter
	{

		protected int mMinValue;
		protected int mMaxValue;
		protected string mPropertyString;
		protected PropertyInfo mProperty;

		public TalraBexPropertyRangeFilter(int xiMinValue, int xiMaxValue, PropertyInfo xiProperty)
		{
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Entry: TalraBexPropertyRangeFilter()");

			mMinValue = xiMinValue;
			mMaxValue = xiMaxValue;
			mProperty = xiProperty;

			Trace.Write(eTraceLevel.TRACE_ENTRY, "Exit:  TalraBexPropertyRangeFilter()");
		}

		public TalraBexPropertyRangeFilter(int xiMinValue, int xiMaxValue, string xiPropertyName, Type xiType)
		{
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Entry: TalraBexPropertyRangeFilter()");

			mMinValue = xiMinValue;
			mMaxValue = xiMaxValue;
			mPropertyString = xiPropertyName;
			// GetProperty returns null when no public property has that name, and Filter then
			// rejects every object.
			mProperty = xiType.GetProperty(mPropertyString);

			Trace.Write(eTraceLevel.TRACE_ENTRY, "Exit:  TalraBexPropertyRangeFilter()");
		}

		public bool Filter(object xiObject)
		{
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Entry: TalraBexPropertyRangeFilter.Filter");
			bool filter = false;
			if (mProperty != null)
			{
				Type type = xiObject.GetType();
				// Only objects of the declaring type or a derived type are read; anything else is
				// rejected without touching the property.
				if (type == mProperty.DeclaringType || type.IsSubclassOf(mProperty.DeclaringType) || xiObject.GetType() == mProperty.DeclaringType)
				{
					// The unboxing cast needs the property to return exactly int; any other type
					// throws InvalidCastException.
					int value = (int) mProperty.GetValue(xiObject, null);
					filter = ((value >= mMinValue) && (value <= mMaxValue));
				}
			}
			Trace.Write(eTraceLevel.TRACE_ENTRY, "Exit:  TalraBexPropertyRangeFilter.Filter");
			return filter;
		}
	}
}
