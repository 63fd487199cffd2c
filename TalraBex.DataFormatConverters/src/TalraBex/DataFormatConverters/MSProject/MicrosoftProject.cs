/*
 * Mirrors the project XML schema as plain classes for XmlSerializer. Project is the root element
 * and owns outline codes, extended attributes, calendars, tasks, resources and assignments, while
 * item types such as ProjectAssignment and ProjectResource nest further arrays of baselines, rates
 * and timephased data. Most optional value fields come paired with an XmlIgnore'd ...Specified
 * flag: XmlSerializer writes the element only when the flag is true and sets it on read, so
 * whoever fills a field must also set its flag. Other booleans rely on DefaultValue instead. Some
 * Project fields also carry a Conversion attribute naming them for the conversion step.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalraBex.DataFormatConverters.MSProject
{
    /// <summary>
    /// XmlType puts the type in the schema namespace, and XmlRoot makes Project the document's root
    /// element in that same namespace; IsNullable = false means a null root is not written as an
    /// xsi:nil element.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    [XmlRootAttribute(Namespace = "http://schemas.microsoft.com/project", IsNullable = false)]
    public class Project
    {
        /// <summary>
        /// Conversion tags a field with a name that need not match the field, e.g. FinishDate is
        /// tagged EndDate and LastSaved is tagged ModifiedDate. UID, StartDate, FinishDate,
        /// WeekStartDay and the four collections use IsMethod = true, while Title, CreationDate and
        /// LastSaved carry plain names.
        /// </summary>
        [DataFormatConvertors.Conversion("MspUID", IsMethod = true)]
        public string UID;
        public string Name;
        [DataFormatConvertors.Conversion("Title")]
        public string Title;
        public string Subject;
        public string Category;
        public string Company;
        public string Manager;
        public string Author;
        [DataFormatConvertors.Conversion("CreationDate")]
        public string CreationDate;
        /// <summary>
        /// XmlSerializer writes CreationDate only while this is true, even if the string is set,
        /// and sets it to true when the element is read; every ...Specified field below works the
        /// same way for its partner.
        /// </summary>
        [XmlIgnore]
        public bool CreationDateSpecified;
        /// <summary>
        /// Held as a string but typed xs:integer, so it must contain integer text such as "3"; each
        /// DataType = "integer" string field below follows this rule.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string Revision;
        [DataFormatConvertors.Conversion("ModifiedDate")]
        public string LastSaved;
        [XmlIgnore]
        public bool LastSavedSpecified;
        [DataFormatConvertors.Conversion("StartDate", IsMethod = true)]
        public string StartDate;
        [XmlIgnore]
        public bool StartDateSpecified;
        /// <summary>
        /// Stored as text rather than DateTime, so XmlSerializer writes it exactly as assigned and
        /// does no date formatting of its own.
        /// </summary>
        [DataFormatConvertors.Conversion("EndDate", IsMethod = true)]
        public string FinishDate;
        [XmlIgnore]
        public bool FinishDateSpecified;
        public ProjectFYStartDate FYStartDate;
        [XmlIgnore]
        public bool FYStartDateSpecified;
        [XmlElement(DataType = "integer")]
        public string CriticalSlackLimit;
        [XmlElement(DataType = "integer")]
        public string CurrencyDigits;
        public string CurrencySymbol;
        /// <summary>
        /// Enum field: XmlSerializer writes the enum member's name (or its XmlEnum name), and, like
        /// the other enum fields here, does so only when its Specified flag is set.
        /// </summary>
        public ProjectCurrencySymbolPosition CurrencySymbolPosition;
        [XmlIgnore]
        public bool CurrencySymbolPositionSpecified;
        [XmlElement(DataType = "integer")]
        public string CalendarUID;
        /// <summary>
        /// DataType = "time" makes XmlSerializer write only the time-of-day part of this DateTime,
        /// e.g. 08:00:00, dropping the date.
        /// </summary>
        [XmlElement(DataType = "time")]
        public DateTime DefaultStartTime;
        [XmlIgnore]
        public bool DefaultStartTimeSpecified;
        [XmlElement(DataType = "time")]
        public DateTime DefaultFinishTime;
        [XmlIgnore]
        public bool DefaultFinishTimeSpecified;
        [XmlElement(DataType = "integer")]
        public string MinutesPerDay;
        [XmlElement(DataType = "integer")]
        public string MinutesPerWeek;
        [XmlElement(DataType = "integer")]
        public string DaysPerMonth;
        public ProjectDefaultFixedCostAccrual DefaultFixedCostAccrual;
        [XmlIgnore]
        public bool DefaultFixedCostAccrualSpecified;
        /// <summary>
        /// A string rate with its own Specified flag: a non-null value is still left out of the
        /// output until DefaultStandardRateSpecified is true.
        /// </summary>
        public string DefaultStandardRate;
        [XmlIgnore]
        public bool DefaultStandardRateSpecified;
        public string DefaultOvertimeRate;
        [XmlIgnore]
        public bool DefaultOvertimeRateSpecified;
        public ProjectDurationFormat DurationFormat;
        [XmlIgnore]
        public bool DurationFormatSpecified;
        public ProjectWorkFormat WorkFormat;
        [XmlIgnore]
        public bool WorkFormatSpecified;
        /// <summary>
        /// No Specified flag here: with DefaultValue(false), XmlSerializer skips the element while
        /// the field is false and writes it only when it is true, and a missing element leaves it
        /// false.
        /// </summary>
        [DefaultValue(false)]
        public bool EditableActualCosts;
        public ProjectEarnedValueMethod EarnedValueMethod;
        [XmlIgnore]
        public bool EarnedValueMethodSpecified;
        [DefaultValue(false)]
        public bool MultipleCriticalPaths;
        [DefaultValue(false)]
        public bool SpreadPercentComplete;
        /// <summary>
        /// Unlike the DefaultValue booleans, this one is written only when its Specified flag is
        /// true, whatever its value, so an explicit false can be emitted.
        /// </summary>
        public bool TaskUpdatesResource;
        [XmlIgnore]
        public bool TaskUpdatesResourceSpecified;
        public bool FiscalYearStart;
        [XmlIgnore]
        public bool FiscalYearStartSpecified;
        /// <summary>
        /// Carries both a Conversion tag and a Specified flag, so setting the enum alone is not
        /// enough for it to appear in the output.
        /// </summary>
        [DataFormatConvertors.Conversion("FirstDayInWorkingWeek", IsMethod = true)]
        public ProjectWeekStartDay WeekStartDay;
        [XmlIgnore]
        public bool WeekStartDaySpecified;
        [DefaultValue(false)]
        public bool MoveCompletedEndsBack;
        [DefaultValue(false)]
        public bool MoveRemainingStartsBack;
        [DefaultValue(false)]
        public bool MoveRemainingStartsForward;
        [DefaultValue(false)]
        public bool MoveCompletedEndsForward;
        public ProjectBaselineForEarnedValue BaselineForEarnedValue;
        [XmlIgnore]
        public bool BaselineForEarnedValueSpecified;
        /// <summary>
        /// A full DateTime with no DataType, so XmlSerializer writes both date and time. Its unset
        /// value is DateTime.MinValue, which is kept out of the file only while StatusDateSpecified
        /// is false.
        /// </summary>
        public DateTime StatusDate;
        [XmlIgnore]
        public bool StatusDateSpecified;
        public DateTime CurrentDate;
        [XmlIgnore]
        public bool CurrentDateSpecified;
        public bool MicrosoftProjectServerURL;
        [XmlIgnore]
        public bool MicrosoftProjectServerURLSpecified;
        public bool Autolink;
        [XmlIgnore]
        public bool AutolinkSpecified;
        public ProjectNewTaskStartDate NewTaskStartDate;
        [XmlIgnore]
        public bool NewTaskStartDateSpecified;
        public ProjectDefaultTaskEVMethod DefaultTaskEVMethod;
        [XmlIgnore]
        public bool DefaultTaskEVMethodSpecified;
        public bool ProjectExternallyEdited;
        [XmlIgnore]
        public bool ProjectExternallyEditedSpecified;
        public DateTime ExtendedCreationDate;
        [XmlIgnore]
        public bool ExtendedCreationDateSpecified;
        public bool ActualsInSync;
        [XmlIgnore]
        public bool ActualsInSyncSpecified;
        public bool RemoveFileProperties;
        [XmlIgnore]
        public bool RemoveFilePropertiesSpecified;
        public bool AdminProject;
        [XmlIgnore]
        public bool AdminProjectSpecified;
        /// <summary>
        /// XmlArrayItem writes an OutlineCodes wrapper element with one OutlineCode child per
        /// entry. IsNullable = false means null entries get no xsi:nil element, and a null array
        /// writes no wrapper.
        /// </summary>
        [XmlArrayItem("OutlineCode", IsNullable = false)]
        public ProjectOutlineCode[] OutlineCodes;
        /// <summary>
        /// A single object rather than an array, so it is written as one WBSMasks element whenever
        /// it is non-null.
        /// </summary>
        public ProjectWBSMasks WBSMasks;
        [XmlArrayItem("ExtendedAttribute", IsNullable = false)]
        public ProjectExtendedAttribute[] ExtendedAttributes;
        /// <summary>
        /// Each collection pairs the wrapper-plus-item layout with an IsMethod = true Conversion
        /// tag. The order of the attributes on the field has no effect: here Conversion comes
        /// before XmlArrayItem, and the order is reversed for Resources and Assignments.
        /// </summary>
        [DataFormatConvertors.Conversion("SetupCalendar", IsMethod = true)]
        [XmlArrayItem("Calendar", IsNullable = false)]
        public ProjectCalendar[] Calendars;
        [DataFormatConvertors.Conversion("SetupTasks", IsMethod = true)]
        [XmlArrayItem("Task", IsNullable = false)]
        public ProjectTask[] Tasks;
        [XmlArrayItem("Resource", IsNullable = false)]
        [DataFormatConvertors.Conversion("SetupResources", IsMethod = true)]
        public ProjectResource[] Resources;
        [XmlArrayItem("Assignment", IsNullable = false)]
        [DataFormatConvertors.Conversion("SetupAssignments", IsMethod = true)]
        public ProjectAssignment[] Assignments;
        /// <summary>
        /// Initialised to true to match DefaultValue(true): XmlSerializer omits the element while
        /// it stays true, and a file without it reads back as true because the initializer runs
        /// first, so only false is ever written. Each defaulted field below works the same way.
        /// </summary>
        [DefaultValue(true)]
        public bool ScheduleFromStart = true;
        /// <summary>
        /// Item1 is a member name of the enum, used both as the initializer and as the default, so
        /// the element is written only when another member is chosen.
        /// </summary>
        [DefaultValue(ProjectDefaultTaskType.Item1)]
        public ProjectDefaultTaskType DefaultTaskType = ProjectDefaultTaskType.Item1;
        [DefaultValue(true)]
        public bool HonorConstraints = true;
        [DefaultValue(true)]
        public bool InsertedProjectsLikeSummary = true;
        [DefaultValue(true)]
        public bool NewTasksEffortDriven = true;
        [DefaultValue(true)]
        public bool NewTasksEstimated = true;
        [DefaultValue(true)]
        public bool SplitsInProgressTasks = true;
        [DefaultValue(true)]
        public bool SpreadActualCost = true;
        [DefaultValue(true)]
        public bool AutoAddNewResourcesAndTasks = true;
    }

    /// <summary>
    /// One outline code definition, written as an OutlineCode child of Project.OutlineCodes; its
    /// values sit under a single Values element and its masks under a Masks wrapper.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectOutlineCode
    {
        public string FieldID;
        public string FieldName;
        public string Alias;
        public string PhoneticAlias;
        /// <summary>
        /// An object holding the list rather than an XmlArrayItem array, which gives a Values
        /// element containing repeated Value elements.
        /// </summary>
        public ProjectOutlineCodeValues Values;
        public bool Enterprise;
        [XmlIgnore]
        public bool EnterpriseSpecified;
        [XmlElement(DataType = "integer")]
        public string EnterpriseOutlineCodeAlias;
        public bool ResourceSubstitutionEnabled;
        [XmlIgnore]
        public bool ResourceSubstitutionEnabledSpecified;
        public bool LeafOnly;
        [XmlIgnore]
        public bool LeafOnlySpecified;
        public bool AllLevelsRequired;
        [XmlIgnore]
        public bool AllLevelsRequiredSpecified;
        public bool OnlyTableValuesAllowed;
        [XmlIgnore]
        public bool OnlyTableValuesAllowedSpecified;
        [XmlArrayItem("Mask", IsNullable = false)]
        public ProjectOutlineCodeMask[] Masks;
    }

    /// <summary>
    /// XmlElement("Value") on the array writes each entry as a Value element directly inside
    /// Values, with no further wrapper; a null or empty array leaves Values empty.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectOutlineCodeValues
    {
        [XmlElement("Value")]
        public ProjectOutlineCodeValuesValue[] Value;
    }

    /// <summary>
    /// One entry of an outline code list; ValueID and ParentValueID are integer strings, while
    /// Value and Description are free text.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectOutlineCodeValuesValue
    {
        [XmlElement(DataType = "integer")]
        public string ValueID;
        [XmlElement(DataType = "integer")]
        public string ParentValueID;
        public string Value;
        public string Description;
    }

    /// <summary>
    /// Baseline values for an assignment, written as repeated Baseline elements under it. Number,
    /// Start, Finish and Cost are plain strings written whenever non-null, Work is duration text,
    /// and BCWS and BCWP also need their Specified flags.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectAssignmentBaseline
    {
        /// <summary>
        /// XmlElement makes each entry a TimephasedData element directly inside Baseline, with no
        /// wrapper.
        /// </summary>
        [XmlElement("TimephasedData")]
        public TimephasedDataType[] TimephasedData;
        public string Number;
        public string Start;
        public string Finish;
        [XmlElement(DataType = "duration")]
        public string Work;
        public string Cost;
        public string BCWS;
        [XmlIgnore]
        public bool BCWSSpecified;
        public string BCWP;
        [XmlIgnore]
        public bool BCWPSpecified;
    }

    /// <summary>
    /// One time-sliced value, used by the TimephasedData arrays of assignments, assignment
    /// baselines and resources; Start and Finish are DateTimes written only when flagged, and Value
    /// is free text.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class TimephasedDataType
    {
        public TimephasedDataTypeType Type;
        [XmlIgnore]
        public bool TypeSpecified;
        [XmlElement(DataType = "integer")]
        public string UID;
        public DateTime Start;
        [XmlIgnore]
        public bool StartSpecified;
        public DateTime Finish;
        [XmlIgnore]
        public bool FinishSpecified;
        public TimephasedDataTypeUnit Unit;
        [XmlIgnore]
        public bool UnitSpecified;
        public string Value;
    }

    /// <summary>
    /// An extended attribute on an assignment: UID and ValueID are integer strings, FieldID and
    /// Value are free text, and DurationFormat appears only with its flag set.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectAssignmentExtendedAttribute
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        public string FieldID;
        public string Value;
        [XmlElement(DataType = "integer")]
        public string ValueID;
        public ProjectAssignmentExtendedAttributeDurationFormat DurationFormat;
        [XmlIgnore]
        public bool DurationFormatSpecified;
    }

    /// <summary>
    /// One assignment, linking TaskUID to ResourceUID, both held as integer text like UID. Dates
    /// are mixed: Start, Finish, ActualStart and ActualFinish are strings written as given, while
    /// Stop, Resume and CreationDate are DateTimes that XmlSerializer formats itself.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectAssignment
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        [XmlElement(DataType = "integer")]
        public string TaskUID;
        [XmlElement(DataType = "integer")]
        public string ResourceUID;
        [XmlElement(DataType = "integer")]
        public string PercentWorkComplete;
        /// <summary>
        /// Costs are decimals that default to 0 and are written only with their flag set, so a real
        /// cost of 0 still needs ActualCostSpecified = true to appear.
        /// </summary>
        public decimal ActualCost;
        [XmlIgnore]
        public bool ActualCostSpecified;
        public string ActualFinish;
        [XmlIgnore]
        public bool ActualFinishSpecified;
        public decimal ActualOvertimeCost;
        [XmlIgnore]
        public bool ActualOvertimeCostSpecified;
        /// <summary>
        /// Duration fields have no Specified flag; a null string is simply not written, and a set
        /// one must already be duration text.
        /// </summary>
        [XmlElement(DataType = "duration")]
        public string ActualOvertimeWork;
        public string ActualStart;
        [XmlIgnore]
        public bool ActualStartSpecified;
        [XmlElement(DataType = "duration")]
        public string ActualWork;
        public string ACWP;
        [XmlIgnore]
        public bool ACWPSpecified;
        public bool Confirmed;
        [XmlIgnore]
        public bool ConfirmedSpecified;
        public decimal Cost;
        [XmlIgnore]
        public bool CostSpecified;
        /// <summary>
        /// An enum with a Specified flag, so the rate table is written only once both are set.
        /// </summary>
        public ProjectAssignmentCostRateTable CostRateTable;
        [XmlIgnore]
        public bool CostRateTableSpecified;
        public string CostVariance;
        [XmlIgnore]
        public bool CostVarianceSpecified;
        public string CV;
        [XmlIgnore]
        public bool CVSpecified;
        [XmlElement(DataType = "integer")]
        public string Delay;
        public string Finish;
        [XmlIgnore]
        public bool FinishSpecified;
        [XmlElement(DataType = "integer")]
        public string FinishVariance;
        public string Hyperlink;
        public string HyperlinkAddress;
        public string HyperlinkSubAddress;
        public string WorkVariance;
        [XmlIgnore]
        public bool WorkVarianceSpecified;
        public bool HasFixedRateUnits;
        [XmlIgnore]
        public bool HasFixedRateUnitsSpecified;
        public bool FixedMaterial;
        [XmlIgnore]
        public bool FixedMaterialSpecified;
        [XmlElement(DataType = "integer")]
        public string LevelingDelay;
        public ProjectAssignmentLevelingDelayFormat LevelingDelayFormat;
        [XmlIgnore]
        public bool LevelingDelayFormatSpecified;
        public bool LinkedFields;
        [XmlIgnore]
        public bool LinkedFieldsSpecified;
        public bool Milestone;
        [XmlIgnore]
        public bool MilestoneSpecified;
        public string Notes;
        public bool Overallocated;
        [XmlIgnore]
        public bool OverallocatedSpecified;
        public decimal OvertimeCost;
        [XmlIgnore]
        public bool OvertimeCostSpecified;
        [XmlElement(DataType = "duration")]
        public string OvertimeWork;
        [XmlElement(DataType = "duration")]
        public string RegularWork;
        public decimal RemainingCost;
        [XmlIgnore]
        public bool RemainingCostSpecified;
        public decimal RemainingOvertimeCost;
        [XmlIgnore]
        public bool RemainingOvertimeCostSpecified;
        [XmlElement(DataType = "duration")]
        public string RemainingOvertimeWork;
        [XmlElement(DataType = "duration")]
        public string RemainingWork;
        public bool ResponsePending;
        [XmlIgnore]
        public bool ResponsePendingSpecified;
        public string Start;
        [XmlIgnore]
        public bool StartSpecified;
        /// <summary>
        /// Stop and Resume are DateTimes with Specified flags; unset, they hold DateTime.MinValue,
        /// which stays out of the file only while the flag is false.
        /// </summary>
        public DateTime Stop;
        [XmlIgnore]
        public bool StopSpecified;
        public DateTime Resume;
        [XmlIgnore]
        public bool ResumeSpecified;
        [XmlElement(DataType = "integer")]
        public string StartVariance;
        /// <summary>
        /// Units is text yet still gated by UnitsSpecified, so a non-null string is dropped from
        /// the output until the flag is set.
        /// </summary>
        public string Units;
        [XmlIgnore]
        public bool UnitsSpecified;
        public bool UpdateNeeded;
        [XmlIgnore]
        public bool UpdateNeededSpecified;
        public string VAC;
        [XmlIgnore]
        public bool VACSpecified;
        [XmlElement(DataType = "duration")]
        public string Work;
        public ProjectAssignmentWorkContour WorkContour;
        [XmlIgnore]
        public bool WorkContourSpecified;
        public string BCWS;
        [XmlIgnore]
        public bool BCWSSpecified;
        public string BCWP;
        [XmlIgnore]
        public bool BCWPSpecified;
        public ProjectAssignmentBookingType BookingType;
        [XmlIgnore]
        public bool BookingTypeSpecified;
        [XmlElement(DataType = "duration")]
        public string ActualWorkProtected;
        [XmlElement(DataType = "duration")]
        public string ActualOvertimeWorkProtected;
        public DateTime CreationDate;
        [XmlIgnore]
        public bool CreationDateSpecified;
        /// <summary>
        /// XmlElement on each of these arrays writes the entries as repeated elements directly
        /// inside Assignment, with no wrapper, unlike Project's XmlArrayItem collections.
        /// </summary>
        [XmlElement("ExtendedAttribute")]
        public ProjectAssignmentExtendedAttribute[] ExtendedAttribute;
        [XmlElement("Baseline")]
        public ProjectAssignmentBaseline[] Baseline;
        [XmlElement("TimephasedData")]
        public TimephasedDataType[] TimephasedData;
    }

    /// <summary>
    /// RatesFrom and RatesTo have no Specified flag, so both are always written, as
    /// DateTime.MinValue when never assigned; the other members are gated by their flags.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResourceRate
    {
        public DateTime RatesFrom;
        public DateTime RatesTo;
        public ProjectResourceRateRateTable RateTable;
        [XmlIgnore]
        public bool RateTableSpecified;
        public decimal StandardRate;
        [XmlIgnore]
        public bool StandardRateSpecified;
        public ProjectResourceRateStandardRateFormat StandardRateFormat;
        [XmlIgnore]
        public bool StandardRateFormatSpecified;
        public decimal OvertimeRate;
        [XmlIgnore]
        public bool OvertimeRateSpecified;
        public ProjectResourceRateOvertimeRateFormat OvertimeRateFormat;
        [XmlIgnore]
        public bool OvertimeRateFormatSpecified;
        public decimal CostPerUse;
        [XmlIgnore]
        public bool CostPerUseSpecified;
    }

    /// <summary>
    /// One availability window; both ends and AvailableUnits are written only when their flags are
    /// set.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResourceAvailabilityPeriod
    {
        public DateTime AvailableFrom;
        [XmlIgnore]
        public bool AvailableFromSpecified;
        public DateTime AvailableTo;
        [XmlIgnore]
        public bool AvailableToSpecified;
        public string AvailableUnits;
        [XmlIgnore]
        public bool AvailableUnitsSpecified;
    }

    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResourceOutlineCode
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        public string FieldID;
        [XmlElement(DataType = "integer")]
        public string ValueID;
    }

    /// <summary>
    /// Unlike ProjectAssignmentBaseline, Number is typed xs:integer here, and there is no Start,
    /// Finish or TimephasedData; Cost is text gated by CostSpecified.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResourceBaseline
    {
        [XmlElement(DataType = "integer")]
        public string Number;
        [XmlElement(DataType = "duration")]
        public string Work;
        public string Cost;
        [XmlIgnore]
        public bool CostSpecified;
        public string BCWS;
        [XmlIgnore]
        public bool BCWSSpecified;
        public string BCWP;
        [XmlIgnore]
        public bool BCWPSpecified;
    }

    /// <summary>
    /// Same layout as ProjectAssignmentExtendedAttribute, attached to a resource.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResourceExtendedAttribute
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        public string FieldID;
        public string Value;
        [XmlElement(DataType = "integer")]
        public string ValueID;
        public ProjectResourceExtendedAttributeDurationFormat DurationFormat;
        [XmlIgnore]
        public bool DurationFormatSpecified;
    }

    /// <summary>
    /// Implements IComparable so an array of resources, such as Project.Resources, can be put in
    /// numeric UID order by Array.Sort or other calls that use the default comparer.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectResource : IComparable
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        [XmlElement(DataType = "integer")]
        public string ID;
        public string Name;
        public ProjectResourceType Type;
        [XmlIgnore]
        public bool TypeSpecified;
        public bool IsNull;
        [XmlIgnore]
        public bool IsNullSpecified;
        public string Initials;
        public string Phonetics;
        public string NTAccount;
        public string MaterialLabel;
        public string Code;
        public string Group;
        public ProjectResourceWorkGroup WorkGroup;
        [XmlIgnore]
        public bool WorkGroupSpecified;
        public string EmailAddress;
        public string Hyperlink;
        public string HyperlinkAddress;
        public string HyperlinkSubAddress;
        public string PeakUnits;
        [XmlIgnore]
        public bool PeakUnitsSpecified;
        public bool OverAllocated;
        [XmlIgnore]
        public bool OverAllocatedSpecified;
        /// <summary>
        /// AvailableFrom through Finish are DateTimes gated by their flags; unset, they hold
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AvailableFrom;
        [XmlIgnore]
        public bool AvailableFromSpecified;
        public DateTime AvailableTo;
        [XmlIgnore]
        public bool AvailableToSpecified;
        public DateTime Start;
        [XmlIgnore]
        public bool StartSpecified;
        public DateTime Finish;
        [XmlIgnore]
        public bool FinishSpecified;
        public bool CanLevel;
        [XmlIgnore]
        public bool CanLevelSpecified;
        public ProjectResourceAccrueAt AccrueAt;
        [XmlIgnore]
        public bool AccrueAtSpecified;
        [XmlElement(DataType = "duration")]
        public string Work;
        [XmlElement(DataType = "duration")]
        public string RegularWork;
        [XmlElement(DataType = "duration")]
        public string OvertimeWork;
        [XmlElement(DataType = "duration")]
        public string ActualWork;
        [XmlElement(DataType = "duration")]
        public string RemainingWork;
        [XmlElement(DataType = "duration")]
        public string ActualOvertimeWork;
        [XmlElement(DataType = "duration")]
        public string RemainingOvertimeWork;
        [XmlElement(DataType = "integer")]
        public string PercentWorkComplete;
        /// <summary>
        /// Rates and costs follow the decimal pattern: 0 by default, and written only when the
        /// matching Specified flag is true.
        /// </summary>
        public decimal StandardRate;
        [XmlIgnore]
        public bool StandardRateSpecified;
        public ProjectResourceStandardRateFormat StandardRateFormat;
        [XmlIgnore]
        public bool StandardRateFormatSpecified;
        public decimal Cost;
        [XmlIgnore]
        public bool CostSpecified;
        public decimal OvertimeRate;
        [XmlIgnore]
        public bool OvertimeRateSpecified;
        public ProjectResourceOvertimeRateFormat OvertimeRateFormat;
        [XmlIgnore]
        public bool OvertimeRateFormatSpecified;
        public decimal OvertimeCost;
        [XmlIgnore]
        public bool OvertimeCostSpecified;
        public decimal CostPerUse;
        [XmlIgnore]
        public bool CostPerUseSpecified;
        public decimal ActualCost;
        [XmlIgnore]
        public bool ActualCostSpecified;
        public decimal ActualOvertimeCost;
        [XmlIgnore]
        public bool ActualOvertimeCostSpecified;
        public decimal RemainingCost;
        [XmlIgnore]
        public bool RemainingCostSpecified;
        public decimal RemainingOvertimeCost;
        [XmlIgnore]
        public bool RemainingOvertimeCostSpecified;
        public string WorkVariance;
        [XmlIgnore]
        public bool WorkVarianceSpecified;
        public string CostVariance;
        [XmlIgnore]
        public bool CostVarianceSpecified;
        public string SV;
        [XmlIgnore]
        public bool SVSpecified;
        public string CV;
        [XmlIgnore]
        public bool CVSpecified;
        public string ACWP;
        [XmlIgnore]
        public bool ACWPSpecified;
        [XmlElement(DataType = "integer")]
        public string CalendarUID;
        public string Notes;
        public string BCWS;
        [XmlIgnore]
        public bool BCWSSpecified;
        public string BCWP;
        [XmlIgnore]
        public bool BCWPSpecified;
        public bool IsGeneric;
        [XmlIgnore]
        public bool IsGenericSpecified;
        public bool IsInactive;
        [XmlIgnore]
        public bool IsInactiveSpecified;
        public bool IsEnterprise;
        [XmlIgnore]
        public bool IsEnterpriseSpecified;
        public ProjectResourceBookingType BookingType;
        [XmlIgnore]
        public bool BookingTypeSpecified;
        [XmlElement(DataType = "duration")]
        public string ActualWorkProtected;
        [XmlElement(DataType = "duration")]
        public string ActualOvertimeWorkProtected;
        public string ActiveDirectoryGUID;
        public DateTime CreationDate;
        [XmlIgnore]
        public bool CreationDateSpecified;
        /// <summary>
        /// AvailabilityPeriods and Rates use wrapper elements with one AvailabilityPeriod or Rate
        /// child each, while ExtendedAttribute, Baseline, OutlineCode and TimephasedData repeat
        /// directly inside Resource.
        /// </summary>
        [XmlElement("ExtendedAttribute")]
        public ProjectResourceExtendedAttribute[] ExtendedAttribute;
        [XmlElement("Baseline")]
        public ProjectResourceBaseline[] Baseline;
        [XmlElement("OutlineCode")]
        public ProjectResourceOutlineCode[] OutlineCode;
        [XmlArrayItem("AvailabilityPeriod", IsNullable = false)]
        public ProjectResourceAvailabilityPeriod[] AvailabilityPeriods;
        [XmlArrayItem("Rate", IsNullable = false)]
        public ProjectResourceRate[] Rates;
        [XmlElement("TimephasedData")]
        public TimephasedDataType[] TimephasedData;

        /// <summary>
        /// Initialised to "1" to match DefaultValue("1"): it is written only when changed, and a
        /// missing element reads back as "1".
        /// </summary>
        [DefaultValue("1")]
        public string MaxUnits = "1";
        #region IComparable Members

        /// <summary>
        /// Orders by numeric UID: UIDs "7" and "3" give 7 - 3 = 4, putting this one after; "10"
        /// against "9" gives 1, where a string comparison would put "10" first. Both UIDs must
        /// parse as int or int.Parse throws, and a null argument or any other type reaches the
        /// ArgumentException branch, since the is test is false for null.
        /// </summary>
        public int CompareTo(object xiResource)
        {
            if (xiResource is ProjectResource)
                return int.Parse(this.UID) - int.Parse(((ProjectResource)xiResource).UID);
            else
                throw new ArgumentException("Tried to compare a ProjectResource with another type on IComparable member.");

        }

        #endregion
    }

    /// <summary>
    /// Same shape as ProjectResourceOutlineCode, used for tasks: UID and ValueID are integer
    /// strings and FieldID is free text.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/project")]
    public class ProjectTaskOutlineCode
    {
        [XmlElement(DataType = "integer")]
        public string UID;
        public string FieldID;
        [XmlElement(DataType = "integer")]
        public string ValueID;
    }
}
