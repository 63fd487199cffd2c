using System;

using TalraBex.Utils.Trace ;

namespace TalraBex.DataModel
{
	/// <summary>
	/// This attribute allows you to associate a generic relationship type with a property. See <see cref="eRelationship"/> for
	/// the current list of available relationship types.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, AllowMultiple=true, Inherited=false )]
	public sealed class RelationshipAttribute : System.Attribute
	{
		/// <summary>
		/// Gets the association between a Parent and Child object (1,1).
		/// </summary>
		public readonly eRelationship Relationship;

		/// <summary>
		/// <para>
		/// When <c>true</c>, indicates that the object to which this attribute is assigned is a parent property.  Properties that
		/// are used in the construction of the child do not have <c>xiParentProperty</c> be 'true'.
		/// </para>
		/// </summary>
		public readonly bool ParentProperty;

		/// <summary>
		/// AllowMultiple lets one property carry several relationships; Inherited=false keeps
		/// overrides from picking up the base property's markings.
		/// </summary>
		public RelationshipAttribute( eRelationship xiRelationship, bool xiParentProperty ) : base()
		{
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Entry: RelationshipAttribute.RelationshipAttribute()");
			this.Relationship = xiRelationship;
			// ParentProperty is false for properties used in building the child.
			this.ParentProperty = xiParentProperty;
			Trace.Write(eTraceLevel.FUNCTION_ENTRY, "Exit : RelationshipAttribute.RelationshipAttribute()");
		}
	}
}
