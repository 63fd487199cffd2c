/*
 * Maps the Microsoft Project XML schema onto plain classes that XmlSerializer reads and writes.
 * ProjectTask is the main record; it holds arrays of baselines, predecessor links, extended
 * attributes, outline codes and timephased data, and ProjectCalendar nests week days, time periods
 * and working times. Most optional value-type members are paired with an XmlIgnore'd bool ending
 * in Specified: XmlSerializer writes the member only while that flag is true and sets it true when
 * the element is read, so code that fills these objects must set both. Conversion attributes
 * attach a target name, per ActivityGroup or Event, to selected fields for code that reads those
 * attributes.
 */
namespace TalraBex.DataFormatConverters.MSProject {
    using System.Xml.Serialization;
    using DataFormatConvertors;

    /// <summary>
    /// One saved baseline of a task, read from the repeated Baseline elements under ProjectTask.
    /// Only Start and Finish carry Conversion tags, so baseline dates reach ActivityGroup and Event
    /// under baseline-specific names; the cost, work and earned-value fields have none.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectTaskBaseline {
        
        /// <summary>
        /// A named XmlElement on an array flattens it: each item becomes a sibling TimephasedData
        /// element directly under Baseline, with no wrapper element around the set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TimephasedData")]
        public TimephasedDataType[] TimephasedData;
        
        /// <summary>
        /// DataType integer maps xs:integer onto a string, so the baseline number keeps the
        /// document's text and no numeric conversion happens in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Number;
        
        /// <summary>
        /// DefaultValue(false) makes XmlSerializer omit Interim when it is false, so a missing
        /// element and an explicit false read back the same.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Interim;

        /// <summary>
        /// For ActivityGroup the baseline start feeds BaselineStartDate; for Event it feeds
        /// BaselineDueDate, the same name that Finish below uses for Event, so both ends of an
        /// Event baseline name one target.
        /// </summary>
        [Conversion("BaselineStartDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("BaselineDueDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Start;
        
        /// <summary>
        /// Set to true when Start is present on read; on write Start is emitted only while this is
        /// true, so assigning Start alone does not put it in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified;

        [Conversion("BaselineEndDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("BaselineDueDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Finish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinishSpecified;
        
        /// <summary>
        /// Durations stay as xs:duration text such as PT8H0M0S and are never turned into TimeSpan
        /// here; any arithmetic on them needs parsing by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Duration;
        
        /// <summary>
        /// Enum member with its own Specified flag; a chosen format is not written unless
        /// DurationFormatSpecified is also set.
        /// </summary>
        public ProjectTaskBaselineDurationFormat DurationFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationFormatSpecified;
        
        public bool EstimatedDuration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedDurationSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Work;
        
        /// <summary>
        /// Decimal with a Specified flag, which lets a cost of 0 be told apart from no cost: 0 with
        /// CostSpecified false is left out, 0 with it true is written.
        /// </summary>
        public decimal Cost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified;
        
        /// <summary>
        /// Earned-value amounts are held as strings, so their text passes through unparsed, yet
        /// they still follow the Specified pattern for output.
        /// </summary>
        public string BCWS;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BCWSSpecified;
        
        public string BCWP;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BCWPSpecified;
    }
    
    /// <summary>
    /// A per-task custom field value, repeated as ExtendedAttribute elements under ProjectTask;
    /// none of its fields carry Conversion tags.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectTaskExtendedAttribute {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UID;

        public string FieldID;
        
        public string Value;
        
        /// <summary>
        /// ValueID is xs:integer text like the other identifiers, so comparing it with any numeric
        /// ID is a string comparison unless the caller parses it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ValueID;
        
        public ProjectTaskExtendedAttributeDurationFormat DurationFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationFormatSpecified;
    }
    
    /// <summary>
    /// One dependency of a task, repeated as PredecessorLink elements under ProjectTask; it carries
    /// no Conversion tags.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectTaskPredecessorLink {
        /// <summary>
        /// PredecessorUID is stored as text, as ProjectTask.UID is, so matching a link to its task
        /// compares strings, where leading zeros or whitespace would make equal numbers differ.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PredecessorUID;
        
        public ProjectTaskPredecessorLinkType Type;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified;
        
        public bool CrossProject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrossProjectSpecified;
        
        public string CrossProjectName;
        
        /// <summary>
        /// LinkLag is an integer held as text; its unit comes from LagFormat, which is only written
        /// when LagFormatSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LinkLag;
        
        public ProjectTaskPredecessorLinkLagFormat LagFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LagFormatSpecified;
    }
    
    /// <summary>
    /// A single task record. Fields with Conversion tags name targets on both ActivityGroup and
    /// Event, most with IsMethod set; dates use direct target names instead, and the many untagged
    /// fields are only read and written as XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectTask {
        /// <summary>
        /// UID is tagged for both target types with IsMethod set; ID, the next field, has no tag.
        /// </summary>
        [Conversion("MspUID",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("MspUID",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UID;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ID;

        [Conversion("MspName",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("MspName",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Name;
        
        /// <summary>
        /// Task type enum; with TypeSpecified false it is neither written nor, on read, told apart
        /// from its default value.
        /// </summary>
        [Conversion("MspTaskType",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("MspTaskType",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public ProjectTaskType Type;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified;
        
        public bool IsNull;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNullSpecified;
        
        /// <summary>
        /// DateTime fields like CreateDate are parsed as xs:dateTime on read, so malformed text
        /// fails deserialization, unlike Start and Finish below, which are strings and take any
        /// text.
        /// </summary>
        public System.DateTime CreateDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateSpecified;

        [Conversion("MspTaskContact",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("MspTaskContact",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Contact;

        public string WBS;
        
        public string WBSLevel;
        
        public string OutlineNumber;
        
        /// <summary>
        /// OutlineLevel and Priority are xs:integer kept as strings; ordering tasks by them needs
        /// numeric parsing, since string order puts 10 before 9.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string OutlineLevel;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Priority;
        
        /// <summary>
        /// Start maps to StartDate on ActivityGroup but to DueDate on Event; together with Finish,
        /// an Event gets a single date name for both ends of the task.
        /// </summary>
        [Conversion("StartDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("DueDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Start;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified;

        /// <summary>
        /// Finish lists its Event tag before its ActivityGroup tag, the reverse of Start;
        /// reflection does not guarantee attribute order, so code reading these tags should select
        /// by ApplyToType, not by position.
        /// </summary>
        [Conversion("DueDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        [Conversion("EndDate",
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        public string Finish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinishSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Duration;
        
        public ProjectTaskDurationFormat DurationFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationFormatSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Work;
        
        /// <summary>
        /// Stop and Resume are real DateTime values, each written only when its Specified flag is
        /// set.
        /// </summary>
        public System.DateTime Stop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopSpecified;
        
        public System.DateTime Resume;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResumeSpecified;
        
        public bool ResumeValid;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResumeValidSpecified;

        /// <summary>
        /// Held as a string rather than bool, so whichever xs:boolean form the file uses, such as
        /// true or 1, reaches the Conversion target unchanged; the Specified flag still gates
        /// output.
        /// </summary>
        [Conversion("EffortDriven",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        [Conversion("EffortDriven",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        public string EffortDriven;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EffortDrivenSpecified;
        
        public bool Recurring;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecurringSpecified;
        
        public bool OverAllocated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverAllocatedSpecified;
        
        public bool Estimated;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedSpecified;
        
        /// <summary>
        /// Milestone is also a string with a Specified flag, and it carries no Conversion tag,
        /// unlike EffortDriven.
        /// </summary>
        public string Milestone;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MilestoneSpecified;
        
        public bool Summary;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SummarySpecified;
        
        public bool Critical;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CriticalSpecified;
        
        public bool IsSubproject;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSubprojectSpecified;
        
        public bool IsSubprojectReadOnly;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSubprojectReadOnlySpecified;
        
        public string SubprojectName;
        
        public bool ExternalTask;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalTaskSpecified;
        
        public string ExternalTaskProject;
        
        /// <summary>
        /// Early and late schedule dates are parsed DateTime values with their own Specified flags
        /// and no Conversion tags.
        /// </summary>
        public System.DateTime EarlyStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarlyStartSpecified;
        
        public System.DateTime EarlyFinish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarlyFinishSpecified;
        
        public System.DateTime LateStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LateStartSpecified;
        
        public System.DateTime LateFinish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LateFinishSpecified;
        
        /// <summary>
        /// Variances and slack are xs:integer text; negative values keep their minus sign as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string StartVariance;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string FinishVariance;
        
        public string WorkVariance;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkVarianceSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string FreeSlack;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TotalSlack;
        
        /// <summary>
        /// FixedCost is a string while Cost below is decimal, so only Cost is checked as a number
        /// during deserialization.
        /// </summary>
        public string FixedCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedCostSpecified;
        
        public ProjectTaskFixedCostAccrual FixedCostAccrual;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedCostAccrualSpecified;

        /// <summary>
        /// XmlElement sits between the two Conversion tags here; that placement has no effect on
        /// either, and the value is xs:integer text tagged for both target types.
        /// </summary>
        [Conversion("PercentComplete",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [Conversion("PercentComplete",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        public string PercentComplete;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PercentWorkComplete;
        
        /// <summary>
        /// Each decimal cost has a Specified flag; leaving it false drops the value from output
        /// even if it is non-zero.
        /// </summary>
        public decimal Cost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified;
        
        public decimal OvertimeCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvertimeCostSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string OvertimeWork;
        
        /// <summary>
        /// Actual dates are strings like Start and Finish, not DateTime, so no date parsing happens
        /// for them on read.
        /// </summary>
        public string ActualStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualStartSpecified;
        
        public string ActualFinish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualFinishSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string ActualDuration;
        
        public decimal ActualCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualCostSpecified;
        
        public decimal ActualOvertimeCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualOvertimeCostSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string ActualWork;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string ActualOvertimeWork;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string RegularWork;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string RemainingDuration;
        
        public decimal RemainingCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemainingCostSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string RemainingWork;
        
        public decimal RemainingOvertimeCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemainingOvertimeCostSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string RemainingOvertimeWork;
        
        public string ACWP;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACWPSpecified;
        
        public string CV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CVSpecified;
        
        /// <summary>
        /// ConstraintType and ConstraintDate each carry their own flag; setting one without the
        /// other writes a type with no date or a date with no type.
        /// </summary>
        public ProjectTaskConstraintType ConstraintType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintTypeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CalendarUID;
        
        public string ConstraintDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstraintDateSpecified;
        
        public System.DateTime Deadline;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineSpecified;
        
        public bool LevelAssignments;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelAssignmentsSpecified;
        
        public bool LevelingCanSplit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelingCanSplitSpecified;
        
        /// <summary>
        /// LevelingDelay is an integer in text; its unit comes from LevelingDelayFormat, which
        /// needs LevelingDelayFormatSpecified to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LevelingDelay;
        
        public ProjectTaskLevelingDelayFormat LevelingDelayFormat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelingDelayFormatSpecified;
        
        public System.DateTime PreLeveledStart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreLeveledStartSpecified;
        
        public System.DateTime PreLeveledFinish;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreLeveledFinishSpecified;
        
        /// <summary>
        /// Hyperlink fields are plain strings with no Specified flag; a null value is simply left
        /// out.
        /// </summary>
        public string Hyperlink;
        
        public string HyperlinkAddress;
        
        public string HyperlinkSubAddress;
        
        public bool IgnoreResourceCalendar;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IgnoreResourceCalendarSpecified;

        /// <summary>
        /// Notes is tagged for both target types under BulletsToNotes, with IsMethod set.
        /// </summary>
        [Conversion("BulletsToNotes",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("BulletsToNotes",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public string Notes;

        public bool HideBar;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HideBarSpecified;
        
        public bool Rollup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RollupSpecified;
        
        public string BCWS;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BCWSSpecified;
        
        public string BCWP;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BCWPSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PhysicalPercentComplete;
        
        public ProjectTaskEarnedValueMethod EarnedValueMethod;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarnedValueMethodSpecified;
        
        /// <summary>
        /// Flattened array: each link is a sibling PredecessorLink element inside Task, with no
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PredecessorLink")]
        public ProjectTaskPredecessorLink[] PredecessorLink;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string ActualWorkProtected;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string ActualOvertimeWorkProtected;
        
        [System.Xml.Serialization.XmlElementAttribute("ExtendedAttribute")]
        public ProjectTaskExtendedAttribute[] ExtendedAttribute;

        /// <summary>
        /// Baseline is a flattened array, and its Conversion tags sit on the whole array rather
        /// than on each item; ProjectTaskBaseline also tags its own Start and Finish.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Baseline")]
        [Conversion("Baseline",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.ActivityGroup))]
        [Conversion("Baseline",
    IsMethod = true, 
    ApplyToType=typeof(TalraBex.DataModel.Objects.Event))]
        public ProjectTaskBaseline[] Baseline;

        [System.Xml.Serialization.XmlElementAttribute("OutlineCode")]
        public ProjectTaskOutlineCode[] OutlineCode;
        
        /// <summary>
        /// Task-level timephased data, flattened in the same way as the copy on
        /// ProjectTaskBaseline.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TimephasedData")]
        public TimephasedDataType[] TimephasedData;
    }
    
    /// <summary>
    /// One working interval within a week day; both ends are strings with Specified flags, so a
    /// time is written only when its flag is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectCalendarWeekDayWorkingTimesWorkingTime {
        public string FromTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromTimeSpecified;
        
        public string ToTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToTimeSpecified;
    }
    
    /// <summary>
    /// WorkingTimes wrapper element; its Items array is written as repeated WorkingTime children.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectCalendarWeekDayWorkingTimes {
        [System.Xml.Serialization.XmlElementAttribute("WorkingTime")]
        public ProjectCalendarWeekDayWorkingTimesWorkingTime[] Items;
    }
    
    /// <summary>
    /// Optional date range of a week day entry, held as parsed DateTime values with Specified
    /// flags.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectCalendarWeekDayTimePeriod {
        public System.DateTime FromDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromDateSpecified;
        
        public System.DateTime ToDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToDateSpecified;
    }
    
    /// <summary>
    /// DayType has no Specified flag, so it is always written, even when never assigned; DayWorking
    /// is an int that is written only with DayWorkingSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectCalendarWeekDay {
        public ProjectCalendarWeekDayDayType DayType;
        
        public int DayWorking;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayWorkingSpecified;
        
        public ProjectCalendarWeekDayTimePeriod TimePeriod;
        
        public ProjectCalendarWeekDayWorkingTimes WorkingTimes;
    }
    
    /// <summary>
    /// A calendar record; IsBaseCalendar is a string with a Specified flag, and BaseCalendarUID is
    /// xs:integer text like UID.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectCalendar {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UID;
        
        public string Name;
        
        public string IsBaseCalendar;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsBaseCalendarSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BaseCalendarUID;
        
        /// <summary>
        /// Without XmlElement the array gets a WeekDays wrapper element holding one WeekDay child
        /// per item, unlike the flattened arrays on ProjectTask; IsNullable=false stops null
        /// entries from being written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("WeekDay", IsNullable=false)]
        public ProjectCalendarWeekDay[] WeekDays;
    }
    
    /// <summary>
    /// One allowed value of a custom field; ID is xs:integer text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectExtendedAttributeValue {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ID;
        
        public string Value;
        
        public string Description;
    }
    
    /// <summary>
    /// Definition of a custom field; its enum settings each have a Specified flag, while Formula,
    /// Default and the name fields are plain strings.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectExtendedAttribute {
        public string FieldID;
        
        public string FieldName;
        
        public string Alias;
        
        public string PhoneticAlias;
        
        public ProjectExtendedAttributeRollupType RollupType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RollupTypeSpecified;
        
        public ProjectExtendedAttributeCalculationType CalculationType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalculationTypeSpecified;
        
        public string Formula;
        
        public bool RestrictValues;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestrictValuesSpecified;
        
        public ProjectExtendedAttributeValuelistSortOrder ValuelistSortOrder;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValuelistSortOrderSpecified;
        
        public bool AppendNewValues;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AppendNewValuesSpecified;
        
        public string Default;
        
        /// <summary>
        /// ValueList is written as a ValueList wrapper with Value children, following the same
        /// wrapper pattern as WeekDays.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Value", IsNullable=false)]
        public ProjectExtendedAttributeValue[] ValueList;
    }
    
    /// <summary>
    /// Type has no Specified flag and is always written, and Length is plain text here, while
    /// ProjectOutlineCodeMask types Length as xs:integer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectWBSMasksWBSMask {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Level;
        
        public ProjectWBSMasksWBSMaskType Type;
        
        public string Length;
        
        public string Separator;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectWBSMasks {
        /// <summary>
        /// Both flags are left out on write when false, through DefaultValue(false).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyUniqueCodes;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GenerateCodes;
        
        public string Prefix;
        
        /// <summary>
        /// Flattened: each mask level appears as a WBSMask element directly inside WBSMasks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WBSMask")]
        public ProjectWBSMasksWBSMask[] WBSMask;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public class ProjectOutlineCodeMask {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Level;
        
        public ProjectOutlineCodeMaskType Type;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Length;
        
        public string Separator;
    }
    
    /// <summary>
    /// XmlEnum ties each member to the digit text used in the file, so Item0 is written as 0 and
    /// reading 0 yields Item0; text other than 0 or 1 makes XmlSerializer throw while reading.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectAssignmentBookingType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// Five members map to the texts 0 to 4; any other text, such as 5, fails deserialization
    /// rather than being kept as a number.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectAssignmentCostRateTable {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
}
