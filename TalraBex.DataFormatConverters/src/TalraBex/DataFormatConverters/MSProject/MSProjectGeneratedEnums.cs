/*
 * Declares the enumerations that XmlSerializer uses to read and write the numeric code fields of
 * the project XML schema, one type per coded element, with no methods or state. Every member named
 * ItemN carries an XmlEnumAttribute with the text N, so the XML holds the digits while C# code
 * sees the member name. A member's underlying integer is its position counted from 0, not N, and
 * the two differ wherever a list starts above 0 or skips codes. Several types list the same codes
 * under different names and convert into each other only by an explicit cast, which goes by that
 * position.
 */
namespace TalraBex.DataFormatConverters.MSProject {
    using System.Xml.Serialization;

    /// <summary>
    /// The month the fiscal year starts in: 1=January to 12=December.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectFYStartDate {
        /// <summary>
        /// Item1 is the first member, so its underlying value is 0 and it is
        /// default(ProjectFYStartDate); a field of this type that is never assigned is written as
        /// "1". A month number m from DateTime.Month maps to the member at position m - 1, e.g. 9
        /// gives Item9 through (ProjectFYStartDate)(9 - 1). Enum.Parse with the string "1" returns
        /// Item2, because numeric strings are read as underlying values, not as the XML text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        /// <summary>
        /// Item12 has underlying value 11, the last valid position; casting 12 to this type yields
        /// an unnamed value, and XmlSerializer cannot write it because no XmlEnumAttribute text
        /// belongs to it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
    }
    
    /// <summary>
    /// 0=Before, 1=After, 2=Before with space, 3=After with space.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectCurrencySymbolPosition {
        /// <summary>
        /// Here each XML code equals its member's position, 0 to 3, so a plain integer cast agrees
        /// with the serialized text; default(ProjectCurrencySymbolPosition) is Item0 and writes
        /// "0". Inserting a member before Item3 would move Item3's underlying value to 4 while its
        /// XML text stayed "3".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 1=Start, 2=Prorated, 3=End.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectDefaultFixedCostAccrual {
        /// <summary>
        /// Codes start at 1, so positions run one lower: Item1 is 0, Item2 is 1, Item3 is 2, and an
        /// unassigned field writes "1". The summary gives 2=Prorated and 3=End, the reverse of
        /// ProjectResourceAccrueAt, so a cast between the two keeps the code but, by those
        /// summaries, swaps Prorated and End.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectDurationFormat {
        /// <summary>
        /// The list starts at code 3, so Item3 has underlying value 0 and is what an unassigned
        /// field writes. The 26 members fall in four runs: 3 to 12 at positions 0 to 9, 19 to 21 at
        /// 10 to 12, 35 to 44 at 13 to 22, and 51 to 53 at 23 to 25; no single offset turns a
        /// position back into its code across runs.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        /// <summary>
        /// The jump from 12 to 19 leaves no members for 13 to 18; Item19 sits at position 10, so
        /// (ProjectDurationFormat)10 is Item19, not a value for code 10. XML text such as "15"
        /// matches no member and makes XmlSerializer.Deserialize throw InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        /// <summary>
        /// Following the summary's pairing, each estimated code is its plain code plus 32: 3 (m)
        /// pairs with 35, 12 (emo) with 44, and 19, 20 and 21 with 51, 52 and 53.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        /// <summary>
        /// Item51 to Item53 hold positions 23 to 25, the last three; appending codes after them
        /// keeps every earlier position, while inserting anywhere before them renumbers all later
        /// members.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 1=m, 2=h, 3=d, 4=w, 5=mo.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectWorkFormat {
        /// <summary>
        /// The five codes 1 to 5 sit at positions 0 to 4, so code = position + 1, and Item1 is the
        /// default. This list stops at 5 with no 7 or 8, so a cast from
        /// ProjectResourceStandardRateFormat.Item7, at position 5, gives an unnamed value here.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }
    
    /// <summary>
    /// 0=Percent complete, 1=Physical percent complete.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectEarnedValueMethod {
        /// <summary>
        /// Two members whose codes equal their positions, 0 and 1, with Item0 as the default.
        /// ProjectDefaultTaskEVMethod and ProjectTaskEarnedValueMethod list the same two codes in
        /// the same order, so explicit casts among the three keep both the position and the XML
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// 0=Sunday, 1=Monday, 2=Tuesday, 3=Wednesday, 4=Thursday, 5=Friday, 6=Saturday.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectWeekStartDay {
        /// <summary>
        /// Codes 0 to 6 run Sunday to Saturday, the same numbering as System.DayOfWeek, so
        /// (ProjectWeekStartDay)(int)DayOfWeek.Monday is Item1 and writes "1".
        /// ProjectCalendarWeekDayDayType numbers days one higher, so the same cast into that type
        /// lands one day early.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
    }
    
    /// <summary>
    /// 0=Baseline, 1 to 10=Baseline 1 to Baseline 10.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectBaselineForEarnedValue {
        /// <summary>
        /// Eleven codes, 0 to 10, each equal to its position; baseline n from 1 to 10 maps to
        /// (ProjectBaselineForEarnedValue)n, and 0 selects the plain baseline. Casting 11 gives an
        /// unnamed value that XmlSerializer refuses to write.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
    }
    
    /// <summary>
    /// 0=Project start date, 1=Current date.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectNewTaskStartDate {
        /// <summary>
        /// Item0 is the default and writes "0", so a field never assigned still produces the
        /// project-start-date choice from the summary in the output.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// 0=Percent complete, 1=Physical percent complete.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectDefaultTaskEVMethod {
        /// <summary>
        /// Same codes and order as ProjectEarnedValueMethod, yet a separate type, so assigning
        /// across them needs an explicit cast; that cast goes by position, which here equals the
        /// code.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// 0=Fixed units, 1=Fixed duration, 2=Fixed work.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectDefaultTaskType {
        /// <summary>
        /// Codes 0 to 2 at positions 0 to 2, identical to ProjectTaskType; copying a project
        /// default onto a task is an explicit cast such as
        /// (ProjectTaskType)ProjectDefaultTaskType.Item2, which yields Item2 and writes "2".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// 0=Numbers, 1=Upper case letters, 2=Lower case letters, 3=Characters.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectOutlineCodeMaskType {
        /// <summary>
        /// Four codes, 0 to 3, each at its own position, with Item0 as the default.
        /// ProjectWBSMasksWBSMaskType lists the same four in the same order, so a cast between the
        /// two keeps code and meaning.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 0=Numbers, 1=Upper case letters, 2=Lower case letters, 3=Characters.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectWBSMasksWBSMaskType {
        /// <summary>
        /// XmlTypeAttribute here sets only the namespace, so the enum's own name serves as its XML
        /// type name; renaming the enum changes that name while the element text stays the same
        /// digits. Reordering these members apart from ProjectOutlineCodeMaskType would make casts
        /// between the two change the code.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 0=Maximum, 1=Minimum, 2=Count all, 3=Sum, 4=Average, 5=Average first sublevel, 6=Count first
    /// sublevel, 7=Count nonsummaries.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectExtendedAttributeRollupType {
        /// <summary>
        /// Eight codes, 0 to 7, at positions equal to the code, with Item0 as the default. Nothing
        /// here ties this value to ProjectExtendedAttributeCalculationType; the enum only fixes
        /// which digits are legal.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        /// <summary>
        /// Item7 is the highest legal code; text "8" or above in the XML fails deserialization
        /// rather than being clamped to this member.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <summary>
    /// 0=None, 1=Rollup, 2=Calculation.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectExtendedAttributeCalculationType {
        /// <summary>
        /// Codes 0 to 2 equal their positions; the default Item0 writes "0", the first choice in
        /// the summary.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// 0=Descending, 1=Ascending.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectExtendedAttributeValuelistSortOrder {
        /// <summary>
        /// The default Item0 means Descending according to the summary, so an unassigned field
        /// writes descending order, not ascending.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// 0=Exception, 1=Sunday, 2=Monday, 3=Tuesday, 4=Wednesday, 5=Thursday, 6=Friday, 7=Saturday.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectCalendarWeekDayDayType {
        /// <summary>
        /// Item0 is reserved for the exception kind, so days run 1 (Sunday) to 7 (Saturday), one
        /// above ProjectWeekStartDay and System.DayOfWeek. Converting a DayOfWeek d takes
        /// (ProjectCalendarWeekDayDayType)((int)d + 1): Wednesday, 3, becomes Item4, while a plain
        /// cast of 3 would give Item3, Tuesday.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        /// <summary>
        /// Item7, at position 7, is Saturday; (int)DayOfWeek.Saturday is 6, so the +1 step is also
        /// what keeps Saturday from landing on Friday.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <summary>
    /// 0=Fixed units, 1=Fixed duration, 2=Fixed work.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskType {
        /// <summary>
        /// Same three codes as ProjectDefaultTaskType; the default Item0 writes "0", so a task with
        /// no type assigned serializes as the first kind in the summary.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskDurationFormat {
        /// <summary>
        /// A separate type with the same 26 codes in the same order as ProjectDurationFormat, so an
        /// explicit cast between them keeps the code: ProjectDurationFormat.Item21 at position 12
        /// becomes ProjectTaskDurationFormat.Item21. Reordering one list but not the other breaks
        /// that.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 1=Start, 2=Prorated, 3=End.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskFixedCostAccrual {
        /// <summary>
        /// Codes 1 to 3 at positions 0 to 2, matching ProjectDefaultFixedCostAccrual in order and,
        /// per the summaries, in meaning, so a cast from the project default keeps both. A cast
        /// into ProjectResourceAccrueAt keeps the code but, by its summary, reads 2 and 3 the other
        /// way round.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 0=As soon as possible, 1=As late as possible, 2=Must start on, 3=Must finish on, 4=Start no
    /// earlier than, 5=Start no later than, 6=Finish no earlier than, 7=Finish no later than.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskConstraintType {
        /// <summary>
        /// Eight codes, 0 to 7, each at its position; the default Item0 writes "0", the
        /// as-soon-as-possible kind. The enum holds only the kind; the kinds from 2 up in the
        /// summary name a date that this type does not carry.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskLevelingDelayFormat {
        /// <summary>
        /// Shares all 26 codes and positions with the other duration format types, so the leveling
        /// delay's unit reads the same way: code 7 (d) is Item7 at position 4, and code 39 (d?) is
        /// Item39 at position 17.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 0=Percent complete, 1=Physical percent complete.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskEarnedValueMethod {
        /// <summary>
        /// A third type with codes 0 and 1 in this order; explicit casts to and from
        /// ProjectEarnedValueMethod keep the code. It has no member meaning "use the project
        /// default", so a task's value is one of the two codes itself.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <summary>
    /// 0=FF, 1=FS, 2=SF, 3=SS.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskPredecessorLinkType {
        /// <summary>
        /// Codes 0 to 3 equal their positions. The summary's order puts FS at 1, so the default
        /// Item0 is FF, not FS; code that builds links without setting this field writes "0".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskPredecessorLinkLagFormat {
        /// <summary>
        /// Same 26 codes as the other duration formats, including the percent units 19 and 20 and
        /// their estimated forms 51 and 52 at positions 10, 11, 24 and 25, so a lag's unit can be a
        /// percentage as well as a time unit.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskBaselineDurationFormat {
        /// <summary>
        /// Same codes and positions as ProjectTaskDurationFormat; copying a task's format into its
        /// baseline is an explicit cast that keeps, for example, Item44 at position 22.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectTaskExtendedAttributeDurationFormat {
        /// <summary>
        /// Duration format for task extended attributes, one of three such types (task, assignment,
        /// resource) with identical lists, so a value moves among them by explicit cast with its
        /// code unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectAssignmentExtendedAttributeDurationFormat {
        /// <summary>
        /// Kept in step with the task and resource variants: a member added to one but not the
        /// others anywhere before Item53 would shift positions, and casts among them would then no
        /// longer keep the code.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectAssignmentLevelingDelayFormat {
        /// <summary>
        /// The assignment counterpart of ProjectTaskLevelingDelayFormat, listing the same 26 codes;
        /// the default Item3 writes "3", minutes by the summary.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 0=Flat, 1=Back loaded, 2=Front loaded, 3=Double peak, 4=Early peak, 5=Late peak, 6=Bell,
    /// 7=Turtle, 8=Contoured.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectAssignmentWorkContour {
        /// <summary>
        /// Nine codes, 0 to 8, each at its own position; the default Item0 writes "0", the flat
        /// contour, and Item8, the last, is the contoured kind per the summary.
        /// </summary>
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// 0=Material, 1=Work, 2=Cost.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceType {
        /// <summary>
        /// Codes 0 to 2 at positions 0 to 2. The default Item0 is Material by the summary, not
        /// Work, so a resource created without setting this field serializes as a material
        /// resource.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// 0=Default, 1=None, 2=Email, 3=Web.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceWorkGroup {
        /// <summary>
        /// Four codes, 0 to 3, at their own positions; Item0, the default, stands for the Default
        /// choice in the summary.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 1=Start, 2=End, 3=Prorated.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceAccrueAt {
        /// <summary>
        /// Codes 1 to 3 at positions 0 to 2; by the summary 2 is End and 3 is Prorated, the reverse
        /// of the fixed cost accrual types, so map between them by meaning, not by code. Item1,
        /// Start, is the default and writes "1".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// 1=m, 2=h, 3=d, 4=w, 5=mo, 7=y, 8=material resource rate.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceStandardRateFormat {
        /// <summary>
        /// The codes skip 6, so positions and codes part after Item5: Item7 has underlying value 5
        /// and Item8 has 6. (ProjectResourceStandardRateFormat)7 is therefore unnamed, and
        /// (ProjectResourceStandardRateFormat)5 is Item7, the yearly rate.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        /// <summary>
        /// Code 6 has no member, so text "6" in the XML makes Deserialize throw
        /// InvalidOperationException instead of mapping to a neighbouring unit.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// 1=m, 2=h, 3=d, 4=w, 5=mo, 7=y, 8=material resource rate.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceOvertimeRateFormat {
        /// <summary>
        /// Same seven codes and positions as ProjectResourceStandardRateFormat, so a standard
        /// rate's format cast to this type keeps its code, e.g. Item8 at position 6 stays Item8.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// The resource booking type, committed or proposed; the schema allows 0 to 2.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceBookingType {
        /// <summary>
        /// Three codes, 0 to 2, at their own positions; the summary names only two booking kinds
        /// and does not say which code is which.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <summary>
    /// 3=m, 4=em, 5=h, 6=eh, 7=d, 8=ed, 9=w, 10=ew, 11=mo, 12=emo, 19=%, 20=e%, 21=null, 35 to 44
    /// and 51 to 53 the same units marked estimated (m? to emo?, %?, e%?, null?).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceExtendedAttributeDurationFormat {
        /// <summary>
        /// Resource variant of the duration format lists: 26 codes, with Item3 the default at
        /// position 0 and Item53 the last at position 25.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
    }
    
    /// <summary>
    /// 0 to 4=Cost rate tables A to E.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceRateRateTable {
        /// <summary>
        /// Codes 0 to 4 equal their positions, so the table letter is 'A' plus the position: Item2
        /// is table C, and Item0, table A, is the default.
        /// </summary>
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
    
    /// <summary>
    /// 1=m, 2=h, 3=d, 4=w, 5=mo, 7=y, 8=material resource rate.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceRateStandardRateFormat {
        /// <summary>
        /// Per-table counterpart of ProjectResourceStandardRateFormat with the same gap at 6, so
        /// the same position rule applies: Item7 at 5 and Item8 at 6.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// 1=m, 2=h, 3=d, 4=w, 5=mo, 7=y, 8=material resource rate.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum ProjectResourceRateOvertimeRateFormat {
        /// <summary>
        /// Matches the other three rate format types member for member; the default Item1 writes
        /// "1", the per-minute unit in the summary.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// 1=Assignment remaining work, 2=Assignment actual work, 3=Assignment actual overtime work,
    /// 4=Assignment baseline work, 5=Assignment baseline cost, 6=Assignment actual cost, 7=Resource
    /// baseline work, 8=Resource baseline cost, 9=Task baseline work, 10=Task baseline cost,
    /// 11=Task percent complete; 16 to 75 the same six baseline kinds for Baseline 1 to Baseline 10
    /// (16=Assignment baseline 1 work ... 75=Resource baseline 10 cost); 76=Physical percent
    /// complete.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum TimephasedDataTypeType {
        /// <summary>
        /// Seventy-two codes in two runs: 1 to 11 at positions 0 to 10, then 16 to 76 at positions
        /// 11 to 71, with 12 to 15 absent. In the first run the code is position + 1, in the second
        /// position + 5, so Item16 is at 11 and Item76 at 71.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        /// <summary>
        /// Item11 ends the first run; no member exists for 12 to 15, so XML text in that range
        /// fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        /// <summary>
        /// From here the summary groups the 60 codes 16 to 75 as six baseline kinds for each of ten
        /// baselines, 6 × 10 = 60; the enum itself names them only by code.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Item17,
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Item23,
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Item24,
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Item25,
        [System.Xml.Serialization.XmlEnumAttribute("26")]
        Item26,
        [System.Xml.Serialization.XmlEnumAttribute("27")]
        Item27,
        [System.Xml.Serialization.XmlEnumAttribute("28")]
        Item28,
        [System.Xml.Serialization.XmlEnumAttribute("29")]
        Item29,
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Item31,
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32,
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        Item33,
        [System.Xml.Serialization.XmlEnumAttribute("34")]
        Item34,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        Item36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        Item37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        Item38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        Item39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        [System.Xml.Serialization.XmlEnumAttribute("45")]
        Item45,
        [System.Xml.Serialization.XmlEnumAttribute("46")]
        Item46,
        [System.Xml.Serialization.XmlEnumAttribute("47")]
        Item47,
        [System.Xml.Serialization.XmlEnumAttribute("48")]
        Item48,
        [System.Xml.Serialization.XmlEnumAttribute("49")]
        Item49,
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53,
        [System.Xml.Serialization.XmlEnumAttribute("54")]
        Item54,
        [System.Xml.Serialization.XmlEnumAttribute("55")]
        Item55,
        [System.Xml.Serialization.XmlEnumAttribute("56")]
        Item56,
        [System.Xml.Serialization.XmlEnumAttribute("57")]
        Item57,
        [System.Xml.Serialization.XmlEnumAttribute("58")]
        Item58,
        [System.Xml.Serialization.XmlEnumAttribute("59")]
        Item59,
        [System.Xml.Serialization.XmlEnumAttribute("60")]
        Item60,
        [System.Xml.Serialization.XmlEnumAttribute("61")]
        Item61,
        [System.Xml.Serialization.XmlEnumAttribute("62")]
        Item62,
        [System.Xml.Serialization.XmlEnumAttribute("63")]
        Item63,
        [System.Xml.Serialization.XmlEnumAttribute("64")]
        Item64,
        [System.Xml.Serialization.XmlEnumAttribute("65")]
        Item65,
        [System.Xml.Serialization.XmlEnumAttribute("66")]
        Item66,
        [System.Xml.Serialization.XmlEnumAttribute("67")]
        Item67,
        [System.Xml.Serialization.XmlEnumAttribute("68")]
        Item68,
        [System.Xml.Serialization.XmlEnumAttribute("69")]
        Item69,
        [System.Xml.Serialization.XmlEnumAttribute("70")]
        Item70,
        [System.Xml.Serialization.XmlEnumAttribute("71")]
        Item71,
        [System.Xml.Serialization.XmlEnumAttribute("72")]
        Item72,
        [System.Xml.Serialization.XmlEnumAttribute("73")]
        Item73,
        [System.Xml.Serialization.XmlEnumAttribute("74")]
        Item74,
        [System.Xml.Serialization.XmlEnumAttribute("75")]
        Item75,
        /// <summary>
        /// Item76 stands apart from the baseline block as the last code, and its position 71 is the
        /// highest valid underlying value for this type.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("76")]
        Item76,
    }
    
    /// <summary>
    /// The unit of the timephased period: 0=m, 1=h, 2=d, 3=w, 5=mo, 8=y.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/project")]
    public enum TimephasedDataTypeUnit {
        /// <summary>
        /// The unit codes skip 4, 6 and 7, so positions and codes differ after Item3: Item5
        /// (months) is at position 4 and Item8 (years) at 5. By the summaries, ProjectWorkFormat's
        /// five units sit at the same positions 0 to 4, so an explicit cast keeps the unit though
        /// the codes differ: ProjectWorkFormat.Item3 (d, code 3) becomes Item2 (code 2).
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        /// <summary>
        /// Item8, years, has position 5; nothing in ProjectWorkFormat reaches that position, so
        /// years exist only on this side of such a cast.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
}
