/*
 * Describes one property change of a control state: which object changed, the name of the
 * property, and its old and new values. All four are fixed when the object is built and can only
 * be read afterwards.
 */
namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// Structure that defines the parameters of a control state's ValueChanged event.
	/// </summary>
	public class ControlStateUpdatedInDataModelArgs
	{
		private ControlStateBase mUpdatedObject;
		private string mUpdatedProperty;
		/// <summary>
		/// Typed as object so any property type fits, and readers cast according to
		/// UpdatedProperty.
		/// </summary>
		private object mOldValue;
		private object mNewValue;

		public ControlStateUpdatedInDataModelArgs(ControlStateBase xiUpdatedObject, string xiUpdatedProperty, object xiOldValue, object xiNewValue)
		{
			mUpdatedObject	= xiUpdatedObject;
			mUpdatedProperty	= xiUpdatedProperty;
			mOldValue	= xiOldValue;
			mNewValue	= xiNewValue;
		}

		public ControlStateBase UpdatedObject
		{
			get
			{
				return mUpdatedObject;
			}
		}

		public string UpdatedProperty
		{
			get
			{
				return mUpdatedProperty;
			}
		}

		public object OldValue
		{
			get
			{
				return mOldValue;
			}
		}

		public object NewValue
		{
			get
			{
				return mNewValue;
			}
		}
	}
}
