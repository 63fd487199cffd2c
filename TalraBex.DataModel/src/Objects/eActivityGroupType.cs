namespace TalraBex.DataModel.Objects
{
	/// <summary>
	/// A project holds exactly one ProjectProcess group (see Project.PPActivityGroup); every other
	/// group keeps the zero value Null.
	/// </summary>
	public enum eActivityGroupType
	{
		Null,
		ProjectProcess,

		/// <summary>
		/// The converter's name for its key meetings and milestones group, which plays the
		/// project process role.
		/// </summary>
		@event = ProjectProcess
	}
}
