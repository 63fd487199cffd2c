/*
 * Tests for EmailManager, SuppressibleMessageBox, TextDisplayBox and UserActivityHook. The dialog
 * tests open their modal form on the test thread through WhileShown. Its timer finds the visible
 * form inside the modal loop and drives it by clicking buttons, so no user is needed. The mail
 * test points the outbox variable at a new temp folder and reads back the single file SendMail
 * writes there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalraBex.Common;
using TalraBex.Common.Email;
using TalraBex.Common.MessageBox;
using TalraBex.ConfigLibrary;
using Xunit;

namespace TalraBex.Tests
{
	public class EmailAndDialogTests
	{
		[Fact]
		public void SendMailPutsTheMessageWithCcAndAttachmentInTheOutbox()
		{
			string lOutbox = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "outbox" + Guid.NewGuid().ToString("N"))).FullName;
			string lAttachment = Path.GetTempFileName();
			// SendMail is expected to write its message into the folder named by this process-wide
			// variable.
			Environment.SetEnvironmentVariable("TALRABEX_MAPI_OUTBOX", lOutbox);

			EmailManager.Instance.SendMail("bob@example.com", "carol@example.com", new[] { lAttachment }, "Status", "See attached.", true);

			string lMessage = File.ReadAllText(Directory.GetFiles(lOutbox).Single());
			// The expected text has an empty From, a space after each address, and the
			// attachment's full path followed by its file name in brackets. A blank line comes
			// before the body.
			Assert.Equal("From: \nTo: bob@example.com \nCc: carol@example.com \nSubject: Status\n" +
				"Attachment: " + lAttachment + " (" + Path.GetFileName(lAttachment) + ")\n\nSee attached.\n", lMessage);
		}

		[Fact]
		public void MessageBoxTickedDontAskAgainStoresTheAnswerAndIsNotShownNextTime()
		{
			// The name is unique so that no answer stored in Config by an earlier run can suppress
			// the first showing.
			string lName = "Box" + Guid.NewGuid().ToString("N");
			int lShown = 0;
			Icon lIcon = null;
			bool lRowsInside = true;
			// Each call shows the same box under lName. The callback counts the showings and
			// records the icon and the layout.
			Func<DialogResult> lShow = () => WhileShown<SuppressibleMessageBox>(lBox =>
			{
				lShown++;
				lIcon = (Icon)typeof(SuppressibleMessageBox).GetField("mIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lBox);
				// A text taller than the screen is cut short, and the rows below it stay in the box.
				lRowsInside &= lBox.Controls.OfType<ButtonBase>().All(c => c.Bottom <= lBox.ClientSize.Height);
				// The first time the box is ticked and unticked again, so no answer is kept.
				CheckBox lNo = lBox.Controls.OfType<CheckBox>().Single(c => (DialogResult)c.Tag == DialogResult.No);
				lNo.Checked = true;
				// The first time, the box is left unticked. The second time it stays ticked, so
				// clicking No stores the answer.
				lNo.Checked = lShown > 1;
				lBox.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.No).PerformClick();
			}, () => SuppressibleMessageBox.Show(string.Join("\n", Enumerable.Repeat("Save changes?", 200)), "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				new[] { DialogResult.Yes, DialogResult.No }, DialogResult.Yes, lName, "", "", ""));

			Assert.Equal(DialogResult.No, lShow());
			// Reading back the int.MinValue default shows that nothing was stored under lName in
			// MessageBoxSettings.
			Assert.Equal(int.MinValue, Config.Instance.ReadInt(lName, "MessageBoxSettings", int.MinValue));
			Assert.Equal(DialogResult.No, lShow());
			Assert.Equal((int)DialogResult.No, Config.Instance.ReadInt(lName, "MessageBoxSettings", int.MinValue));
			// The third call returns the stored No without showing the box, which is why lShown
			// stays at 2.
			Assert.Equal(DialogResult.No, lShow());
			Assert.Equal(2, lShown);
			Assert.Same(SystemIcons.Question, lIcon);
			Assert.True(lRowsInside);
		}

		[Fact]
		public void TextDisplayBoxShowsItsText()
		{
			string lSeen = null;
			DialogResult lResult = WhileShown<TextDisplayBox>(lBox =>
			{
				lSeen = lBox.Controls.OfType<RichTextBox>().Single().Text;
				((Button)lBox.CancelButton).PerformClick();
			}, () => TextDisplayBox.Show("Release notes", "About", null));

			// Clicking the box's CancelButton is still expected to return OK.
			Assert.Equal(DialogResult.OK, lResult);
			Assert.Equal("Release notes", lSeen);
		}

		[Fact]
		public void UserActivityHookStartsAndStops()
		{
			UserActivityHook lHook = new UserActivityHook();
			Func<string, int> lHandle = xiName => (int)typeof(UserActivityHook).GetField(xiName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lHook);
			// Stop before any Start must not throw.
			lHook.Stop();
			lHook.Start();
			// The handles are read from private fields; a nonzero handle means that hook is
			// installed.
			Assert.NotEqual(0, lHandle("mMouseHookHandle"));
			Assert.NotEqual(0, lHandle("mKeyHookHandle"));
			lHook.Stop();
			Assert.Equal(0, lHandle("mMouseHookHandle"));
			Assert.Equal(0, lHandle("mKeyHookHandle"));
			// A second Stop has no hooks left to remove, so it raises no Win32Exception.
			lHook.Stop();
		}

		/// <summary>
		/// Runs xiShow on this thread while a timer in its modal loop hands the open form to xiAct.
		/// </summary>
		private static DialogResult WhileShown<T>(Action<T> xiAct, Func<DialogResult> xiShow) where T : Form
		{
			// This is the Windows Forms timer, so its Tick runs on this thread inside the modal
			// dialog's message loop, every 50 ms.
			using (Timer lTimer = new Timer { Interval = 50 })
			{
				lTimer.Tick += (s, e) =>
				{
					T lForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
					if (lForm != null)
					{
						// The timer is stopped before acting so that later ticks cannot drive the
						// form again while it is closing.
						lTimer.Stop();
						xiAct(lForm);
					}
				};
				lTimer.Start();
				// xiShow blocks until the form closes, and only then is the timer disposed.
				return xiShow();
			}
		}
	}
}
