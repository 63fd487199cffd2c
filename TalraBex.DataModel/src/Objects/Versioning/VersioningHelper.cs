namespace TalraBex.DataModel.Objects.Versioning
{
	/// <summary>
	/// Brings projects saved in older file formats up to the current version.
	/// </summary>
	public class VersioningHelper
	{
		// maps current version to a version change object
		private static System.Collections.Hashtable mVersions;

		/// <summary>
		/// Looks up an upgrader by the file's major.minor version, then runs each one in turn until
		/// no upgrader matches the version it leaves behind.
		/// </summary>
		public static void UpdateProjectVersion(ref Project xiProject)
		{
			// The table is built lazily on the first call.
			if (mVersions == null)
			{
				InitialiseVersions();
			}

			// find the relevant version change class for the current version
			IVersionChange lChanger = mVersions[xiProject.FileMajorMinorVersion] as IVersionChange;

			// A file with no upgrader is accepted only when its first two version parts match the
			// running application, so 1.3 opens under 1.3.x.y.
			if ((lChanger == null) && !VersionsEqual(xiProject.FileMajorMinorVersion, System.Windows.Forms.Application.ProductVersion, 2))
			{
				// project's file format is out of date, but there is no
				// mechanism to change it
				throw new Common.Exceptions.ObsoleteFileVersionException(Common.eExceptionSeverity.Error,
					"File is incompatible with this version of the application");
			}
			
			// Each Update is expected to advance the project's FileVersion; this loop ends only
			// when no changer is registered for the version it leaves behind.
			while (lChanger != null)
			{
				lChanger.Update(ref xiProject);

				// get the next version change class
				lChanger = mVersions[xiProject.FileMajorMinorVersion] as IVersionChange;
			}
		}

		private static void InitialiseVersions()
		{
			mVersions = new System.Collections.Hashtable();
			// Keys are versions a file may be saved at; each value upgrades to the next one,
			// forming the chain 1.0.0 → 1.1.0 → 1.2.0 → 1.3.0.
			mVersions.Add(Project.NoVersion, new Versioning.ChangeTo1_0_0());
			mVersions.Add(Project.OnePointZero, new Versioning.ChangeTo1_1_0());
			mVersions.Add(Project.OnePointOne, new Versioning.ChangeTo1_2_0());
			mVersions.Add(Project.OnePointTwo, new Versioning.ChangeTo1_3_0());
		}

		/// <summary>
		/// Compares two versions of a product to determine if they are functionally equivalent
		/// i.e. Equal (to the decimal point)
		/// </summary>
		/// <param name="xiVersionOne"></param>
		/// <param name="xiVersionTwo"></param>
		/// <param name="xiDepth">Depth from left to start comparison at</param>
		/// <returns></returns>
		public static bool VersionsEqual(string xiVersionOne, string xiVersionTwo, int xiDepth)
		{
			// Goal of this method is to compare versions, with a certain depth of comparison
			// e.g. 1.3.4453.3788 == 1.3.4453.33434 to a depth of three (works left to right)

			string[] lSplitVersionOne = xiVersionOne.Split(".".ToCharArray());
			string[] lSplitVersionTwo = xiVersionTwo.Split(".".ToCharArray());
			int lLengthOne = lSplitVersionOne.Length;
			int lLengthTwo = lSplitVersionTwo.Length;

			// Missing parts count as "0", so "1.3" equals "1.3.0" to a depth of three.
			for (int i = 0; i < xiDepth; i++)
			{
				string lVersionOne = "0";
				string lVersionTwo = "0";

				if (i < lLengthOne)
				{
					lVersionOne = lSplitVersionOne[i];
				}
				if (i < lLengthTwo)
				{
					lVersionTwo = lSplitVersionTwo[i];
				}
					
				// Parts compare as text, so "01" and "1" differ.
				if (lVersionOne != lVersionTwo)
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Base for version steps that change no data; Update only raises the project's FileVersion.
	/// </summary>
	public abstract class EmptyVersionChange : IVersionChange
	{
		private string mVersion;

		public EmptyVersionChange(string xiVersion)
		{
			mVersion = xiVersion;
		}

		#region IVersionChange Members

		public void Update(ref Project xiProject)
		{
			xiProject.FileVersion = mVersion;
		}

		public string VersionNumber
		{
			get
			{
				return mVersion;
			}
		}

		#endregion
	}

	/// <summary>
	/// Step up to 1.3.0 with no data conversion.
	/// </summary>
	public class ChangeTo1_3_0 : EmptyVersionChange
	{
		public ChangeTo1_3_0() : base("1.3.0")
		{
		}
	}
}
