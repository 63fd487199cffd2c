using System;
using System.Drawing;
using System.Xml.Serialization;

using TalraBex.Common;
using TalraBex.ConfigLibrary;
using TalraBex.DataModel.Objects;
using TalraBex.Utils.Trace;

using GridColumnName = TalraBex.DataModel.UIState.GridControlState.eColumnName;

namespace TalraBex.DataModel.UIState
{
	/// <summary>
	/// View holding a page header and the grid of the project's contacts.
	/// </summary>
	[Serializable]
	[XmlType("ContactListViewState")]
	public class ContactListViewState : ViewState
	{
		public ContactListViewState(Guid xiGuid, eViewType xiType, string xiName)
			: base(xiGuid, xiType, xiName)
		{
			Trace.Write(eTraceLevel.MethodEntry, "Entry: ContactListViewState.ContactListViewState()");
			Trace.Write(eTraceLevel.MethodEntry, "Exit : ContactListViewState.ContactListViewState()");
		}

		public override void InitialiseEmptyControlStates()
		{
			// Only missing control states are added, so loaded states keep their settings.
			if (!mControlStates.ContainsKey(eControlType.PageHeader))
			{
				AddControlState(GetStandardHeaderControlState());
			}

			if (!mControlStates.ContainsKey(eControlType.ContactList))
			{
				AddControlState(DefaultGridControlState());
			}
		}

		protected override GridControlState DefaultGridControlState()
		{
			GridControlState lControlState = new GridControlState(eControlType.ContactList);
			lControlState.Columns = DefaultColumnLayoutData();
			// The grid takes the 0.83 of the height that the standard header leaves.
			lControlState.HeightRatio = 0.83f;
			lControlState.WidthRatio = 1.0f;
			lControlState.LeftRatio = 0.0f;
			lControlState.TopRatio = 0.0f;
			lControlState.ColourColumns = false;
			lControlState.ColourRows = true;

			string lFontName = CustomSettings.Font.DefaultFontName;
			float lFontSize = CustomSettings.Font.ContactListFontSize;
			lControlState.ControlFont = new Font(lFontName, lFontSize, FontHelper.Style(lFontName, FontStyle.Regular));
			lControlState.ControlFontColour = CustomSettings.Colours.GridTextColour;

			// Runs after the columns are assigned, since the column sort names the ContactName column.
			SetDefaultGridSortOrder(lControlState);

			return lControlState;
		}

		/// <summary>
		/// The array order is the default display order. The visible columns share the whole width;
		/// the others keep a width for when the user shows them.
		/// </summary>
		public override GridControlState.ColumnLayoutData[] DefaultColumnLayoutData()
		{
			GridControlState.ColumnLayoutData lName = Column(GridColumnName.ContactName, 0.15f, true);
			// The name column is listed in the column chooser but cannot be hidden there.
			lName.DisableInColumnChooser = true;

			GridControlState.ColumnLayoutData lUserSortOrder = Column(GridColumnName.UserDefinedSortOrder, 0.05f, false);
			lUserSortOrder.ExcludeFromColumnChooser = true;

			return new GridControlState.ColumnLayoutData[]
				{
					lName,
					Column(GridColumnName.Company, 0.12f, true),
					Column(GridColumnName.Department, 0.10f, true),
					Column(GridColumnName.JobTitle, 0.10f, true),
					Column(GridColumnName.ProjectRole, 0.10f, true),
					Column(GridColumnName.OfficePhone, 0.10f, true),
					Column(GridColumnName.MobilePhone, 0.10f, true),
					Column(GridColumnName.Email, 0.13f, true),
					Column(GridColumnName.HomePhone, 0.10f, false),
					Column(GridColumnName.BusinessFax, 0.10f, false),
					Column(GridColumnName.BusinessAddress, 0.15f, false),
					Column(GridColumnName.PostalAddress, 0.15f, false),
					Column(GridColumnName.ProjectTeam, 0.05f, false),
					Column(GridColumnName.NominalAllocation, 0.05f, false),
					Column(GridColumnName.SteeringCommittee, 0.05f, false),
					Column(GridColumnName.Stakeholder, 0.05f, false),
					Column(GridColumnName.ProjectManager, 0.05f, false),
					Column(GridColumnName.ProjectSponsor, 0.05f, false),
					lUserSortOrder,
					Column(GridColumnName.CreationDate, 0.0f, false)
				};
		}

		private static GridControlState.ColumnLayoutData Column(GridColumnName xiName, float xiWidthRatio, bool xiVisible)
		{
			return new GridControlState.ColumnLayoutData(xiName, xiWidthRatio, xiVisible, Color.Empty, Color.Empty, true, true, false);
		}

		/// <summary>
		/// Contacts are sorted by name, and the grid's column sort shows the same.
		/// </summary>
		protected override void SetDefaultGridSortOrder(GridControlState xbGridControlState)
		{
			xbGridControlState.SortOrder = xbGridControlState.ChangeControlSortOrder(eControlType.ContactList, typeof(Contact),
				new System.Reflection.PropertyInfo[] { typeof(Contact).GetProperty("Name") }, true);

			xbGridControlState.ColumnSortOrder = new GridControlState.ColumnSort[]
				{ new GridControlState.ColumnSort(GridColumnName.ContactName, GridControlState.eSortOrder.Ascending) };
		}

		/// <summary>
		/// The grid takes back whatever height the header gives up, so the two keep the same total.
		/// </summary>
		protected override void HeaderSizeUpdated(float xiOldValue, float xiNewValue)
		{
			GridControlState lState = GetControlState(eControlType.ContactList) as GridControlState;
			if (lState != null)
			{
				lState.HeightRatio += xiOldValue - xiNewValue;
			}
		}
	}
}
