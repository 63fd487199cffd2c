/*
 * Holds a font as family name, size and style so it can be serialized. XmlSerializer skips the
 * Font property and writes these three plain values instead. Font builds a new System.Drawing.Font
 * from them on every read, and setting it copies the three values out.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	[Serializable]
	public class TalraBexFont
	{
		private string mFamilyName;
		private float mSize;
		private FontStyle mStyle;

		public TalraBexFont()
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexFont.TalraBexFont()");
			
			FamilyName = "Arial";
			Size = 10;
			Style = FontHelper.Style("Arial", FontStyle.Regular);

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexFont.TalraBexFont()");
		}

		public TalraBexFont(Font xiFont)
		{
			Trace.Write(eTraceLevel.VERBOSE,"Entry: TalraBexFont.TalraBexFont()");

			Font = xiFont;

			Trace.Write(eTraceLevel.VERBOSE,"Exit : TalraBexFont.TalraBexFont()");
		}

		[XmlIgnore]
		public Font Font
		{
			get { return new Font(mFamilyName, mSize, mStyle); }
			set
			{
				mFamilyName = value.FontFamily.Name;
				mSize = value.Size;
				mStyle = value.Style;
			}
		}

		public string FamilyName
		{
			get { return mFamilyName; }
			set { mFamilyName = value; }
		}

		public float Size
		{
			get { return mSize; }
			set { mSize = value; }
		}

		public FontStyle Style
		{
			get { return mStyle; }
			set { mStyle = value; }
		}

		public static bool DeepEquals(TalraBexFont xiLeftFont, TalraBexFont xiRightFont)
		{
			// Compares the stored values rather than Font objects, with exact float equality on
			// size; a null argument throws.
			return (xiLeftFont.FamilyName == xiRightFont.FamilyName
				&& xiLeftFont.Size == xiRightFont.Size
				&& xiLeftFont.Style == xiRightFont.Style);
		}

	}
}
