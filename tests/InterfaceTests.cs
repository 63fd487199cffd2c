/*
 * Exercises the data model through the Interface singleton: creating projects and objects, saving
 * and reloading, upgrading old file versions, destroying and restoring an object, object limits
 * and autosave. Each test begins by creating a project, which becomes
 * Interface.Instance.CurrentProject; the Global collection runs these tests one at a time, so none
 * swaps the current project under another. NewFolder gives each test its own temporary folder. Xml
 * turns a project, or text already read from its file, into comparable saved text, so a loaded
 * project can be checked against the file it came from.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TalraBex.Common.Exceptions;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.UIState;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class InterfaceTests
	{
		private static string NewFolder()
		{
			string lFolder = Path.Combine(Path.GetTempPath(), "iface" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(lFolder);
			return lFolder;
		}

		private static T Create<T>() where T : ProjectDataObjectBase
		{
			// Objects come from the Interface, each with a new Guid, not from their constructors;
			// the limit test shows that the data-model limits throw from this call.
			return (T)Interface.Instance.CreateObjectFromType(typeof(T), Guid.NewGuid());
		}

		// The project as its file holds it. "No baseline" is written empty before a load and as
		// 1900-01-01 after one, so that is left out of the comparison.
		private static string Xml(object xiProjectOrText)
		{
			// Text goes straight to the regex; anything else is taken to be a Project and saved to
			// memory first.
			string lText = xiProjectOrText as string;
			if (lText == null)
			{
				MemoryStream lStream = new MemoryStream();
				((Project)xiProjectOrText).Save(lStream);
				lText = Encoding.UTF8.GetString(lStream.ToArray());
			}
			// The \1 makes the closing tag match the opening name, so a self-closing
			// Baseline…DateString element and one holding 19000101 are both removed, while any
			// other date is kept.
			return Regex.Replace(lText, @"<(Baseline\w+DateString)( />|>19000101</\1>)", "");
		}

		[Fact]
		public void ANewProjectHasItsProjectProcessGroupTimelineRowsAndDefaultContactAndIsCurrent()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);

			Assert.Same(lProject, Interface.Instance.CurrentProject);
			ActivityGroup lProcess = lProject.ActivityGroups[0];
			Assert.Equal(eActivityGroupType.ProjectProcess, lProcess.Type);
			Assert.Single(lProcess.SubActivityGroups);
			Assert.Same(lProject.Contacts[0], lProcess.ResponsibleContact);
			Assert.Equal(eTimelineRowType.ProjectProcess, lProcess.TimelineRow.Type);
			// One row for the project process, plus the configured default number of rows.
			Assert.Equal(1 + CustomSettings.Timeline.DefaultNoOfTimelineRows, lProject.TimelineRows.Count);

			// A recorded script, with its ids and object types, reads back from its file.
			string lScript = Path.Combine(NewFolder(), "script.bin");
			// Switched on before the new project, so its creation is the first recorded command.
			ScriptCommand.ScriptingEnabled = true;
			Interface.Instance.CreateNewProject(true, null);
			Contact lContact = Create<Contact>();
			// Writes the recorded commands to the file before scripting is switched off again.
			ScriptCommand.FlushList(lScript);
			ScriptCommand.ScriptingEnabled = false;
			ArrayList lCommands = ScriptCommand.ReadList(lScript);
			Assert.Equal(eScriptCommand.CreateNewProject, ((ScriptCommand)lCommands[0]).Command);
			// The last command is the contact's creation, and its Pair's Second holds the
			// contact's Guid.
			Assert.Equal(lContact.Guid, ((TalraBex.Common.Pair)((ScriptCommand)lCommands[lCommands.Count - 1]).Data).Second);
		}

		[Fact]
		public void ASavedProjectReopensWithItsObjectsLinksAndViewStatesAndAChangedFileIsNotOverwritten()
		{
			string lFolder = NewFolder();
			string lPath = Path.Combine(lFolder, "plan.pxp");
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			Contact lContact = Create<Contact>();
			lContact.Name = "Ann Other";
			lProject.Contacts.Add(lContact);
			ActivityGroup lGroup = Create<ActivityGroup>();
			lGroup.Title = "Build";
			lGroup.StartDate = new DateTime(2024, 3, 4);
			lGroup.EndDate = new DateTime(2024, 4, 26);
			// Index 1 is the first row after the project process row.
			lGroup.TimelineRow = lProject.TimelineRows[1];
			lGroup.ResponsibleContact = lContact;
			lProject.ActivityGroups.Add(lGroup);
			SubActivityGroup lSubGroup = Create<SubActivityGroup>();
			lGroup.SubActivityGroups.Add(lSubGroup);
			Event lEvent = Create<Event>();
			lEvent.EventType = eEventType.Action;
			lEvent.DueDate = new DateTime(2024, 4, 1);
			lSubGroup.Events.Add(lEvent);
			lEvent.ResponsibleContact = lContact;
			foreach (string lText in new string[] { "Second", "Supplier late" })
			{
				Bullet lBullet = Create<Bullet>();
				lBullet.Type = eBulletType.KeyIssue;
				lBullet.Text = lText;
				lGroup.Bullets.Add(lBullet);
			}
			// Moving the last bullet to the top renumbers the others of its type.
			lGroup.Bullets[1].SortOrder = 0;
			Issue lIssue = Create<Issue>();
			lProject.Issues.Add(lIssue);
			lIssue.ResponsibleContact = lContact;
			lProject.ItemNamesCollection.Add("ActivityGroup", "Workstream");
			TimelineControlState lTimeline = (TimelineControlState)lProject.ViewState(eViewType.Timeline).GetControlState(eControlType.TimelineViewTimeline);
			lTimeline.ShowProjectMeetings = true;

			// Saves the current project, which is the one just built.
			Interface.Instance.SaveProjectToFile(lPath);
			bool lCalledBack = false;
			Interface.Instance.LoadProjectFromFile(lPath, new Action(() => lCalledBack = true));

			Project lLoaded = (Project)Interface.Instance.CurrentProject;
			Assert.True(lCalledBack);
			Assert.NotSame(lProject, lLoaded);
			// Matching saved text shows that nothing was lost or added between file and loaded
			// project.
			Assert.Equal(Xml(File.ReadAllText(lPath)), Xml(lLoaded));
			// Index 0 is the project process group a new project starts with, so index 1 is the
			// group added here.
			ActivityGroup lLoadedGroup = lLoaded.ActivityGroups[1];
			Assert.Same(lLoaded, lLoadedGroup.Parent);
			Assert.Same(lLoaded.TimelineRows[1], lLoadedGroup.TimelineRow);
			// Index 0 is the default contact, so Ann Other is at 1. Assert.Same shows that links
			// point at the loaded objects themselves.
			Assert.Same(lLoaded.Contacts[1], lLoadedGroup.ResponsibleContact);
			SubActivityGroup lLoadedSubGroup = lLoadedGroup.SubActivityGroups[0];
			Assert.Same(lLoadedGroup, lLoadedSubGroup.ActivityGroup);
			Event lLoadedEvent = lLoadedSubGroup.Events[0];
			Assert.Same(lLoadedSubGroup, lLoadedEvent.SubActivityGroup);
			Assert.Equal(eEventType.Action, lLoadedEvent.EventType);
			Assert.Same(lLoaded.Contacts[1], lLoadedEvent.ResponsibleContact);
			// The event is also reachable from the project's event root, not only from its
			// sub-group.
			Assert.True(lLoaded.EventsRoot.Contains(lLoadedEvent));
			Assert.Same(lLoaded, lLoaded.Issues[0].Project);
			Assert.Same(lLoaded.Contacts[1], lLoaded.Issues[0].ResponsibleContact);
			Assert.Equal(new string[] { "Second", "Supplier late" }, new string[] { lLoadedGroup.Bullets[0].Text, lLoadedGroup.Bullets[1].Text });
			Assert.Equal(new int[] { 1, 0 }, new int[] { lLoadedGroup.Bullets[0].SortOrder, lLoadedGroup.Bullets[1].SortOrder });
			Assert.Same(lLoadedGroup, lLoadedGroup.Bullets[0].Parent);
			Assert.Equal("Workstream", lLoaded.ItemNamesCollection["ActivityGroup"]);
			Assert.True(((TimelineControlState)lLoaded.ViewState(eViewType.Timeline).GetControlState(eControlType.TimelineViewTimeline)).ShowProjectMeetings);

			// Another user saves over the file: ours must not overwrite theirs.
			string lTheirs = File.ReadAllText(lPath).Replace("<LastModifiedTime>" + lLoaded.LastModifiedTime, "<LastModifiedTime>1");
			File.WriteAllText(lPath, lTheirs);
			Assert.Throws<FileHasChangedException>(() => Interface.Instance.SaveProjectToFile(lPath));
			Assert.Equal(lTheirs, File.ReadAllText(lPath));
			// The single .bak file in the folder holds their text too.
			Assert.Equal(lTheirs, File.ReadAllText(Assert.Single(Directory.GetFiles(lFolder, "*.bak"))));
		}

		[Fact]
		public void GroupsAndEventsAreAddedWithinTheLimitsAndADestroyedEventIsPutBackByUndo()
		{
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			SubActivityGroup lSubGroup = lProject.ActivityGroups[0].SubActivityGroups[0];
			Event lEvent = Create<Event>();
			lSubGroup.Events.Add(lEvent);
			lEvent.ResponsibleContact = lProject.Contacts[0];

			// The result pairs each property that was cleared with the value it held.
			IDictionary lRemoved = Interface.Instance.DestroyObject(lEvent);
			Assert.Empty(lSubGroup.Events);
			Assert.False(lProject.EventsRoot.Contains(lEvent));
			// Only links to data objects are put back before re-adding, so the event knows its
			// sub-group and contact again.
			foreach (DictionaryEntry lEntry in lRemoved)
			{
				if (lEntry.Value is ProjectDataObjectBase) ((PropertyInfo)lEntry.Key).SetValue(lEvent, lEntry.Value, null);
			}
			Interface.Instance.AddExistingItemToProject(lEvent);
			Assert.Same(lEvent, lSubGroup.Events[0]);
			Assert.Same(lProject.Contacts[0], lEvent.ResponsibleContact);
			Assert.True(lProject.EventsRoot.Contains(lEvent));

			// A new project holds the process group and now one event. Adding one more group makes
			// 2, so a third group, like a second event, passes the limit.
			Config.Instance.WriteInt("DataModelMaxActivityGroups", "", 2);
			Config.Instance.WriteInt("DataModelMaxEvents", "", 1);
			try
			{
				lProject.ActivityGroups.Add(Create<ActivityGroup>());
				Assert.Throws<DataModelLimitException>(() => Create<ActivityGroup>());
				Assert.Throws<DataModelLimitException>(() => Create<Event>());
			}
			finally
			{
				// Written in finally, so the low limits never reach later tests.
				Config.Instance.WriteInt("DataModelMaxActivityGroups", "", 100);
				Config.Instance.WriteInt("DataModelMaxEvents", "", 1000);
			}
		}

		[Fact]
		public void AnOlderFileIsUpgradedStepByStepAndOneWithNoUpgradePathIsRefused()
		{
			string lFolder = NewFolder();
			string lPath = Path.Combine(lFolder, "old.pxp");
			Project lProject = Interface.Instance.CreateNewProject(true, null);
			// Set false so the upgrade's effect can be seen: after loading, it reads true.
			lProject.UseProjectCustomFontForProjectFontName = false;
			Interface.Instance.SaveProjectToFile(lPath);
			string lXml = File.ReadAllText(lPath);
			Assert.Contains("<FileVersion>1.3.0</FileVersion>", lXml);

			// From 1.0.0 the load steps through each upgrade up to 1.3.0.
			File.WriteAllText(lPath, lXml.Replace("<FileVersion>1.3.0</FileVersion>", "<FileVersion>1.0.0</FileVersion>"));
			Interface.Instance.LoadProjectFromFile(lPath, new Action(() => { }));
			Assert.Equal("1.3.0", Interface.Instance.CurrentProject.FileVersion);
			// The 1.2.0 step makes an Arial project font follow the project's custom font.
			Assert.True(((Project)Interface.Instance.CurrentProject).UseProjectCustomFontForProjectFontName);

			string lNoVersion = Path.Combine(lFolder, "noversion.pxp");
			// With no version element, the load still ends at 1.3.0.
			File.WriteAllText(lNoVersion, lXml.Replace("<FileVersion>1.3.0</FileVersion>", ""));
			Interface.Instance.LoadProjectFromFile(lNoVersion, new Action(() => { }));
			Assert.Equal("1.3.0", Interface.Instance.CurrentProject.FileVersion);

			string lObsolete = Path.Combine(lFolder, "obsolete.pxp");
			File.WriteAllText(lObsolete, lXml.Replace("<FileVersion>1.3.0</FileVersion>", "<FileVersion>0.9.0</FileVersion>"));
			// 0.9.0 has no upgrade path, so the load is refused.
			Assert.Throws<ObsoleteFileVersionException>(() => Interface.Instance.LoadProjectFromFile(lObsolete, new Action(() => { })));
		}

		[Fact]
		public void AutosaveWritesTheCurrentProjectBesideItsFileAndCleanAutoSaveRemovesIt()
		{
			string lFolder = NewFolder();
			Interface.Instance.CreateNewProject(true, null);
			Interface.Instance.SaveProjectToFile(Path.Combine(lFolder, "plan.pxp"));

			Interface.Instance.Autosave();
			// The autosave file starts with a tilde and sits beside the saved file; the config
			// list records its path, which ends in that file name.
			string[] lAutosaved = Directory.GetFiles(lFolder, "~*");
			Assert.Single(lAutosaved);
			Assert.EndsWith(Path.GetFileName(lAutosaved[0]), Assert.Single(Config.Instance.AutoSaveFiles));
			// Removes both the file and its entry in the list.
			Interface.Instance.CleanAutoSave();
			Assert.Empty(Directory.GetFiles(lFolder, "~*"));
			Assert.Empty(Config.Instance.AutoSaveFiles);

			// A never-saved project is autosaved in the application's own folder, and the next new
			// project does not autosave over it.
			Interface.Instance.CreateNewProject(true, null);
			Interface.Instance.Autosave();
			string lAutosavedNew = Assert.Single(Config.Instance.AutoSaveFiles);
			Interface.Instance.CreateNewProject(true, null);
			Interface.Instance.Autosave();
			Interface.Instance.CleanAutoSave();
			Assert.Equal(lAutosavedNew, Assert.Single(Config.Instance.AutoSaveFiles));
			Assert.True(File.Exists(lAutosavedNew));
			// The test removes the leftover file and entry itself.
			File.Delete(lAutosavedNew);
			Config.Instance.RemoveAutoSaveFileFromRegistry(lAutosavedNew);
		}
	}
}
