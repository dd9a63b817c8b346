/*
 * Checks three things: naming a new timer saves it as a profile key under the test registry tree,
 * the toolbar list loads saved profiles back, and the NewTimer dialog can delete a profile.
 * Profile reads a saved timer's key straight from the registry and returns null once that key is
 * gone.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ionTimer.Tests
{
	public class ProfileTests
	{
		static RegistryKey Profile(string name)
		{
			return Registry.CurrentUser.OpenSubKey(Ui.Key + "\\Timers\\" + name);
		}

		[Fact]
		public void NewTimerShowsTheTotalSavesTheProfileAndTheListLoadsEither()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 1, 30, 3, "Standup");

				Assert.Equal("00:01:30.0", ui.Text("label1"));
				Assert.Equal("Speaker: 00:00:30.0", ui.Text("label3"));
				Label speaker = ui.Get<Label>("label3");
				// The speaker label's bottom edge is mapped into Form1's client coordinates so it
				// can be compared with the status strip's top.
				int speakerBottom = ui.Form.PointToClient(speaker.PointToScreen(new System.Drawing.Point(0, speaker.Height))).Y;
				Assert.True(speakerBottom <= ui.Get<StatusStrip>("statusStrip1").Top, "the speaker line is hidden by the status bar");
				ToolStripComboBox list = ui.Get<ToolStripComboBox>("ProfileComboBox");
				// The list's text is compared without regard to case.
				Assert.Equal("standup", list.Text, true);
				using (RegistryKey key = Profile("Standup"))
				{
					Assert.Equal(90, (int)key.GetValue("Minutes") * 60 + (int)key.GetValue("Seconds"));
					Assert.Equal(3, key.GetValue("NumSpeakers"));
				}

				ui.NewTimer(0, 2, 0, -1, "Retro");
				Assert.Equal(3, list.Items.Count);
				Assert.Equal("00:02:00.0", ui.Text("label1"));

				list.SelectedIndex = list.FindStringExact("Standup");
				Assert.Equal("00:01:30.0", ui.Text("label1"));
				// Retro had no speakers, so loading Standup must show its 1:30 and bring the
				// speaker label back.
				Assert.True(ui.Get<Label>("label3").Visible);
			}
		}

		[Fact]
		public void DeleteRemovesTheProfileKeyAndTheNextOkDropsItFromTheList()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 0, 10, -1, "Gone");
				ui.NewTimer(0, 0, 20, -1, "Kept");
				List<string> left = new List<string>();
				ui.NewTimer(0, 0, 5, -1, null, d =>
				{
					// Deleting happens inside the dialog, and the dialog's own list is read right
					// after the press, before OK.
					d.delComboBox.SelectedIndex = d.delComboBox.FindStringExact("Gone");
					Ui.Get<Button>(d, "delButton").PerformClick();
					foreach (object item in d.delComboBox.Items)
					{
						left.Add(item.ToString());
					}
				});

				Assert.Null(Profile("Gone"));
				Assert.NotNull(Profile("Kept"));
				Assert.DoesNotContain("gone", left);
				ToolStripComboBox list = ui.Get<ToolStripComboBox>("ProfileComboBox");
				Assert.Equal(-1, list.FindStringExact("Gone"));
				Assert.NotEqual(-1, list.FindStringExact("Kept"));
			}
		}

		[Fact]
		public void AMeetingTimerWithNoSpeakersGivesOneSpeakerTheWholeTime()
		{
			using (Ui ui = new Ui())
			{
				List<string> said = new List<string>();
				bool waiting = true;
				// The flag limits the answer to a box shown during NewTimer, so an answerer that
				// was never used cannot close a later box.
				Ui.AnswerMessage(said, () => waiting);
				ui.NewTimer(0, 1, 0, 0, null);
				waiting = false;

				Assert.Empty(said);
				Assert.Equal("00:01:00.0", ui.Text("label1"));
				// Zero speakers counts as one speaker, who gets the whole minute.
				Assert.Equal("Speaker: 00:01:00.0", ui.Text("label3"));
				Assert.True(ui.Get<ToolStripButton>("newToolStripButton").Enabled);
			}
		}
	}
}
