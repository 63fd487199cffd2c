using System;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Marks a Project property as the root collection that owns every object of the given type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class RootCollectionAttribute : System.Attribute
	{
		/// <summary>
		/// The type of the objects the collection owns.
		/// </summary>
		public readonly Type ObjectType;

		public RootCollectionAttribute(Type xiObjectType) : base()
		{
			this.ObjectType = xiObjectType;
		}
	}
}
