/*
 * Runs the conversion wizard form as a user would, reaching its private controls by reflection.
 * Get reads a field by name, Click checks that a button is enabled before pressing it, and Step
 * sends a Right-arrow key to a slider. Application.DoEvents follows each action so the form
 * handles the resulting messages before the next step. A timer closes any other form that opens
 * and records its title, so a message box cannot stall the run; the empty record at the end shows
 * none appeared. A second form then checks that the options and the last input were kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MspTool;
using TalraBex.ConfigLibrary;
using Xunit;

namespace TalraBex.Tests
{
	[Collection("Global")]
	public class MspToolTests
	{
		[Fact]
		public void WizardConvertsBothWaysAndANewFormRemembersTheOptions()
		{
			string lDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "msptool" + Guid.NewGuid().ToString("N"))).FullName;
			string lXml = Path.Combine(lDir, "plan.xml"), lPxp = Path.Combine(lDir, "plan.pxp"), lBack = Path.Combine(lDir, "back.xml");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Data/Sample.xml"), lXml);
			string lBoxes = "";
			int lEvents, lIgnore;
			// The wizard starts from the thresholds stored last, whichever test stored them.
			Config.Instance.WriteInt("EventThreshold", "MspConverter", 1);
			Config.Instance.WriteInt("IgnoreThreshold", "MspConverter", 2);

			// Every 200 ms, any form but the wizard is noted and closed.
			using (Timer lGuard = new Timer { Interval = 200 })
			using (MainForm lForm = new MainForm())
			{
				// A modal box would stop the run: note its text and close it.
				lGuard.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != lForm).ToArray()) { lBoxes += f.Text + ";"; f.Close(); } };
				lGuard.Start();
				lForm.Show();
				Application.DoEvents();

				Get<RadioButton>(lForm, "rbMSPtoPXP").Checked = true;
				Click(lForm, "btnNext");
				Get<TextBox>(lForm, "txtInputFile").Text = lXml;
				// Choosing plan.xml fills the output with plan.pxp in the same folder.
				Assert.Equal(lPxp, Get<TextBox>(lForm, "txtOutputFile").Text);
				Click(lForm, "btnNext");
				// Keyboard steps on the sliders, as a user moves them: tasks to level 2 become groups
				// and level 3 events, so every event of the sample lies inside its group.
				TrackBar lEventsBar = Get<TrackBar>(lForm, "tbIdentationEvents"), lIgnoreBar = Get<TrackBar>(lForm, "tbIdentationIgnore");
				// From the stored 1 and 2, one step on each slider gives the 2 and 3 asserted
				// below.
				Step(lIgnoreBar);
				Step(lEventsBar);
				lEvents = lEventsBar.Value;
				lIgnore = lIgnoreBar.Value;
				Assert.Equal(new[] { 2, 3 }, new[] { lEvents, lIgnore });
				// The second Next runs the conversion and shows the summary.
				Click(lForm, "btnNext");
				Click(lForm, "btnNext");
				Assert.StartsWith("Conversion of your file has succeeded", Get<Label>(lForm, "lblSummary").Text);
				Assert.True(File.Exists(lPxp));

				// Goes back to the start for the reverse direction.
				Click(lForm, "btnAgain");
				Get<RadioButton>(lForm, "rbPXPtoMSP").Checked = true;
				Click(lForm, "btnNext");
				Get<TextBox>(lForm, "txtInputFile").Text = lPxp;
				Get<TextBox>(lForm, "txtOutputFile").Text = lBack;
				Click(lForm, "btnNext");
				Click(lForm, "btnNext");
				Assert.StartsWith("Conversion of your file has succeeded", Get<Label>(lForm, "lblSummary").Text);
				Assert.Contains("<Name>Draft spec</Name>", File.ReadAllText(lBack));
				// Next on the last page closes the wizard, so it is no longer visible.
				Click(lForm, "btnNext");
				Assert.False(lForm.Visible);
			}
			Assert.Equal("", lBoxes);

			// A new form reads the stored options back: the slider values and the last input file.
			using (MainForm lForm = new MainForm())
			{
				lForm.Show();
				Application.DoEvents();
				Assert.Equal(lEvents, Get<TrackBar>(lForm, "tbIdentationEvents").Value);
				Assert.Equal(lIgnore, Get<TrackBar>(lForm, "tbIdentationIgnore").Value);
				Assert.Equal(lPxp, Get<TextBox>(lForm, "txtInputFile").Text);
			}
		}

		private static T Get<T>(Form xiForm, string xiName)
		{
			return (T)xiForm.GetType().GetField(xiName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(xiForm);
		}

		private static void Step(TrackBar xiBar)
		{
			// OnKeyDown is protected, so it is invoked by reflection to move the bar as a key
			// press would.
			typeof(TrackBar).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(xiBar, new object[] { new KeyEventArgs(Keys.Right) });
			Application.DoEvents();
		}

		private static void Click(Form xiForm, string xiButton)
		{
			Button lButton = Get<Button>(xiForm, xiButton);
			Assert.True(lButton.Enabled, xiButton + " is disabled");
			lButton.PerformClick();
			Application.DoEvents();
		}
	}
}
