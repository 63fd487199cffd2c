namespace TalraBex.DataModel.Objects.Versioning
{
	/// <summary>
	/// Step up from a file that carries no usable version number to 1.0.0, the first versioned
	/// file format. Those files already hold the 1.0 data, so only the version is set.
	/// </summary>
	public class ChangeTo1_0_0 : IVersionChange
	{
		public ChangeTo1_0_0()
		{
		}
		#region IVersionChange Members

		public string VersionNumber
		{
			get
			{
				return "1.0.0";
			}
		}

		public void Update(ref Project xiProject)
		{
			// Only files without a major.minor version are touched. Any other version is returned
			// unchanged.
			if (xiProject.FileMajorMinorVersion != Project.NoVersion)
			{
				return;
			}

			// Finally we update the version number so this change is not performed again
			xiProject.FileVersion = VersionNumber;
		}
		#endregion
	}
}
