namespace TalraBex.DataModel.Objects.ReadOnly
{
	/// <summary>
	/// Read-only view of a Bullet.
	/// </summary>
	public interface IBulletRO : IProjectDataObjectBaseRO
	{
		eBulletType Type {get;}
		IProjectDataObjectBaseRO Parent {get;}
	}
}
