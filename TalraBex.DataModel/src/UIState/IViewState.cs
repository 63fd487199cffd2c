namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// A view's saved layout: its type and name and the states of its controls.
	/// </summary>
	public interface IViewState
	{
		eViewType ViewType { get; }

		string ViewName { get; }

		void InitialiseEmptyControlStates();

		ControlState GetControlState(eControlType xiControlType);
	}
}
