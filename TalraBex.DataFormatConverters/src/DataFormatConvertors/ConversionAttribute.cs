/*
 * Marks a field, possibly several times, so the converter in BaseConverter.cs can pair it with the
 * member or converter method named by MemberName. Optional settings limit the pairing to one
 * counterpart type or give a date format.
 */
using System;

namespace DataFormatConvertors
{
	[AttributeUsage(AttributeTargets.Field, Inherited=true, AllowMultiple=true)]
	public class ConversionAttribute : Attribute
	{
		private string mMemberName;
		private bool mIsMethod = false;
		/// <summary>
		/// typeof(object) is the value TransferProjectData treats as "applies to any counterpart
		/// type"; any other type must equal the counterpart's exact runtime type.
		/// </summary>
		private Type mApplyToType = typeof(object);
		private Type mOwningClass;
		private string mDateTimeFormatting;
		
		public ConversionAttribute(string xiMemberName)
		{
			mMemberName = xiMemberName;
		}

		public bool IsMethod
		{
			get { return mIsMethod; }
			set { mIsMethod = value; }
		}

		public string MemberName
		{
			get { return mMemberName; }
		}
		
		public Type ApplyToType
		{
			get { return mApplyToType; }
			set { mApplyToType = value; }
		}

		public string DateTimeFormatting
		{
			get { return mDateTimeFormatting; }
			set { mDateTimeFormatting = value; }
		}

		public Type OwningClass
		{
			get { return mOwningClass; }
			set { mOwningClass = value; }
		}
	}
}
