/*
 * Kinds of bullet change; BulletHelper raises Add, Remove and Change.
 */
namespace TalraBex.DataModel
{
	public enum eBulletChangeType
	{
		Null, 
		Add,
		Remove,
		Clear,
		Change
	}
}
