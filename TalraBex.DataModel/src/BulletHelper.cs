/*
 * Keeps a live list of the bullets that belong to one parent object, a Project or an
 * ActivityGroup, and raises ProjectBulletsChanged with the bullet types touched by each add,
 * remove or change. Two shared instances are cached: the project one keeps item sort orders and
 * has its Parent reset to the current project on every access, while the AGD one gets its Parent
 * only when it is first created. Setting Parent unhooks and drops the old bullets, fires one
 * Remove event listing their distinct types, then loads the new parent's bullets in sorted order.
 * Every tracked bullet has its destroyed and value-changed events hooked, so it leaves the list
 * when it is destroyed or moved to another parent.
 */
using System;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Comparers;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects.ReadOnly;

namespace TalraBex.DataModel
{
	public class BulletHelper
	{
		#region Members
		/// <summary>
		/// Shared project-level instance, created lazily by ProjectBulletHelper.
		/// </summary>
		private static BulletHelper mProjectBulletHelper;
		/// <summary>
		/// Shared instance created lazily by AGDBulletHelper; its Parent is bound once, at
		/// creation.
		/// </summary>
		private static BulletHelper mAGDBulletHelper;
		private			IProjectDataObjectBaseRO mParent = null;
		/// <summary>
		/// Bullets now tracked; each one in here has BulletDestroyed and BulletChanged attached.
		/// </summary>
		private			BulletCollection mBullets = new BulletCollection();
		#endregion Members

		#region Properties
		public IBulletCollectionRO Bullets
		{
			get { return mBullets; }
		}
		#endregion Properties

		#region Events
		public delegate void ProjectBulletsChangedHandler(object sender, ProjectBulletsChangedArgs args);
		#endregion Events

		#region Methods
		#region Get Cached Versions
		public static BulletHelper ProjectBulletHelper
		{
			get
			{
				if (mProjectBulletHelper == null)
				{
					mProjectBulletHelper = new BulletHelper();
					(mProjectBulletHelper.Bullets as BulletCollection).MaintainItemSortOrders = true;
				}

				// Runs on every get so the helper follows a project switch; the Parent setter does
				// nothing when the reference is unchanged, so repeated access does not reload.
				mProjectBulletHelper.Parent = Interface.Instance.CurrentProject;
	
				return mProjectBulletHelper;
			}
		}
		public static BulletHelper AGDBulletHelper
		{
			get 
			{
				if (mAGDBulletHelper == null)
				{
					mAGDBulletHelper = new BulletHelper();
					// With no current project at first access, Parent stays null, and later gets
					// do not set it.
					if (Interface.Instance.CurrentProject != null)
					{
						mAGDBulletHelper.Parent = Interface.Instance.CurrentProject.PPActivityGroup;
					}
				}
				return mAGDBulletHelper;
			}
		}

		#endregion Get Cached Versions
		public IProjectDataObjectBaseRO Parent
		{
			get { return mParent; }
			set 
			{
				if (mParent != value)
				{
					mParent = value;
					// Distinct types of the bullets being dropped are gathered before ClearBullets
					// empties the list, so the Remove event can still report them; old bullets of
					// types A, A, B give {A, B}.
					System.Collections.ArrayList lRemovedTypes = new System.Collections.ArrayList();
					foreach (IBulletRO lOldBullet in mBullets)
					{
						if (!lRemovedTypes.Contains(lOldBullet.Type))
						{
							lRemovedTypes.Add(lOldBullet.Type);
						}
					}
					// ClearBullets fires no event, so the single Remove event below covers the
					// whole clear.
					ClearBullets();
					if (lRemovedTypes.Count > 0)
					{
						OnProjectBulletsChanged(new ProjectBulletsChangedArgs((eBulletType[])lRemovedTypes.ToArray(typeof(eBulletType)), eBulletChangeType.Remove));
					}
					// Any other parent, including null, leaves the list empty; if the sorted
					// result is not a BulletCollection the cast gives null and AddRange adds
					// nothing.
					if (mParent is Project)
					{
						AddRange(((Project)mParent).Bullets.Sort(new BulletSortOrderComparer(true)) as BulletCollection);
					}
					else if(mParent is ActivityGroup)
					{
						AddRange((((ActivityGroup)mParent).Bullets.Sort(new BulletSortOrderComparer(true))) as BulletCollection);
					}
				} 
			}
		}

		/// <summary>
		/// Accepts the bullet only when its Parent is the same reference as this helper's Parent
		/// and it is not already tracked; then both handlers are hooked and an Add event carries
		/// its one type.
		/// </summary>
		public void AddBullet(IBulletRO xiBullet)
		{
			if (xiBullet.Parent == Parent)
			{
				if (!mBullets.Contains(xiBullet))
				{
					xiBullet.OnObjectDestroyed += new DataObjectBase.ObjectDestroyedEventHandler(BulletDestroyed);
					xiBullet.OnValueChanged += new DataObjectBase.ValueChangedEventHandler(BulletChanged);
					mBullets.Add(xiBullet);
					OnProjectBulletsChanged(new ProjectBulletsChangedArgs(new Objects.eBulletType[]{xiBullet.Type}, eBulletChangeType.Add));
				}
			}
		}

		private void BulletDestroyed(object xiSender, DataObjectDestroyedEventArgs xiArgs)
		{
			if (xiSender is IBulletRO)
			{
				RemoveBullet((IBulletRO)xiSender);
			}
		}

		/// <summary>
		/// Reads the bullet from the event args, not the sender. A bullet whose parent no longer
		/// matches is dropped, which fires Remove; otherwise a Change event reports its type.
		/// </summary>
		private void BulletChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			IBulletRO lBullet = xiArgs.UpdatedObject as IBulletRO;
			if (lBullet != null)
			{
				if (lBullet.Parent != Parent)
				{
					RemoveBullet(lBullet);
				}
				else
				{
					OnProjectBulletsChanged(new ProjectBulletsChangedArgs(new eBulletType[]{lBullet.Type}, eBulletChangeType.Change));
				}
			}
		}

		public void RemoveBullet(IBulletRO xiBullet)
		{
			if (mBullets.Contains(xiBullet))
			{
				mBullets.Remove(xiBullet);
				// Unhooking with a new delegate instance works because delegates compare equal
				// when target and method match.
				xiBullet.OnObjectDestroyed -= new DataObjectBase.ObjectDestroyedEventHandler(BulletDestroyed);
				xiBullet.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(BulletChanged);
				OnProjectBulletsChanged(new ProjectBulletsChangedArgs(new eBulletType[]{xiBullet.Type}, eBulletChangeType.Remove));
			}
		}

		/// <summary>
		/// Unhooks every bullet's handlers before clearing, and raises no event.
		/// </summary>
		public void ClearBullets()
		{
			foreach (IBulletRO lBullet in mBullets)
			{
				lBullet.OnObjectDestroyed -= new DataObjectBase.ObjectDestroyedEventHandler(BulletDestroyed);
				lBullet.OnValueChanged -= new DataObjectBase.ValueChangedEventHandler(BulletChanged);
			}
			mBullets.Clear();
		}

		/// <summary>
		/// Unlike AddBullet, this does not check each bullet's Parent. Already tracked bullets are
		/// skipped, and one Add event lists each distinct type among the newly added ones: new
		/// bullets of types A, B, A make lChanged 2 and report {A, B}. When nothing new is added,
		/// no event fires.
		/// </summary>
		public void AddRange(IBulletCollectionRO xiBullets)
		{
			int lChanged = 0;
			if (xiBullets != null && xiBullets.Count > 0)
			{
				System.Collections.ArrayList lChangedTypes = new System.Collections.ArrayList();
				foreach (IBulletRO lBullet in xiBullets)
				{
					if (!mBullets.Contains(lBullet))
					{
						mBullets.Add(lBullet);
						lBullet.OnObjectDestroyed += new DataObjectBase.ObjectDestroyedEventHandler(BulletDestroyed);
						lBullet.OnValueChanged += new DataObjectBase.ValueChangedEventHandler(BulletChanged);
						if (!lChangedTypes.Contains(lBullet.Type))
						{
							lChangedTypes.Add(lBullet.Type);
							lChanged++;
						}
					}
				}
				if (lChanged > 0)
				{
					OnProjectBulletsChanged(new ProjectBulletsChangedArgs((eBulletType[])lChangedTypes.ToArray(typeof(eBulletType)), eBulletChangeType.Add));
				}
			}
		}

		#endregion Methods

		#region Events
		public event ProjectBulletsChangedHandler ProjectBulletsChanged;
		#endregion Events

		#region Event Dispatchers

		protected void OnProjectBulletsChanged(ProjectBulletsChangedArgs e)
		{
			if(ProjectBulletsChanged != null)
			{
				// Handlers always receive a null sender.
				ProjectBulletsChanged(null, e);			
			}
		}
		#endregion
	}
}
