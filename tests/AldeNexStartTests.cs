using System.Drawing;
using System.Windows.Forms;
using AldeNex;
using Xunit;

namespace Tests
{
	public class AldeNexStartTests
	{
		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		// The program's start: the real MainForm opens on the home page with no logger attached,
		// its three logger buttons off and the red "no logger" line, and closes cleanly.
		[Fact]
		public void StartsOnTheHomePageInTheNoLoggerState()
		{
			var form = new MainForm();
			form.Show();
			Application.DoEvents();

			var wizard = Find<AdvancedWizardControl.Wizard.AdvancedWizard>(form, "applicationwzard");
			Assert.Equal("choiceswizardPage", wizard.CurrentPage.Name);
			Assert.Single(wizard.WizardPages);
			Assert.False(wizard.ButtonsVisible);

			var info = Find<TextBox>(form, "loggerinfor1textBox");
			Assert.Equal(MainForm.NOLOGGERPLUGGEDIN, info.Text);
			Assert.Equal(MainForm.RED_COLOR, info.BackColor);
			Assert.False(Find<TextBox>(form, "loggerMemorytextBox").Visible);
			foreach (string button in new[] { "configbtn", "startrecordingBtn", "stoprecordingbtn" })
				Assert.False(Find<Button>(form, button).Enabled, button);
			Assert.True(Find<Button>(form, "advancedBrarivanBtn").Enabled);

			form.Close();
			Application.DoEvents();
			Assert.True(form.IsDisposed);
		}
	}
}
