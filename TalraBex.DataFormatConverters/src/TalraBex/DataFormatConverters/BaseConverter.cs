/*
 * Base for converters between the program's Project model and another file format; subclasses
 * override Export and Import and use the protected helpers. One group of helpers builds default
 * timeline, activity group and action list view states for an imported project. The other moves
 * data by reflection: TransferProjectData reads ConversionAttribute marks from the destination
 * object on export and from the source on import. It then either copies paired members through
 * CopyField and AmendValue, which convert dates and bools to and from strings, or calls a
 * converter method on the subclass by name. Warnings from those methods build up in mWarnings
 * until ClearWarnings replaces the list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml.Schema;
using TalraBex.Common;
using TalraBex.DataModel.UIState;
using TalraBex.DataModel;
using TalraBex.DataModel.Objects;
using System.Globalization;
using DataFormatConvertors;

namespace TalraBex.DataFormatConverters
{
	public class BaseConverter
	{
		public delegate void callback();

		/// <summary>
		/// Accumulates warnings across every ExportProjectData and ImportProjectData call and
		/// RecordWarning(s) call; only ClearWarnings empties it.
		/// </summary>
		private ArrayList mWarnings = new ArrayList();
		
		public BaseConverter()
		{
		}

		/// <summary>
		/// Subclasses override this and the Import method to return the warnings gathered during
		/// the run; the base versions only throw.
		/// </summary>
		public virtual ConversionWarning[] Export(string xiPxpFilename, string xiMspFilename)
		{
			throw new NotImplementedException("Please call Export on a child class of BaseConverter.");
		}

		public virtual ConversionWarning[] Import(string xiMspFilename, string xiPxpFilename)
		{
			throw new NotImplementedException("Please call Import on a child class of BaseConverter.");
		}
		
		/// <summary>
		/// Builds a new timeline view state for xiProject and attaches it only at the end, after
		/// dates, formats and page header settings are in place.
		/// </summary>
		protected void InitialiseTimelineViewState(Project xiProject, bool xiShowReviewModeDatesBox)
		{
			TimelineViewState viewState = new TimelineViewState(Guid.NewGuid(), eViewType.Timeline, "Imported Project View");
			viewState.InitialiseEmptyControlStates();
			TimelineControlState controlState = (TimelineControlState)viewState.GetControlState(eControlType.Timeline);

			controlState.StartDate = xiProject.StartDate;
			controlState.EndDate = xiProject.EndDate;
			controlState.ShowReviewModeDatesBox = xiShowReviewModeDatesBox;
			// Moves StartDate to the working-week first day within its Sunday-based week, read
			// from Interface.Instance.CurrentProject rather than xiProject; e.g. with that day
			// casting to 1 and a start on Wednesday (3), it adds -2 days, but a start on Sunday
			// (0) adds +1, which lands after the project start.
			controlState.StartDate = controlState.StartDate.AddDays((int)Interface.Instance.CurrentProject.FirstDayInWorkingWeek - (int)controlState.StartDate.DayOfWeek);
			// Steps back whole weeks so the shown range never begins after the project start; in
			// the Sunday case above it moves one week back.
			while(controlState.StartDate > xiProject.StartDate)
			{
				controlState.StartDate = controlState.StartDate.AddDays(-7);
			}
			// Same alignment for the end, after which whole weeks are added until the end is on or
			// after the project end, so the timeline covers whole working weeks.
			controlState.EndDate = controlState.EndDate.AddDays((int)Interface.Instance.CurrentProject.FirstDayInWorkingWeek - (int)controlState.EndDate.DayOfWeek);
			while(controlState.EndDate < xiProject.EndDate)
			{
				controlState.EndDate = controlState.EndDate.AddDays(7);
			}
			controlState.EventWidthRatio = 0.08f;
			controlState.ShowProjectProcess = eShowProjectProcess.ShowSeperateBar;
			controlState.ShowProjectMeetings = false;
			controlState.ShowProjectMilestones = true;
			controlState.MaximumMilestoneRows = 5;
			controlState.MaximumMeetingRows = 0;
			// Keeps at least one first-page row per activity group without lowering a larger
			// existing value.
			controlState.ActivityGroupRowsOnFirstPage = Math.Max(xiProject.ActivityGroups.Count, controlState.ActivityGroupRowsOnFirstPage);
			
			TalraBex.Common.DateFormat.ResetCaches(CultureInfo.CurrentCulture.LCID);
			
			controlState.TimescaleDayDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.GridColumnHeader);
			controlState.TimescaleDayDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.GridColumnHeader);
			controlState.TimescaleWeekDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.Chart);
			controlState.TimescaleWeekDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.Chart);
			controlState.TimescaleMonthDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartUnits);
			controlState.TimescaleMonthDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartUnits);
			controlState.TimescaleQuarterDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartGroupUnits);
			controlState.TimescaleQuarterDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartGroupUnits);
			controlState.TimescaleYearDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartGroupGroupUnits);
			controlState.TimescaleYearDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartGroupGroupUnits);

			// 1033 is the en-US LCID; only that culture gets month-first week labels (MM/dd),
			// every other culture gets dd/MM, and the other four formats are the same in both
			// branches.
			int langLocale = CultureInfo.CurrentCulture.LCID;

			if (langLocale == 1033)
			{
				controlState.TimescaleDayDateFormat = new TalraBexDateFormat("ddd dd");
				controlState.TimescaleWeekDateFormat = new TalraBexDateFormat("MM/dd");
				controlState.TimescaleMonthDateFormat = new TalraBexDateFormat("MMM");
				controlState.TimescaleYearDateFormat = new TalraBexDateFormat("yyyy");
				controlState.TimescaleQuarterDateFormat = new TalraBexDateFormat("QQQ yyyy");
			}
			else
			{
				controlState.TimescaleDayDateFormat = new TalraBexDateFormat("ddd dd");
				controlState.TimescaleWeekDateFormat = new TalraBexDateFormat("dd/MM");
				controlState.TimescaleMonthDateFormat = new TalraBexDateFormat("MMM");
				controlState.TimescaleYearDateFormat = new TalraBexDateFormat("yyyy");	
				controlState.TimescaleQuarterDateFormat = new TalraBexDateFormat("QQQ yyyy");	
			}
			controlState.TimescaleDayDatePrefix = new DatePrefix("", eDatePrefixType.None);
			// Week labels carry a bold "w/c " prefix; all other timescales get an empty prefix
			// with no styling.
			controlState.TimescaleWeekDatePrefix = new DatePrefix("w/c ", eDatePrefixType.Bold);
			controlState.TimescaleMonthDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			controlState.TimescaleYearDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			controlState.TimescaleQuarterDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			controlState.TimescaleRows = controlState.DefaultTimescale();

			// Chained assignment sets both the maximum and minimum to 8, so meeting and milestone
			// text has a single fixed size.
			controlState.MeetingMaxText = controlState.MeetingMinText = 8.0f;
			controlState.MilestoneMaxText = controlState.MilestoneMinText = 8.0f;

			// Clear global bullet properties
			PageHeaderControlState pageHeaderControlState = (PageHeaderControlState)viewState.GetControlState(eControlType.PageHeader);
			pageHeaderControlState.ClearBulletSelection();
			pageHeaderControlState.OldBulletHeightRatio = -1f;
			pageHeaderControlState.HeightRatio = pageHeaderControlState.SlideTitleHeightRatio;

			xiProject.SetViewState(viewState);
		}

		/// <summary>
		/// Expects xiProject to already hold activity group summary, detail and action list view
		/// states of the cast types, such as those InitialiseOtherViewStates attaches; a view state
		/// of another type makes the cast throw.
		/// </summary>
		protected void InitialiseViewStateSortOrderings(Project xiProject)
		{
			ActivityGroupSummaryViewState vsAGSumm = (ActivityGroupSummaryViewState)xiProject.ViewState(eViewType.ActivityGroupSummary);
			GridControlState gcsAGSumm = (GridControlState)vsAGSumm.GetControlState(eControlType.ActivityGroupSummary);
			
			ActivityGroupDetailViewState vsAGDetail = (ActivityGroupDetailViewState)xiProject.ViewState(eViewType.ActivityGroupDetail);
			GridControlState gcsAGDetail = (GridControlState)vsAGDetail.GetControlState(eControlType.ActivityGroupDetail);

			ActionListViewState vsAL = (ActionListViewState)xiProject.ViewState(eViewType.ActionList);
			GridControlState gcsAL = (GridControlState)vsAL.GetControlState(eControlType.ActionList);

			// The UDSO properties are initialised on each grid before its sort order is replaced
			// by a single ascending sort on the Name column.
			gcsAGSumm.InitialiseUDSOProperties();
			gcsAGDetail.InitialiseUDSOProperties();
			gcsAL.InitialiseUDSOProperties();

			gcsAGSumm.ColumnSortOrder = new GridControlState.ColumnSort[] { new GridControlState.ColumnSort(GridControlState.eColumnName.Name, true) };
			gcsAGDetail.ColumnSortOrder = new GridControlState.ColumnSort[] { new GridControlState.ColumnSort(GridControlState.eColumnName.Name, true) };
			gcsAL.ColumnSortOrder = new GridControlState.ColumnSort[] { new GridControlState.ColumnSort(GridControlState.eColumnName.Name, true) };
		}

		/// <summary>
		/// Creates and attaches three view states: activity group summary with a chosen column
		/// layout, activity group detail with the same timescale setup as the timeline, and action
		/// list with its empty default control states.
		/// </summary>
		protected void InitialiseOtherViewStates(Project xiProject, bool xiShowReviewModeDatesBox)
		{
			ActivityGroupSummaryViewState vsAGSumm = new ActivityGroupSummaryViewState(Guid.NewGuid(), eViewType.ActivityGroupSummary, "Activty Group Summary");
			vsAGSumm.InitialiseEmptyControlStates();
			GridControlState gcsAGSumm = (GridControlState)vsAGSumm.GetControlState(eControlType.ActivityGroupSummary);
			
			ArrayList orderedVisibleColumns = new ArrayList(new GridControlState.eColumnName[] {	GridControlState.eColumnName.ActivityGroupName,
																								GridControlState.eColumnName.Status,
																								GridControlState.eColumnName.WorkedHours,
																								GridControlState.eColumnName.TimeSpentToDate,
																								GridControlState.eColumnName.RemainingHours,
																								GridControlState.eColumnName.DueDate});

			// Listed columns go to their index in the list and all others follow in their old
			// order. This relies on each listed column appearing at most once in Columns; a listed
			// column the grid lacks is dropped from the list first, so it leaves no slot.
			ArrayList gridColumns = new ArrayList();
			foreach(GridControlState.ColumnLayoutData clData in gcsAGSumm.Columns)
			{
				gridColumns.Add(clData.ColumnName);
			}
			// Loops over a ToArray copy because removing from the ArrayList while enumerating it
			// directly would throw InvalidOperationException.
			foreach(GridControlState.eColumnName name in orderedVisibleColumns.ToArray())
			{
				if(!gridColumns.Contains(name))
				{
					orderedVisibleColumns.Remove(name);
				}
			}
			// Example: grid columns [DueDate, X, ActivityGroupName, Y] with a filtered list
			// [ActivityGroupName, DueDate] gives index = 2. DueDate goes to slot 1, X to slot 2,
			// ActivityGroupName to slot 0 and Y to slot 3, giving [ActivityGroupName, DueDate, X,
			// Y] with X and Y hidden.
			GridControlState.ColumnLayoutData[] rearrangedColumns = new GridControlState.ColumnLayoutData[gcsAGSumm.Columns.Length];
			int index = orderedVisibleColumns.Count;
			foreach(GridControlState.ColumnLayoutData clData in gcsAGSumm.Columns)
			{
				// Only listed columns stay visible; every other column is hidden but kept in the
				// layout.
				clData.Visible = orderedVisibleColumns.Contains(clData.ColumnName);
				if(orderedVisibleColumns.Contains(clData.ColumnName))
				{
					rearrangedColumns[orderedVisibleColumns.IndexOf(clData.ColumnName)] = clData;
				}
				else
				{
					rearrangedColumns[index++] = clData;
				}
			}
			gcsAGSumm.Columns = rearrangedColumns;

			ActivityGroupDetailViewState vsAGDetail = new ActivityGroupDetailViewState(Guid.NewGuid(), eViewType.ActivityGroupDetail, "Activity Group Detail");
			vsAGDetail.InitialiseEmptyControlStates();
			ActivityGroupDetailControlState agdcs = (ActivityGroupDetailControlState)vsAGDetail.GetControlState(eControlType.ActivityGroupDetail);
			// Same culture-based formats and prefixes as InitialiseTimelineViewState, applied to
			// the timeline embedded in the detail control state.
			TalraBex.Common.DateFormat.ResetCaches(CultureInfo.CurrentCulture.LCID);
			agdcs.TimelineControlState.TimescaleDayDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.GridColumnHeader);
			agdcs.TimelineControlState.TimescaleDayDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.GridColumnHeader);
			agdcs.TimelineControlState.TimescaleWeekDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.Chart);
			agdcs.TimelineControlState.TimescaleWeekDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.Chart);
			agdcs.TimelineControlState.TimescaleMonthDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartUnits);
			agdcs.TimelineControlState.TimescaleMonthDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartUnits);
			agdcs.TimelineControlState.TimescaleQuarterDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartGroupUnits);
			agdcs.TimelineControlState.TimescaleQuarterDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartGroupUnits);
			agdcs.TimelineControlState.TimescaleYearDateFormat = TalraBex.Common.DateFormat.GetDefaultFormat(eDateFormatConsumer.ChartGroupGroupUnits);
			agdcs.TimelineControlState.TimescaleYearDatePrefix = TalraBex.Common.DateFormat.GetDefaultPrefix(eDateFormatConsumer.ChartGroupGroupUnits);

			int langLocale = CultureInfo.CurrentCulture.LCID;

			if (langLocale == 1033)
			{
				agdcs.TimelineControlState.TimescaleDayDateFormat = new TalraBexDateFormat("ddd dd");
				agdcs.TimelineControlState.TimescaleWeekDateFormat = new TalraBexDateFormat("MM/dd");
				agdcs.TimelineControlState.TimescaleMonthDateFormat = new TalraBexDateFormat("MMM");
				agdcs.TimelineControlState.TimescaleYearDateFormat = new TalraBexDateFormat("yyyy");
				agdcs.TimelineControlState.TimescaleQuarterDateFormat = new TalraBexDateFormat("QQQ yyyy");	
			}
			else
			{
				agdcs.TimelineControlState.TimescaleDayDateFormat = new TalraBexDateFormat("ddd dd");
				agdcs.TimelineControlState.TimescaleWeekDateFormat = new TalraBexDateFormat("dd/MM");
				agdcs.TimelineControlState.TimescaleMonthDateFormat = new TalraBexDateFormat("MMM");
				agdcs.TimelineControlState.TimescaleYearDateFormat = new TalraBexDateFormat("yyyy");
				agdcs.TimelineControlState.TimescaleQuarterDateFormat = new TalraBexDateFormat("QQQ yyyy");	
			}
			agdcs.TimelineControlState.TimescaleDayDatePrefix = new DatePrefix("", eDatePrefixType.None);
			agdcs.TimelineControlState.TimescaleWeekDatePrefix = new DatePrefix("w/c ", eDatePrefixType.Bold);
			agdcs.TimelineControlState.TimescaleMonthDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			agdcs.TimelineControlState.TimescaleYearDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			agdcs.TimelineControlState.TimescaleQuarterDatePrefix = new DatePrefix("", eDatePrefixType.None);		
			agdcs.TimelineControlState.TimescaleRows = agdcs.TimelineControlState.DefaultTimescale();

			ActionListViewState vsAL = new ActionListViewState(Guid.NewGuid(), eViewType.ActionList, "Action List");
			vsAL.InitialiseEmptyControlStates();
			GridControlState gcsAL = (GridControlState)vsAL.GetControlState(eControlType.ActionList);

			xiProject.SetViewState(vsAL);
			xiProject.SetViewState(vsAGDetail);
			xiProject.SetViewState(vsAGSumm);
		}

		/// <summary>
		/// Matches the callback delegate's shape (no arguments, no result) and only writes a
		/// success line to the console.
		/// </summary>
		public void FileLoadSuccessCallback()
		{
			Console.WriteLine("Successfully loaded PXP Project file.");
		}

		/// <summary>
		/// Export direction: attributes come from xiTo. Any warnings from converter methods are
		/// appended to mWarnings, not returned, so callers read them later with GetWarnings.
		/// </summary>
		protected void ExportProjectData(object xiFrom, object xiTo)
		{
			ConversionWarning[] conversionWarnings = TransferProjectData(xiFrom, xiTo, true);
			RecordWarnings(conversionWarnings);
		}

		/// <summary>
		/// Import direction: attributes come from xiFrom, and warnings go to mWarnings as in the
		/// export version.
		/// </summary>
		protected void ImportProjectData(object xiFrom, object xiTo)
		{
			ConversionWarning[] conversionWarnings = TransferProjectData(xiFrom, xiTo, false);
			RecordWarnings(conversionWarnings);
		}

 		/// <summary>
 		/// For each ConversionAttribute on each instance member of the attribute-bearing object,
 		/// applies the mapping when ApplyToType is object or exactly the other object's type. A
 		/// subclass of the named type does not match.
 		/// </summary>
 		private ConversionWarning[] TransferProjectData(object xiFrom, object xiTo, bool xiToForeign)
		{
			ArrayList conversionWarnings = new ArrayList();
			object conversionAttributeProvider = (xiToForeign ? xiTo : xiFrom);
			object otherObject = (xiToForeign ? xiFrom : xiTo);

			// Non-public members are scanned here, but CopyField looks names up with the default
			// public binding, so field-mapped members must be public on both objects.
			MemberInfo[] fields = conversionAttributeProvider.GetType().GetMembers(BindingFlags.Public |
																					BindingFlags.NonPublic |
																					BindingFlags.Instance);
			foreach(MemberInfo field in fields)
			{
				object[] attributes = field.GetCustomAttributes(typeof(ConversionAttribute), true);
				foreach(ConversionAttribute att in attributes)
				{
					if(att.ApplyToType == typeof(object) || att.ApplyToType == otherObject.GetType())
					{
						if(!att.IsMethod)
						{
							string localFieldName, foreignFieldName;
							// The source name is always taken from xiFrom and the target from
							// xiTo. For [Conversion("Title")] on foreign field name, export copies
							// xiFrom.Title to xiTo.name and import copies xiFrom.name to
							// xiTo.Title.
							localFieldName = (xiToForeign ? att.MemberName : field.Name);
							foreignFieldName = (xiToForeign ? field.Name : att.MemberName);
							if(att.DateTimeFormatting != null)
							{
								CopyField(xiFrom, localFieldName, xiTo, foreignFieldName, att.DateTimeFormatting);
							}
							else
							{
								CopyField(xiFrom, localFieldName, xiTo, foreignFieldName);
							}							
						}
						else
						{
							// Method mappings ignore direction: the converter method named by the
							// attribute receives (xiFrom, xiTo, marked member's name), and only
							// these mappings produce warnings.
							string localFieldName, foreignFieldName;
							localFieldName = field.Name;
							foreignFieldName = att.MemberName;
							conversionWarnings.AddRange(InvokeMethod(xiFrom, xiTo, localFieldName, foreignFieldName));
						}
					}
				}
			}
			return (ConversionWarning[])conversionWarnings.ToArray(typeof(ConversionWarning));
		}

		/// <summary>
		/// Despite the parameter names, xiForeignFieldName receives the marked member's name and
		/// xiMethodName the attribute's MemberName. The method is looked up on the runtime
		/// converter type with a (from type, to type, string) signature.
		/// </summary>
		private ConversionWarning[] InvokeMethod(object xiFrom, object xiTo, string xiForeignFieldName, string xiMethodName)
		{
			Type[] methodSignature = new Type[] { xiFrom.GetType(), xiTo.GetType(), xiForeignFieldName.GetType() };
			MethodInfo method = GetType().GetMethod(xiMethodName, methodSignature);

			if(method != null)
			{
				object[] inputs = new object[3] { xiFrom, xiTo, xiForeignFieldName.ToString() };
				
				try
				{
					// Reflection wraps exceptions thrown by the invoked method, so the method's
					// own exception is e.InnerException. A NonFatalWarningException turns into
					// returned warnings; anything else is rethrown.
					method.Invoke(this, inputs);
				}
				catch(Exception e)
				{
					if(e.InnerException.GetType() == typeof(NonFatalWarningException))
					{
						ConversionWarning[] warnings = ((NonFatalWarningException)e.InnerException).Warnings;
						return warnings;
					}
					else throw;
				}
			}
			else
			{
				// A mapping that names no matching method is an error, not a warning, and ends the
				// whole transfer.
				throw new ArgumentException("Method: " + xiMethodName + " not found in MspConverter.");
			}
			// A method that returns normally contributes no warnings.
			return new ConversionWarning[] {};
		}

		private void CopyField(object xiFrom, string xiFromField, object xiTo, string xiToField)
		{
			CopyField(xiFrom, xiFromField, xiTo, xiToField, null);
		}

		private void CopyField(object xiFrom, string xiFromField, object xiTo, string xiToField, string xiModifier)
		{
			// Members are looked up by name, so each name must match exactly one public member;
			// overloads or a missing name throw below.
			MemberInfo[] fromInfo = xiFrom.GetType().GetMember(xiFromField); // From field
			MemberInfo[] toInfo = xiTo.GetType().GetMember(xiToField); // To field
			// A companion "<name>Specified" member follows the XmlSerializer convention that
			// decides whether an optional value is written; it is set at the end of this method
			// when present.
			MemberInfo[] toInfoSpecified = xiTo.GetType().GetMember(xiToField + "Specified"); // whether field was specified for XML generation
	
			if(fromInfo == null || fromInfo.Length != 1)
				throw new ArgumentException("Could not find unique member: " + xiFromField + " on the " + xiFrom.GetType().Name);

			if(toInfo == null || toInfo.Length != 1)
				throw new ArgumentException("Could not find unique member: " + xiToField + " on the " + xiTo.GetType().Name );

			object fromValue = null;
			Type fromType;

			switch(fromInfo[0].MemberType)
			{
				case MemberTypes.Field:
					fromValue = xiFrom.GetType().GetField(xiFromField).GetValue(xiFrom);
					fromType = xiFrom.GetType().GetField(xiFromField).FieldType;
					break;
				case MemberTypes.Property:
					fromValue = xiFrom.GetType().GetProperty(xiFromField).GetValue(xiFrom, null);
					fromType = xiFrom.GetType().GetProperty(xiFromField).PropertyType;
					break;
				default:
					throw new ArgumentException("Member: " + xiFromField + " on the " + xiFrom.GetType().Name + " is not a Field or Property.");
			}

			// A null source leaves the target unchanged, but a companion Specified member is still
			// set to false below.
			if(fromValue != null)
			{
				Type toType;

				switch(toInfo[0].MemberType)
				{
					case MemberTypes.Field:
						toType = xiTo.GetType().GetField(xiToField).FieldType;
						// The converted value must have exactly the target's type; otherwise the
						// mismatch is only written to the console, the target keeps its old value,
						// and no warning is recorded. A null result is still written to the
						// target.
						fromValue = AmendValue(fromValue, fromType, toType, xiModifier);
						if(fromValue != null && toType != fromValue.GetType())
						{
							Console.WriteLine("Source " + xiFrom.GetType().Name + "." + xiFromField + " has type: " + fromValue.GetType().Name + ", but target " + xiTo.GetType().Name + "." + xiToField + " has type: " + xiTo.GetType().GetField(xiToField).FieldType.Name + ".\nCannot copy source to target.");
						}
						else
						{
							xiTo.GetType().GetField(xiToField).SetValue(xiTo, fromValue);
						}
						break;
					case MemberTypes.Property:
						toType = xiTo.GetType().GetProperty(xiToField).PropertyType;
						fromValue = AmendValue(fromValue, fromType, toType, xiModifier);
						if(fromValue != null && toType != fromValue.GetType())
						{
							Console.WriteLine("Source " + xiFrom.GetType().Name + "." + xiFromField + " has type: " + fromValue.GetType().Name + ", but target " + xiTo.GetType().Name + "." + xiToField + " has type: " + xiTo.GetType().GetProperty(xiToField).PropertyType.Name + ".\nCannot copy source to target.");
						}
						else
						{
							xiTo.GetType().GetProperty(xiToField).SetValue(xiTo, fromValue, null);
						}
						break;
					default:
						throw new ArgumentException("Member: " + xiToField + " on the " + xiTo.GetType().Name + " is not a Field or Property.");
				}
			}

			
			// Specified reflects the value after conversion: a DateTime.MinValue copied into a
			// string target becomes null, so Specified is false and the XML omits it.
			if(toInfoSpecified != null && toInfoSpecified.Length == 1)
			{
				switch(toInfoSpecified[0].MemberType)
				{
					case MemberTypes.Field:
						xiTo.GetType().GetField(xiToField + "Specified").SetValue(xiTo, (fromValue != null));
						break;
					case MemberTypes.Property:
						xiTo.GetType().GetProperty(xiToField + "Specified").SetValue(xiTo, (fromValue != null), null);
						break;
					default:
						throw new ArgumentException("Member: " + xiToField + "Specified on the " + xiTo.GetType().Name + " is not a Field or Property.");
				}
			}
		}

		/// <summary>
		/// Rules are tried in order and the first match wins; callers only pass non-null values,
		/// which the unguarded check below relies on.
		/// </summary>
		private object AmendValue(object xiValue, Type xiFromType, Type xiToType, string xiDateModifier)
		{
			if(xiToType == typeof(string) && xiValue != null && xiValue.GetType() == typeof(DateTime))
			{
				if((DateTime)xiValue != DateTime.MinValue)
				{
					DateTime datetime = (DateTime)xiValue;
					// With no modifier the "s" format gives sortable text of the form
					// yyyy-MM-ddTHH:mm:ss; DateTime.MinValue is treated as "no date" and becomes
					// null.
					return datetime.ToString(xiDateModifier == null ? "s" : xiDateModifier);
				}
				else
				{
					return null;
				}
			}
			else if(xiToType == typeof(DateTime) && xiValue != null && xiValue.GetType() == typeof(string))
			{
				// Parses using the current culture and throws FormatException on text it cannot
				// read.
				return DateTime.Parse((string)xiValue);
			}
			else if(xiToType == typeof(string) && xiValue != null && xiValue.GetType() == typeof(bool))
			{
				// Written as "1"/"0"; reading back accepts "1"/"0" as well as "True"/"False" in
				// any case.
				return ((bool)xiValue ? "1" : "0"); // Exceptional Case Where we store a lot of bool as strings
			}
			else if(xiToType == typeof(bool) && xiValue != null && xiValue.GetType() == typeof(string))
			{
				// "1" gives true and "0" false; any other text goes to bool.Parse, so "TRUE" gives
				// true but "yes" throws FormatException.
				return ((string)xiValue == "1" || ((string)xiValue != "0" && bool.Parse((string)xiValue))); // Exceptional Case Where we store a lot of bool as strings
			}
			else if(xiValue.GetType() == typeof(DateTime) && (DateTime)xiValue == DateTime.MinValue)
			{
				return null;
			}
			else if(xiToType == typeof(DateTime) && xiValue != null && xiValue.GetType() != typeof(DateTime))
			{
				return DateTime.MinValue;
			}
			return xiValue;
		}

		protected ConversionWarning[] GetWarnings()
		{
			// Returns a new typed array, so later recording or clearing does not change an array
			// already handed out.
			return (ConversionWarning[])mWarnings.ToArray(typeof(ConversionWarning));
		}

		protected void ClearWarnings()
		{
			// Replaces the list instead of emptying it; arrays from earlier GetWarnings calls are
			// unaffected.
			mWarnings = new ArrayList();
		}

		protected void RecordWarning(ConversionWarning xiWarning)
		{
			mWarnings.Add(xiWarning);
		}

		protected void RecordWarnings(ConversionWarning[] xiWarnings)
		{
			mWarnings.AddRange(xiWarnings);
		}
	}
}
