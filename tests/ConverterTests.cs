/*
 * Drives the Microsoft Project converter in both directions over a sample XML plan kept with the
 * tests. ImportSample and Previews store the two outline-level thresholds in the shared Config
 * before building a converter; the differing preview counts show the converter picks them up from
 * there. ImportSample then converts a copy of the sample in a new temporary folder, so the .pxp it
 * writes lands beside that copy. The tests check the preview counts, the project the data model
 * loads back, the exported tasks and warning, and that an unreadable file fails with an error that
 * the wizard logs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MspTool;
using TalraBex.ConfigLibrary;
using TalraBex.DataFormatConverters;
using TalraBex.DataModel.Objects;
using Xunit;
using MSProject = TalraBex.DataFormatConverters.MSProject;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class ConverterTests
	{
		/// <summary>
		/// Resolved three folders up from the test binaries, where the Data folder is.
		/// </summary>
		private static readonly string mSample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Data/Sample.xml");

		private static string ImportSample(int xiEventThreshold, int xiIgnoreThreshold)
		{
			Config.Instance.WriteInt(MspConverter.RK_EVENT_THRESHOLD, MspConverter.RK_CATEGORY, xiEventThreshold);
			Config.Instance.WriteInt(MspConverter.RK_IGNORE_THRESHOLD, MspConverter.RK_CATEGORY, xiIgnoreThreshold);
			// A folder named by a new Guid keeps each import's files apart from other runs.
			string lDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conv" + Guid.NewGuid().ToString("N"))).FullName;
			File.Copy(mSample, Path.Combine(lDir, "Sample.xml"));
			new MspConverter().Import(Path.Combine(lDir, "Sample.xml"), Path.Combine(lDir, "Sample.pxp"));
			return lDir;
		}

		/// <summary>
		/// Parses the sample in place and returns the counts in the order groups, actions,
		/// milestones.
		/// </summary>
		private static int[] Previews(int xiEventThreshold, int xiIgnoreThreshold)
		{
			Config.Instance.WriteInt(MspConverter.RK_EVENT_THRESHOLD, MspConverter.RK_CATEGORY, xiEventThreshold);
			Config.Instance.WriteInt(MspConverter.RK_IGNORE_THRESHOLD, MspConverter.RK_CATEGORY, xiIgnoreThreshold);
			MspConverter lConverter = new MspConverter();
			lConverter.MspFilename = mSample;
			int lGroups, lActions, lMilestones;
			lConverter.MspImportPreviews(lConverter.RetrieveMspProject(mSample), out lGroups, out lActions, out lMilestones);
			return new[] { lGroups, lActions, lMilestones };
		}

		[Fact]
		public void ImportBuildsGroupsActionsMilestonesAndContactsThatTheDataModelReadsBack()
		{
			// Level 1 tasks are groups and level 2 events by default; one level deeper each way moves
			// the level 2 tasks to groups and brings in the level 3 one.
			Assert.Equal(new[] { 2, 3, 2 }, Previews(1, 2));
			// With thresholds 2 and 3, the level 2 tasks count as groups: groups rise from 2 to 5
			// and actions fall from 3 to 1, while milestones stay at 2.
			Assert.Equal(new[] { 5, 1, 2 }, Previews(2, 3));

			string lDir = ImportSample(1, 2);
			Project lProject;
			using (FileStream lFile = File.OpenRead(Path.Combine(lDir, "Sample.pxp")))
				lProject = Project.Load(lFile, new Action(() => { }));

			Assert.Equal("Sample plan", lProject.Title);
			Assert.Equal(DayOfWeek.Monday, lProject.FirstDayInWorkingWeek);
			Assert.True(lProject.WorkMondays && !lProject.WorkSaturdays);
			Assert.Equal("Key Meetings and Milestones", lProject.PPActivityGroup.Title);
			// The Key Meetings and Milestones group comes first, ahead of the groups built from
			// tasks, and it holds the Launch milestone.
			ActivityGroup[] lGroups = lProject.ActivityGroups.Cast<ActivityGroup>().ToArray();
			Assert.Equal(new[] { "Key Meetings and Milestones", "Design", "Build" }, lGroups.Select(g => g.Title).ToArray());
			Assert.Equal(new[] { "Launch" }, lGroups[0].Events.Cast<Event>().Select(e => e.DescriptionText).ToArray());

			ActivityGroup lDesign = lGroups[1];
			// Monday 8 January and 40 percent complete come from the Design task.
			Assert.Equal(new DateTime(2024, 1, 8), lDesign.StartDate);
			Assert.Equal(40, lDesign.Completion);
			Assert.Contains(lDesign.Bullets.Cast<Bullet>(), b => b.Text == "Design notes");
			Event[] lEvents = lDesign.Events.Cast<Event>().ToArray();
			Assert.Equal(new[] { "Draft spec", "Sign-off" }, lEvents.Select(e => e.DescriptionText).ToArray());
			// The first event is an action and the second a milestone.
			Assert.Equal(new[] { eEventType.Action, eEventType.Milestone }, lEvents.Select(e => e.EventType).ToArray());
			Assert.Equal(new DateTime(2024, 1, 12), lEvents[0].DueDate);

			// The assigned resource is the action's responsible contact, with the fields its notes hold.
			Contact lAnn = lEvents[0].ResponsibleContact as Contact;
			Assert.Equal("Ann Lee", lAnn.Name);
			// The contact is also listed among the project's contacts, not only linked from the
			// action.
			Assert.Contains(lAnn, lProject.Contacts.Cast<Contact>());
			Assert.Equal("ann@example.org", lAnn.EmailAddress);
			Assert.Equal("Lead", lAnn.Role);
			Assert.Equal("1 High St", lAnn.PostalAddress.Trim());
			Assert.Equal("Likes tea", lAnn.Comment.Trim());
		}

		[Fact]
		public void ExportWritesTheTasksDatesAndWeekStartAndWarnsOfAnEventOutsideItsGroup()
		{
			// Imports with the default thresholds first, so there is a .pxp to export.
			string lDir = ImportSample(1, 2);
			string lXml = Path.Combine(lDir, "Back.xml");
			ConversionWarning[] lWarnings = new MspConverter().Export(Path.Combine(lDir, "Sample.pxp"), lXml);
			MSProject.Project lMsp = new MspConverter().RetrieveMspProject(lXml);

			// The project's dates are whole weeks, Monday to Sunday.
			Assert.Equal("2024-01-08T00:00:00", lMsp.StartDate);
			// 8 January 2024 is a Monday, and 18 February is the Sunday that ends the sixth week
			// from it.
			Assert.Equal("2024-02-18T00:00:00", lMsp.FinishDate);
			Assert.Equal(MSProject.ProjectWeekStartDay.Item1, lMsp.WeekStartDay);
			// "Test" ends after its group "Build".
			Assert.Equal(new[] { ConversionWarning.eWarningType.EventOutsideBoundsOfActivityGroup }, lWarnings.Select(w => w.WarningType).ToArray());

			MSProject.ProjectTask lDesign = lMsp.Tasks.Single(t => t.Name == "Design");
			// A group is written as starting at 08:00 on its first day and finishing at 17:00 on
			// its last.
			Assert.Equal(new[] { "1", "2024-01-08T08:00:00", "2024-01-26T17:00:00" }, new[] { lDesign.OutlineLevel, lDesign.Start, lDesign.Finish });
			MSProject.ProjectTask lSpec = lMsp.Tasks.Single(t => t.Name == "Draft spec");
			// An action keeps a whole working day, 08:00 to 17:00, with Milestone "0".
			Assert.Equal(new[] { "2", "2024-01-12T08:00:00", "2024-01-12T17:00:00", "0" }, new[] { lSpec.OutlineLevel, lSpec.Start, lSpec.Finish, lSpec.Milestone });
			MSProject.ProjectTask lSignOff = lMsp.Tasks.Single(t => t.Name == "Sign-off");
			// A milestone starts and finishes at the same 08:00 instant, with Milestone "1".
			Assert.Equal(new[] { "2", "2024-01-26T08:00:00", "2024-01-26T08:00:00", "1" }, new[] { lSignOff.OutlineLevel, lSignOff.Start, lSignOff.Finish, lSignOff.Milestone });
			// Only groups are at outline level 1, in the same order the import gave them.
			Assert.Equal(new[] { "Key Meetings and Milestones", "Design", "Build" }, lMsp.Tasks.Where(t => t.OutlineLevel == "1").Select(t => t.Name).ToArray());
			Assert.Contains(lMsp.Tasks, t => t.Name == "Launch" && t.Milestone == "1");
			// The contact's role goes back into the resource notes, in the form the import reads.
			Assert.Contains(lMsp.Resources, r => r.Name == "Ann Lee" && r.Notes.Contains("Role: Lead"));
		}

		[Fact]
		public void AnUnreadableFileGivesTheImportErrorAndItsConversionIsLogged()
		{
			string lDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conv" + Guid.NewGuid().ToString("N"))).FullName;
			string lBad = Path.Combine(lDir, "Bad.xml");
			// Only the DayWorking value changes, to text that is not a number, so the file is
			// still well-formed XML.
			File.WriteAllText(lBad, File.ReadAllText(mSample).Replace("<DayWorking>1</DayWorking>", "<DayWorking>x</DayWorking>"));
			// An InvalidOperationException around a FormatException is what the wizard reports as
			// the import error.
			InvalidOperationException lError = Assert.Throws<InvalidOperationException>(() => new MspConverter().RetrieveMspProject(lBad));
			Assert.IsType<FormatException>(lError.InnerException);

			// Its length is taken first, so the check below reads only what this run appends.
			string lLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welnovan", "Converter", "ConverterErrorLog.txt");
			long lLength = File.Exists(lLog) ? new FileInfo(lLog).Length : 0;
			using (MainForm lForm = new MainForm())
			{
				Type lType = typeof(MainForm);
				// The wizard's private fields are set by reflection to choose the MSP-to-PXP
				// direction and the two file paths, as its pages would.
				lType.GetField("mConversion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lForm, Enum.Parse(lType.GetNestedType("eConversion", BindingFlags.NonPublic), "MSPtoPXP"));
				((System.Windows.Forms.TextBox)lType.GetField("txtInputFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm)).Text = lBad;
				((System.Windows.Forms.TextBox)lType.GetField("txtOutputFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm)).Text = Path.Combine(lDir, "Bad.pxp");
				// After Invoke, this array holds the method's out or ref values; element 0 carries
				// the message for the user.
				object[] lArgs = new object[2];
				Assert.False((bool)lType.GetMethod("RunConversion", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lForm, lArgs));
				Assert.StartsWith("There was a problem converting your file", (string)lArgs[0]);
			}
			Assert.Contains("Conversion error:", File.ReadAllText(lLog).Substring((int)lLength));
			// The failed conversion leaves no output file behind.
			Assert.False(File.Exists(Path.Combine(lDir, "Bad.pxp")));
		}
	}
}
