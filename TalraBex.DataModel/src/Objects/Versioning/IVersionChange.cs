namespace TalraBex.DataModel.Objects.Versioning
{
	/// <summary>
	/// Every project version change gets a class which derives from this interface.
	/// This class encapsulates all of the conversion logic for that version.
	/// </summary>
	public interface IVersionChange
	{
		/// <summary>
		/// Converts the project in place; it may also replace the reference.
		/// </summary>
		void Update(ref Project xiProject);
		/// <summary>
		/// Version string this change represents.
		/// </summary>
		string VersionNumber {get;}
	}
}
