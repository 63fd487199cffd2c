using System;
using System.Reflection;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
    /// <summary>
    /// Generic Filter class for providing fast filtering capabilities in FilterableCollection. Concrete implementation looks at the Property provided
    /// to compare to the value provided. If they are equal the result is true.
    /// 2 construction options are available: passing the Property information directly, or passing a Property name and a Type.
    /// </summary>
    public class TalraBexPropertyFilter : ITalraBexFilter
    {
        /// <summary>
        /// Value to compare Object's property against. 
        /// </summary>
        protected Object mValue;
        /// <summary>
        /// String value of the property name used for .NET 2.0 reflection upon construction
        /// </summary>
        protected String mPropertyString;
        /// <summary>
        /// Property information, set within the constructor
        /// </summary>
        protected PropertyInfo mProperty;

        /// <summary>
        /// The constructor which takes Property information directly
        /// </summary>
        /// <param name="xiValue">The value to compare against</param>
        /// <param name="xiProperty">The Property information</param>
        public TalraBexPropertyFilter(Object xiValue, PropertyInfo xiProperty)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: TalraBexPropertyFilter()");

            // The value is compared with Object.Equals, so a boxed value type must be of the same
            // type as the property to match; an int of 5 never equals a long of 5.
            mValue = xiValue;
            mProperty = xiProperty;

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  TalraBexPropertyFilter()");
        }

        /// <summary>
        /// The constructor which takes a Property name, and uses .NET 2.0 reflection to access Property information
        /// </summary>
        /// <param name="xiValue">The value to compare against</param>
        /// <param name="xiProperty">Name of the Property, which exists within a particular object Type</param>
        /// <param name="xiType">The Type which is assumed to contain the Property</param>
        public TalraBexPropertyFilter(Object xiValue, String xiProperty, Type xiType)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: TalraBexPropertyFilter()");

            mValue = xiValue;
            mPropertyString = xiProperty;
            // GetProperty returns null when the type has no public property of that name; the
            // filter then keeps that null and Filter rejects every object instead of throwing.
            mProperty = xiType.GetProperty(mPropertyString);

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  TalraBexPropertyFilter()");
        }

        #region ITalraBexFilter Members

        /// <summary>
        /// Concrete Filter implementation which takes in an Object and attempts to get the value from the Property, defined within the constructor.
        /// If the value equals the value specified within the constructor, true is returned. Otherwise false is returned.
        /// </summary>
        /// <param name="xiObject">The Object to test if it has a matching Property, and matching value</param>
        /// <returns>True if the Property exists within the Object, and the value passed is equal to the value specified in the constructor. Otherwise return false.</returns>
        public bool Filter(Object xiObject)
        {
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: TalraBexPropertyFilter.Filter");

            bool lResult = false;

            // A property that could not be resolved makes every object fail the filter.
            if (mProperty != null)
            {
                // A null object throws here; the filter does not skip nulls held in a collection.
                Type lObjectType = xiObject.GetType();
                // Only the declaring type and its subclasses are read, so an object of an
                // unrelated type that happens to have a property of the same name is rejected
                // rather than causing GetValue to throw.
                if (lObjectType == mProperty.DeclaringType
                    || lObjectType.IsSubclassOf(mProperty.DeclaringType)
                    || xiObject.GetType() == mProperty.DeclaringType)
                {
                    // Object.Equals treats two nulls as equal, so a filter built with a null value
                    // matches objects whose property is null.
                    lResult = Object.Equals(mProperty.GetValue(xiObject, null), mValue);
                }
            }

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit:  TalraBexPropertyFilter.Filter");
            return lResult;
        }

        #endregion
    }
}
