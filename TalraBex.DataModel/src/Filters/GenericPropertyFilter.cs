/*
 * Tests one public property of an object, found by reflection, against a stored value. Equals mode
 * uses object.Equals; the other modes compare the property value with the stored value through
 * IComparable.CompareTo. The property is either given to the constructor or looked up by name on
 * the first object filtered, and that PropertyInfo is then reused for every later object.
 */
using System;
using System.Reflection;
using TalraBex.Common;
using TalraBex.Utils.Trace;
namespace TalraBex.DataModel.Filters
{
	public class GenericPropertyFilter : ITalraBexFilter
	{
        /// <summary>
        /// NotGreaterThan means less than or equal, NotLessThan means greater than or equal.
        /// </summary>
        public enum eFilterType { Equals, GreaterThan, LessThan, NotGreaterThan, NotLessThan };
       
        protected string mPropertyName = "";
		protected PropertyInfo mPropertyInfo = null;
		protected object mValue = null;
        protected eFilterType mType = eFilterType.Equals;

		public GenericPropertyFilter(string xiPropertyName, object xiValue, eFilterType xiFilterType)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: GenericPropertyFilter(string,object)");
			mPropertyName = xiPropertyName;
			mValue = xiValue;
			mType = xiFilterType;
			Trace.Write(eTraceLevel.Detailed, "Exit:  GenericPropertyFilter(string,object)");
		}
		public GenericPropertyFilter(string xiPropertyName, Type xiType, object xiValue, eFilterType xiFilterType)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: GenericPropertyFilter(string,Type,object)");
			mPropertyInfo = xiType.GetProperty(xiPropertyName);
			mValue = xiValue;
			mType = xiFilterType;
			Trace.Write(eTraceLevel.Detailed, "Exit:  GenericPropertyFilter(string,Type,object)");
		}
		public GenericPropertyFilter(PropertyInfo xiPropertyInfo, object xiValue, eFilterType xiFilterType)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: GenericPropertyFilter(PropertyInfo,object)");
			mPropertyInfo = xiPropertyInfo;
			mValue = xiValue; 
			mType = xiFilterType;
			Trace.Write(eTraceLevel.Detailed, "Exit:  GenericPropertyFilter(PropertyInfo,object)");
		}

	    public bool Filter(object xiObject)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: GenericPropertyFilter.Filter()");
			if (mPropertyInfo == null)
			{
				// Looked up on the runtime type of the first object only, then cached for all
				// later calls.
				mPropertyInfo = xiObject.GetType().GetProperty(mPropertyName);
			}
			Trace.Write(eTraceLevel.Detailed, "Exit:  GenericPropertyFilter.Filter()");
			if (mPropertyInfo != null)
			{
				object lObjValue = mPropertyInfo.GetValue(xiObject, null);
                if (mType == eFilterType.Equals)
                {
                    return object.Equals(lObjValue, mValue);
                }
                else
                {
                    // Maps the CompareTo sign to the modes: property 5 against value 3 gives a
                    // positive result, so GreaterThan and NotLessThan pass; equal values pass only
                    // NotLessThan and NotGreaterThan.
                    IComparable lObjComparable = lObjValue as IComparable;
                    IComparable lObjCompareTo = mValue as IComparable;
                    // A null or non-comparable property value fails every comparison mode.
                    if (lObjComparable != null && lObjValue != null)      // 'this' has to be not null
                    {
                        int lRes = lObjComparable.CompareTo(lObjCompareTo);
                        if (lRes < 0)                                   // 'this' is lower
                        {
                            return mType == eFilterType.LessThan || mType == eFilterType.NotGreaterThan;
                        }
                        else if (lRes == 0)                             // they are equal
                        {
                            return mType == eFilterType.NotLessThan || mType == eFilterType.NotGreaterThan;
                        }
                        else                                            // 'this' is higher
                        {
                            return mType == eFilterType.NotLessThan || mType == eFilterType.GreaterThan;
                        }
                    }
                }
			}
            // Also the result when no property was found.
            return false;
        }
	}
}
