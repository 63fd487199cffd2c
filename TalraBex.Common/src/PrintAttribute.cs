/*
 * Declares per-member print settings that can be attached once to a property or field and are
 * inherited by overriding members. Only Enabled is set through the constructor. The rest are named
 * arguments whose defaults are zero or false, apart from the border colour.
 */
using System;
using System.Drawing;

using TalraBex.Common;
using TalraBex.ConfigLibrary;

namespace TalraBex.Common
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public sealed class PrintAttribute : Attribute
	{
		private bool mEnabled;
		private bool mFillParentHeight = false;
		private int mExtraComboWidth = 0;
		private int mBorderWidth = 0;
		private bool mPrintFillWithBackColour = false;
		/// <summary>
		/// Read from the configured PrintBorder colour each time an attribute instance is created.
		/// </summary>
		private Color mBorderColour = CustomSettings.Colours.PrintBorder;
         
		public PrintAttribute(bool xiEnabled)
		{
			mEnabled = xiEnabled;
		}

		#region Accessors
		public bool Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; }
		}

		public int BorderWidth
		{
			get { return mBorderWidth; }
			set { mBorderWidth = value; }
		}

		public Color BorderColour
		{
			get { return mBorderColour; }
		}

		/// <summary>
		/// Attribute arguments can be uint but not Color, so the colour is set here as ARGB; for
		/// example, 0xFFFF0000 becomes opaque red.
		/// </summary>
		public uint BorderColourARGB
		{
			get { return (uint) mBorderColour.ToArgb(); }
			set { mBorderColour = Color.FromArgb((int)value); }
		}
		
		public bool PrintFillWithBackColour
		{
			get { return mPrintFillWithBackColour; }
			set { mPrintFillWithBackColour = value; }
		}

		public int ExtraComboWidth
		{
			get { return mExtraComboWidth; }
			set { mExtraComboWidth = value; }
		}

		public bool FillParentHeight
		{
			get { return mFillParentHeight; }
			set { mFillParentHeight = value; }
		}
		#endregion
	}
}
