using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
    /// <summary>
    /// Informs subscribers that an object has been destroyed.
    /// </summary>
    public class DataObjectDestroyedEventArgs : DataObjectEventArgs
    {
        #region Constructors...
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xiObjectChain">the chain of objects containing the one that has been destroyed</param>
        public DataObjectDestroyedEventArgs(DataObjectBase[] xiObjectChain)
            : base(xiObjectChain)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: DataObjectDestroyedEventArgs.DataObjectDestroyedEventArgs()");
            Trace.Write(eTraceLevel.VERBOSE, "Exit : DataObjectDestroyedEventArgs.DataObjectDestroyedEventArgs()");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xiObject">the object that has been destroyed</param>
        public DataObjectDestroyedEventArgs(DataObjectBase xiObject)
            : base(xiObject)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: DataObjectDestroyedEventArgs.DataObjectDestroyedEventArgs()");
            Trace.Write(eTraceLevel.VERBOSE, "Exit : DataObjectDestroyedEventArgs.DataObjectDestroyedEventArgs()");
        }
        #endregion

        /// <summary>
        /// gets the object that has been destroyed
        /// </summary>
        public DataObjectBase DestroyedObject
        {
            // The destroyed object is the first entry of the chain; the rest of the chain holds
            // the objects that contain it.
            get { return ObjectChain[0]; }
        }

    }
}
