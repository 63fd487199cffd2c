namespace TalraBex.DataModel.UIState
{
    using System;
    using TalraBex.DataModel.Objects;
    using TalraBex.Utils.Trace;

    #region ControlStateBase Class
    /// <summary>
    /// The base of every saved piece of control layout. Setters report each change through
    /// ValueChanged; listeners are not serialized, so a loaded state starts with none.
    /// </summary>
    [Serializable()]
    public abstract class ControlStateBase
    {
        public delegate void ValueChangedEventHandler(object xiSender, ControlStateUpdatedInDataModelArgs xiArgs);

        [field: NonSerialized]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Raises ValueChanged for a property, whether or not the value differs.
        /// </summary>
        public void ChangeEventFire(string xiPropertyName, object xiOldValue, object xiNewValue)
        {
            if (ValueChanged != null)
            {
                ValueChanged.Invoke(this, new ControlStateUpdatedInDataModelArgs(this, xiPropertyName, xiOldValue, xiNewValue));
            }
        }
    }
    #endregion

    #region BulletSelectionItem Class
    /// <summary>
    /// This class stores the selected size information for a view control
    /// </summary>
    [Serializable()]
    public class BulletSelectionItem : ControlStateBase, IComparable
    {
        private eBulletType mBulletType;
        private float mBulletWidthRatio;
        /// <summary>
        /// Guards the width setter against re-entry while its change event is being raised.
        /// </summary>
        private bool mResizing = false;

        #region Constructor
        /// <summary>
        /// Create a BulletSelectionItem
        /// </summary>
        public BulletSelectionItem(eBulletType xiBulletType, float xiBulletWidthRatio)
        {
            Trace.Write(eTraceLevel.L5, "Entry: BulletSelectionItem.BulletSelectionItem()");

            // Assigning through the property means construction itself raises a BulletWidthRatio
            // change event, with an old value of 0.
            BulletType = xiBulletType;
            BulletWidthRatio = xiBulletWidthRatio;

            Trace.Write(eTraceLevel.L5, "Exit: BulletSelectionItem.BulletSelectionItem()");
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Width Ratio
        /// </summary>
        public float BulletWidthRatio
        {
            get { return mBulletWidthRatio; }

            set
            {
                // An assignment made while the change event is still being raised, for example
                // from a handler, is silently dropped rather than queued.
                if (!mResizing)
                {
                    mResizing = true;
                    try
                    {
                        float oldValue = mBulletWidthRatio;
                        mBulletWidthRatio = value;
                        ChangeEventFire("BulletWidthRatio", oldValue, value);
                    }
                    finally
                    {
                        // Reset in finally so that a handler throwing does not leave the setter
                        // permanently blocked.
                        mResizing = false;
                    }
                }
            }
        }


        /// <summary>
        /// BulletType
        /// </summary>
        public eBulletType BulletType
        {
            get { return mBulletType; }
            set { mBulletType = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Compares this bullet selection object to another
        /// </summary>
        /// <param name="obj">The bullet selection to compare to</param>
        /// <returns>The result of the comparison</returns>
        public int CompareTo(Object obj)
        {
            if (obj is BulletSelectionItem)
            {
                // Orders by the declaration value of the bullet type alone, so two items of the
                // same type compare equal whatever their widths.
                return ((Enum)mBulletType).CompareTo(((BulletSelectionItem)obj).BulletType);
            }
            // Any other object, including null, compares as equal rather than throwing.
            return 0;
        }
        #endregion
    }
    #endregion

    #region TitleSelectionItem Class
    /// <summary>
    /// This class stores the selected size information for a title on a page header control.
    /// </summary>
    [Serializable()]
    public class TitleSelectionItem : ControlStateBase
    {
        private eTitleType mTitleItemType;
        private float mTitleItemWidthRatio;
        private bool mResizing = false;

        #region Constructor
        /// <summary>
        /// Create a TitleSelectionItem
        /// </summary>
        public TitleSelectionItem(eTitleType xiTitleType, float xiTitleItemWidthRatio)
        {
            Trace.Write(eTraceLevel.L5, "Entry: TitleSelectionItem.TitleSelectionItem()");

            TitleItemType = xiTitleType;
            // Assigning through the property raises a TitleItemWidthRatio change event during
            // construction, with an old value of 0.
            TitleItemWidthRatio = xiTitleItemWidthRatio;

            Trace.Write(eTraceLevel.L5, "Exit: TitleSelectionItem.TitleSelectionItem()");
        }
        #endregion //Constructor

        #region Public Properties
        /// <summary>
        /// Title type
        /// </summary>
        public eTitleType TitleItemType
        {
            get { return mTitleItemType; }
            set { mTitleItemType = value; }
        }

        /// <summary>
        /// Title item width ratio
        /// </summary>
        public float TitleItemWidthRatio
        {
            get { return mTitleItemWidthRatio; }

            set
            {
                // Same guard as BulletWidthRatio: an assignment made while the change event is
                // being raised is ignored, and finally clears the flag even if a handler throws.
                if (!mResizing)
                {
                    mResizing = true;
                    try
                    {
                        float oldValue = mTitleItemWidthRatio;
                        mTitleItemWidthRatio = value;
                        ChangeEventFire("TitleItemWidthRatio", oldValue, value);
                    }
                    finally
                    {
                        mResizing = false;
                    }
                }
            }
        }
        #endregion Public Properties
    }
    #endregion TitleSelectionItem Class
}
