using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TalraBex.Utils.Trace;
using System.Runtime.InteropServices;
using TalraBex.Language;
using TalraBex.ConfigLibrary;

namespace TalraBex.Common.MessageBox
{
	/// <summary>
	/// Replacement for the MessageBox class.
	/// </summary>
	public class SuppressibleMessageBox : Form
	{
		/// <summary>
		/// These native calls read the system message font, find the caller's window and grey the
		/// close item. SetLastError lets GetLastWin32Error report why SystemParametersInfo failed.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		static extern bool SystemParametersInfo(
			int uiAction, 
			int uiParam, 
			ref NONCLIENTMETRICS ncMetrics, 
			int fWinIni);

		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        static extern IntPtr GetActiveWindow();
		
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert); 
		
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		static extern bool EnableMenuItem(
			IntPtr hMenu, uint uIDEnableItem, uint uEnable); 
		
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		private struct LOGFONT
		{
			public int lfHeight; 
			public int lfWidth; 
			public int lfEscapement; 
			public int lfOrientation; 
			public int lfWeight; 
			public byte lfItalic; 
			public byte lfUnderline; 
			public byte lfStrikeOut; 
			public byte lfCharSet; 
			public byte lfOutPrecision; 
			public byte lfClipPrecision; 
			public byte lfQuality; 
			public byte lfPitchAndFamily; 
			/// <summary>
			/// SizeConst matches LF_FACESIZE. The face name is an inline fixed buffer, not a
			/// pointer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public string lfFaceSize; 
		} 
		
		/// <summary>
		/// The field order and types must match the Win32 layout exactly, because cbSize is
		/// computed from this struct and native code fills it. Adding, removing or reordering
		/// fields misreads the fonts or makes the call fail.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		private struct NONCLIENTMETRICS
		{
			public int cbSize; 
			public int iBorderWidth; 
			public int iScrollWidth; 
			public int iScrollHeight; 
			public int iCaptionWidth; 
			public int iCaptionHeight; 
			public LOGFONT lfCaptionFont; 
			public int iSmCaptionWidth; 
			public int iSmCaptionHeight; 
			public LOGFONT lfSmCaptionFont; 
			public int iMenuWidth; 
			public int iMenuHeight; 
			public LOGFONT lfMenuFont; 
			public LOGFONT lfStatusFont; 
			public LOGFONT lfMessageFont; 
		} 
			
		private const int SPI_GETNONCLIENTMETRICS	= 41; 
		private const int LF_FACESIZE				= 32; 
		/// <summary>
		/// MF_BYCOMMAND is zero, so passing MF_GRAYED alone still addresses the item by its
		/// SC_CLOSE command id.
		/// </summary>
		private const int SC_CLOSE					= 0xF060;
		private const int MF_BYCOMMAND				= 0x00000000;
        private const int MF_GRAYED = 0x00000001;
        private const int MF_ENABLED                = 0x00000000;

		/// <summary>
		/// These are layout margins in pixels. mIconSpacingLeft also serves as the gap between
		/// buttons.
		/// </summary>
		private const int mIconSpacingLeft			= 10;
		private const int mIconSpacingRight			= 1;
		private const int mButtonSpacingTop			= 10;
		private const int mLabelSpacing				= 14;
		
		private System.Windows.Forms.Label lblCaption;

		private System.ComponentModel.Container components = null;
		private string mMessageBoxName;
		private ArrayList mCheckBoxes;
		/// <summary>
		/// This is set while DefaultChanged unchecks the other boxes, so the CheckedChanged events
		/// that unchecking raises are ignored.
		/// </summary>
		private bool mUpdatingCheckBoxes = false;
		/// <summary>
		/// This starts as None and stays None unless a checkbox is ticked. Only a non-None value is
		/// written to the configuration.
		/// </summary>
		private DialogResult mDefaultResult;
		private string mButtonOneText = "";
		private string mButtonTwoText = "";
		private string mButtonThreeText = "";
        private Font mFont;

        private MessageBoxButtons mButtonsToShow;
        private DialogResult[] mCheckBoxesToShow;
		private DialogResult mDefaultButton;
        private IntPtr mOwnerHandle;
        private Icon mIcon;

		/// <summary>
		/// These limits come from the primary screen's working area when the instance is created:
		/// 60% of the width and 90% of the height. For example, a 1920-wide area gives 1152.
		/// </summary>
		readonly private int mMaxWidth = (int)(SystemInformation.WorkingArea.Width * 0.6);
		readonly private int mMaxHeight = (int)(SystemInformation.WorkingArea.Height * 0.9);

		/// <summary>
		/// Get the default caption font.
		/// </summary>
		/// <returns>The default caption font</returns>
		private Font GetCaptionFont()
		{
			NONCLIENTMETRICS ncMetrics; 
			
			ncMetrics = new NONCLIENTMETRICS(); 
			// SystemParametersInfo requires cbSize to be set to the structure size before the
			// call.
			ncMetrics.cbSize = Marshal.SizeOf(
				typeof(NONCLIENTMETRICS)); 
			
			bool rc = SystemParametersInfo(
				SPI_GETNONCLIENTMETRICS, 
				ncMetrics.cbSize, 
				ref ncMetrics, 
				0); 
			
			// On failure this returns null instead of throwing.
			if(rc)
			{
				return Font.FromLogFont(ncMetrics.lfCaptionFont);
			}
			else
			{
				Int32 error = Marshal.GetLastWin32Error();
				return null;
			}
		}

		/// <summary>
		/// Gets the default message box font.
		/// </summary>
		/// <returns>The default message box font.</returns>
		private Font GetMessageBoxFont()
		{
			NONCLIENTMETRICS ncMetrics; 
			
			ncMetrics = new NONCLIENTMETRICS(); 
			ncMetrics.cbSize = Marshal.SizeOf(
				typeof(NONCLIENTMETRICS)); 
			
			bool rc = SystemParametersInfo(
				SPI_GETNONCLIENTMETRICS, 
				ncMetrics.cbSize, 
				ref ncMetrics, 
				0); 
			
			if(rc)
			{
				return new Font(ncMetrics.lfMessageFont.lfFaceSize, -ncMetrics.lfMessageFont.lfHeight, ncMetrics.lfMessageFont.lfWeight >= 700 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
			}
			else
			{
				Int32 error = Marshal.GetLastWin32Error();
				return null;
			}
		}

		/// <summary>
		/// Disable the close button for this form, replicating the 
		/// behaviour in the XP MessageBox.
		/// </summary>
		private void DisableCloseButton()
		{
			// Greying Close in the system menu also disables the title-bar close button. The item
			// is greyed, not removed.
			EnableMenuItem(GetSystemMenu(Handle, false), SC_CLOSE, MF_GRAYED);
		}

		/// <summary>
		/// Create a message box with check boxes.
		/// </summary>
		/// <param name="xiTitle">The message box title.</param>
		/// <param name="xiCaption">The message box text.</param>
		/// <param name="xiButtonsToShow">Buttons to be shown at the bottom of the box.</param>
		/// <param name="xiCheckBoxesToShow">Array of dialog results for which a checkbox will be added.</param>
		/// <param name="xiDefaultButton">The default button, which will be given focus.
		/// Dialog Result.</param>
		/// <param name="xiMessageBoxName">Name of the message box as appears in the XML file.</param>
        public SuppressibleMessageBox(
			string xiTitle,
			string xiCaption,
			MessageBoxButtons xiButtonsToShow,
			DialogResult[] xiCheckBoxesToShow,
			DialogResult xiDefaultButton,
			string xiMessageBoxName)
			: this(xiTitle, xiCaption, xiButtonsToShow, MessageBoxIcon.Information, xiCheckBoxesToShow, xiDefaultButton, xiMessageBoxName)
		{
		}

        /// <summary>
        /// Default constructor, creates a suppressible message box with relevant caption, buttons, icon and checkboxes.
        /// </summary>
        /// <param name="xiTitle">The message box title.</param>
        /// <param name="xiCaption">The message box text.</param>
        /// <param name="xiButtonsToShow">The message box buttons.</param>
        /// <param name="xiIcon">The message box icon.</param>
        /// <param name="xiCheckBoxesToShow">Array of dialog results for which a checkbox will be added.</param>
        /// <param name="xiDefaultButton">The default button, which will be given focus.
        /// Dialog Result.</param>
        /// <param name="xiMessageBoxName">Name of the message box as appears in the XML file.</param>
        public SuppressibleMessageBox(
            string xiTitle,
            string xiCaption,
            MessageBoxButtons xiButtonsToShow,
            MessageBoxIcon xiIcon,
            DialogResult[] xiCheckBoxesToShow,
            DialogResult xiDefaultButton,
            string xiMessageBoxName)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.SuppressibleMessageBox()");

            // Required for Win Form Designer support
            InitializeComponent();

            // The label starts at the widest allowed size so MeasureString wraps the text at that
            // width. The form is shrunk to the measured text afterwards.
            Width = mMaxWidth;
            lblCaption.Width = mMaxWidth;
            mDefaultButton = xiDefaultButton;
            mMessageBoxName = xiMessageBoxName;

            mCheckBoxes = new ArrayList();

            this.Text = xiTitle;
            ShowInTaskbar = false;
            mDefaultButton = xiDefaultButton;
            mCheckBoxesToShow = xiCheckBoxesToShow;
            mButtonsToShow = xiButtonsToShow;
            this.DialogResult = DialogResult.Cancel;
            mFont = GetMessageBoxFont();
            mMessageBoxName = xiMessageBoxName;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;

            lblCaption.Location = new Point(mLabelSpacing, mButtonSpacingTop);
            // The 28 is mLabelSpacing on each side. For example, a form 1152 wide gives a label
            // 1124 wide.
            lblCaption.Width = Width - 28;

            mIcon = null;

            // MessageBoxIcon members share values: Information is Asterisk, Error and Stop are
            // Hand, and Warning is Exclamation. These four cases therefore cover every icon. None
            // leaves mIcon null, so nothing is drawn and the label keeps its full width.
            switch (xiIcon)
            {
                case MessageBoxIcon.Asterisk:
                    mIcon = SystemIcons.Asterisk;
                    break;

                case MessageBoxIcon.Hand:
                    mIcon = SystemIcons.Error;
                    break;

                case MessageBoxIcon.Exclamation:
                    mIcon = SystemIcons.Exclamation;
                    break;

                case MessageBoxIcon.Question:
                    mIcon = SystemIcons.Question;
                    break;
            }

            // The label is narrowed and moved right by the icon plus its margins, 32 + 10 + 1 = 43
            // pixels for a 32-pixel icon. OnPaint draws the icon in that strip.
            if (mIcon != null)
            {
                lblCaption.Width -= mIcon.Width + mIconSpacingLeft + mIconSpacingRight;
                lblCaption.Left += mIcon.Width + mIconSpacingLeft + mIconSpacingRight;
            }

            SizeF sizeF;
            using (Graphics g = this.CreateGraphics())
            {
                // The text wraps at the label width. The measured height can exceed mMaxHeight for
                // long text, and OnLoad trims it.
                sizeF = g.MeasureString(xiCaption, mFont, lblCaption.Width, stringFormat);
            }

            float height = sizeF.Height;
            float width = sizeF.Width;
            // The extra pixel keeps truncation of the float size from clipping the last line or
            // character.
            lblCaption.Height = (int)height + 1;
            // This narrows the form by the width the text did not use. With a 1124-wide label and
            // 600 measured, the client area shrinks by 525.
            ClientSize = new Size(ClientSize.Width - lblCaption.Width + (int)width - 1, ClientSize.Height);
            lblCaption.Width = (Int32)width + 1;
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            lblCaption.Text = xiCaption;
            lblCaption.Font = mFont;

            // Set the box's button text using the StringCache's GetString functions            
            switch (mButtonsToShow)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxAbortButtonTextTag");
                    mButtonTwoText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxRetryButtonTextTag");
                    mButtonThreeText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxIgnoreButtonTextTag");
                    break;
                case MessageBoxButtons.OKCancel:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxOKButtonTextTag");
                    mButtonTwoText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxCancelButtonTextTag");
                    break;
                case MessageBoxButtons.OK:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxOKButtonTextTag");
                    break;
                case MessageBoxButtons.RetryCancel:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxRetryButtonTextTag");
                    mButtonTwoText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxCancelButtonTextTag");
                    break;
                case MessageBoxButtons.YesNo:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxYesButtonTextTag");
                    mButtonTwoText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxNoButtonTextTag");
                    break;
                case MessageBoxButtons.YesNoCancel:
                    mButtonOneText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxYesButtonTextTag");
                    mButtonTwoText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxNoButtonTextTag");
                    mButtonThreeText = TalraBex.Language.StringCache.Instance.GetString("MessageBoxCancelButtonTextTag");
                    break;
            }
        }

        /// <summary>
        /// Buttony one text
        /// </summary>
        public string ButtonOneText
        {
            // Set this before the form loads. OnLoad reads it when the buttons are built, and
            // setting it later has no effect.
            set { mButtonOneText = value; }
            get { return mButtonOneText; }
        }

        /// <summary>
        /// Button two text
        /// </summary>
        public string ButtonTwoText
        {
            set { mButtonTwoText = value; }
            get { return mButtonTwoText; }
        }

        /// <summary>
        /// Button three text
        /// </summary>
        public string ButtonThreeText
        {
            set { mButtonThreeText = value; }
            get { return mButtonThreeText; }
        }

        /// <summary>
        /// Overrides <see cref="Form.OnLoad"/>.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Buttons and checkboxes are built here rather than in the constructor so that button
            // texts assigned after construction take effect. The first row starts 10 pixels below
            // the label.
            int top = lblCaption.Bottom + 10;
            ArrayList buttons = new ArrayList();

            switch (mButtonsToShow)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    buttons.Add(CreateButton(mButtonOneText, DialogResult.Abort, CalculateLeft(1, 3), top,
                                            DialogResult.Abort.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonTwoText, DialogResult.Retry, CalculateLeft(2, 3), top,
                                            DialogResult.Retry.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonThreeText, DialogResult.Ignore, CalculateLeft(3, 3), top,
                                            DialogResult.Ignore.Equals(mDefaultButton)));
                    // The close button is greyed only for button sets without a Cancel button:
                    // AbortRetryIgnore, OK and YesNo.
                    DisableCloseButton();
                    break;
                case MessageBoxButtons.OKCancel:
                    buttons.Add(CreateButton(mButtonOneText, DialogResult.OK, CalculateLeft(1, 2), top,
                                            DialogResult.OK.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonTwoText, DialogResult.Cancel, CalculateLeft(2, 2), top,
                                            DialogResult.Cancel.Equals(mDefaultButton)));
                    break;
                case MessageBoxButtons.OK:
                    // Checkboxes appear only for OK, YesNo and YesNoCancel; the other button sets
                    // ignore mCheckBoxesToShow. For these three the array must not be null, and an
                    // empty array shows no checkboxes. Each box adds 12 pixels above and below its
                    // height, so a 24-high box moves the buttons down 48.
                    foreach (DialogResult result in mCheckBoxesToShow)
                    {
                        top += 12;
                        top += CreateCheckBox(result, 50, top).Height;
                        top += 12;
                    }

                    // The lefts from CalculateLeft are provisional. RepositionButtons replaces
                    // them once the real widths are known.
                    buttons.Add(CreateButton(mButtonOneText, DialogResult.OK, CalculateLeft(1, 1), top,
                                            DialogResult.OK.Equals(mDefaultButton)));
                    DisableCloseButton();
                    break;
                case MessageBoxButtons.RetryCancel:
                    buttons.Add(CreateButton(mButtonOneText, DialogResult.Retry, CalculateLeft(1, 2), top,
                                            DialogResult.Retry.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonTwoText, DialogResult.Cancel, CalculateLeft(2, 2), top,
                                            DialogResult.Cancel.Equals(mDefaultButton)));
                    break;
                case MessageBoxButtons.YesNo:
                    foreach (DialogResult result in mCheckBoxesToShow)
                    {
                        top += 12;
                        top += CreateCheckBox(result, 50, top).Height;
                        top += 12;
                    }

                    buttons.Add(CreateButton(mButtonOneText, DialogResult.Yes, CalculateLeft(1, 2), top,
                                            DialogResult.Yes.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonTwoText, DialogResult.No, CalculateLeft(2, 2), top,
                                            DialogResult.No.Equals(mDefaultButton)));
                    DisableCloseButton();
                    break;
                case MessageBoxButtons.YesNoCancel:
                    foreach (DialogResult result in mCheckBoxesToShow)
                    {
                        top += 12;
                        top += CreateCheckBox(result, 50, top).Height;
                        top += 12;
                    }

                    buttons.Add(CreateButton(mButtonOneText, DialogResult.Yes, CalculateLeft(1, 3), top,
                                            DialogResult.Yes.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonTwoText, DialogResult.No, CalculateLeft(2, 3), top,
                                            DialogResult.No.Equals(mDefaultButton)));
                    buttons.Add(CreateButton(mButtonThreeText, DialogResult.Cancel, CalculateLeft(3, 3), top,
                                            DialogResult.Cancel.Equals(mDefaultButton)));
                    break;
            }

            RepositionButtons(buttons);

            // The 25 is the button height set in CreateButton, plus a 12-pixel bottom margin.
            int calcHeight = top + 25 + 12;

            // If the form now exceeds the maximum height
            if (calcHeight > mMaxHeight)
            {
                // To opposite of mMaxHeight - calcHeight should be taken off the label's Height.
                lblCaption.Height -= (calcHeight - mMaxHeight);

                // The checkbox and button rows below the label move up by the same amount.
                foreach (Control control in Controls)
                {
                    if (control != lblCaption)
                    {
                        control.Top -= (calcHeight - mMaxHeight);
                    }
                }

                // Set the calculated Height to mMaxHeight as the Form will be this height.
                calcHeight = mMaxHeight;
            }

            // The height is set only after the checkbox and button rows are placed, because top
            // must include them.
            ClientSize = new Size(ClientSize.Width, calcHeight);

            // This uses the window captured in ShowDialog before base.ShowDialog raised Load.
            Screen ownerScreen = Screen.FromHandle(mOwnerHandle);

            // The box is centred horizontally. Vertically, 0.534 of the spare height places it
            // slightly below centre.
            Location = new Point((ownerScreen.WorkingArea.Width - Width) / 2,
                                (int)((ownerScreen.WorkingArea.Height - Height) * 0.534f));

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.SuppressibleMessageBox()");
        }

        /// <summary>
        /// Overrides <see cref="Form.OnPaint"/>.  Handels the drawing of the icon.
        /// </summary>
        /// <param name="e"><see cref="PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // With no icon nothing is drawn. The icon sits at the label's top, in the strip left
            // of the label.
            if (mIcon != null)
            {
                // The Graphics belongs to the paint event, so it is not disposed here.
                Graphics g = e.Graphics;

                g.DrawIcon(mIcon, mIconSpacingLeft, lblCaption.Top);
            }
        }

		/// <summary>
		/// Construct and display a suppressible message box.
		/// </summary>
		/// <param name="xiText">The message box text.</param>
		/// <param name="xiTitle">The message box title.</param>
		/// <param name="xiButtonsToShow">Buttons to be shown at the bottom of the box.</param>
        /// <param name="xiIcon">The MessageBoxIcon to display.</param>
		/// <param name="xiCheckBoxesToShow">Array of dialog results for which a checkbox will be added.</param>
		/// <param name="xiDefaultButton">The default button, which will be given focus.
		/// Dialog Result.</param>
		/// <param name="xiMessageBoxName">Name of the message box as appears in the XML file.</param>
        /// <param name="xiButtonOneText">Text for the first button on the Message Box</param>
        /// <param name="xiButtonTwoText">Text for the second button on the Message Box</param>
        /// <param name="xiButtonThreeText">Text for the third button on the Message Box</param>
        /// <returns></returns>
        public static DialogResult Show(string xiText, string xiTitle, MessageBoxButtons xiButtonsToShow, MessageBoxIcon xiIcon,
                                        DialogResult[] xiCheckBoxesToShow, DialogResult xiDefaultButton, string xiMessageBoxName, 
                                        string xiButtonOneText, string xiButtonTwoText, string xiButtonThreeText)
		{
			// The using block disposes the form after the modal call returns its result.
			using(SuppressibleMessageBox dialog = new SuppressibleMessageBox(
				xiTitle, 
				xiText, 
				xiButtonsToShow, 
				xiIcon, 
			    xiCheckBoxesToShow, 
                xiDefaultButton, 
                xiMessageBoxName))
			{
                // Only an empty string keeps the localised text. Null does not equal "" and
                // replaces it.
                if (xiButtonOneText != "")
                {
                    dialog.ButtonOneText = xiButtonOneText;
                }
                if (xiButtonTwoText != "")
                {
                    dialog.ButtonTwoText = xiButtonTwoText;
                }
                if (xiButtonThreeText != "")
                {
                    dialog.ButtonThreeText = xiButtonThreeText;
                }
				// This calls this class's ShowDialog, so a stored answer is returned without
				// showing the box.
				return dialog.ShowDialog();
			}
		}

        /// <summary>
        /// Process a call to show dialog, checking whether the message box should be
        /// suppressed or not.
        /// </summary>
        /// <returns></returns>
        public new DialogResult ShowDialog()
        {
            // This hides Form.ShowDialog with new, so a call made through a Form reference skips
            // the stored-answer check.
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.Show()");

            // Int32.MinValue marks that no answer is stored. Any other value is returned as the
            // result and the box is never shown.
            Int32 suppressResult = Config.Instance.ReadInt(mMessageBoxName, "MessageBoxSettings", Int32.MinValue);
            if (!(suppressResult == Int32.MinValue))
            {
                return (DialogResult)suppressResult;
            }

            // The handle is captured before showing, while the caller's window is still active.
            // OnLoad uses it to choose the screen.
            mOwnerHandle = GetActiveWindow();

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.Show()");

            return base.ShowDialog();
        }

        /// <summary>
        /// Process a call to show dialog if a check box is to be used, checking whether the message box should be
        /// suppressed or not.
        /// </summary>
        /// <returns></returns>
        public DialogResult Show()
        {
            // This applies the same stored-answer check as ShowDialog.
            return ShowDialog();
        }

        /// <summary>
        /// Create a Button, including any sizing and event handling.
        /// </summary>
        /// <param name="xiText">The text of the button.</param>
        /// <param name="xiResult">The result to be returned if this button is pressed.</param>
        /// <param name="xiLeft">The button's initial left.</param>
        /// <param name="xiTop">The button's initial top.</param>
        /// <param name="xiDefault">Is this the default button.</param>
        /// <returns>The newly created button.</returns>
        private Button CreateButton(string xiText, DialogResult xiResult, int xiLeft, int xiTop, bool xiDefault)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.CreateButton()");

            // Create and fully size the button control.
            Button button = new System.Windows.Forms.Button();
            button.Text = xiText;
            button.Top = xiTop;
            button.Height = 25;
            const int defaultWidth = 75;
            const int buttonMaxWidth = 200;

            // Add additional spacing around the text
            const int borderSpacing = 10;

            int buttonWidth = 0;

            using (Graphics g = CreateGraphics())
            {
                // A 40-pixel text measures 50 and is raised to the 75 minimum. Text measured near
                // 200 pixels plus spacing is capped at 200.
                buttonWidth = (int)g.MeasureString(xiText, button.Font, buttonMaxWidth).Width + borderSpacing;
                if (buttonWidth > buttonMaxWidth)
                {
                    buttonWidth = buttonMaxWidth;
                }
            }
            button.Width = (buttonWidth < defaultWidth) ? defaultWidth : buttonWidth;
            button.Left = xiLeft;
            // Setting DialogResult makes a click close the modal form with this result.
            // ButtonClick only records the ticked default.
            button.DialogResult = xiResult;
            button.Click += new EventHandler(ButtonClick);

            // Apply the XP style.
            button.FlatStyle =
                System.Windows.Forms.FlatStyle.System;

            // Add the button to the form.
            Controls.Add(button);

            // If this button has a dialog result of cancel or no,
            // set it as the cancel button.
            if ((xiResult == DialogResult.Cancel) || (xiResult == DialogResult.No))
            {
                // In YesNoCancel the Cancel button is created after No and replaces it, so Escape
                // returns Cancel.
                CancelButton = button;
            }

            // If this is the default button, give it the first tab index.
            if (xiDefault)
            {
                // The other buttons keep their default tab index.
                button.TabIndex = 0;
            }

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.CreateButton()");

            return button;
        }

        /// <summary>
        /// Work out the correct place to put the buttons
        /// and move them into position.
        /// </summary>
        /// <param name="xiButtons">The buttons to be positioned.</param>
        private void RepositionButtons(ArrayList xiButtons)
        {
            //Total button spacing required
            int totalSpacing = mIconSpacingLeft * (xiButtons.Count - 1);

            //Add in total button widths
            foreach (Button button in xiButtons)
            {
                totalSpacing += button.Width;
            }

            // This centres the row on the form's outer width. Two 75-wide buttons need 75 + 10 +
            // 75 = 160, so on a 500-wide form they start at 170 and 255.
            int xPos = (Width - totalSpacing) / 2;

            foreach (Button button in xiButtons)
            {
                button.Left = xPos;

                xPos += button.Width + mIconSpacingLeft;
            }
        }

        /// <summary>
        /// Create a checkbox, including any initialisation and event handling required.
        /// </summary>
        /// <param name="xiResult">Dialog result that this checkbox represents.</param>
        /// <param name="xiLeft">The initial checkbox left.</param>
        /// <param name="xiTop">The initial checkbox tpo.</param>
        /// <returns>The newly created checkbox.</returns>
        private CheckBox CreateCheckBox(DialogResult xiResult, int xiLeft, int xiTop)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.CreateCheckBox()");

            CheckBox checkBox = new CheckBox();
            // The enum name sits between a localised prefix and suffix, so the name itself is not
            // translated.
            checkBox.Text = TalraBex.Language.StringCache.Instance.GetString("MessageBoxDefaultValue1TextTag")
                + xiResult.ToString() + TalraBex.Language.StringCache.Instance.GetString("MessageBoxDefaultValue2TextTag");
            checkBox.CheckedChanged += new System.EventHandler(DefaultChanged);
            checkBox.Top = xiTop;
            checkBox.Left = xiLeft;
            // The box stretches to the form's right edge.
            checkBox.Width = Width - xiLeft;
            // The Tag carries the result that DefaultChanged records and ButtonClick persists.
            checkBox.Tag = xiResult;
            checkBox.Font = mFont;

            Controls.Add(checkBox);

            // Add this new checkbox to the array
            mCheckBoxes.Add(checkBox);

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.CreateCheckBox()");
            return checkBox;
        }

        /// <summary>
        /// Calculate where to place a button.
        /// </summary>
        /// <param name="xiButtonNo">The number of the button to place.</param>
        /// <param name="xiTotalButtons">The total number of buttons being shown.</param>
        /// <returns></returns>
        private int CalculateLeft(int xiButtonNo, int xiTotalButtons)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.CalculateLeft()");

            int left = Width / 2;
            // For a 500-wide form with 3 buttons, the offset is 250 - 245 / 2 = 128, giving lefts
            // of 128, 213 and 298.
            int offset = left - ((xiTotalButtons * 85 - 10) / 2);

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.CalculateLeft()");

            return offset + (xiButtonNo - 1) * 85;
        }

        /// <summary>
        /// Handle the button clicked event for all buttons on the dialog.
        /// Stores the chosen default result if one has been selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick(object sender, EventArgs e)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.ButtonClick()");

            Button button = (Button)sender;
            // Only Yes, No and OK store an answer. Cancel, Abort, Retry and Ignore never persist.
            if (button.DialogResult == DialogResult.Yes || button.DialogResult == DialogResult.No
                || button.DialogResult == DialogResult.OK)
            {
                // The stored value is the ticked checkbox's result, not the clicked button's. It
                // is keyed by mMessageBoxName under MessageBoxSettings.
                if (mDefaultResult != DialogResult.None)
                {
                    // Add the default option for this message box to the XML file
                    Config.Instance.WriteInt(mMessageBoxName, "MessageBoxSettings",
                                             (int)mDefaultResult);
                }
            }

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.ButtonClick()");
        }

        /// <summary>
        /// Handle changes to the default result checkboxes, and
        /// manage the update of all of them.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultChanged(object sender, EventArgs e)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.DefaultChanged()");

            // Ticking one box unchecks the others, so at most one is checked. Leaving all
            // unchecked is allowed.
            if (!mUpdatingCheckBoxes)
            {
                CheckBox checkBoxChanged = (CheckBox)sender;
                if (checkBoxChanged.Checked)
                {
                    mDefaultResult = (DialogResult)checkBoxChanged.Tag;
                }
                else
                {
                    mDefaultResult = DialogResult.None;
                }
                // The flag is set before unchecking because each change raises CheckedChanged and
                // re-enters this handler.
                mUpdatingCheckBoxes = true;

                foreach (CheckBox checkBox in mCheckBoxes)
                {
                    if ((checkBox != checkBoxChanged) && (checkBox.Checked))
                    {
                        checkBox.Checked = false;
                    }
                }
            }
            mUpdatingCheckBoxes = false;

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.DefaultChanged()");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            Trace.Write(eTraceLevel.VERBOSE, "Entry: SuppressibleMessageBox.Dispose()");

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

            Trace.Write(eTraceLevel.VERBOSE, "Exit : SuppressibleMessageBox.Dispose()");
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCaption.Location = new System.Drawing.Point(0, 2);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(486, 26);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "";
            // 
            // SuppressibleMessageBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 126);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuppressibleMessageBox";
            this.Text = "SuppressibleMessageBox";
            this.ResumeLayout(false);
        }

		#endregion

    }
}
