/*
 * Holds the layout settings of a page header: font sizes for title label, title text and status,
 * the title's share of the height, and two ordered lists of bullet and title selection items.
 * Items enter the lists through AddBulletSelection and AddTitleSelection, which first drop an
 * existing item of the same type, and the Stretch methods rescale the width ratios so they add up
 * to one. The bullet list is sorted after each add and, when assigned whole, gets its free text
 * item moved to the end. Replacing a list or the ShowBoozballs flag passes old and new values to
 * the inherited ChangeEventFire, while the font and ratio setters do not.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Drawing;
using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;
using TalraBex.DataModel.Filters;
using TalraBex.ConfigLibrary;

namespace TalraBex.DataModel.UIState
{

	[Serializable]
	[XmlType("PageHeaderControlState")]
	public class PageHeaderControlState: ControlState
	{
		//Parameter
		protected float mTitleLabelFontSize; 
		protected float mTitleTextFontSize; 
		protected float mStatusFontSize;
		/// <summary>
		/// Share of the whole slide height taken by the title; TitleHeightRatio converts it to a
		/// share of this control's own height.
		/// </summary>
		protected float mSlideTitleHeightRatio;

		//Restlicher Kram
		protected ArrayList mBulletSelection = new ArrayList();
		protected ArrayList mTitleSelection = new ArrayList();
		protected bool mShowBoozballs = false;
		/// <summary>
		/// Starts at -1 and is changed only through the OldBulletHeightRatio setter.
		/// </summary>
		protected float mOldBulletHeightRatio = -1;

		public PageHeaderControlState() : base() 
		{
			Trace.Write(eTraceLevel.INFORMATIV, "Entry: PageHeaderControlState.PageHeaderControlState()");

			// The title ratio defaults to 5 percent, and the three font sizes come from the header
			// font settings in CustomSettings.
			mSlideTitleHeightRatio = 0.05f;
			mTitleLabelFontSize = CustomSettings.Font.Header.TitleLabelSize; 
			mTitleTextFontSize = CustomSettings.Font.Header.TitleSize; 
			mStatusFontSize = CustomSettings.Font.Header.StatusSize;

			Trace.Write(eTraceLevel.INFORMATIV, "Exit: PageHeaderControlState.PagehHeaderControlState()");
		}

		/// <summary>
		/// Replaces any item with the same BulletType, inserts the new one, then sorts, so the
		/// list's final order comes from the items' own comparison rather than from xiIndex.
		/// </summary>
		public void AddBulletSelection(int xiIndex, BulletSelectionItem xiItem)
		{
			Trace.Write(eTraceLevel.DETAIL, "Entry: PageHeaderControlState.AddBulletSelection()");

			int index = -1;
			Trace.Write(eTraceLevel.DEBUG, "Determine if the is already a BulletSelectionItem in the ArrayList with a eBulletType corresponding to the one to be added (in AddBulletSelection)");
			// If several items share the type, index ends at the last match, and only that one is
			// removed.
			foreach (BulletSelectionItem to in this.mBulletSelection)
			{
				if (to.BulletType == xiItem.BulletType)
				{
					index = this.mBulletSelection.IndexOf(to);
				}
			}
			if (index >= 0)
			{
				this.mBulletSelection.RemoveAt(index);
			}

			Trace.Write(eTraceLevel.DEBUG, "Insert the BulletSelectionItem in the ArrayList (in AddBulletSelection)");
			// Compared against the count after removal: with three items, one of them replaced,
			// the count is 2, so an xiIndex of 2 appends and any negative value inserts at the
			// front.
			if ((xiIndex >= 0) & (xiIndex < this.mBulletSelection.Count))
			{
				//The item is added at a particular position
				this.mBulletSelection.Insert(xiIndex, xiItem);
			}
			else if (xiIndex < 0)
			{
				this.mBulletSelection.Insert(0, xiItem);
			}
			else
			{
				//The item is added at the ArrayList end
				this.mBulletSelection.Add(xiItem);
			}
			this.mBulletSelection.Sort();
			Trace.Write(eTraceLevel.DETAIL, "Exit: PageHeaderControlState.AddBulletSelection()");
		}
		
		public void ClearBulletSelection()
		{
			Trace.Write(eTraceLevel.DETAIL, "Entry: PageHeaderControlState.ClearBulletSelection()");

			this.mBulletSelection.Clear();

			Trace.Write(eTraceLevel.DETAIL, "Exit: PageHeaderControlState.ClearBulletSelection()");
		}
	
		/// <summary>
		/// Divides each width ratio by the total so they sum to 1; for example 1, 1 and 2 become
		/// 0.25, 0.25 and 0.5.
		/// </summary>
		public void StretchBulletSelection()
		{
			Trace.Write(eTraceLevel.DETAIL, "Entry: PageHeaderControlState.StretchBulletSelection()");
			float sum = 0;
			BulletSelectionItem item;
			Trace.Write(eTraceLevel.DEBUG, "Cycle through all the BulletSelectionItem in the ArrayList adding the ratios (in StretchBulletSelection)");
			foreach (object obj in mBulletSelection)   
			{
				item = (BulletSelectionItem)obj;
				sum += item.BulletWidthRatio;
			}

			for (int i=0;i<mBulletSelection.Count;i++)
			{
				item = (BulletSelectionItem)mBulletSelection[i];
				// When the total is zero or below, every item gets an equal share of 1/Count; an
				// empty list skips the loop, so no division by zero happens.
				if (sum > 0)
				{
					item.BulletWidthRatio = item.BulletWidthRatio/sum;
				}
				else
				{
					item.BulletWidthRatio = 1f/(mBulletSelection.Count);
				}
			}
			Trace.Write(eTraceLevel.DETAIL, "Exit: PageHeaderControlState.StretchBulletSelection()");
		}
	
		/// <summary>
		/// Works like AddBulletSelection, replacing the item with the same TitleItemType, but
		/// leaves the list unsorted, so here xiIndex decides the position.
		/// </summary>
		public void AddTitleSelection(int xiIndex, TitleSelectionItem xiItem)
		{
			Trace.Write(eTraceLevel.DETAIL, "Entry: PageHeaderControl.AddTitleSelection()");

			int index = -1;
			Trace.Write(eTraceLevel.DEBUG, "Determine if the is already a TitleSelectionItem in the ArrayList with a eTitleType corresponding to the one to be added (in AddTitleSelection)");
			//Determine if there is already a TitleSelectionItem in the ArrayList with
			//a title item type corresponding to the one to be added
			foreach (TitleSelectionItem item1 in this.mTitleSelection)
			{
				if (item1.TitleItemType  == xiItem.TitleItemType)
				{
					//if found - remove the original copy
					index = this.mTitleSelection.IndexOf(item1);
				}
			}
			if (index >= 0)
			{
				this.mTitleSelection.RemoveAt(index);
			}
			Trace.Write(eTraceLevel.DEBUG, "Insert the TitleSelectionItem in the ArrayList (in AddTitleSelection)");
			if ((xiIndex >= 0) & (xiIndex < this.mTitleSelection.Count))
			{
				//The item is added at a particular position
				this.mTitleSelection.Insert(xiIndex, xiItem);
			}
			else if (xiIndex < 0)
			{
				this.mTitleSelection.Insert(0, xiItem);
			}
			else
			{
				//The item is added at the ArrayList end
				this.mTitleSelection.Add(xiItem);
			}

			Trace.Write(eTraceLevel.DETAIL, "Exit: PageHeaderControl.AddTitleSelection()");
		}
		
		public void ClearTitleSelection()
		{
			Trace.Write(eTraceLevel.INFORMATIV, "Entry: PageHeaderControlState.ClearTitleSelection()");

			this.mTitleSelection.Clear();

			Trace.Write(eTraceLevel.INFORMATIV, "Exit: PageHeaderControlState.ClearTitleSelection()");
		}

		/// <summary>
		/// Same normalisation as StretchBulletSelection applied to TitleItemWidthRatio, including
		/// the equal-share fallback when the total is not positive.
		/// </summary>
		public void StretchTitleSelection()
		{
			Trace.Write(eTraceLevel.DETAIL, "Entry: PageHeaderControlState.StretchBulletSelection()");
			float sum =0;
			TitleSelectionItem item;
			Trace.Write(eTraceLevel.DEBUG, "Cycle through all the TitleSelectionItem in the ArrayList adding the ratios (in StretchTitleSelection)");
			foreach (object obj in mTitleSelection)   
			{
				item = (TitleSelectionItem)obj;
				sum += item.TitleItemWidthRatio;
			}
			for (int i=0;i<mTitleSelection.Count;i++)
			{
				item = (TitleSelectionItem)mTitleSelection[i];
				if (sum > 0)
				{
					item.TitleItemWidthRatio = item.TitleItemWidthRatio/sum;
				}
				else
				{
					item.TitleItemWidthRatio = 1f/(mTitleSelection.Count);
				}
			}
			Trace.Write(eTraceLevel.DETAIL, "Exit: PageHeaderControlState.StrectchTitleSelectionItem()");
		}
		
		public float TitleHeightRatio
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property TitleHeightRatio");
				// Divides by the inherited mHeightRatio: a slide ratio of 0.05 within a control
				// ratio of 0.1 gives 0.5; with mHeightRatio at zero, float division returns
				// infinity or NaN instead of throwing.
				return mSlideTitleHeightRatio/mHeightRatio;
			}
		}

		public float SlideTitleHeightRatio
		{
			get
			{
				return mSlideTitleHeightRatio;
			}
			set
			{
				mSlideTitleHeightRatio = value;
			}
		}

		public ArrayList TitleSelection
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property TitleSelection");
				// Returns a read-only wrapper over the live list, so callers see later changes but
				// must use AddTitleSelection and ClearTitleSelection to modify it.
				return ArrayList.ReadOnly(this.mTitleSelection);
			}
			set
			{
				ArrayList old = mTitleSelection;
				// Stores the caller's list itself rather than a copy, so later changes to that
				// list reach this state.
				mTitleSelection = value;
				ChangeEventFire("TitleSelection", old, mTitleSelection);
			}
		}

		public float OldBulletHeightRatio
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property OldBulletHeightRatio");
				return mOldBulletHeightRatio;
			}
			set
			{
				Trace.Write(eTraceLevel.DEBUG, "Set the property OldBulletHeightRatio");
				mOldBulletHeightRatio = value;
			}
		}

		public BulletSelectionItem[] BulletSelection
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property BulletSelection");
				// Copies the items into a new array, so changing the array does not alter the
				// stored list.
				return (BulletSelectionItem[])mBulletSelection.ToArray(typeof(BulletSelectionItem));
			}
			set
			{
				ArrayList old = mBulletSelection;
				// Copies the array into a fresh list; a null value makes the ArrayList constructor
				// throw.
				mBulletSelection = new ArrayList(value);
				mBulletSelection.Sort();
				// Moves only the first FreeText item to the end, after sorting.
				foreach (BulletSelectionItem item in this.mBulletSelection)
				{
					if (item.BulletType == eBulletType.FreeText)
					{
						//if found - move the free text item to the end
						mBulletSelection.Remove(item);
						mBulletSelection.Add(item);
						// Leaving the loop right after changing the list is required, since
						// continuing a foreach over a modified ArrayList throws
						// InvalidOperationException.
						break;
					}
				}
				ChangeEventFire("BulletSelection", old, mBulletSelection);
			}
		}

		public float TitleLabelFontSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property TitleLableFontSize");
				return mTitleLabelFontSize;
			}
			set
			{
				Trace.Write(eTraceLevel.DEBUG, "Set the property TitleLableFontSize");
				mTitleLabelFontSize = value;
			}
		}

		public float TitleTextFontSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property TitleTextFontSize");
				return mTitleTextFontSize;
			}
			set
			{
				Trace.Write(eTraceLevel.DEBUG, "Set the property TitleTextFontSize");

				mTitleTextFontSize = value;
			}
		}

		public float StatusFontSize
		{
			get
			{
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property StatusFontSize");
				return mStatusFontSize;
			}
			set
			{
				Trace.Write(eTraceLevel.DEBUG, "Set the property StatusFontSize");

				mStatusFontSize = value;
			}
		}

		public bool ShowBoozballs
		{
			get 
			{ 
				Trace.Write(eTraceLevel.INFORMATIV, "Get the property ShowBoozballs");
				return mShowBoozballs;
			}
			// The change event fires on every assignment, even when the value stays the same.
			set
			{
				Trace.Write(eTraceLevel.DEBUG, "Set the property ShowBoozballs");

				bool old = mShowBoozballs;
				mShowBoozballs = value;
				ChangeEventFire("ShowBoozballs", old, mShowBoozballs);
			}
		}

		/// <summary>
		/// Overrides the base behaviour so that filters added to this control are ignored; only the
		/// trace calls run.
		/// </summary>
		public override void AddFilter(TalraBexCollectionFilter xiFilter)
		{
			Trace.Write(eTraceLevel.INFORMATIV, "Entry: PageHeaderControlState.AddFilter()");
			Trace.Write(eTraceLevel.INFORMATIV, "Exit: PageHeaderControlState.AddFilter()");
		}
	}
}
