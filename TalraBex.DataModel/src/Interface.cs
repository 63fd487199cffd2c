using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.CompilerServices;

using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Objects;
using TalraBex.Language;
using TalraBex.Utils.Trace;
using TalraBex.Common.Exceptions;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Summary description for Interface.
	/// </summary>
	public class Interface
	{
		#region Constructors

		// Singleton instance, which is created when the class is loaded
		private static readonly Interface mInstance = new Interface();

		/// <summary>
		/// This runs from the static initializer, so mInstance is still null here. Anything that
		/// needs the interface during construction must be given this, not Instance.
		/// </summary>
		private Interface()
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.Interface()");
			CustomSettings.ChangeInstance(new InterfaceCustomSettings(this));
			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.Interface()");
		}

		// Singleton accessor property
		static public Interface Instance
		{
			get { return mInstance; }
		}

		#endregion

		#region Fields

		private bool mAutoSaveAuthorized = true;
		private String mCurrentFilePath;
		private String mAutoSavePath;
		protected TalraBex.DataModel.Objects.Project mCurrentProject;
		protected Boolean mWorkDone = false;
		protected Boolean mUpdatingFlag = false;
		protected Boolean mLoadingProjectFlag = false;

		private Boolean mActiveViewPaginationSuspended = false;

		/// <summary>
		/// Use to synchronise access to the model across threads
		/// </summary>
		public object SyncRoot = new object();

		#endregion
	
		#region Properties

		public Objects.ReadOnly.IProjectRO CurrentProject
		{
			get
			{
				Trace.Write(eTraceLevel.Debug, "Get the property CurrentProject");
				return mCurrentProject;
			}
		}

		/// <summary>
		/// The old project's bullets and title bindings are dropped before the swap. xiProject must
		/// not be null, because SetProjectHandlers dereferences it.
		/// </summary>
		public void SetCurrentProject(TalraBex.DataModel.Objects.Project xiProject)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Inteface.SetCurrentProject()");

			BulletHelper.ProjectBulletHelper.ClearBullets();
			BulletHelper.AGDBulletHelper.ClearBullets();
			ProjectTitleHelper.UnbindProjectEvents(mCurrentProject);
			
			mCurrentProject = xiProject;

			ProjectTitleHelper.BindToProjectEvents(mCurrentProject);

			SetProjectHandlers();

			Trace.Write(eTraceLevel.Flow_Details, "Exit: Inteface.SetCurrentProject()");
		}

		protected void SetProjectHandlers()
		{
			mCurrentProject.ValueChangedHandlerAdd(new DataObjectBase.ValueChangedEventHandler(ProjectChanged));
		}

		protected void ProjectChanged(Object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			// The UpdatingFlag setter reads this and repaginates once when an update completes.
			mWorkDone = true;
		}

		public string CurrentFilePath
		{
			get { return mCurrentFilePath; }
			set
			{
				mCurrentFilePath = value;
				// Clearing the cache makes the next autosave path follow the new file.
				mAutoSavePath = null;
				if (Instance.OnFilenameChanged != null)
				{
					Instance.OnFilenameChanged(this, new EventArgs());
				}
			}
		}

		public void CleanAutoSave()
		{
            //When saving as, the remaining autosave interval would otherwise trigger an autosave
            //of the old file and the app would then offer the autosave file for recovery.
            //To avoid this, the autosave files are cleaned up when a new save happens.
			List<string> vautosaveFiles = new List<string>() { AutoSavePathFirst, AutoSavePathFinal };
			vautosaveFiles.ForEach(x =>
			{ 
				if (File.Exists(x))
				{
					File.Delete(x);
				}
            });

            // This must run before the cache is cleared. AutoSavePathFinal derives from the cached
            // path, and with no file path a cleared cache would produce a new timestamped name.
            Config.Instance.RemoveAutoSaveFileFromRegistry(AutoSavePathFinal);
			mAutoSavePath = null;
		}

		public void Autosave()
		{
			// Once access is refused, autosave stays off until a project is loaded or the file is
			// closed.
			if (!mAutoSaveAuthorized || CurrentProject == null)
			{
				return;
			}

			try
			{
				// The autosave folder may not exist yet.
				Directory.CreateDirectory(new FileInfo(AutoSavePathFirst).DirectoryName);
				// The autosave flag keeps LastModifiedTime unchanged and skips the recent-file and
				// file path updates.
				this.SaveProjectToFile(AutoSavePathFirst, true);
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show(string.Format(StringCache.Instance["AutosaveNotAuthorized"], 
					new FileInfo(AutoSavePathFirst).DirectoryName), 
					StringCache.Instance["AutosaveNotAuthorizedTitle"]);

				mAutoSaveAuthorized = false;
				return;
			}

			//Swap files around. Three stage process to ensure that a save isn't interupted between deleting the old
			//save file, and copying the new one in
			if(File.Exists(AutoSavePathFinal))
			{
				// If the run stops after this delete, the newest data still sits in the
				// first-stage file.
				File.Delete(AutoSavePathFinal);
			}
			File.Copy(AutoSavePathFirst, AutoSavePathFinal);
			File.Delete(AutoSavePathFirst);

			// Each path is registered once, so repeated autosaves add no duplicate entries.
			if (!Config.Instance.AutoSaveFiles.Contains(AutoSavePathFinal))
			{
				Config.Instance.AddAutoSaveFileToRegistry(AutoSavePathFinal);
			}
		}

		private string AutoSavePathFinal
		{
			// This drops the first character of the file name, so "~~Plan.pxp.pxp" becomes
			// "~Plan.pxp.pxp" in the same folder.
			get { return string.Format("{0}\\{1}", new FileInfo(AutoSavePathFirst).DirectoryName, new FileInfo(AutoSavePathFirst).Name.Substring(1)); }
		}

		private string AutoSavePathFirst
		{
			get 
			{
                //The autosave path is kept in a field to avoid re-evaluation; it is created afresh once cleared.
                if (mAutoSavePath != null)
                {
                    return mAutoSavePath;
                }
                else
                {

                    // With no file path, the autosave goes under LocalApplicationData with a
                    // timestamped name, fixed until the cache is cleared. Otherwise it goes beside
                    // the project. CurrentFileName keeps its extension, so C:\Work\Plan.pxp gives
                    // C:\Work\~~Plan.pxp.pxp.
                    mAutoSavePath = (string.IsNullOrEmpty(mCurrentFilePath)) ?
                            string.Format("{0}\\{1}\\~~{2}.pxp", Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                                    "ExampleVendor\\ExamplePlanner", DateTime.Now.ToString("yyyymmddhhmmssffff")) :
                            string.Format("{0}\\~~{1}.pxp", new FileInfo(mCurrentFilePath).DirectoryName, CurrentFileName);
                    return mAutoSavePath;
                }
            }
		}

		/// <summary>
		/// This is a plain case-sensitive prefix test, so any file under LocalApplicationData
		/// matches, not only autosaves.
		/// </summary>
		public bool IsInAutoSaveDirectory(string xiFileName)
		{
			return !String.IsNullOrEmpty(xiFileName) && xiFileName.StartsWith(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
		}


		/// <summary>
		/// FileInfo throws for a null or empty path, which is the state after CloseFile.
		/// </summary>
		public string CurrentFileName
		{
			get { return new FileInfo(mCurrentFilePath).Name; }
		}

		public event EventHandler OnFilenameChanged;

		#endregion

		#region Methods

		#region File loading / saving

		/// <summary>
		/// Load a project from the file, and set it as the instance's CurrentProject
		/// </summary>
		/// <param name="xiFilename">Filename to load project from</param>
		public void LoadProjectFromFile(String xiFilename, Delegate xiLoadSuccessfulCallback)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.LoadProjectFromFile()");

			// A missing file throws before any state changes and leaves the autosave authorization
			// as it was.
			if (File.Exists(xiFilename))
			{
                ScriptCommand.AddCommandToList(new ScriptCommand(eScriptCommand.LoadFile, xiFilename));

				using (FileStream vFileStream = new FileStream(xiFilename, FileMode.Open, FileAccess.Read))
				{
					try
					{
						// The flag is cleared and LoadComplete fires even if Project.Load throws.
						// The previous project then stays current.
						mLoadingProjectFlag = true;
                        Int64 vLength = vFileStream.Length;
                        
						SetCurrentProject(Objects.Project.Load(vFileStream, xiLoadSuccessfulCallback));

                        // Passing "" as the old name removes nothing, since empty entries are
                        // dropped first.
                        UpdateRecentFileKeys(xiFilename, "");
					}
					finally
					{
						mLoadingProjectFlag = false;
						OnLoadComplete(new EventArgs());
					}

					// This is set only after a successful load. The setter also clears the cached
					// autosave path, so autosaves move beside the loaded file.
					CurrentFilePath = xiFilename;
				}

				if (OnBackgroundRepaginateRequired != null)
				{
					OnBackgroundRepaginateRequired();
				}

				// set custom font cache
				CustomSettings.Font.ProjectCustomFontCache = Interface.Instance.CurrentProject.ProjectCustomFontName;
			}
			else
			{
				throw new FileNotFoundException(StringCache.Instance["MessageBoxFileNotFoundText"]);
			}
			mAutoSaveAuthorized = true;

			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.LoadProjectFromFile()");
		}

		/// <summary>
		/// This keeps a four-slot most-recent list in RecentFile1..4. Empty entries are dropped,
		/// both names are removed, the new one goes first, and anything past four is lost. Example:
		/// [A, B, C, D] after a save-as from B to E becomes [E, A, C, D]. ArrayList.Remove drops
		/// only the first match, and unused slots are written back empty.
		/// </summary>
		protected void UpdateRecentFileKeys(string xiNewFileName, string xiOldFileName)
		{
			ArrayList vFiles = new ArrayList()
				{
					Config.Instance.ReadString("RecentFile1", "RecentFiles", "", false),
					Config.Instance.ReadString("RecentFile2", "RecentFiles", "", false),
					Config.Instance.ReadString("RecentFile3", "RecentFiles", "", false),
					Config.Instance.ReadString("RecentFile4", "RecentFiles", "", false)
				};

			while (vFiles.Contains(""))
			{
				vFiles.Remove("");
			}

			vFiles.Remove(xiNewFileName);
			vFiles.Remove(xiOldFileName);

			vFiles.Insert(0, xiNewFileName);

			if (vFiles.Count > 0)
			{
				Config.Instance.WriteString("RecentFile1", "RecentFiles", vFiles[0].ToString(), false);
			}
			else
			{
				Config.Instance.WriteString("RecentFile1", "RecentFiles", "", false);
			}

			if (vFiles.Count > 1)
			{
				Config.Instance.WriteString("RecentFile2", "RecentFiles", vFiles[1].ToString(), false);
			}
			else
			{
				Config.Instance.WriteString("RecentFile2", "RecentFiles", "", false);
			}

			if (vFiles.Count > 2)
			{
				Config.Instance.WriteString("RecentFile3", "RecentFiles", vFiles[2].ToString(), false);
			}
			else
			{
				Config.Instance.WriteString("RecentFile3", "RecentFiles", "", false);
			}

			if (vFiles.Count > 3)
			{
				Config.Instance.WriteString("RecentFile4", "RecentFiles", vFiles[3].ToString(), false);
			}
			else
			{
				Config.Instance.WriteString("RecentFile4", "RecentFiles", "", false);
			}
		}

        /// <summary>
        /// Close the current file
        /// </summary>
        public void CloseFile()
        {
			// Bindings are released before the reference is dropped. Clearing CurrentFilePath
			// raises OnFilenameChanged and resets the autosave path. Autosave then does nothing
			// until a project is current again.
			ProjectTitleHelper.UnbindProjectEvents(mCurrentProject);
			BulletHelper.ProjectBulletHelper.ClearBullets();
			BulletHelper.AGDBulletHelper.ClearBullets();
            mCurrentProject = null;

            mAutoSaveAuthorized = true;

            CurrentFilePath = "";
        }

        /// <summary>
        /// Creates a new blank project and switch the interface over to display it.
        /// </summary>
		/// <param name="xiSetProject">Set to true to change the current project to the new one, 
		///     set to false to return a new project, but not make it current.
		/// </param>
		public Project CreateNewProject(Boolean xiSetProject, ArrayList xiGuids)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.CreateNewProject()");

			int vCounter = 0;			// used to track which guid we are up to in the array
			// Guids are consumed in this order: project, process row, default contact, process
			// activity group, sub activity group, then one per default timeline row. Five fixed
			// guids plus the rows must fit in 20, so DefaultNoOfTimelineRows above 15 runs off the
			// end of the list.
			int vGuidsNeeded = 20;		// This is the number of objects that need to have guids generated.
			
			// Check if the guid array has been passed in, and that there are enough guids in it already...
			if (xiGuids == null || xiGuids.Count < vGuidsNeeded)
			{
				// Create array if one wasn't passed in.
				if (xiGuids == null)
					xiGuids = new ArrayList();

				// Add enough guids to the array to do everything.
				for (int i = xiGuids.Count; i < vGuidsNeeded; i++)
				{
					// A shorter caller list is padded in place, so the caller's ArrayList is
					// changed. Guids beyond the twentieth are never used.
					xiGuids.Add(Guid.NewGuid());
				}
			}

            ScriptCommand.AddCommandToList(new ScriptCommand(eScriptCommand.CreateNewProject, xiGuids));

			StringCache.Instance.CustomItemNames = new TalraBexNameValueCollection();
			CustomSettings.Font.ProjectCustomFontCache = null; //this will clear the cache field
			
			// create new project
			Project vNewProject = new Project((Guid)xiGuids[vCounter++]);

			// create project process 
			TimelineRow vTimelineRow = vNewProject.TimelineRowsRoot.CreateItem((Guid)xiGuids[vCounter++]);

			vTimelineRow.SortOrder = -1;
			vTimelineRow.Type = eTimelineRowType.ProjectProcess;
			
			vNewProject.TimelineRows.Add(vTimelineRow);

			// create the default contact
			vNewProject.CreateDefaultContact((Guid)xiGuids[vCounter++]);

			// create the activity group
			ActivityGroup vProcessActivityGroup = 
				vNewProject.ActivityGroupsRoot.CreateItem((Guid)xiGuids[vCounter++]);
			
			vProcessActivityGroup.Type = eActivityGroupType.ProjectProcess;
			vProcessActivityGroup.Title = 
				StringCache.Instance.SentenceString(StringCache.Instance["ProjectProcessTag"]);

			vProcessActivityGroup.TimelineRow = vTimelineRow;

			// set the process activity group dates to be slightly ahead of today
			vProcessActivityGroup.StartDate = System.DateTime.Today.AddDays(-2);
			vProcessActivityGroup.EndDate = System.DateTime.Today.AddMonths(3);

			// set the process activity group contact
			vProcessActivityGroup.ResponsibleContact = vNewProject.Contacts[0];

			//ensure activity group dates match timeline dates.
			vNewProject.PPActivityGroupSetToTimelineDates = true;

			// create the subactivity group
			SubActivityGroup vSubActivityGroup = vNewProject.SubActivityGroupsRoot.CreateItem((Guid)xiGuids[vCounter++]);
			vSubActivityGroup.Title = vProcessActivityGroup.Title + " SAG";
			vSubActivityGroup.StartDate = vProcessActivityGroup.StartDate;
			vSubActivityGroup.EndDate = vProcessActivityGroup.EndDate;

			vProcessActivityGroup.SubActivityGroups.Add(vSubActivityGroup);

			// add the process activity group to the project
			vNewProject.ActivityGroups.Add(vProcessActivityGroup);

			// create the timeline rows
			for (int i=0; i < CustomSettings.Timeline.DefaultNoOfTimelineRows; i++)
			{
				TimelineRow vNewRow = 
					vNewProject.TimelineRowsRoot.CreateItem((Guid)xiGuids[vCounter++]);

				vNewRow.Type = eTimelineRowType.MainTimeline;
				vNewRow.SortOrder = i;

				vNewProject.TimelineRows.Add(vNewRow);
			}
			
			// The project start keeps the current time of day, while the process group dates use
			// Today. The end is start plus 28 days, which is 26 days from now.
			vNewProject.StartDate = System.DateTime.Now.AddDays(-2);
			vNewProject.WeekOneDate = new DateTime(System.DateTime.Now.Year, 1, 1);
			vNewProject.EndDate = vNewProject.StartDate.AddDays(28);
			vNewProject.Title = "New project";
			vNewProject.Status = eStatus.Normal;
			vNewProject.StatusColour = eColour.Green;

			vNewProject.WorkMondays = true;
			vNewProject.WorkTuesdays = true;
			vNewProject.WorkWednesdays = true;
			vNewProject.WorkThursdays = true;
			vNewProject.WorkFridays = true;
			vNewProject.WorkSaturdays = false;
			vNewProject.WorkSundays = false;

			// With xiSetProject false, the current project, file path and events are left alone.
			// The script command and the cache resets above still apply.
			if (xiSetProject)
			{
				SetCurrentProject(vNewProject);
				CurrentFilePath = "";
				if (OnBackgroundRepaginateRequired != null)
				{
					OnBackgroundRepaginateRequired();
				}
			}

			vNewProject.UseProjectCustomFontForDefaultEventFont = true;
			vNewProject.UseProjectCustomFontForDefaultIssueFont = true;
			vNewProject.UseProjectCustomFontForProjectFontName = true;
			vNewProject.UseProjectCustomFontForTitleFont = true;

			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.CreateNewProject()");
			return vNewProject;
		}

		/// <summary>
		/// Save the current project to the filename
		/// </summary>
		/// <param name="xiFilename">Filename to save the current project to</param>
		public void SaveProjectToFile(String xiFilename)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.SaveProjectToFile()");

			SaveProjectToFile(xiFilename, false);
			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.SaveProjectToFile()");
		}


	    public void SaveProjectToFile(String xiFilename, Boolean xiAutosave)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.SaveProjectToFile()");

			FileInfo vSaveFile = new FileInfo(xiFilename);
			// The backup sits next to the target, named as the full file name plus a 14-digit
			// timestamp plus ".bak". An existing backup with that name is overwritten.
			FileInfo vBakFile = new FileInfo(xiFilename + DateTime.Now.ToString("yyyyMMddhhmmss") + ".bak");
            Int64 vOldModifiedTime = 0;

			try
			{
				#region Create backup file

				if (vSaveFile.Exists)
				{
					vSaveFile.CopyTo(vBakFile.FullName, true);
                    vOldModifiedTime = mCurrentProject.LastModifiedTime;
				}

				#endregion

				#region Save file

				// FileShare.None keeps other processes out between the conflict check and the
				// write. OpenOrCreate leaves the content intact until the check has passed.
				using (FileStream vFileStream = new FileStream(xiFilename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
				{
                    #region Check if saving over is OK - if autosave allow overwrite
                    
                    // The conflict check runs only when overwriting the current file and it has
                    // content. The autosave path never equals CurrentFilePath, so autosaves skip
                    // it. A stored LastModifiedTime that differs from the in-memory one means
                    // another writer saved. The throw comes before truncation, so the file is left
                    // as it was. A missing or empty node skips the check, and unreadable XML ends
                    // up as a SaveFailedException.
                    if (vFileStream.Length > 0 && xiFilename == Interface.Instance.CurrentFilePath)
                    {
                        XmlDocument vDoc = new XmlDocument();
                        vDoc.Load(vFileStream);
                        XmlNode vNode = vDoc.SelectSingleNode("/Project/LastModifiedTime");
                        if (vNode != null 
                            && !string.IsNullOrEmpty(vNode.InnerText)
                            && vNode.InnerText != Interface.Instance.CurrentProject.LastModifiedTime.ToString())
                        {
                            throw new FileHasChangedException(eExceptionSeverity.Error, "File has been modified by another application or user");
                        }
                    }

                    #endregion
                    try
                    {
                        // OpenOrCreate does not truncate, and the XML read may have moved the
                        // position. Cutting the length to zero also moves the position back to 0,
                        // so a shorter project leaves no old bytes at the end.
                        vFileStream.SetLength(0);

                        // Only a real save bumps the stamp, as a UTC file time. Autosaves write a
                        // different file, so leaving the in-memory stamp alone keeps it equal to
                        // the main file's and lets the next manual save pass the check above.
                        if (!xiAutosave)mCurrentProject.LastModifiedTime = DateTime.UtcNow.ToFileTimeUtc();
                        mCurrentProject.Save(vFileStream);
                        vFileStream.Flush();
                    }
                    catch (Exception vException)
                    {
                        throw new SaveFailedException(eExceptionSeverity.Error, "Save Failed", vException);
                    }
                    finally
                    {
                        vFileStream.Close();
                    }

                    // CleanAutoSave and the recent-file update both need the old path, so
                    // CurrentFilePath changes last. Passing the old path makes a save-as replace
                    // the old entry in the recent list.
                    if (!xiAutosave)
                    {
                        CleanAutoSave();
                        UpdateRecentFileKeys(xiFilename, mCurrentFilePath);
						CurrentFilePath = xiFilename;
                    }
				}

				#endregion

				#region Cleanup backups 

				// Delete failures are ignored, which can leave a .bak file behind after a
				// successful save.
				if (vBakFile.Exists)
				{
					// Cleanup the original file
					try
					{
						vBakFile.Delete();
					}
					catch
					{}
				}
				#endregion
			}
			catch (Exception vException)
			{
				#region Revert to backup file

				// Errors while restoring are swallowed, so the original exception is the one that
				// surfaces. The stamp is put back only when a backup existed and the old value was
				// captured.
				try
				{
					if (vBakFile.Exists)
					{
						vBakFile.CopyTo(vSaveFile.FullName, true);
                        if (vOldModifiedTime != 0) mCurrentProject.LastModifiedTime = vOldModifiedTime;
					}
				}
				catch
				{}

				#endregion
                #region rethow ex for managed errors

                // These three pass through unchanged, and Autosave relies on
                // UnauthorizedAccessException arriving unwrapped. Anything else is wrapped in
                // SaveFailedException.
                if( vException is FileHasChangedException || vException is UnauthorizedAccessException || vException is SaveFailedException)
                {
				    throw vException;
                }
                else
                {
				    throw new SaveFailedException(eExceptionSeverity.Error, "Save Failed", vException);
                }

                #endregion
			}
			
			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.SaveProjectToFile()");
		}

		#endregion

		#region destroy and create object methods

		/// <summary>
		/// Destroy an object and clean up associated lookups
		/// </summary>
		/// <param name="xiObjectToDestroy">Object to destroy</param>
		public IDictionary DestroyObject(ProjectDataObjectBase xiObjectToDestroy)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.DestroyObject()");

			// A null object returns null. With no current project, the call below dereferences
			// null and throws.
			if (xiObjectToDestroy != null)
			{
				Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.DestroyObject()");

				return RootCollectionFromType(xiObjectToDestroy.GetType()).DestroyItem(xiObjectToDestroy);
			}

			return null;
		}

		public ProjectDataObjectBase CreateObjectFromType(Type xiType, Guid xiGuid)
		{
			return CreateObjectFromType(xiType, xiGuid, true);
		}

		public ProjectDataObjectBase CreateObjectFromType(Type xiType, Guid xiGuid, bool xiStoreInScript)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.CreateObjectFromType()");

			// Only the exact types ActivityGroup and Event are limited, and checking them needs a
			// current project.
			if (xiType == typeof(ActivityGroup))
			{
				if (Instance.CurrentProject.ActivityGroups.Count >= CustomSettings.Application.DataModelMaxActivityGroups)
				{
					throw new DataModelLimitException(eDataModelItemType.ActivityGroup, eExceptionSeverity.Error);
				}
			}
			else if (xiType == typeof(TalraBex.DataModel.Objects.Event))
			{
				if (Instance.CurrentProject.Events.Count >= CustomSettings.Application.DataModelMaxEvents)
				{
					throw new DataModelLimitException(eDataModelItemType.Event, eExceptionSeverity.Error);
				}
			}

			ITalraBexRootCollection vRootCollection = RootCollectionFromType(xiType);

			ProjectDataObjectBase vReturnObj = null;

			if (vRootCollection != null)
			{
				vReturnObj = vRootCollection.CreateItem(xiGuid);
			}

            // The command is recorded even when no root collection exists and null is returned.
            if (xiStoreInScript)
            {
                ScriptCommand.AddCommandToList(new ScriptCommand(eScriptCommand.CreateObjectFromType,
                    new Pair(xiType, xiGuid)));
            }
            Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.CreateObjectFromType()");
			return vReturnObj;
		}

		/// <summary>
		/// Add an exisiting item to the project.
		/// </summary>
		/// <param name="xiObjectToAdd"></param>
		public void AddExistingItemToProject(ProjectDataObjectBase xiObjectToAdd)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.AddExistingItemToProject()");

			// try to add the item to the relevant root collection
			try
			{
				RootCollectionFromType(xiObjectToAdd.GetType()).Add(xiObjectToAdd);
			}
			catch (Exception vException)
			{
				// Data model exceptions keep their type. Anything else becomes a warning-level
				// DataModelException naming the type.
				if (vException is DataModelCorruptException || vException is DataModelException)
				{
					throw;
				}
				else
				{
					throw new DataModelException(eExceptionSeverity.Warning, 
						"Could not add existing item to Root Collection, type was " 
						+ xiObjectToAdd.GetType().ToString(), 
						vException);
				}
			}
			
			// We explicity ignore dupes, since this method will be called multiple times for connected objects.
			xiObjectToAdd.EnsureGuidInLookup(false);

			// Relationships are rebuilt only after the object is in its root collection and in the
			// guid lookup.
			xiObjectToAdd.RecreateRelationships();

			if (xiObjectToAdd is TimelineRow)
			{
				((TimelineRow)xiObjectToAdd).MoveRowToBottom();
			}

			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.AddExistingItemToProject()");
		}

		/// <summary>
		/// Returns the relevant RootCollection object for the type specified
		/// </summary>
		/// <param name="xiType">Type to return RootCollection for.</param>
		/// <returns>Object implementing ITalraBexRootCollection, or null if no CurrentProject exists</returns>
		public ITalraBexRootCollection RootCollectionFromType(Type xiType)
		{
			Trace.Write(eTraceLevel.Flow_Details, "Entry: Interface.RootCollectionFromType()");
			Trace.Write(eTraceLevel.Flow_Details, "Exit : Interface.RootCollectionFromType()");
			if (mCurrentProject != null)
			{
				return mCurrentProject.RootCollectionFromType(xiType);
			}

			return null;
		}

		#endregion

		#region update complete event

		/// <summary>
		/// Use this only for network calls, so the ensure guid, etc. are not done while the window is updating the object in the UI.
		/// </summary>
		public event UpdateCompleteEvent OnUpdateComplete;

		#region Delegates

		public delegate void UpdateCompleteEvent();

		/// <summary>
		/// Occurs when a background repagination is required.
		/// </summary>
		public event BackgroundRepaginateHandler OnBackgroundRepaginateRequired;

		public delegate void BackgroundRepaginateHandler();

		/// <summary>
		/// Fires delgates in the system which listen for back ground repagination to stater.
		/// </summary>
		public void FireBackgroundRepaginateRequired()
		{
			if (OnBackgroundRepaginateRequired != null)
			{
				OnBackgroundRepaginateRequired();
			}
		}

		#endregion
		public Boolean UpdatingFlag
		{
			get { return mUpdatingFlag; }
			set 
			{ 
				// This is true only on the true-to-false transition while no find/replace is
				// running.
				Boolean vCall = mUpdatingFlag && !value && !mFindReplaceFlag; // gets called when updating returns to false
				mUpdatingFlag = value;

				// now we are updating, queue call.
				if (vCall && OnUpdateComplete != null)
				{
					// OnUpdateComplete is one-shot: every subscriber is dropped after a single
					// call and must subscribe again for the next update.
					OnUpdateComplete();

					//stop multicasting calls to complete.
					OnUpdateComplete = null;
				}

				// run background pagination if there are any queued changes.
				if (mWorkDone)
				{
					// Pending work is cleared on every set, including setting the flag to true,
					// but repagination happens only on the completing transition.
					mWorkDone = false;
					
					if (vCall && OnBackgroundRepaginateRequired != null)
					{
						OnBackgroundRepaginateRequired();
					}
				}
			}
		}

		#endregion

		#region loading complete event 

		public Boolean LoadingProjectFlag
		{
			get { return mLoadingProjectFlag; }
			set { mLoadingProjectFlag = value; }
		}

		public event EventHandler LoadComplete;

		protected void OnLoadComplete(System.EventArgs e)
		{
			if (LoadComplete != null)
				LoadComplete(this, e);
		}
		
		#endregion

		#region find replace syncro

		protected Boolean mFindReplaceFlag = false;

		public Boolean FindReplaceFlag
		{
			get { return mFindReplaceFlag; }
			set
			{
				// This mirrors UpdatingFlag: it completes only when find/replace ends while no
				// update is running. Unlike there, repagination runs regardless of mWorkDone, and
				// mWorkDone is not cleared.
				Boolean vCall = mFindReplaceFlag && !value && !mUpdatingFlag; // gets called when updating returns to false
				mFindReplaceFlag = value;

				// now we are updating, queue call.
				if (vCall && OnUpdateComplete != null)
				{
					OnUpdateComplete();

					//stop multicasting calls to complete.
					OnUpdateComplete = null;
				}

				// run background pagination if there are any queued changes.
				if (vCall && OnBackgroundRepaginateRequired != null)
				{
					OnBackgroundRepaginateRequired();
				}
			}
		}

		#endregion

		#region Currently active view pagination rules

		public Boolean ActiveViewPaginationSuspended
		{
			get
			{
				Trace.Write(eTraceLevel.Debug, "Get the property ActiveViewPaginationSuspended");
				return mActiveViewPaginationSuspended;
			}
			set
			{
				Trace.Write(eTraceLevel.Flow_Results, "Set the property ActiveViewPaginationSuspended");
				mActiveViewPaginationSuspended = value;
			}
		}

		#endregion

		#endregion		
	}
}
