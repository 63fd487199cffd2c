/*
 * Holds the editable part of a timeline legend: a label and a shown flag for each of eight entries
 * keyed 1 to 8, plus a font size and style. Colours are not stored here; GetLegendColour reads
 * them from CustomSettings by index. mShownItems counts shown entries, is changed only by the
 * constructor and SetLegendShown, and is what LegendItemsVisible reports. Clone copies both
 * tables, so edits to a copy do not reach the original.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;




using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.Language;
using TalraBex.Utils.Trace;

using eObjectType = TalraBex.DataModel.Objects.eObjectType;


namespace TalraBex.DataModel.UIState
{
	[Serializable]
	public class LegendData : ICloneable
	{
		#region Construction

		public LegendData()
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.LegendData()");

			mLabels = new Hashtable();
			mShown = new Hashtable();

			// default legend contents
			for(int i = 1; i <= 8; i++)
			{
				// Each default label is the format string stored under
				// DefaultAGLegendTextFormatStringTag, filled with the index. Every entry starts
				// shown, so mShownItems ends at 8.
				mLabels.Add(i, String.Format(StringCache.Instance["DefaultAGLegendTextFormatStringTag"], i));
				mShown.Add(i, true);
				mShownItems++;
			}

			mFontSize = CustomSettings.Font.LegendItemFontSize;
			mFontStyle = FontStyle.Regular;

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.LegendData()");		
		}
		#endregion

		#region Accessors

		public float FontSize
		{
			get
			{
				Trace.Write(eTraceLevel.VERYHIGH, "Get the property FontSize");
				return mFontSize;
			}
			set
			{
				Trace.Write(eTraceLevel.MEDIUM, "Set the property FontSize");

				mFontSize = value;
			}
		}

		public FontStyle FontStyle
		{
			get
			{
				Trace.Write(eTraceLevel.VERYHIGH, "Get the property FontStyle");
				return mFontStyle;
			}
			set
			{
				Trace.Write(eTraceLevel.VERYHIGH, "Set the property FontStyle");

				mFontStyle = value;
			}
		}

		public int LegendItemsVisible
		{
			get { return mShownItems; }
		}

		#endregion

		/// <param name="xiIndex">Index of the colour from 1 to 8 (inclusive)</param>
		public Color GetLegendColour(int xiIndex)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.GetColourLegend()");

			Color lColour = Color.Empty;

			// The index is passed on unchecked; any range handling is left to CustomSettings.
			lColour = CustomSettings.Colours.AGLegendColour(xiIndex);

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.GetColourLegend()");
			return lColour;
		}

		public string GetLegendLabel(int xiIndex)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.GetColourLegend()");

			string lLabel = null;

			// Returns null for an index that has no label, such as 0 or 9.
			if ((mLabels != null) && (mLabels.Contains(xiIndex)))
			{
				lLabel = mLabels[xiIndex] as string;
			}

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.GetColourLegend()");
			return lLabel;
		}

		#region ICloneable Members
		public object Clone()
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.Clone()");

			LegendData lCloned = (LegendData)MemberwiseClone();
			
			// MemberwiseClone alone would leave the clone sharing both Hashtables with the
			// original. Cloning each table gives the copy its own, and because the keys and values
			// are ints, strings and bools, the shallow table copy is enough.
			lCloned.mLabels = mLabels.Clone() as Hashtable;
			lCloned.mShown = mShown.Clone() as Hashtable;

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.Clone()");

			return lCloned;
		}

		#endregion

		public void SetLegendLabel(int xiIndex, string xiLabel)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.SetLegendLabel()");

			// Indexes outside 1 to 8 are ignored without any error.
			if (xiIndex > 0 && xiIndex <= 8)
			{
				if (mLabels == null)
				{
					mLabels = new Hashtable();
				}

				if (mLabels.Contains(xiIndex))
				{
					mLabels[xiIndex] = xiLabel;
				}
				else
				{
					mLabels.Add(xiIndex, xiLabel);
				}
			}
			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.SetLegendLabel()");
		}

		public void SetLegendShown(int xiIndex, bool xiLegendShown)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.SetLegendShown()");

			if (xiIndex > 0 && xiIndex <= 8)
			{
				if (mShown == null)
				{
					mShown = new Hashtable();
				}

				if (mShown.Contains(xiIndex))
				{
					// The count changes only when the flag actually flips. For example, with all 8
					// shown, hiding entry 3 gives 7, and hiding it again still gives 7.
					if (xiLegendShown != (bool)mShown[xiIndex])
					{
						if (xiLegendShown)
						{
							mShownItems++;
						}
						else
						{
							mShownItems--;
						}
					}

					mShown[xiIndex] = xiLegendShown;
				}
				else
				{
					mShown.Add(xiIndex, xiLegendShown);

					if (xiLegendShown)
					{
						mShownItems++;
					}
					else
					{
						mShownItems--;
					}
				}
			}

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.SetLegendShown()");
		}

		public bool GetLegendShown(int xiIndex)
		{
			Trace.Write(eTraceLevel.VERYLOW, "Entry: LegendData.SetLegendShown()");

			bool lLegendShown = false;

			// An index missing from the table reads as not shown.
			if (mShown != null && mShown.Contains(xiIndex))
			{
				 lLegendShown = (bool)mShown[xiIndex];
			}

			Trace.Write(eTraceLevel.VERYLOW, "Exit: LegendData.SetLegendShown()");
			return lLegendShown;
		}

		#region Data Members
		private Hashtable mLabels;
		private Hashtable mShown;

		private float mFontSize;
		private FontStyle mFontStyle;

		/// <summary>
		/// Kept in step with mShown by SetLegendShown, never recomputed from the table, so writing
		/// mShown by any other route would leave it stale.
		/// </summary>
		private int mShownItems = 0;
		#endregion
	}
}
