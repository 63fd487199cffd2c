/*
 * Converts between the application's Project model and the MSProject XML object graph, in both
 * directions. Export makes the Project current and writes one level-1 summary task per activity
 * group. Each is followed by level-2 tasks for a synthetic start, each event and a synthetic end.
 * It then emits the resources and assignments stored while contacts were written. Import
 * deserializes the XML, classifies each task by outline level, duration and the task after it, and
 * rebuilds groups, events, timeline rows, contacts and the calendar. UID and task ID counters,
 * stored resources and assignments, the current MSProject project and the baseline flag are
 * instance fields shared across methods.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using MSProject = TalraBex.DataFormatConverters.MSProject;
using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel;
using TalraBex.DataModel.Collections;
using TalraBex.DataModel.Collections.ReadOnly;
using TalraBex.DataModel.Objects;
using DataFormatConvertors;

namespace TalraBex.DataFormatConverters
{
    /// <summary>
	/// The MspConverter class is responsible for converting talraBex data to and from MS project file format
	/// </summary>
	public class MspConverter : BaseConverter
	{
        /// <summary>
        /// Configuration category and entry names read by ConfiguredEventThreshold and
        /// ConfiguredIgnoreThreshold.
        /// </summary>
        public const string RK_CATEGORY = "MspConverter";
        public const string RK_EVENT_THRESHOLD = "EventThreshold";
        public const string RK_IGNORE_THRESHOLD = "IgnoreThreshold";

        /// <summary>
        /// The MSProject graph being written or read; Import sets it so that
        /// GetResourcesAssignedToTask can look up the assignments and resources of the file being
        /// imported.
        /// </summary>
        MSProject.Project mCurrentMspProject;
        /// <summary>
        /// Set by the import Baseline methods as soon as any baseline date is read; Import passes
        /// its negation to InitialiseTimelineViewState.
        /// </summary>
        bool mAnyBaselinesSet = false;
        string mMspFilename;


        /// <summary>
        /// Suffixes appended to an activity group title to name the synthetic start and end tasks;
        /// a title "Build" gives "Build (Start)" and "Build (End)".
        /// </summary>
        string EndText = "(End)";
        string StartText = "(Start)";
        /// <summary>
        /// Used as the name of a resource or contact when none is given, and written as the task
        /// Contact of an event without a responsible contact.
        /// </summary>
        string UNKNOWN_CONTACT = "Not specified";
        string TITLE_KEY_MEETINGS_AND_MILESTONES = "Key Meetings and Milestones";
        string UNTITLED_TASK_NAME = "Untitled";

        /// <summary>
        /// Counters behind GetNextUID and GetNextTaskID; both start at 1 and nothing in this class
        /// resets them, so a second export on the same instance continues the numbering.
        /// </summary>
        int mNextUID = 1;
        int mNextTaskID = 1;

        /// <summary>
        /// Resources keyed by trimmed lower-case contact name, so "Ops " and "ops" share one
        /// resource; ExportResources copies the values out.
        /// </summary>
        Hashtable mStoredMspResources = new Hashtable();
        /// <summary>
        /// Assignments in creation order, filled by CreateMspAssignment and renumbered and emitted
        /// by ExportAssignments.
        /// </summary>
        ArrayList mStoredMspAssignments = new ArrayList();
        int mNextUDSO = 1;

        /// <summary>
        /// A value of -1 means not yet read; the threshold properties load and cache the configured
        /// value on first use.
        /// </summary>
        int mEventThreshold = -1;
        int mIgnoreThreshold = -1;


        /// <summary>
        /// Import classification of a task: ActivityGroup makes a new group, Event and
        /// EventMilestone both make an Event, and Ignore makes nothing.
        /// </summary>
        enum eMspTaskImportTranslation { ActivityGroup, Event, EventMilestone, Ignore };


		public MspConverter()
		{
		}
	
		
		/// <summary>
		/// Counts how an import would classify each task, using the same DetermineMspTaskImportType
		/// rule and next-task lookahead as SetupTasks. Ignored tasks are not counted, and the Event
		/// count is returned through xoActions. Unlike SetupTasks it has no separate first-task
		/// skip, but unnamed and root-like tasks are classified Ignore anyway.
		/// </summary>
		public void MspImportPreviews(MSProject.Project xiProject, out int xoActivityGroups, out int xoActions, out int xoMilestones)
		{
			int lActivityGroupCount = 0;
			int lEventCount = 0;
			int lMilestoneCount = 0;
			
			// Determine counts
			for( int i = 0; i < xiProject.Tasks.Length; i++ )
			{
				MSProject.ProjectTask task = xiProject.Tasks[i];
				MSProject.ProjectTask followingTask = null;
				// The last task has no follower, so the milestone test treats it as having no
				// children.
				if( i+1 < xiProject.Tasks.Length ) followingTask = xiProject.Tasks[i+1];

				switch( DetermineMspTaskImportType(task, followingTask) )
				{
					case eMspTaskImportTranslation.ActivityGroup: lActivityGroupCount++; break;
					case eMspTaskImportTranslation.Event: lEventCount++; break;
					case eMspTaskImportTranslation.EventMilestone: lMilestoneCount++; break;
				}
			}

			xoActions = lEventCount;
			xoMilestones = lMilestoneCount;
			xoActivityGroups = lActivityGroupCount;
		}


        /// <summary>
        /// Loads the saved project file, converts it with the object-level Export and writes the
        /// result as XML, returning that call's warnings.
        /// </summary>
        public override ConversionWarning[] Export( string xiPxpFilename, string xiMspFilename )
        {
            FileStream lPxpfile = new FileStream( xiPxpFilename, FileMode.Open );
            // LoadingProjectFlag is raised only for the duration of Project.Load.
            Interface.Instance.LoadingProjectFlag = true;
            Project project = DataModel.Objects.Project.Load(lPxpfile, new TalraBex.DataFormatConverters.BaseConverter.callback(this.FileLoadSuccessCallback ) );
            Interface.Instance.LoadingProjectFlag = false;
            lPxpfile.Close();

            ConversionWarning[] warnings;
            MSProject.Project mspProject = Export( project, out warnings );
			
            // Save the project file
            FileStream lMspfile = new FileStream( xiMspFilename, FileMode.Create );
            XmlSerializer lMSPserial = new XmlSerializer( typeof( MSProject.Project ) );
			
            // Do not use any namespace prefixes:
            XmlSerializerNamespaces _XmlSerializerNamespaces = new XmlSerializerNamespaces();
            _XmlSerializerNamespaces.Add("", "http://schemas.microsoft.com/project");            
            lMSPserial.Serialize( lMspfile, mspProject, _XmlSerializerNamespaces );
            lMspfile.Close();
            return warnings;
        }


        /// <summary>
        /// MspFilename is set before anything else because root-task detection and the title
        /// fallback both compare against the file name.
        /// </summary>
        public override ConversionWarning[] Import(string xiMspFilename, string xiPxpFilename)
        {
            this.MspFilename = xiMspFilename;

            MSProject.Project mspProject = this.RetrieveMspProject(xiMspFilename);

            ConversionWarning[] warnings;
            Project project = this.Import(mspProject, out warnings);

            FileStream lPxpfile = new FileStream(xiPxpFilename, FileMode.Create);
            project.Save(lPxpfile);
            lPxpfile.Close();

            return warnings;
        }


        /// <summary>
        /// Deserializes the XML file into the MSProject types. Both readers have a null
        /// XmlResolver, so external references are not fetched, and validation is switched off. The
        /// finally block closes the file whether or not deserialization throws; any exception still
        /// reaches the caller.
        /// </summary>
        public TalraBex.DataFormatConverters.MSProject.Project RetrieveMspProject(string xiMspFilename)
        {
            // Load the Mp file
            FileStream lMspfile = new FileStream(xiMspFilename, FileMode.Open);
            XmlTextReader lMspTextReader = new XmlTextReader(lMspfile);
            lMspTextReader.XmlResolver = null;
            XmlValidatingReader lMSPreader = new XmlValidatingReader(lMspTextReader);
            lMSPreader.ValidationType = ValidationType.None;
            lMSPreader.XmlResolver = null;
			
            XmlSerializer lMSPserial = new XmlSerializer(typeof(TalraBex.DataFormatConverters.MSProject.Project));
            TalraBex.DataFormatConverters.MSProject.Project mspProject = null;
			
            try
            {
                mspProject = (TalraBex.DataFormatConverters.MSProject.Project)lMSPserial.Deserialize(lMSPreader);
            }
            finally
            {
                lMspfile.Close();
            }
			
            return mspProject;
        }


		/// <summary>
		/// SetCurrentProject comes first because resource creation reads the current project's
		/// start and end dates for AvailableFrom and AvailableTo. Warnings are cleared before the
		/// data export so the returned array covers this run only, and resources and assignments
		/// are emitted after ExportProjectData from what the contact methods stored.
		/// </summary>
		public MSProject.Project Export( Project xiProject, out ConversionWarning[] xoWarnings )
		{
			Interface.Instance.SetCurrentProject( xiProject );

			MSProject.Project project = new MSProject.Project();
			mCurrentMspProject = project;

			ClearWarnings();

			ExportProjectData( xiProject, project );		
			
			ExportResources( project );
			ExportAssignments( project );

			xoWarnings = GetWarnings();
			return project;
		}


		/// <summary>
		/// The new project is made current before ImportProjectData because CreateOrRetrieveContact
		/// searches the current project's Contacts and adds to them. mCurrentMspProject is set so
		/// contact import can see the file's assignments. The title is decided last, so an empty
		/// title can fall back to the file's title or name.
		/// </summary>
		public Project Import( MSProject.Project xiMspProject, out ConversionWarning[] xoWarnings )
		{
			mCurrentMspProject = xiMspProject;

			Project project = new Project();
			Interface.Instance.SetCurrentProject( project );

			// Stored as a UTC file time taken at the moment of import.
			project.LastModifiedTime = System.DateTime.Now.ToFileTimeUtc();
			
			ClearWarnings();

			ImportProjectData( xiMspProject, project );		

			// By now the import Baseline methods have updated mAnyBaselinesSet, so the view state
			// knows whether any baseline was found.
			InitialiseTimelineViewState(project, !mAnyBaselinesSet);
			InitialiseViewStateSortOrderings( project );
			project.Status = eStatus.offtrack;

			project.Title = DetermineProjectTitle( xiMspProject, project );
			
			xoWarnings = GetWarnings();
			return project;
		}



        /// <summary>
        /// Post-increment, so the first call returns "1" and the next "2". One counter serves
        /// calendars, tasks, resources and assignments, so every UID drawn in one run is distinct.
        /// </summary>
        string GetNextUID()
        {
            return mNextUID++.ToString();
        }


        /// <summary>
        /// Summary and child tasks share this sequence in the order they are appended to the task
        /// list.
        /// </summary>
        string GetNextTaskID()
        {
            return mNextTaskID++.ToString();
        }


        /// <summary>
        /// Builds the file UID from the project's Guid: its 32 hex digits with the hyphens removed,
        /// cut to the first 16.
        /// </summary>
        public void MspUID( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
			xiMspProject.UID = xiProject.Guid.ToString().Replace("-", "").Substring( 0, 16 );
		}


		public void StartDate( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
			// Format "s" is the sortable pattern yyyy-MM-ddTHH:mm:ss used for every date string
			// written here; the matching Specified flag makes the serializer emit the field.
			xiMspProject.StartDate = xiProject.StartDate.ToString("s");			
			xiMspProject.StartDateSpecified = true;
		}


		public void EndDate( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
			xiMspProject.FinishDate = xiProject.EndDate.ToString("s");			
			xiMspProject.FinishDateSpecified = true;
		}


		/// <summary>
		/// Maps Sunday through Saturday to Item0 through Item6 in order; the import overload
		/// reverses this mapping, and any other value throws.
		/// </summary>
		public void FirstDayInWorkingWeek( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
			switch (xiProject.FirstDayInWorkingWeek)
			{
				case DayOfWeek.Sunday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item0; break;
				
				case DayOfWeek.Monday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item1; break;
				
				case DayOfWeek.Tuesday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item2; break;
				
				case DayOfWeek.Wednesday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item3; break;
				
				case DayOfWeek.Thursday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item4; break;
				
				case DayOfWeek.Friday : 
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item5; break;
				
				case DayOfWeek.Saturday :
                    xiMspProject.WeekStartDay = TalraBex.DataFormatConverters.MSProject.ProjectWeekStartDay.Item6; break;
				
				default : throw new ArgumentException( "Unrecognised project week start day." );
			}
			xiMspProject.WeekStartDaySpecified = true;
		}


		/// <summary>
		/// Builds the flat task list. Activity groups are bucketed by timeline row sort order, with
		/// every event-row group under int.MinValue, and each bucket is ordered by start date. Each
		/// group becomes a level-1 summary task followed by level-2 tasks for its start, its events
		/// and its end. Events outside the group's dates or on non-working days only set flags, so
		/// each warning is recorded at most once.
		/// </summary>
		public void SetupTasks( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
            bool lRegisteredOutsideBoundsWarning = false;
            bool lRegisteredWeekendWarning = false;
            
			ArrayList lNewTasks = new ArrayList();
			
			Dictionary<int, List<ActivityGroup>> activityGroupDictionary = new Dictionary<int, List<ActivityGroup>>();
			activityGroupDictionary.Add(int.MinValue, new List<ActivityGroup>() );
            foreach (ActivityGroup lActivitityGroup in xiProject.ActivityGroups)
            {
                if (lActivitityGroup.TimelineRow.Type == eTimelineRowType.EventRow)
                {
                    activityGroupDictionary[int.MinValue].Add(lActivitityGroup);
                    continue;
                }
                if (activityGroupDictionary.ContainsKey(lActivitityGroup.TimelineRow.SortOrder))
                {
                    activityGroupDictionary[lActivitityGroup.TimelineRow.SortOrder].Add(lActivitityGroup);
                    continue;
                }
                activityGroupDictionary.Add(lActivitityGroup.TimelineRow.SortOrder, new List<ActivityGroup>() { lActivitityGroup });
            }

            // Sorting the int keys puts int.MinValue first, so event-row groups are written before
            // all other rows.
            ArrayList lLogicalOrder = new ArrayList(activityGroupDictionary.Keys);
            lLogicalOrder.Sort();

            foreach (int lKey in lLogicalOrder)
            {
                // List.Sort is not stable, so groups with equal start dates can come out in either
                // order; events below use StableSort instead.
                activityGroupDictionary[lKey].Sort(delegate(ActivityGroup x, ActivityGroup y)
                {
                    return x.StartDate.CompareTo(y.StartDate);
                });
                
                foreach (ActivityGroup lActivitityGroup in activityGroupDictionary[lKey])
			    {
				    MSProject.ProjectTask lProjectTaskAG = new MSProject.ProjectTask();
				
				    ExportProjectData( lActivitityGroup, lProjectTaskAG );
				    // ID and Type are set after ExportProjectData, so they replace whatever that
				    // call assigned to those fields.
				    lProjectTaskAG.ID = GetNextTaskID();
				    lProjectTaskAG.Type = MSProject.ProjectTaskType.Item0;
				    lProjectTaskAG.TypeSpecified = true;

				    // The start and finish times are set to have an 8 hour duration (idea is that all day events look more reasonable)
				    lProjectTaskAG.Start = lActivitityGroup.StartDate.AddHours( 8 ).ToString("s");
				    // Example: a StartDate at 00:00 gives a Start of 08:00, and an EndDate at
				    // 23:59:59 gives 16:59:59 plus one second, a Finish of 17:00 that day,
				    // matching the 08:00 to 17:00 calendar day.
				    lProjectTaskAG.Finish = lActivitityGroup.EndDate.AddHours( -7 ).AddSeconds(1).ToString("s");

				    lProjectTaskAG.FixedCostAccrual = MSProject.ProjectTaskFixedCostAccrual.Item2;
				    lProjectTaskAG.FixedCostAccrualSpecified = true;

				    // WBS equals the task ID, and child tasks also take IDs, so top-level WBS
				    // numbers skip. A first group with two events uses IDs 1 to 5 (WBS 1 and 1.1
				    // to 1.4), and the next group gets ID and WBS 6.
				    lProjectTaskAG.WBS = lProjectTaskAG.ID;
				    lProjectTaskAG.OutlineNumber = lProjectTaskAG.WBS;
				    lProjectTaskAG.OutlineLevel = "1";
				
				    lNewTasks.Add( lProjectTaskAG );
                    // The synthetic start task always takes sub number 1, so dated events start at
                    // 2 and the end task takes the number after the last event.
                    this.AddEventToTasksArray(lProjectTaskAG, GetStartEvent(lActivitityGroup), 1, lNewTasks);

				    int lEventSubId = 2;

				    // A null or empty event collection yields only the start and end child tasks.
				    if (lActivitityGroup.Events != null && ((ICollection)lActivitityGroup.Events).Count > 0)
                    {
                        //If the activity group has events, we get a sorted list of them
                        foreach (Event lEvent in StableSort.Sort(
                        (ICollection)lActivitityGroup.Events,
                        new TalraBex.DataModel.Comparers.GenericPropertyComparer(typeof(TalraBex.DataModel.Objects.Event),
                        new PropertyInfo[] { typeof(TalraBex.DataModel.Objects.Event).GetProperty("DueDate") }, true)))
                        {
                            //Check to see if the event lies outside the bounds of the activity group
                            if (lEvent.DueDate < lActivitityGroup.StartDate ||
                                lEvent.DueDate > lActivitityGroup.EndDate)
                            {
                                lRegisteredOutsideBoundsWarning = true;
                            }

                            AddEventToTasksArray(lProjectTaskAG, lEvent, lEventSubId, lNewTasks);
                            lEventSubId++;

                            // The flag is passed through and returned, so once on it stays on for
                            // the rest of the loop.
                            lRegisteredWeekendWarning = CheckForWeekends(xiProject, lEvent.DueDate.DayOfWeek, lRegisteredWeekendWarning);
                        }
                    }

				    AddEventToTasksArray( lProjectTaskAG, GetEndEvent( lActivitityGroup ), lEventSubId,  lNewTasks );
			    }
            }
			
			// Tasks were appended summary first, then children, so the array order is the outline
			// order of the written file.
			xiMspProject.Tasks = (MSProject.ProjectTask[])lNewTasks.ToArray(typeof(MSProject.ProjectTask));

            //Issue conversion warnings at the end of the method, outside of loops, etc
            if (lRegisteredOutsideBoundsWarning) RecordWarning(new ConversionWarning(ConversionWarning.eWarningType.EventOutsideBoundsOfActivityGroup));
            if (lRegisteredWeekendWarning) RecordWarning(new ConversionWarning(ConversionWarning.eWarningType.EventFellOverAWeekend));
		}

        /// <summary>
        /// Returns true if the incoming flag is already true or if the project does not work on
        /// that day; a Saturday due date with WorkSaturdays false turns the flag on.
        /// </summary>
        private bool CheckForWeekends(Project xiProject, DayOfWeek xiDayofWeek, bool xiFoundATaskOnAWeekend)
        {
            switch (xiDayofWeek)
            {
                case DayOfWeek.Monday: if (!xiProject.WorkMondays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Tuesday: if (!xiProject.WorkTuesdays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Wednesday: if (!xiProject.WorkWednesdays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Thursday: if (!xiProject.WorkThursdays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Friday: if (!xiProject.WorkFridays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Saturday: if (!xiProject.WorkSaturdays) xiFoundATaskOnAWeekend = true; break;
                case DayOfWeek.Sunday: if (!xiProject.WorkSundays) xiFoundATaskOnAWeekend = true; break;
            }

            return xiFoundATaskOnAWeekend;
        }


        public void SetupResources( Project xiProject, MSProject.Project xiMspProject, string xiMspField ){}


		public void SetupAssignments( Project xiProject, MSProject.Project xiMspProject, string xiMspField ){}
    
        
        /// <summary>
        /// Writes a single base calendar named Working Week, takes its UID from the shared counter
        /// and points the project's CalendarUID at it. Monday to Saturday map to day types Item2 to
        /// Item7 and Sunday to Item1, the mapping the import SetupCalendar reads back.
        /// </summary>
        public void SetupCalendar( Project xiProject, MSProject.Project xiMspProject, string xiMspField )
		{
			xiMspProject.Calendars = new TalraBex.DataFormatConverters.MSProject.ProjectCalendar[ 1 ];
			xiMspProject.Calendars[ 0 ] = new TalraBex.DataFormatConverters.MSProject.ProjectCalendar();
			xiMspProject.Calendars[ 0 ].IsBaseCalendar = "1";
			xiMspProject.Calendars[ 0 ].IsBaseCalendarSpecified = true;
			xiMspProject.Calendars[ 0 ].BaseCalendarUID = "-1";
			xiMspProject.Calendars[ 0 ].Name = "Working Week";
			xiMspProject.Calendars[ 0 ].UID = GetNextUID();
			
			xiMspProject.CalendarUID = xiMspProject.Calendars[ 0 ].UID;

			ArrayList lWeekDays = new ArrayList();
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item2, xiProject.WorkMondays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item3, xiProject.WorkTuesdays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item4, xiProject.WorkWednesdays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item5, xiProject.WorkThursdays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item6, xiProject.WorkFridays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item7, xiProject.WorkSaturdays));
            lWeekDays.Add(GenerateWorkingDay(DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item1, xiProject.WorkSundays));

            xiMspProject.Calendars[0].WeekDays = (MSProject.ProjectCalendarWeekDay[])lWeekDays.ToArray(typeof(MSProject.ProjectCalendarWeekDay));
		}

		
        /// <summary>
        /// Each exported task draws a fresh UID; MspTaskContact also fills an empty UID, because
        /// assignments copy the task UID when they are created.
        /// </summary>
        public void MspUID( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspField )
        {
            xiTask.UID = GetNextUID();
        }


		public void MspUID( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspField )
		{
			xiTask.UID = GetNextUID();
		}


		public void MspName( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspField )
		{
			// Carriage returns and line feeds are removed so the name stays on one line;
			// "Phase\r\nOne" becomes "PhaseOne" with no space inserted.
			xiTask.Name = xiGroup.Title.Replace("\r", "").Replace("\n", "");
		}
		

		public void MspName( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspField )
		{
			// Uses the event's description text, with line breaks stripped the same way as group
			// names.
			xiTask.Name = xiEvent.DescriptionText.Replace("\r", "").Replace("\n", "");	

           
		}

		
		public void MspTaskType( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			xiTask.Type = MSProject.ProjectTaskType.Item1;	// MS Project Task type = fixed units
			xiTask.TypeSpecified = true;
		}


		public void MspTaskType( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			xiTask.Type = MSProject.ProjectTaskType.Item1;	// MS Project Task type = fixed units
			xiTask.TypeSpecified = true;
		}

		
		public void EffortDriven( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			// Both overloads write "0" with the Specified flag set, so the field is always
			// serialized.
			xiTask.EffortDriven = "0";
			xiTask.EffortDrivenSpecified = true;
		}


		public void EffortDriven( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			xiTask.EffortDriven = "0";
			xiTask.EffortDrivenSpecified = true;
		}
		
		
		/// <summary>
		/// Completion above zero is written as it is, with RemainingWork as its complement; 40
		/// gives "40" and "60". Zero or negative values write "0" and "100".
		/// </summary>
		public void PercentComplete( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			if( xiGroup.Completion > 0 )
			{
				xiTask.PercentComplete = xiGroup.Completion.ToString();
				xiTask.RemainingWork = (100-xiGroup.Completion).ToString();
			}
			else
			{
				xiTask.PercentComplete = "0";
				xiTask.RemainingWork = "100";
			}
		}


		/// <summary>
		/// Events carry no percentage, so completion comes from the status through
		/// GetCompleteForStatus, either 100 or 0, with RemainingWork as the complement.
		/// </summary>
		public void PercentComplete( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			int lComplete = GetCompleteForStatus(xiEvent.Status);
			
			xiTask.PercentComplete = lComplete.ToString();
			xiTask.RemainingWork = (100-lComplete).ToString();
		}


		/// <summary>
		/// Only complete, done and closed count as finished (100); every other status, blocked
		/// included, maps to 0.
		/// </summary>
		int GetCompleteForStatus(eStatus xiStatus)
		{
			switch( xiStatus )
			{
				case eStatus.complete:
				case eStatus.done:
				case eStatus.closed:
					return 100;
				case eStatus.blocked:
				default:
					return 0;
			}
		}

		
		/// <summary>
		/// A baseline is written only when the baseline start is neither DateTime.MinValue nor in
		/// year 1900, both treated as unset here. Start and finish get the same +8 hour and -7 hour
		/// +1 second shifts as the task dates.
		/// </summary>
		public void Baseline( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			if (xiGroup.BaselineStartDate != DateTime.MinValue)
			{
				DateTime lTmp = xiGroup.BaselineStartDate;
				if (lTmp.Year != 1900)
				{
					xiTask.Baseline = new DataFormatConverters.MSProject.ProjectTaskBaseline[ 1 ];
					xiTask.Baseline[ 0 ] = new DataFormatConverters.MSProject.ProjectTaskBaseline();

					xiTask.Baseline[ 0 ].Start = xiGroup.BaselineStartDate.AddHours( 8 ).ToString("s");
					xiTask.Baseline[ 0 ].StartSpecified = true;

					xiTask.Baseline[ 0 ].Finish = xiGroup.BaselineEndDate.AddHours( -7 ).AddSeconds(1).ToString("s");

					xiTask.Baseline[ 0 ].FinishSpecified = true;

					xiTask.Baseline[ 0 ].Number = "0";
				}
			}
		}
		
		
		/// <summary>
		/// An event has one baseline due date, so baseline start and finish are both that date at
		/// 08:00, a zero-length baseline.
		/// </summary>
		public void Baseline( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			if (xiEvent.BaselineDueDate != DateTime.MinValue)
			{
				DateTime lTmp = xiEvent.BaselineDueDate;
				if (lTmp.Year != 1900)
				{
					xiTask.Baseline = new DataFormatConverters.MSProject.ProjectTaskBaseline[ 1 ];
					xiTask.Baseline[ 0 ] = new DataFormatConverters.MSProject.ProjectTaskBaseline();

					xiTask.Baseline[ 0 ].Start = xiEvent.BaselineDueDate.AddHours( 8 ).ToString("s");
					xiTask.Baseline[ 0 ].StartSpecified = true;
					xiTask.Baseline[ 0 ].Finish = xiEvent.BaselineDueDate.AddHours( 8 ).ToString("s");
					xiTask.Baseline[ 0 ].FinishSpecified = true;
					xiTask.Baseline[ 0 ].Number = "0";
				}
			}
		}
		

		/// <summary>
		/// Makes one resource and assignment for the responsible contact and one for each
		/// associated contact, then writes the responsible name to Contact. The UID is filled first
		/// if empty because CreateMspAssignment copies xiTask.UID. A person listed twice yields two
		/// assignments to one shared resource.
		/// </summary>
		public void MspTaskContact( ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			// The contact information is derived from assigning resources to tasks...
			if (xiTask.UID == null) xiTask.UID = GetNextUID();
			TalraBex.DataFormatConverters.MSProject.ProjectResource lResource;

            lResource = CreateOrRetrieveMspResource(xiGroup.ResponsibleContact);
			CreateMspAssignment( lResource, xiTask );

            //Handle all of the contact stuff
            if (xiGroup.AssociatedContacts != null)
            {
                foreach (Contact lInvolvedContact in xiGroup.AssociatedContacts)
                {
                    lResource = CreateOrRetrieveMspResource(lInvolvedContact);
                    CreateMspAssignment(lResource, xiTask);
                }
            }
			
			xiTask.Contact = xiGroup.ResponsibleContact.Name;
		}
		
		
		/// <summary>
		/// The comma-separated Involved names become resources and assignments only while the event
		/// is unfinished, that is while its status maps below 100. "Ops, QA" gives resources named
		/// Ops and QA after trimming. Without a responsible contact no assignment is made for it,
		/// and UNKNOWN_CONTACT is written as the Contact.
		/// </summary>
		public void MspTaskContact( Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField )
		{
			// The contact information is derived from assigning resources to tasks...
			if (xiTask.UID == null) xiTask.UID = GetNextUID();
			TalraBex.DataFormatConverters.MSProject.ProjectResource lResource;

            if (xiEvent.ResponsibleContact != null)
            {
                lResource = CreateOrRetrieveMspResource(xiEvent.ResponsibleContact);
                CreateMspAssignment(lResource, xiTask);
            }
			
			if( xiEvent.Involved != null && GetCompleteForStatus(xiEvent.Status) != 100 ) 
			{
				string[] lInvolved = xiEvent.Involved.Split(',');

				foreach( string name in lInvolved )
				{
					lResource = CreateOrRetrieveMspResource(name.Trim());
					CreateMspAssignment( lResource, xiTask );
				}
			}

            if (xiEvent.ResponsibleContact != null)
            {
                xiTask.Contact = xiEvent.ResponsibleContact.Name;
            }
            else
            {
                xiTask.Contact = UNKNOWN_CONTACT;
            }
        }


        /// <summary>
        /// Group notes include every bullet, while event notes leave out the
        /// ActionInitialDescription bullet, whose text already became the task name.
        /// </summary>
        public void BulletsToNotes(ActivityGroup xiGroup, MSProject.ProjectTask xiTask, string xiMspTaskField)
        {
            xiTask.Notes = ConcatenateBullets(xiGroup.Bullets);
        }


        public void BulletsToNotes(Event xiEvent, MSProject.ProjectTask xiTask, string xiMspTaskField)
        {
            xiTask.Notes = ConcatenateBullets(xiEvent.Bullets, false);
        }


        string ConcatenateBullets( BulletCollection xiCollection )
		{
			return ConcatenateBullets( xiCollection, true );
		}


		/// <summary>
		/// Trims each bullet, adds a full stop if it lacks one and ends it with a newline; "Call
		/// team" and "Done." give "Call team.\nDone.\n". An empty collection returns an empty
		/// string.
		/// </summary>
		string ConcatenateBullets( BulletCollection xiCollection, bool xiIncludeDescriptionBullet )
		{
			string lConcatenated = string.Empty;
			
			foreach( Bullet bullet in xiCollection )
			{
				if( xiIncludeDescriptionBullet || bullet.Type != eBulletType.ActionInitialDescription )
				{
					lConcatenated += bullet.Text.Trim();
					if( lConcatenated.Length > 0 )
					{
						if( lConcatenated.EndsWith(".") == false ) lConcatenated += ".";
						lConcatenated += "\n";
					}
				}
			}
			
			return lConcatenated;
		}



		/// <summary>
		/// Builds a transient event dated at the group's start, named after the group with the
		/// start suffix and carrying the group's baseline start; it is only passed to
		/// AddEventToTasksArray and is not added to any collection here.
		/// </summary>
		Event GetStartEvent( ActivityGroup lAG )
		{
			Event lEvent = new Event(Guid.NewGuid());

			lEvent.DueDate = lAG.StartDate;

			Bullet lDescription = new Bullet(Guid.NewGuid());
			lDescription.Type = eBulletType.ActionInitialDescription;
			lDescription.Text = lAG.Title + " " + StartText;

			lEvent.Description = lDescription;

			lEvent.BaselineDueDate = lAG.BaselineStartDate;

			return lEvent;
		}


		/// <summary>
		/// Mirrors GetStartEvent using the group's end date, the end suffix and the baseline end
		/// date.
		/// </summary>
		Event GetEndEvent( ActivityGroup lAG )
		{
			Event lEvent = new Event(System.Guid.NewGuid());

			lEvent.DueDate = lAG.EndDate;

			Bullet lDescription = new Bullet(Guid.NewGuid());
			lDescription.Type = eBulletType.ActionInitialDescription;
			lDescription.Text = lAG.Title + " " + EndText;

			lEvent.Description = lDescription;
			
			lEvent.BaselineDueDate = lAG.BaselineEndDate;
			
			return lEvent;
		}


		/// <summary>
		/// Exports one event as a level-2 child of lAGTask whose WBS is the parent's WBS, a dot and
		/// lSubTaskId, for example "1.3". Normal events span 08:00 to 17:00 on the due date. Every
		/// other event type becomes a milestone with start and finish both at 08:00 and a
		/// constraint date equal to that start.
		/// </summary>
		void AddEventToTasksArray( MSProject.ProjectTask lAGTask, Event lEvent, int lSubTaskId, ArrayList lNewTasks )
		{
			MSProject.ProjectTask lNewTask = new MSProject.ProjectTask();
				
			ExportProjectData( lEvent, lNewTask );
			lNewTask.ID = GetNextTaskID();
			
			lNewTask.FixedCostAccrual = MSProject.ProjectTaskFixedCostAccrual.Item2;
			lNewTask.FixedCostAccrualSpecified = true;
		
			lNewTask.WBS = lAGTask.WBS + "." + lSubTaskId.ToString();
			lNewTask.OutlineNumber = lNewTask.WBS;
			lNewTask.OutlineLevel = "2";
			
			lNewTask.Milestone = lEvent.EventType == eEventType.event_normal ? "0" : "1";
			lNewTask.MilestoneSpecified = true;
			
			if( lEvent.EventType == eEventType.event_normal )
			{
				lNewTask.Start = lEvent.DueDate.AddHours( 8 ).ToString("s");
				lNewTask.Finish = lEvent.DueDate.AddHours( 17 ).ToString("s");
				lNewTask.FinishSpecified = lNewTask.StartSpecified = true;
				
				lNewTask.Type = MSProject.ProjectTaskType.Item0;
				// PT8H0M0S is an ISO 8601 duration of eight hours: 08:00 to 17:00 minus the
				// one-hour break in the calendar's working times.
				lNewTask.Duration = "PT8H0M0S";
				lNewTask.DurationFormat = MSProject.ProjectTaskDurationFormat.Item53;
				lNewTask.DurationFormatSpecified = true;
				lNewTask.CalendarUID = "-1";
			}
			else
			{
				lNewTask.Start = lEvent.DueDate.AddHours( 8 ).ToString("s");
				lNewTask.Finish = lNewTask.Start;
				lNewTask.FinishSpecified = lNewTask.StartSpecified = true;
				
				lNewTask.ConstraintType = MSProject.ProjectTaskConstraintType.Item2;
				lNewTask.ConstraintTypeSpecified = true;
				lNewTask.ConstraintDate = lNewTask.Start;
				lNewTask.ConstraintDateSpecified = true;
			}
			lNewTasks.Add( lNewTask );
		}		


		/// <summary>
		/// Looks the contact up by trimmed lower-case name and reuses the stored resource if one
		/// exists, refreshing its name, notes, email, group, dates and initials from this contact;
		/// otherwise the new resource is stored. A UID is drawn before the lookup, and a reused
		/// resource keeps its stored UID.
		/// </summary>
		MSProject.ProjectResource CreateOrRetrieveMspResource( Contact xiContact )
		{
			MSProject.ProjectResource lResource = new MSProject.ProjectResource();
			lResource.UID = GetNextUID();
			bool lNewResource = true;
			
			if( mStoredMspResources.Contains( xiContact.Name.Trim().ToLower() ) )
			{
				lNewResource = false;
				lResource = (MSProject.ProjectResource)mStoredMspResources[xiContact.Name.Trim().ToLower()];
			}
			
			lResource.Name = xiContact.Name;
			
			// Notes are written as labelled lines that CreateOrRetrieveContact(ProjectResource)
			// parses back on import; the address and comment blocks are set off by blank lines
			// around their headers.
			lResource.Notes = string.Empty;
			if( xiContact.MobilePhone != null ) lResource.Notes += "Mobile: " + xiContact.MobilePhone + "\n";
			if( xiContact.HomePhone != null ) lResource.Notes += "Home: " + xiContact.HomePhone + "\n";
			if( xiContact.OfficePhone != null ) lResource.Notes += "Office: " + xiContact.OfficePhone + "\n";
			if( xiContact.OfficeFax != null ) lResource.Notes += "Fax: " + xiContact.OfficeFax + "\n";

			if( xiContact.Role != null ) lResource.Notes += "Role: " + xiContact.Role + "\n";
			if( xiContact.JobTitle != null ) lResource.Notes += "Job Title: " + xiContact.JobTitle + "\n";
			if( xiContact.Company != null ) lResource.Notes += "Company: " + xiContact.Company + "\n";
			if( xiContact.PostalAddress != null ) lResource.Notes += "\nAddress:\n\n" + xiContact.PostalAddress + "\n";
			if( xiContact.Comment != null ) lResource.Notes += "\nComments:\n\n" + xiContact.Comment + "\n";
			
			lResource.EmailAddress = xiContact.EmailAddress;
			
			lResource.Group = xiContact.Department;
			
			// The dates come from the current project, so SetCurrentProject must have run before
			// any resource is created.
			lResource.AvailableFrom = Interface.Instance.CurrentProject.StartDate;
			lResource.AvailableTo = Interface.Instance.CurrentProject.EndDate;

			// Initials are the upper-cased first letter of each space-separated word, skipping the
			// empty words left by repeated spaces: "project office" gives "PO". A single word
			// gives one letter, and a blank name leaves Initials unset.
			if( xiContact.Name.IndexOf(' ') > -1 )
			{
				string[] words = xiContact.Name.Split(' ');
					string newInitials = string.Empty;

				foreach( string word in words )
				{
					if (word.Length > 0)
						newInitials += (word.Trim().Substring(0, 1).ToUpper());
				}

				lResource.Initials = newInitials;
			}
			else
			{
				if( xiContact.Name.Trim().Length > 0 )
					lResource.Initials = xiContact.Name.Trim().Substring(0, 1).ToUpper();
			}
			
			if( lNewResource )
				mStoredMspResources.Add( xiContact.Name.Trim().ToLower(), lResource );
			
			return lResource;
		}

        /// <summary>
        /// A null or blank name maps to UNKNOWN_CONTACT. An existing resource under the same
        /// trimmed lower-case key is returned unchanged; otherwise a new one with dates, initials
        /// and the given name is stored.
        /// </summary>
        MSProject.ProjectResource CreateOrRetrieveMspResource(string xiContactName)
        {
            if (xiContactName == null || xiContactName.Trim().Length == 0) xiContactName = UNKNOWN_CONTACT;

            if (mStoredMspResources.Contains(xiContactName.Trim().ToLower()))
            {
                return (MSProject.ProjectResource)mStoredMspResources[xiContactName.Trim().ToLower()];
            }

            MSProject.ProjectResource lResource = new MSProject.ProjectResource();
            lResource.UID = GetNextUID();

            lResource.AvailableFrom = Interface.Instance.CurrentProject.StartDate;
            lResource.AvailableTo = Interface.Instance.CurrentProject.EndDate;
			
            if (xiContactName.IndexOf(' ') > -1)
            {
                string[] words = xiContactName.Split(' ');
                string newInitials = string.Empty;

                foreach (string word in words)
                {
                    if (word.Length > 0)
                        newInitials += (word.Trim().Substring(0, 1).ToUpper());
                }

                lResource.Initials = newInitials;
            }
            else
            {
            lResource.Initials = xiContactName.Trim().Substring(0, 1).ToUpper();
            }

            lResource.Name = xiContactName;
            mStoredMspResources.Add(xiContactName.Trim().ToLower(), lResource);
            return lResource;
        }


		/// <summary>
		/// The UID drawn here is provisional, since ExportAssignments renumbers every assignment.
		/// TaskUID is copied now, so the task must already have its UID.
		/// </summary>
		MSProject.ProjectAssignment CreateMspAssignment( MSProject.ProjectResource xiResource, MSProject.ProjectTask xiTask )
		{		
			MSProject.ProjectAssignment lAssignment = new MSProject.ProjectAssignment();
			lAssignment.UID = GetNextUID();
			lAssignment.ResourceUID = xiResource.UID;
			lAssignment.TaskUID = xiTask.UID;
			
			mStoredMspAssignments.Add( lAssignment );
			return lAssignment;
		}


		/// <summary>
		/// Copies the stored resources into an array and sorts it with Array.Sort's default element
		/// comparison before assigning it to the project.
		/// </summary>
		void ExportResources( MSProject.Project xiProject )
		{
			MSProject.ProjectResource[] lResources = new MSProject.ProjectResource[mStoredMspResources.Count];
			mStoredMspResources.Values.CopyTo( lResources, 0 );
			Array.Sort( lResources );

			xiProject.Resources = lResources;
		}


		/// <summary>
		/// Renumbers all assignments after every task, calendar and resource UID has been drawn, so
		/// assignment UIDs form one block at the end; if the last UID drawn was 40, three
		/// assignments become 41, 42 and 43.
		/// </summary>
		void ExportAssignments( MSProject.Project xiProject )
		{
			foreach( MSProject.ProjectAssignment assignment in mStoredMspAssignments )
			{
				assignment.UID = GetNextUID();
			}

			xiProject.Assignments = (MSProject.ProjectAssignment[])mStoredMspAssignments.ToArray(typeof(MSProject.ProjectAssignment));
		}
		

		/// <summary>
		/// DayWorking is 1 or 0 for each day, and only working days get working times.
		/// </summary>
		MSProject.ProjectCalendarWeekDay GenerateWorkingDay( MSProject.ProjectCalendarWeekDayDayType xiMspDayType, bool xiWorkThisDay )
		{
			MSProject.ProjectCalendarWeekDay lWeekDay = new DataFormatConverters.MSProject.ProjectCalendarWeekDay();
            lWeekDay.DayType = xiMspDayType;
			lWeekDay.DayWorking = xiWorkThisDay ? 1 : 0;
			lWeekDay.DayWorkingSpecified = true;

			if( xiWorkThisDay )
				lWeekDay.WorkingTimes = GenerateBasicWorkingDayTimes();

			return lWeekDay;
		}
		

		/// <summary>
		/// Two periods, 08:00 to 12:00 and 13:00 to 17:00, eight hours in all, the same window used
		/// by the exported task dates.
		/// </summary>
		MSProject.ProjectCalendarWeekDayWorkingTimes GenerateBasicWorkingDayTimes()
		{
			MSProject.ProjectCalendarWeekDayWorkingTimes lTimes = new DataFormatConverters.MSProject.ProjectCalendarWeekDayWorkingTimes();
			lTimes.Items = new DataFormatConverters.MSProject.ProjectCalendarWeekDayWorkingTimesWorkingTime[2];
			lTimes.Items[ 0 ] = new DataFormatConverters.MSProject.ProjectCalendarWeekDayWorkingTimesWorkingTime();
			lTimes.Items[ 0 ].FromTime = "08:00:00";
			lTimes.Items[ 0 ].ToTime = "12:00:00";
			lTimes.Items[ 0 ].FromTimeSpecified = true;
			lTimes.Items[ 0 ].ToTimeSpecified = true;
			lTimes.Items[ 1 ] = new DataFormatConverters.MSProject.ProjectCalendarWeekDayWorkingTimesWorkingTime();
			lTimes.Items[ 1 ].FromTime = "13:00:00";
			lTimes.Items[ 1 ].ToTime = "17:00:00";
			lTimes.Items[ 1 ].FromTimeSpecified = true;
			lTimes.Items[ 1 ].ToTimeSpecified = true;
			
			return lTimes;
		}
		
	
		int GetNextUDSO()
		{
			return mNextUDSO++;
		}
		

		#region  Specific import stragety implementations

		public void MspUID( MSProject.Project xiMspProject, Project xiProject, string xiMspField )
		{
		}


		/// <summary>
		/// Takes the earliest of every task start and the project start, then truncates it to
		/// midnight and steps back to Monday. A task starting on a Wednesday at 14:30, before the
		/// project start, gives that week's Monday at 00:00. DateTime.Parse throws on a missing
		/// start.
		/// </summary>
		public void StartDate( MSProject.Project xiMspProject, Project xiProject, string xiMspField )
		{
			DateTime earliest = DateTime.MaxValue;
			DateTime dateTocompare;
			foreach (MSProject.ProjectTask t in xiMspProject.Tasks)
			{
				dateTocompare = DateTime.Parse(t.Start);
				if (dateTocompare < earliest) earliest = dateTocompare;
			}

			DateTime projectStart = DateTime.Parse( xiMspProject.StartDate );

			// If first day in week is not set, then the project might start a little late..
			// Take any early events and use them as a start date too...
			earliest = earliest < projectStart ? earliest : projectStart;

			// Also, have to turn it back - start on a Monday if possible... 
			// Otherwise the plan row gets confused about week starting times.
			earliest = TakeBackToMidnightOnMonday(earliest);
			xiProject.StartDate = earliest;				
		}


		/// <summary>
		/// Truncates the finish to midnight and steps forward to Sunday 00:00, so a Thursday finish
		/// becomes the following Sunday at 00:00 and the time on the finish day is dropped.
		/// </summary>
		public void EndDate( MSProject.Project xiMspProject, Project xiProject, string xiMspField )
		{
			DateTime projectEnd = DateTime.Parse( xiMspProject.FinishDate);

			// Take it forward - end on a Sunday if possible... 
			// Otherwise the plan row gets confused about week starting times.
			projectEnd = TakeForwardToMidnightOnSunday(projectEnd);

			xiProject.EndDate = projectEnd;			

		}


		/// <summary>
		/// Reverses the export mapping; a value outside Item0 to Item6 leaves FirstDayInWorkingWeek
		/// as it was instead of throwing.
		/// </summary>
		public void FirstDayInWorkingWeek( MSProject.Project xiMspProject, Project xiProject, string xiMspField )
		{
			switch( xiMspProject.WeekStartDay ) 
			{
				case MSProject.ProjectWeekStartDay.Item0:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Sunday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item1:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Monday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item2:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Tuesday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item3:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Wednesday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item4:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Thursday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item5:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Friday;
                    break;
				
				case MSProject.ProjectWeekStartDay.Item6:
                    xiProject.FirstDayInWorkingWeek = DayOfWeek.Saturday; 
                    break;
			}
		}


		/// <summary>
		/// Creates the key meetings and milestones group on a new event row, then walks the tasks
		/// in file order. Each ActivityGroup task opens a new group with its own row and sub group,
		/// which receives the following events until the next group opens. Events and milestones at
		/// activity-group outline level go to the key meetings group instead. At the end the
		/// timeline is padded to at least seven rows.
		/// </summary>
		public void SetupTasks( MSProject.Project xiMspProject, Project xiProject, string xiMspField )
		{
            /*
             * Create a key meetings and milestones activity group with a timeline in the event row
             */
            ActivityGroup keyMeetingsAndMilestones = new ActivityGroup(Guid.NewGuid());
            keyMeetingsAndMilestones.Type = eActivityGroupType.@event;
            TimelineRow eventRow = new TimelineRow(Guid.NewGuid());
            eventRow.Type = eTimelineRowType.EventRow;
            xiProject.TimelineRows.Add(eventRow);
            keyMeetingsAndMilestones.TimelineRow = eventRow;
            keyMeetingsAndMilestones.Title = TITLE_KEY_MEETINGS_AND_MILESTONES;
            keyMeetingsAndMilestones.SubActivityGroups.Add(new SubActivityGroup(Guid.NewGuid()));
            // Added before any task is read, so this group comes before every imported group and
            // each import has exactly one event row from here.
            xiProject.ActivityGroups.Add(keyMeetingsAndMilestones);


            /*
             * Count of the events placed in the event row
             */            
            int eventsInEventRow = 0;
            /*
             * Count of the events placed in the current sub activity group
             */
            int eventsInAG04 = 0;


            InitialiseOtherViewStates(xiProject, !mAnyBaselinesSet);


            /*
             * Start with the event row's sub activity group as the current one,
             * until the first activity group is found.
             */
            SubActivityGroup currentSubActivityGroup = keyMeetingsAndMilestones.SubActivityGroups[0];


            /*
             * Import from MS Project
             */
			for( int i = 0; i < xiMspProject.Tasks.Length; i++ )
			{
				MSProject.ProjectTask task = xiMspProject.Tasks[i];
				MSProject.ProjectTask followingTask = null;
                // The next task is looked ahead so the milestone test can tell a childless task
                // from a summary.
                if (i + 1 < xiMspProject.Tasks.Length) followingTask = xiMspProject.Tasks[i + 1];

                //If first task is unnamed or looks like the project summary task, then skip
				if (i == 0 && (task.Name == null || TaskResemblesMspRootTask(task) == true)) continue;


                //Determine whether this task corresponds to anything in our file model
                eMspTaskImportTranslation importJudgement = DetermineMspTaskImportType(task, followingTask);

				if( importJudgement == eMspTaskImportTranslation.ActivityGroup )
				{
					ActivityGroup newActivityGroup = new ActivityGroup(Guid.NewGuid());
					TimelineRow newTimelineRow = new TimelineRow(Guid.NewGuid());
					xiProject.TimelineRows.Add(newTimelineRow);
                    newTimelineRow.Type = eTimelineRowType.AGRow;
					newActivityGroup.TimelineRow = newTimelineRow;
					
					SubActivityGroup newSubActivityGroup = new SubActivityGroup(Guid.NewGuid());
					newActivityGroup.SubActivityGroups.Add(newSubActivityGroup);
					
					// From here on, events at deeper outline levels attach to this group's sub
					// group; before the first group they attach to the key meetings sub group.
					currentSubActivityGroup = newSubActivityGroup; 
					eventsInAG04 = 0;

                    this.ImportProjectData(task, newActivityGroup);

					xiProject.ActivityGroups.Add( newActivityGroup );
				}
			
				if( importJudgement == eMspTaskImportTranslation.Event || importJudgement == eMspTaskImportTranslation.EventMilestone )
				{
					Event lEvent = new Event(Guid.NewGuid());
					Bullet lDescription = new Bullet(Guid.NewGuid());
					lDescription.Type = eBulletType.ActionInitialDescription;

					lEvent.Description = lDescription;

					ImportProjectData( task, lEvent );
					
					// The due date is the task's Finish; DateTime.Parse throws if it is missing or
					// malformed.
					lEvent.DueDate = DateTime.Parse( task.Finish );

					if( DetermineTaskToBeMilestone( task, followingTask ) )
					{
						lEvent.EventType = eEventType.event_milestone;
					}
					else
					{
						lEvent.EventType = eEventType.event_normal;
					}

					int eventCount;
					// Determine where the event must go...
					if( DetermineTaskToBeActivityGroup( task ) )
                    {
                        keyMeetingsAndMilestones.SubActivityGroups[0].Events.Add(lEvent);
                        // Post-increment makes the saved positions zero-based per container: the
                        // first event placed there gets 0, the next 1, and a new group restarts at
                        // 0.
                        eventCount = eventsInEventRow++;
                    }
					else
					{
                        currentSubActivityGroup.Events.Add(lEvent);
                        eventCount = eventsInAG04++;
					}

					// Both saved orderings take the same position, so the detail view and the
					// action list start in import order.
					lEvent.ActivityGroupDetailSavedUDSO = eventCount;
					lEvent.ActionListSavedUDSO = eventCount;

					// More checking...

					if( DetermineTaskToBeActivityGroup( task ) )
					{
						CheckSavedEventsUDSOsEqualCurrentEventsUDSOs( keyMeetingsAndMilestones.SubActivityGroups[0].Events );
					}
					else
					{
						CheckSavedEventsUDSOsEqualCurrentEventsUDSOs( currentSubActivityGroup.Events );
					}
				}
			}

			CheckSavedEventsUDSOsEqualCurrentEventsUDSOs( xiProject.Events );


			//ensure the timeline has 7 rows
			int DefaultNumberofEvents = 7;
			// Example: the key meetings row plus three group rows make four, so three empty group
			// rows are appended and each moved to the bottom.
			if (xiProject.TimelineRows.Count < DefaultNumberofEvents)
			{
                //If there are fewer than the required number of rows, create them

				for (int count = DefaultNumberofEvents - xiProject.TimelineRows.Count; count > 0; count--)
				{
					TimelineRow newTimelineRow = new TimelineRow(Guid.NewGuid());
                    newTimelineRow.Type = eTimelineRowType.AGRow;
					xiProject.TimelineRows.Add(newTimelineRow);
					newTimelineRow.MoveRowToBottom();
				}
			}
		}


		private void CheckSavedEventsUDSOsEqualCurrentEventsUDSOs( IEventCollectionRO xiEC )
		{
		}


		public void SetupResources( MSProject.Project xiMspProject, Project xiProject, string xiMspField)
		{}


		public void SetupAssignments( MSProject.Project xiMspProject, Project xiProject, string xiMspField)
		{}
		
		
		/// <summary>
		/// Reads only the first calendar's week days. Day type Item2 to Item7 is Monday to Saturday
		/// and Item1 is Sunday, mirroring export. A DayWorking of -1 or less gives false, anything
		/// else goes through UtilityHelper.SafeBoolParse, and days that are not listed keep their
		/// current setting.
		/// </summary>
		public void SetupCalendar( MSProject.Project xiMspProject, Project xiProject, string xiMspField)
		{
			foreach( MSProject.ProjectCalendarWeekDay day in xiMspProject.Calendars[ 0 ].WeekDays )
			{
				switch( day.DayType )
				{
                    case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item2 : xiProject.WorkMondays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

                        
					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item3 : xiProject.WorkTuesdays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item4 : xiProject.WorkWednesdays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item5 : xiProject.WorkThursdays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item6 : xiProject.WorkFridays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item7 : xiProject.WorkSaturdays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;

					case TalraBex.DataFormatConverters.MSProject.ProjectCalendarWeekDayDayType.Item1 : xiProject.WorkSundays = day.DayWorking > -1 ? UtilityHelper.SafeBoolParse(day.DayWorking) : false; break;
				}
			}
		}
		

		public void MspUID( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspField )
        {
        }


		public void MspUID( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspField )
        {
        }


		public void MspName( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspField )
		{
			xiGroup.Title = xiTask.Name;
		}
		

		public void MspName( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspField )
		{
			xiEvent.DescriptionText = xiTask.Name;
		}

		
		public void MspTaskType( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField )
		{}


		public void MspTaskType( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField )
		{}

		
		public void EffortDriven( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField )
		{}


		public void EffortDriven( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField )
		{}
		
		
		/// <summary>
		/// A missing percentage counts as 0, while non-numeric text makes int.Parse throw. Then 0
		/// maps to offtrack, 100 to complete and any other value, 35 for example, to ongoing.
		/// </summary>
		public void PercentComplete( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField )
        {
            if (xiTask.PercentComplete != null)
            {
                xiGroup.Completion = int.Parse(xiTask.PercentComplete);
            }
            else
            {
                xiGroup.Completion = 0;
            }

            switch (xiGroup.Completion)
            {
                case 0: xiGroup.Status = eStatus.offtrack; break;
                case 100: xiGroup.Status = eStatus.complete; break;
                default: xiGroup.Status = eStatus.ongoing; break;
            }
        }


		/// <summary>
		/// Same mapping as for groups, but events store only the resulting status, not the
		/// percentage.
		/// </summary>
		public void PercentComplete( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField )
		{
			if (xiTask.PercentComplete != null)
			{
				switch( int.Parse( xiTask.PercentComplete ) ) 
				{
					case 0 : xiEvent.Status = eStatus.offtrack; break;
					case 100 : xiEvent.Status = eStatus.complete; break;
					default : xiEvent.Status = eStatus.ongoing; break;
				}
			}
			else xiEvent.Status = eStatus.offtrack;
		}

		
		/// <summary>
		/// Start and finish are read independently, so a baseline with only a Finish sets just
		/// BaselineEndDate; either one sets mAnyBaselinesSet.
		/// </summary>
		public void Baseline( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField )
		{
			if( xiTask.Baseline != null && xiTask.Baseline.Length > 0 )
			{
				if( xiTask.Baseline[0].Start != null ) 
				{
					mAnyBaselinesSet = true;
					xiGroup.BaselineStartDate = DateTime.Parse( xiTask.Baseline[ 0 ].Start );
				}

				if( xiTask.Baseline[0].Finish != null )
				{
					mAnyBaselinesSet = true;
					xiGroup.BaselineEndDate = DateTime.Parse( xiTask.Baseline[ 0 ].Finish );
				}
			}
		}
		

		/// <summary>
		/// Events keep only the baseline Finish, as their baseline due date, matching export, where
		/// an event's baseline start and finish are equal.
		/// </summary>
		public void Baseline( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField )
		{
			if( xiTask.Baseline != null && xiTask.Baseline.Length > 0 )
			{
				if( xiTask.Baseline[0].Finish != null )
				{
					mAnyBaselinesSet = true;
					xiEvent.BaselineDueDate = DateTime.Parse( xiTask.Baseline[ 0 ].Finish );
				}
			}
		}

		
		/// <summary>
		/// Assigned resources become associated contacts when the group has an AssociatedContacts
		/// collection. The responsible contact comes from the task's Contact field, else the first
		/// assigned resource, else UNKNOWN_CONTACT, and the group is added once to that contact's
		/// responsible groups. The responsible contact is then removed from the associated list, so
		/// it appears in one role only.
		/// </summary>
		public void MspTaskContact( MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField )
		{
			MSProject.ProjectResource[] lResources = GetResourcesAssignedToTask( xiTask );

			Contact lContact;

			foreach( MSProject.ProjectResource resource in lResources )
			{
                if (xiGroup.AssociatedContacts != null)
                {
                    lContact = CreateOrRetrieveContact(resource);
                    if (!xiGroup.AssociatedContacts.Contains(lContact))
                    {
                        xiGroup.AssociatedContacts.Add(lContact);
                    }
                }
			}
			
			if( xiTask.Contact != null && xiTask.Contact.Length > 0 )
			{
				lContact = CreateOrRetrieveContact(xiTask.Contact);
				xiGroup.ResponsibleContact = lContact;

				if( lContact.ResponsibleActivityGroups.Contains( xiGroup ) == false )
				{
					lContact.ResponsibleActivityGroups.Add( xiGroup );
				}
			}
			else if( lResources.Length > 0 )
			{
				lContact = CreateOrRetrieveContact(lResources[ 0 ]);
				xiGroup.ResponsibleContact = lContact;

                if (lContact.ResponsibleActivityGroups.Contains(xiGroup) == false)
                {
                    lContact.ResponsibleActivityGroups.Add(xiGroup);
                }
			}
			else
			{
				// Casting null selects the name overload, which substitutes UNKNOWN_CONTACT.
				lContact = CreateOrRetrieveContact((string)null);
				xiGroup.ResponsibleContact = lContact;

                if (lContact.ResponsibleActivityGroups.Contains(xiGroup) == false)
                {
                    lContact.ResponsibleActivityGroups.Add(xiGroup);
                }
			}
			
            if (xiGroup.AssociatedContacts != null)
            {
                if (xiGroup.AssociatedContacts.Contains(lContact))
                {
                    xiGroup.AssociatedContacts.Remove(lContact);
                }
            }
		}


		/// <summary>
		/// Picks the responsible contact with the same fallback order as the group overload and
		/// adds the event's sub activity group to that contact's responsible groups. Involved
		/// becomes a comma-space list of assigned resource names, without exact-name repeats and
		/// without the responsible person, compared trimmed and case-insensitively; resources Ops
		/// and QA with responsible "ops" give "QA".
		/// </summary>
		public void MspTaskContact( MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField )
		{
			MSProject.ProjectResource[] lResources = GetResourcesAssignedToTask( xiTask );
			
			Contact lContact;
			
			if( xiTask.Contact != null && xiTask.Contact.Trim().Length > 0 )
			{
				lContact = CreateOrRetrieveContact(xiTask.Contact);
				xiEvent.ResponsibleContact = lContact;
			}
			else if( lResources.Length > 0 )
			{
				lContact = CreateOrRetrieveContact(lResources[ 0 ]);
				xiEvent.ResponsibleContact = lContact;
			}
			else
			{
				lContact = CreateOrRetrieveContact((string)null);
				xiEvent.ResponsibleContact = lContact;
			}

			if (lContact.ResponsibleActivityGroups.Contains(xiEvent.SubActivityGroup) == false)
			{
				lContact.ResponsibleActivityGroups.Add(xiEvent.SubActivityGroup);
			}

			// Get all those Assigned resources and add them to the list of 'Involved' people for this event
			// Make sure there are no repeats in the list and not to include the responsible person...
			ArrayList lInvolvedArray = new ArrayList();
			string lRepPersonName = "";
			if (xiEvent.ResponsibleContact != null)
				lRepPersonName = xiEvent.ResponsibleContact.Name.ToLower().Trim();

			foreach( MSProject.ProjectResource resource in lResources )
			{
				if (!lInvolvedArray.Contains(resource.Name))
				{
					if (lRepPersonName != "")
					{
						if ( resource.Name.ToLower().Trim() != lRepPersonName)
							lInvolvedArray.Add(resource.Name);
					} 
					else 
						lInvolvedArray.Add(resource.Name);
				
					// Each distinct resource name, including the excluded responsible one, is
					// turned into a project contact by this call.
					CreateOrRetrieveContact( resource );
				}
			}

			string[] lInvolved = (string[])lInvolvedArray.ToArray(typeof(string));
			
			xiEvent.Involved = string.Join(", ", lInvolved );
		}


        /// <summary>
        /// Appends the notes as one Normal bullet after any bullets the group already has.
        /// </summary>
        public void BulletsToNotes(MSProject.ProjectTask xiTask, ActivityGroup xiGroup, string xiMspTaskField)
        {
            xiGroup.Bullets.AddRange( CreateBulletCollectionFromNotes( xiTask.Notes ));  
        }


        public void BulletsToNotes(MSProject.ProjectTask xiTask, Event xiEvent, string xiMspTaskField)
        {
            xiEvent.Bullets.AddRange(CreateBulletCollectionFromNotes(xiTask.Notes));
        }





        /// <summary>
        /// Prefers a non-blank title already on the project, then the file's Title, then the file
        /// name without extension, then a fixed text.
        /// </summary>
        string DetermineProjectTitle( MSProject.Project xiImport, Project xiProject )
		{
			if( xiProject.Title != null && xiProject.Title.Trim().Length > 0 )
				return xiProject.Title;
			else if( xiImport.Title != null && xiImport.Title.Trim().Length > 0 )
				return xiImport.Title;
			else if (MspFilename != null )
				return Path.GetFileNameWithoutExtension(MspFilename);
			else
				return "Imported MS Project data";
		}


		/// <summary>
		/// Only outline level 0 can be the root summary task, and only when its name matches the
		/// file name; int.Parse throws if the level is missing.
		/// </summary>
		bool TaskResemblesMspRootTask( MSProject.ProjectTask xiTask )
		{
			if( int.Parse( xiTask.OutlineLevel ) == 0 )
			{
				if( StringResemblesMspFilename( xiTask.Name ) ) return true;
			}
			
			return false;
		}


		/// <summary>
		/// Without a file name, a null or empty name counts as a match. Otherwise both sides keep
		/// only letters and digits and are compared case-insensitively: a file Plan_v2.xml gives
		/// "Planv2", matching a task named "Plan v2".
		/// </summary>
		bool StringResemblesMspFilename( string xiName )
		{
			if( MspFilename == null ) return xiName == null || xiName.Length == 0;

			string filenameOnly = RemoveNonText(Path.GetFileNameWithoutExtension( MspFilename ));
			string testName = RemoveNonText(xiName);

			if( testName.Trim().ToLower() == filenameOnly.Trim().ToLower() ) return true;

			return false;
		}


		string RemoveNonText(string xiString)
		{
			string curStr = "";
			foreach( char c in xiString )
			{
				if( char.IsLetter( c ) || char.IsNumber( c ) )
				{
					curStr += c;
				}
			}

			return(curStr);
		}


		BulletCollection CreateBulletCollectionFromNotes( string xiNotes )
		{
			BulletCollection lBullets = new BulletCollection();

			Bullet lB = new Bullet(Guid.NewGuid());
			lB.Type = eBulletType.Normal;
			// All notes become a single Normal bullet; no notes give an empty one.
			lB.Text = xiNotes ?? string.Empty;
			lBullets.Add( lB );

			return lBullets;
		}

		
		/// <summary>
		/// Null maps to UNKNOWN_CONTACT. Returns the first current-project contact whose trimmed
		/// lower-case name matches. Otherwise it creates a contact whose Project is the current
		/// project; unlike the resource overload, this method does not add it to Contacts.
		/// </summary>
		Contact CreateOrRetrieveContact( string xiContactName )
        {
            if (xiContactName == null) return CreateOrRetrieveContact(UNKNOWN_CONTACT);
            
            foreach (Contact contact in Interface.Instance.CurrentProject.Contacts)
			{
				if( contact.Name.Trim().ToLower() == xiContactName.Trim().ToLower() ) return contact;
			}
			
			Contact lContact = new Contact(Guid.NewGuid());
			lContact.Name = xiContactName;
			lContact.Project = Interface.Instance.CurrentProject;

			return lContact;
		}


		/// <summary>
		/// Matches on trimmed, case-insensitive name, and if several contacts match, the last one
		/// wins. Matched or new, the contact's name, email, department and comment are overwritten
		/// from the resource, and phones, role and the other fields come from any labelled lines in
		/// the notes. Only a new contact is added to the current project's Contacts.
		/// </summary>
		Contact CreateOrRetrieveContact( MSProject.ProjectResource xiResource )
		{
            if (xiResource == null) return CreateOrRetrieveContact(UNKNOWN_CONTACT);

			bool lNewContact = true;
            Contact lContact = new Contact(Guid.NewGuid());

			foreach( Contact contact in Interface.Instance.CurrentProject.Contacts )
			{
				if( contact.Name.Trim().ToLower() == xiResource.Name.Trim().ToLower() )
				{
					lNewContact = false;
					lContact = contact;
				}
			}
			
			lContact.Name = xiResource.Name;
			lContact.EmailAddress = xiResource.EmailAddress;
			lContact.Department = xiResource.Group;
			
			if( xiResource.Notes != null )
			{
				// Parses the notes that CreateOrRetrieveMspResource writes, line by line: labelled
				// lines fill their field, and any other non-empty line is appended to Comment.
				string[] lines = xiResource.Notes.Split('\n');
				lContact.Comment = string.Empty;
				int finishedAt;

				for( int i = 0; i < lines.Length; i++ )
				{
					string line = lines[ i ].Trim();

					bool lConsumed = false;
					if( line.StartsWith("Mobile:") ) { lContact.MobilePhone = RetrieveStringField( line ); lConsumed = true; }
					if( line.StartsWith("Home:") ) { lContact.HomePhone = RetrieveStringField( line ); lConsumed = true; }
					if( line.StartsWith("Office:") ) { lContact.OfficePhone = RetrieveStringField( line ); lConsumed = true; }
					if( line.StartsWith("Fax:") ) { lContact.OfficeFax = RetrieveStringField( line ); lConsumed = true; }

					if( line.StartsWith("Role:") ) { lContact.Role = RetrieveStringField( line ); lConsumed = true; }
					if( line.StartsWith("Job Title:") ) { lContact.JobTitle = RetrieveStringField( line ); lConsumed = true; }
					if( line.StartsWith("Company:") ) { lContact.Company = RetrieveStringField( line ); lConsumed = true; }

					finishedAt = i;

					// For a block header the helper reports the line after the ones it read, and
					// setting i one lower lets the loop increment land on it. Example: with
					// Address: at index 2, a blank line at 3 and the address at 4, finishedAt is 5
					// and index 5 is read next.
					if( line.StartsWith("Address:") ) { lContact.PostalAddress = RetrieveStringFields( i + 1, ':', lines, out finishedAt );  lConsumed = true; }

					if( line.StartsWith("Comments:") ) { lContact.Comment += RetrieveStringFields( i + 1, ':', lines, out finishedAt );  lConsumed = true; }

					if( lConsumed == false && line.Length > 0 ) lContact.Comment += line + "\n";
					
					if( finishedAt > i ) i = finishedAt - 1;
				}
			} 
			else
			{
				lContact.Comment = string.Empty;
			}
			
			if( lNewContact )
				((Project)Interface.Instance.CurrentProject).Contacts.Add( lContact );

			return lContact;
		}


		/// <summary>
		/// Returns the trimmed text after the first colon, or an empty string when nothing follows:
		/// "Role: Lead" gives "Lead" and "Fax:" gives "".
		/// </summary>
		string RetrieveStringField( string xiFieldLine )
		{
			int colonIndex = xiFieldLine.IndexOf(':');
			if( xiFieldLine.Length <= colonIndex + 1 )
				return string.Empty;
			else
				return xiFieldLine.Substring( colonIndex + 1 ).Trim();
		}
		

		/// <summary>
		/// Blank lines before the first text line are skipped. If a line containing the delimiter
		/// comes first, nothing is collected and xoFinishedAt is that line's index, so the caller
		/// reads it next.
		/// </summary>
		string RetrieveStringFields( int xiStartLine, char xiDelimiter, string[] lFieldLines, out int xoFinishedAt )
		{
			bool finished = false;
			string lResult = string.Empty;
			xoFinishedAt = xiStartLine;
			
			for( int i = xiStartLine; i < lFieldLines.Length; i++ )
			{	
				string line = lFieldLines[ i ].Trim();
				// Any line with the delimiter ends the block; callers start on the line after the
				// header.
				if( line.IndexOf( xiDelimiter ) > -1 ) finished = true;
				if( finished == false && line.Length > 0 )
					lResult += line + "\n";

				// The block also ends after its first non-empty line, so at most one line is
				// collected; the line after it is reported, so the caller does not read it again.
				if( finished == false && lResult.Length > 0 && line.Length > 0 ) { xoFinishedAt = i + 1; break; }
				
				if( finished )
				{
					xoFinishedAt = i;				
					break;
				}
			}

			return lResult;
		}


		/// <summary>
		/// Rules in order: blank names, tasks flagged IsNull and the root summary task are ignored.
		/// With the default thresholds (event 1, ignore 2), level 2 gives Event or EventMilestone,
		/// levels 0 and 1 give ActivityGroup or EventMilestone, and deeper or negative levels are
		/// ignored. The milestone test uses the following task to tell childless tasks from
		/// summaries.
		/// </summary>
		eMspTaskImportTranslation DetermineMspTaskImportType( MSProject.ProjectTask xiTask, MSProject.ProjectTask xiFollowingTask  )
		{
			if( xiTask.Name == null || xiTask.Name.Trim().Length == 0 ) return eMspTaskImportTranslation.Ignore;

			if( (xiTask.IsNullSpecified && xiTask.IsNull) || TaskResemblesMspRootTask( xiTask ) ) return eMspTaskImportTranslation.Ignore;
			
			if( DetermineTaskToBeEvent( xiTask ) ) 
			{
				if( DetermineTaskToBeMilestone( xiTask, xiFollowingTask ) )
					return eMspTaskImportTranslation.EventMilestone;
				else
					return eMspTaskImportTranslation.Event;
			}
			else if( DetermineTaskToBeActivityGroup( xiTask ) ) 
			{
				if( DetermineTaskToBeMilestone( xiTask, xiFollowingTask ) )
					return eMspTaskImportTranslation.EventMilestone;
				else
					return eMspTaskImportTranslation.ActivityGroup;
			}
			
			return eMspTaskImportTranslation.Ignore;
		}


        /*
         * Determine if a task is in fact a milestone
         */
		public bool DetermineTaskToBeMilestone( MSProject.ProjectTask xiTask, MSProject.ProjectTask xiFollowingTask )
        {
            //Test whether this task has no duration
			bool LCritOne = DateTime.Parse( xiTask.Start ) == DateTime.Parse( xiTask.Finish );

            //Is the following task a child (if it doesn't have an index, its not)
			bool lCritTwo = true;
            
            // The follower counts as a child only if it would itself be imported and sits at a
            // deeper outline level; passing null as its follower stops the recursion after one
            // step. A level-1 task with equal Start and Finish, followed by a named level-2 task,
            // is a summary rather than a milestone.
            if (xiFollowingTask != null &&
                this.DetermineMspTaskImportType(xiFollowingTask, null) != eMspTaskImportTranslation.Ignore &&
                decimal.Parse(xiFollowingTask.OutlineLevel) > decimal.Parse(xiTask.OutlineLevel))
            {
				lCritTwo = false; 
			}
			
			// A milestone needs both zero duration and no child.
			if( LCritOne ) return lCritTwo;
			return false;
		}


        /*
         * Determine if a task is within the event threshold
         */
        public bool DetermineTaskToBeActivityGroup(MSProject.ProjectTask xiTask)
        {
			string xiTaskOutlineLevel = xiTask.OutlineLevel;
			
			int taskIndex = int.Parse( xiTaskOutlineLevel );

			// Outline levels from 0 up to the event threshold (1 by default) count as
			// activity-group level.
			if( taskIndex >= 0 && taskIndex <= ConfiguredEventThreshold )
				return true;
			else
				return false;
        }


        public bool DetermineTaskToBeEvent(MSProject.ProjectTask xiTask)
        {
            string xiTaskOutlineLevel = xiTask.OutlineLevel;
            
            int taskIndex = int.Parse(xiTaskOutlineLevel);

            // Levels above the event threshold and up to the ignore threshold (2 by default) are
            // events; with the defaults that is level 2 alone.
            if (taskIndex <= ConfiguredIgnoreThreshold)
            {
                if (taskIndex > ConfiguredEventThreshold) return true;
            }

			return false;
        }


		/// <summary>
		/// Collects the resource of every assignment whose TaskUID matches, in assignment order and
		/// without duplicates, searching mCurrentMspProject as set by Import.
		/// </summary>
		MSProject.ProjectResource[] GetResourcesAssignedToTask( MSProject.ProjectTask xiTask )
		{
			ArrayList lResources = new ArrayList();

			foreach( MSProject.ProjectAssignment assignment in mCurrentMspProject.Assignments )
			{
				if( assignment.TaskUID == xiTask.UID )
				{
					foreach( MSProject.ProjectResource resource in mCurrentMspProject.Resources )
					{
						if( assignment.ResourceUID == resource.UID )
						{
							if( !lResources.Contains( resource ) ) 
								lResources.Add( resource );
						}
					}
				}
			}
			
			return (MSProject.ProjectResource[])lResources.ToArray( typeof( MSProject.ProjectResource ) );
		}


		/// <summary>
		/// Drops the time of day, then steps back to Monday: Wednesday 14:30 becomes Monday 00:00
		/// of that week, a Sunday goes back six days, and a Monday stays where it is.
		/// </summary>
		DateTime TakeBackToMidnightOnMonday( DateTime xiDateTime )
		{
			DateTime lD = new DateTime( xiDateTime.Year, xiDateTime.Month, xiDateTime.Day );

			switch( lD.DayOfWeek )
			{
				case DayOfWeek.Tuesday : lD = lD.AddDays(-1); break;
				case DayOfWeek.Wednesday : lD = lD.AddDays(-2); break;
				case DayOfWeek.Thursday : lD = lD.AddDays(-3); break;
				case DayOfWeek.Friday : lD = lD.AddDays(-4); break;
				case DayOfWeek.Saturday : lD = lD.AddDays(-5); break;
				case DayOfWeek.Sunday : lD = lD.AddDays(-6); break;
				
				default : break;
			}

			return lD;
		}


		/// <summary>
		/// Drops the time of day, then steps forward to Sunday: Monday adds six days, Saturday adds
		/// one, and a Sunday stays at its own midnight.
		/// </summary>
		DateTime TakeForwardToMidnightOnSunday( DateTime xiDateTime )
		{
			DateTime lD = new DateTime( xiDateTime.Year, xiDateTime.Month, xiDateTime.Day);

			switch( lD.DayOfWeek )
			{
				case DayOfWeek.Monday : lD = lD.AddDays(6); break;
				case DayOfWeek.Tuesday : lD = lD.AddDays(5); break;
				case DayOfWeek.Wednesday : lD = lD.AddDays(4); break;
				case DayOfWeek.Thursday : lD = lD.AddDays(3); break;
				case DayOfWeek.Friday : lD = lD.AddDays(2); break;
				case DayOfWeek.Saturday : lD = lD.AddDays(1); break;
				case DayOfWeek.Sunday : break;
				
				default : break;
			}

			return lD;
		}


		#endregion
	
        /// <summary>
        /// Read from configuration on first use and cached, with 1 as the default passed to
        /// ReadInt.
        /// </summary>
        int ConfiguredEventThreshold
        {
            get
            {
                if (mEventThreshold == -1)
                {
                    mEventThreshold = Config.Instance.ReadInt(RK_EVENT_THRESHOLD, RK_CATEGORY, 1);
                }
                return mEventThreshold;
            }
        }


        /// <summary>
        /// Read from configuration on first use and cached, with 2 as the default passed to
        /// ReadInt.
        /// </summary>
        int ConfiguredIgnoreThreshold
        {
            get
            {
                if (mIgnoreThreshold == -1)
                {
                    mIgnoreThreshold = Config.Instance.ReadInt(RK_IGNORE_THRESHOLD, RK_CATEGORY, 2);
                }
                return mIgnoreThreshold;
            }
        }


        /// <summary>
        /// Set by the file-level Import; if it is null, the root-task test matches only blank names
        /// and the title fallback skips the file name.
        /// </summary>
        public string MspFilename
        {
            get { return mMspFilename; }
            set { mMspFilename = value; }
        }
	}
}
