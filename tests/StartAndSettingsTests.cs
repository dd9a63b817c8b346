/*
 * Covers Form1's first start and the settings it carries from one run to the next through the
 * registry tree that Ui clears. Restart closes and disposes the form as Exit does, then starts a
 * new one. Anything asserted after a restart was therefore stored on close and read back on load.
 * The about box and help are driven through their dialogs and through an external browser command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ionTimer.Tests
{
	public class StartAndSettingsTests
	{
		[Fact]
		public void FirstStartCreatesTheTimersKeyAndTitlesTheCopyUnregistered()
		{
			using (Ui ui = new Ui())
			{
				using (RegistryKey timers = Registry.CurrentUser.OpenSubKey(Ui.Key + "\\Timers"))
				{
					Assert.NotNull(timers);
				}
				Assert.EndsWith(" -- UNREGISTERED", ui.Form.Text);
				// The two tabs are the countdown and the stopwatch.
				Assert.Equal(2, ui.Get<TabControl>("tabControl1").TabCount);
			}
		}

		[Fact]
		public void ExitKeepsPlaceSizeFontColourAndTheViewsColourAndSize()
		{
			using (Ui ui = new Ui())
			{
				ui.Form.SetBounds(40, 50, 520, 260);
				ui.Form.myCurrentFont = new Font(ui.Form.myCurrentFont.Name, 20, FontStyle.Bold | FontStyle.Italic);
				ui.Get<Label>("label1").ForeColor = Color.Red;
				transparentFull view = ui.Get<transparentFull>("myFullTrans");
				view.SetColorIndex(3);
				view.SetSizeIndex(2);

				ui.Restart();

				Assert.Equal(new Rectangle(40, 50, 520, 260), ui.Form.Bounds);
				Assert.True(ui.Form.myCurrentFont.Bold && ui.Form.myCurrentFont.Italic);
				// The colour set on label1 comes back on label2 too, so one stored colour serves
				// both displays.
				Assert.Equal(Color.Red.ToArgb(), ui.Get<Label>("label2").ForeColor.ToArgb());
				view = ui.Get<transparentFull>("myFullTrans");
				Assert.Equal(3, view.colorIndex);
				Assert.Equal(2, view.sizeIndex);
				Assert.EndsWith(" -- UNREGISTERED", ui.Form.Text);
			}
		}

		[Fact]
		public void AboutRefusesEveryNameAndCodeSoTheCopyStaysUnregistered()
		{
			using (Ui ui = new Ui())
			{
				List<string> said = new List<string>();
				Ui.Answer<about>(box =>
				{
					// Each message box needs its own answer, registered just before the press that
					// shows it.
					Ui.AnswerMessage(said);
					Ui.Get<Button>(box, "registerButton").PerformClick();
					Ui.Get<TextBox>(box, "nameTextBox").Text = "Jane Doe";
					Ui.Get<TextBox>(box, "codeTextBox").Text = "1234-ABCD";
					Ui.AnswerMessage(said);
					Ui.Get<Button>(box, "registerButton").PerformClick();
					Ui.Get<Button>(box, "okButton").PerformClick();
				});
				ui.Click("toolStripButton2_Click");

				Assert.Equal(2, said.Count);
				Assert.All(said, s => Assert.Contains("not valid", s));
				// Both refusals leave the title unregistered, and the restart shows that nothing
				// stored reads as a registration.
				Assert.EndsWith(" -- UNREGISTERED", ui.Form.Text);
				ui.Restart();
				Assert.EndsWith(" -- UNREGISTERED", ui.Form.Text);
			}
		}

		[Fact]
		public void HelpHandsHelpHtmlToTheBrowser()
		{
			using (Ui ui = new Ui())
			{
				string opened = Path.Combine(ui.Dir, "opened");
				string browser = Path.Combine(ui.Dir, "browser");
				// The browser command is a shell script that writes its first argument to a .part
				// file and then renames it, so the file only appears once it is complete.
				File.WriteAllText(browser, "echo \"$1\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
				Environment.SetEnvironmentVariable("BROWSER", "sh " + browser);
				string folder = Environment.CurrentDirectory;
				// The program runs from its own folder, where help.html stands.
				Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
				List<string> said = new List<string>();
				bool waiting = true;
				Ui.AnswerMessage(said, () => waiting);
				try
				{
					ui.Click("helpToolStripButton_Click");
					Ui.PumpUntil(() => said.Count > 0 || File.Exists(opened));
				}
				finally
				{
					// Reset in finally, so a failed click leaves no live answerer, changed folder
					// or BROWSER setting behind for later tests.
					waiting = false;
					Environment.CurrentDirectory = folder;
					Environment.SetEnvironmentVariable("BROWSER", null);
				}

				Assert.Empty(said);
				// No error box came up, and the program handed the browser the relative name
				// help.html.
				Assert.Equal("help.html", File.ReadAllText(opened).Trim());
			}
		}
	}
}
