using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Xml.Serialization;
using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects.ReadOnly;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// One line of text under a project, activity group, event, issue or status report. Its Type
	/// says which list of the parent it belongs to, and SortOrder its place in that list.
	/// </summary>
	[Serializable]
	[XmlType("Bullet")]
	public class Bullet : ProjectDataObjectBase, IBulletRO
	{
		#region Member Vars

		/// <summary>
		/// Static: one relationship cache is shared by all Bullet instances.
		/// </summary>
		[NonSerialized]
		protected static HybridDictionary mRelationshipCache;

		[NonSerialized]
		protected static ObjectCreatedEventHandler mOnObjectCreated = null;

		private eBulletType mType;
		private string mText = "";
		/// <summary>
		/// Read and written by name through reflection by BulletCollection, which renumbers
		/// bullets without raising change events.
		/// </summary>
		private int mSortOrder;
		private TalraBexFont mFont;
		private bool mUseProjectCustomFont;

		[NonSerialized]
		private ProjectDataObjectBase mParent;

		#endregion

		#region Constructors

		public Bullet() : this(Guid.Empty)
		{
		}

		public Bullet(Guid xiGuid) : base(xiGuid)
		{
			Trace.Write(eTraceLevel.Verbose, "Entering Bullet() Constructor");
			// A new bullet sorts after the bullets already in its list.
			mSortOrder = int.MaxValue;
			mFont = new TalraBexFont(new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.DefaultBulletFontSize));
			Trace.Write(eTraceLevel.Verbose, "Exiting Bullet() Constructor");
		}

		#endregion

		protected override HybridDictionary RelationshipCache
		{
			get { return mRelationshipCache; }
			set { mRelationshipCache = value; }
		}

		#region Properties

		[ContextSpecificPaste(ePasteContext.BulletType, typeof(Bullet))]
		public eBulletType Type
		{
			get { return mType; }
			set
			{
				eBulletType lOldValue = mType;
				mType = value;
				ChangeEventFire("Type", lOldValue, value);
			}
		}

		public string Text
		{
			get { return mText; }
			set
			{
				string lOldValue = mText;
				mText = value;
				ChangeEventFire("Text", lOldValue, value);
			}
		}

		[ContextSpecificPaste(ePasteContext.BulletSortOrder, typeof(Bullet))]
		public int SortOrder
		{
			get { return mSortOrder; }
			set
			{
				int lOldValue = mSortOrder;
				mSortOrder = value;
				ChangeEventFire("SortOrder", lOldValue, value);
			}
		}

		/// <summary>
		/// While the bullet follows the project font only its own size is kept, as the project's
		/// default event font does. Setting a font gives the bullet its own font.
		/// </summary>
		[XmlIgnore]
		public Font Font
		{
			get
			{
				if (mUseProjectCustomFont && mFont != null)
				{
					return new Font(CustomSettings.Font.DefaultFontName, mFont.Size);
				}
				return (mFont != null) ? mFont.Font : null;
			}
			set
			{
				Font lOldValue = Font;
				mFont = new TalraBexFont(value);
				mUseProjectCustomFont = false;
				ChangeEventFire("Font", lOldValue, value);
			}
		}

		/// <summary>
		/// Font is XmlIgnore, so the font is saved through this.
		/// </summary>
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Bullet))]
		public TalraBexFont TalraBexFont
		{
			get { return mFont; }
			set { mFont = value; }
		}

		public bool UseProjectCustomFont
		{
			get { return mUseProjectCustomFont; }
			set { mUseProjectCustomFont = value; }
		}

		/// <summary>
		/// The project, activity group, event, issue or status report the bullet belongs to.
		/// </summary>
		[XmlIgnore]
		[ContextSpecificPaste(ePasteContext.Parent, typeof(Bullet))]
		public ProjectDataObjectBase Parent
		{
			get { return mParent; }
			// Set through the relationship, so the parent's bullet list is kept in step.
			set { UpdateRelationship(eRelationship.BulletHasParent, value); }
		}

		[Obsolete]
		[ContextSpecificPaste(ePasteContext.Ignore, typeof(Bullet))]
		[Relationship(eRelationship.BulletHasParent, true)]
		protected ProjectDataObjectBase ParentInternal
		{
			get { return mParent; }
			set { mParent = value; }
		}

		[XmlIgnore]
		IProjectDataObjectBaseRO IBulletRO.Parent
		{
			get { return mParent; }
		}

		#endregion

		#region Static methods

		/// <summary>
		/// Builds a new collection holding the bullets of one type, in their order in xiBullets.
		/// The new collection has no parent, so changing it leaves the bullets' parent as it is.
		/// </summary>
		public static IBulletCollectionRO SubsetFromCollection(IBulletCollectionRO xiBullets, eBulletType xiType)
		{
			BulletCollection lSubset = new BulletCollection();
			if (xiBullets != null)
			{
				foreach (Bullet lBullet in xiBullets)
				{
					if (lBullet.Type == xiType)
					{
						lSubset.Add(lBullet);
					}
				}
			}
			return lSubset;
		}

		#endregion

		#region ObjectCreated

		internal void CreateEventFire()
		{
			if (OnObjectCreated != null)
			{
				OnObjectCreated(this, new DataObjectCreatedEventArgs(this));
			}
		}

		[XmlIgnore]
		public static ObjectCreatedEventHandler OnObjectCreated
		{
			get { return mOnObjectCreated; }
			set { mOnObjectCreated = value; }
		}

		#endregion

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Bullets are ordered by SortOrder. Null or any other type throws ArgumentException.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj is Bullet)
			{
				return this.SortOrder.CompareTo(((Bullet)obj).SortOrder);
			}
			else
			{
				throw new ArgumentException("Object is not a Bullet");
			}
		}
	}
}
