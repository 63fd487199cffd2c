/*
 * Read-only view of a data object: integer id, change and destroy handler delegates, and a
 * relationship-to-property lookup.
 */
using System.Reflection;

namespace TalraBex.DataModel
{
	public interface IProjectDataObjectBaseRO
	{
		int Id {get;}
		DataObjectBase.ValueChangedEventHandler OnValueChanged{get;set;}
		DataObjectBase.ObjectDestroyedEventHandler OnObjectDestroyed{get;set;}
		PropertyInfo GetMatchingProperty(eRelationship xiRelationship);
	}
}
