using TalraBex.Utils.Trace;
namespace TalraBex.DataModel
{
    /// <summary>
    /// Creation notification; the created object is the first element of the chain, as in the base
    /// class.
    /// </summary>
    public class DataObjectCreatedEventArgs : DataObjectEventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiObjectChain">The objects involved in this event.  This array contains the originating
        /// object as the fist element and the containment hierarchy from botton
        /// (the originating object) to the top of the tree.</param>
        public DataObjectCreatedEventArgs(DataObjectBase[] xiObjectChain)
            : base(xiObjectChain)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: DataObjectCreatedEventArgs.DataObjectCreatedEventArgs()");
            Trace.Write(eTraceLevel.MethodEntry, "Exit : DataObjectCreatedEventArgs.DataObjectCreatedEventArgs()");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xiObject">The created object.</param>
        public DataObjectCreatedEventArgs(DataObjectBase xiObject)
            : base(xiObject)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: DataObjectCreatedEventArgs.DataObjectCreatedEventArgs()");
            Trace.Write(eTraceLevel.MethodEntry, "Exit : DataObjectCreatedEventArgs.DataObjectCreatedEventArgs()");
        }

        /// <summary>
        /// The new object.
        /// </summary>
        public DataObjectBase CreatedObject
        {
            get
            {
                // Indexes without a length check, so an empty chain (from a null array argument)
                // throws IndexOutOfRangeException here, unlike OriginatingObject which returns
                // null.
                return ObjectChain[0];
            }
        }
    }
}
