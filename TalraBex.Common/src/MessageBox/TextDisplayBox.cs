/*
 * Shows plain or RTF text in a fixed-size, read-only modal dialog with one close button. The
 * static Show overloads create a box, optionally relabel the button, load the content and title,
 * record the active window, then run ShowDialog and dispose the form. On Load, the recorded window
 * decides which screen the dialog is placed on. URLs in the text open through the shell when
 * clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TalraBex.Language;

namespace TalraBex.Common.MessageBox
{
	public class TextDisplayBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the calling thread's active window; its handle is only used in
		/// TextDisplayBox_Load to pick a screen.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
		private static extern IntPtr GetActiveWindow();

		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.RichTextBox txtText;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private IntPtr mOwnerHandle = IntPtr.Zero;

		public TextDisplayBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialise();
		}

		public string TextToShow
		{
			// The getter returns RTF markup while the setter takes plain text, so reading back a
			// set value gives it wrapped in RTF control words.
			get { return txtText.Rtf; }
			set { txtText.Text = value; }
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public IntPtr OwnerHandle
		{
			get { return mOwnerHandle; }
			set { mOwnerHandle = value; }
		}

		public void LoadFile(System.IO.Stream xiRTF)
		{
			txtText.LoadFile(xiRTF, RichTextBoxStreamType.RichText);
		}

		public static DialogResult Show(string xiTextToShow, string xiTitle, string xiButtonText)
		{
			using (TextDisplayBox wDisplay = new TextDisplayBox())
			{
				// A null or empty label keeps the localized close text set in Initialise.
				if (xiButtonText != null && xiButtonText != "")
				{
					wDisplay.cmdOk.Text = xiButtonText;
				}
				
				wDisplay.TextToShow = xiTextToShow;
				wDisplay.Title = xiTitle;
				wDisplay.OwnerHandle = GetActiveWindow();
				
				return wDisplay.ShowDialog();
			}
		}

		public static DialogResult Show(System.IO.Stream xiRTF, string xiTitle, string xiButtonText)
		{
			using (TextDisplayBox wDisplay = new TextDisplayBox())
			{
				if (xiButtonText != null && xiButtonText != "")
				{
					wDisplay.cmdOk.Text = xiButtonText;
				}
				
				wDisplay.LoadFile(xiRTF);
				wDisplay.Title = xiTitle;
				wDisplay.OwnerHandle = GetActiveWindow();
				
				return wDisplay.ShowDialog();
			}
		}

		private void Initialise()
		{
			cmdOk.Text = StringCache.Instance["DialogueCloseTag"];
			txtText.Text = "";

			txtText.LinkClicked += new LinkClickedEventHandler(txtText_LinkClicked);
			txtText.DetectUrls = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtText = new System.Windows.Forms.RichTextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtText
			// 
			this.txtText.BackColor = System.Drawing.SystemColors.Window;
			this.txtText.Location = new System.Drawing.Point(2, 2);
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.Size = new System.Drawing.Size(460, 422);
			this.txtText.TabIndex = 1;
			this.txtText.TabStop = false;
			this.txtText.Text = "txtText";
			// 
			// cmdOk
			// 
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOk.Location = new System.Drawing.Point(370, 428);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(92, 24);
			this.cmdOk.TabIndex = 0;
			this.cmdOk.Text = "cmdOk";
			// 
			// TextDisplayBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(464, 454);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextDisplayBox";
			this.Text = "TextDisplayBox";
			this.Load += new System.EventHandler(this.TextDisplayBox_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void TextDisplayBox_Load(object sender, EventArgs e)
		{
			if (mOwnerHandle != IntPtr.Zero)
			{
				Screen wScreen = System.Windows.Forms.Screen.FromHandle(mOwnerHandle);

				// Centres horizontally but sits slightly below vertical centre. For example, with
				// a 1000-pixel working area and a 480-pixel-high form, Y is (1000 - 480) * 0.534 =
				// 277 rather than 260.
				Location = new Point(wScreen.WorkingArea.X + (wScreen.WorkingArea.Width - this.Width)/2, wScreen.WorkingArea.Y + (int)((wScreen.WorkingArea.Height - this.Height) * 0.534f));
			}
		}

		private void txtText_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// The link text goes to the shell unchanged, so the program registered for it starts.
			System.Diagnostics.Process.Start(e.LinkText);
		}

	}
}
