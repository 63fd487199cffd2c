/*
 * Passes an object when the property that its ProjectDataObjectBase maps to the given relationship
 * holds a value equal, by object.Equals, to the stored value. An object with no property for that
 * relationship fails.
 */
using System;
using System.Reflection;
using TalraBex.Common;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Filters
{
	public class GenericRelationshipFilter : ITalraBexFilter
	{
        		protected object mValue;
		protected eRelationship mRelationship;

		public GenericRelationshipFilter(eRelationship xiRelationship, object xiValue)
		{
			Trace.Write(eTraceLevel.Detailed, "Entry: GenericRelationshipFilter");
			mRelationship = xiRelationship; 
			mValue = xiValue; 
			Trace.Write(eTraceLevel.Detailed, "Exit:  GenericRelationshipFilter");
		}

		#region ITalraBexFilter Members

		public bool Filter(object xiObject)
		{
			Trace.Write(eTraceLevel.Detailed,"Entry: GenericRelationshipFilter.Filter()");
			// The cast throws InvalidCastException for anything that is not a
			// ProjectDataObjectBase.
			PropertyInfo lPropInfo = ((ProjectDataObjectBase)xiObject).GetPropertyInfo(mRelationship);
			if (lPropInfo==null)
			{
				Trace.Write(eTraceLevel.Detailed,"Exit: GenericRelationshipFilter.Filter()");
				return false;
			}
			else 
			{
				Trace.Write(eTraceLevel.Detailed, "Exit: GenericRelationshipFilter.Filter()");
				return object.Equals(lPropInfo.GetValue(xiObject,null), mValue);
			}
		}

		#endregion ITalraBexFilter Members
	}
}
