/*
 * Event data for BulletHelper.ProjectBulletsChanged: the kind of change and the bullet types it
 * touched. BulletHelper passes distinct types, or one type for a single-bullet change.
 */
using System;
using TalraBex.DataModel;
using TalraBex.DataModel.Objects;
namespace TalraBex.DataModel
{

	public class ProjectBulletsChangedArgs : EventArgs
	{
        		#region Members

		private eBulletType[] mBulletType;
		private eBulletChangeType mChange;

		#endregion  Members

		#region Construction and Finalisation

		public ProjectBulletsChangedArgs(eBulletType[] xiType, eBulletChangeType xiChange)
		{
			mBulletType = xiType;
			mChange = xiChange;
		}

		#endregion Construction and Finalisation

		#region Properties

		public eBulletChangeType Change
		{
			get { return mChange; }
		}

		public eBulletType[] TypesChanged
		{
			// Returns the stored array itself, not a copy.
			get { return mBulletType; }
		}

		#endregion Properties
	}

}
