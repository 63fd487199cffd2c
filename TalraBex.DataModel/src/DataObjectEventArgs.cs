using System;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
  /// <summary>
  /// Event argument class for for event notification of the data model objects.
  /// It is intended that this class be derived from and additional properties
  /// contained in the derived classes, enriching the amount of data that can be
  /// passed by an event notification.
  /// </summary>
    public class DataObjectEventArgs : EventArgs
    {
      #region Private vars

        /// <summary>
        /// The objects involved in this event.  This array contains the originating
        /// object as the fist element and the containment hierarchy from botton
        /// (the originating object) to the top of the tree.
        /// </summary>
        private DataObjectBase[] mObjectChain;
      #endregion
      #region Methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiObjectChain">The objects involved in this event.  This array contains the originating
        /// object as the fist element and the containment hierarchy from botton
        /// (the originating object) to the top of the tree.</param>
        public DataObjectEventArgs(DataObjectBase[] xiObjectChain)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: DataObjectEventArgs.DataObjectEventArgs()");
            // A null chain becomes an empty array, so ObjectChain is never null after
            // construction.
            if (xiObjectChain != null)
            {
                mObjectChain = xiObjectChain;
            }
            else
            {
                mObjectChain = new DataObjectBase[0];
            }
            Trace.Write(eTraceLevel.MethodEntry, "Exit : DataObjectEventArgs.DataObjectEventArgs()");
            
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiFiringObject">Object firing the event.</param>
        public DataObjectEventArgs(DataObjectBase xiFiringObject)
            : this(new DataObjectBase[] { xiFiringObject })
        {
        }
      #endregion Methods

      #region Properties
        /// <summary>
        /// The object which fired this event.
        /// </summary>
        public DataObjectBase OriginatingObject
        {
            get
            {
                if (ObjectChain != null && ObjectChain.Length > 0)
                {
                    // The first element is the object that raised the event; null is returned only
                    // when the chain is empty.
                    return ObjectChain[0];
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// The objects involved in this event.  This array contains the originating
        /// object as the fist element and the containment hierarchy from botton
        /// (the originating object) to the top of the tree.
        /// </summary>
        public DataObjectBase[] ObjectChain
        {
            get
            {
                return mObjectChain;
            }
        }
      #endregion Properties

    }
}
