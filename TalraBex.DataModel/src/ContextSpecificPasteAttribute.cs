/*
 * Tags a property with a paste context and the object type that declares it. Several of these
 * attributes may be stacked on one property, and derived classes don't inherit them.
 */
using System;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
	[AttributeUsage(AttributeTargets.Property,
		AllowMultiple=true, // multiuse attribute
		Inherited=false)    // attribute will not be inherited by derived classes
	]
	public sealed class ContextSpecificPasteAttribute : Attribute
	{
		/// <summary>
		/// Both fields are readonly, so they keep the values written in the attribute's
		/// declaration.
		/// </summary>
		public readonly ePasteContext Context;
		public readonly Type DeclaringObjectType;

		public ContextSpecificPasteAttribute(ePasteContext xiContext, Type xiDeclaringObjectType)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: ContextSpecificPasteAttribute.ContextSpecificPasteAttribute()");
			Context = xiContext;
			DeclaringObjectType = xiDeclaringObjectType;
			Trace.Write(eTraceLevel.VERYLOW, "Exit : ContextSpecificPasteAttribute.ContextSpecificPasteAttribute()");
		}
	}
}
