using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Change notification: the property that changed, with its old and new value. The changed
	/// object is the first element of the chain; an object that passes on a change of one of
	/// its children adds itself at the end.
	/// </summary>
	public class DataObjectUpdatedEventArgs : DataObjectEventArgs
	{
		private string mPropertyName;
		private object mOldValue;
		private object mNewValue;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="xiObjectChain">The changed object first, then the objects that passed the change on.</param>
		public DataObjectUpdatedEventArgs(DataObjectBase[] xiObjectChain, string xiPropertyName, object xiOldValue, object xiNewValue)
			: base(xiObjectChain)
		{
			Trace.Write(eTraceLevel.MethodEntry, "Entry: DataObjectUpdatedEventArgs.DataObjectUpdatedEventArgs()");
			mPropertyName = xiPropertyName;
			mOldValue = xiOldValue;
			mNewValue = xiNewValue;
			Trace.Write(eTraceLevel.MethodEntry, "Exit : DataObjectUpdatedEventArgs.DataObjectUpdatedEventArgs()");
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="xiObject">The changed object.</param>
		public DataObjectUpdatedEventArgs(DataObjectBase xiObject, string xiPropertyName, object xiOldValue, object xiNewValue)
			: this(new DataObjectBase[] { xiObject }, xiPropertyName, xiOldValue, xiNewValue)
		{
		}

		/// <summary>
		/// The changed object.
		/// </summary>
		public DataObjectBase UpdatedObject
		{
			get { return ObjectChain[0]; }
		}

		public string PropertyName
		{
			get { return mPropertyName; }
		}

		public object OldValue
		{
			get { return mOldValue; }
		}

		public object NewValue
		{
			get { return mNewValue; }
		}
	}
}
