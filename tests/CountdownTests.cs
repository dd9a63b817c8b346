/*
 * Drives Form1's countdown and stopwatch through their own handlers. timer1_Tick is called
 * directly, so each tick is exactly one tenth of a second and nothing waits on the clock. Each
 * test builds a timer with Ui.NewTimer, presses buttons, menu items or shortcut keys by name, and
 * reads the labels and the progress bar. Message boxes and the completion dialog are answered by
 * Ui timers. Those timers are registered before the click that shows the dialog, because the click
 * does not return until the dialog closes.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ionTimer.Tests
{
	public class CountdownTests
	{
		/// <summary>
		/// Form1 counts only while its WinForms Timer is enabled, so this is the running state that
		/// start, pause and stop switch.
		/// </summary>
		static bool Running(Ui ui)
		{
			return ui.Get<Timer>("timer1").Enabled;
		}

		[Fact]
		public void CountdownTicksInTenthsFillsTheBarAndRestartsEachSpeakersShare()
		{
			using (Ui ui = new Ui())
			{
				// Three seconds split over three speakers gives each speaker one second, so the
				// speaker label starts again every ten ticks while the total keeps falling.
				ui.NewTimer(0, 0, 3, 3, null);
				ui.Click("toolStripButton1_Click");
				Assert.True(Running(ui));

				ui.Tick(1);
				Assert.Equal("00:00:02.9", ui.Text("label1"));
				Assert.Equal("Speaker: 00:00:00.9", ui.Text("label3"));
				ToolStripProgressBar bar = ui.Get<ToolStripProgressBar>("toolStripProgressBar1");
				// The bar's range is the whole time in milliseconds and its value is the time
				// used: after one tick, 3000 − 2900 = 100.
				Assert.Equal(3000, bar.Maximum);
				Assert.Equal(100, bar.Value);

				ui.Tick(9);
				Assert.Equal("Speaker: 00:00:00.0", ui.Text("label3"));
				// The eleventh tick starts the second speaker's share afresh at 0.9 while the
				// total reads 1.9, so 1100 ms are used.
				ui.Tick(1);
				Assert.Equal("00:00:01.9", ui.Text("label1"));
				Assert.Equal("Speaker: 00:00:00.9", ui.Text("label3"));
				Assert.Equal(1100, bar.Value);
			}
		}

		[Fact]
		public void StartWithNoTimerSaysSoAndStartsNothing()
		{
			using (Ui ui = new Ui())
			{
				List<string> said = new List<string>();
				// Each entry is the box's caption, a colon, then its text.
				Ui.AnswerMessage(said);
				ui.Click("toolStripButton1_Click");

				Assert.Equal(new[] { "Error: You have not Created or Loaded a timer" }, said);
				Assert.False(Running(ui));
				Assert.True(ui.Get<ToolStripButton>("toolStripButton1").Enabled);
			}
		}

		[Fact]
		public void PauseResumesFromThePausedTimeStopShowsZerosAndRestartBeginsAgain()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 0, 5, 2, null);
				ui.Click("toolStripButton1_Click");
				ui.Tick(7);
				ui.Click("pauseBtn_Click");
				Assert.False(Running(ui));
				Assert.Equal("00:00:04.3", ui.Text("label1"));

				ui.Click("startToolStripMenuItem_Click");
				ui.Tick(1);
				Assert.Equal("00:00:04.2", ui.Text("label1"));
				// Resuming goes on from the paused 4.3 rather than the full five seconds: one tick
				// gives 4.2, and the bar shows 5000 − 4200 = 800.
				Assert.Equal(800, ui.Get<ToolStripProgressBar>("toolStripProgressBar1").Value);

				ui.Click("stopToolStripMenuItem_Click");
				Assert.False(Running(ui));
				Assert.Equal("00:00:00.0", ui.Text("label1"));
				// Stop drops the paused time as well, so the next start counts from the full time
				// again.
				Assert.False(ui.Get<CurrentTimer>("myCurrentTimer").WasPaused());

				ui.Click("toolStripButton1_Click");
				ui.Tick(3);
				Assert.Equal("Speaker: 00:00:02.2", ui.Text("label3"));
				ui.Click("restartBtn_Click");
				ui.Tick(1);
				// Restart begins both the whole time and the speaker share (2.5 s each) again, so
				// one tick later they read 4.9 and 2.4.
				Assert.Equal("00:00:04.9", ui.Text("label1"));
				Assert.Equal("Speaker: 00:00:02.4", ui.Text("label3"));
			}
		}

		[Fact]
		public void TheMenusShortcutKeysStartPauseStopAndRestart()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 0, 5, -1, null);
				Message key = Message.Create(ui.Form.Handle, 0x100, System.IntPtr.Zero, System.IntPtr.Zero);
				// ProcessCmdKey is called as the form's key handling calls it; a true result means
				// the shortcut was handled.
				System.Func<Keys, bool> press = k => (bool)Ui.Call(ui.Form, "ProcessCmdKey", key, k);

				Assert.True(press(Keys.Control | Keys.S));
				Assert.True(Running(ui));
				ui.Tick(2);
				Assert.True(press(Keys.Control | Keys.P));
				Assert.False(Running(ui));
				Assert.True(press(Keys.Control | Keys.R));
				Assert.True(Running(ui));
				ui.Tick(1);
				Assert.Equal("00:00:04.9", ui.Text("label1"));
				Assert.True(press(Keys.Control | Keys.T));
				Assert.False(Running(ui));
				Assert.Equal("00:00:00.0", ui.Text("label1"));
			}
		}

		[Fact]
		public void AtZeroTheEndSoundPlaysTheProgramRunsAndCompletionIsShown()
		{
			using (Ui ui = new Ui())
			{
				string sound = ui.Wav("end.wav");
				string done = Path.Combine(ui.Dir, "done.txt");
				string script = Path.Combine(ui.Dir, "atEnd.sh");
				File.WriteAllText(script, "#!/bin/sh\necho done > '" + done + "'\n");
				System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
				ui.NewTimer(0, 0, 1, -1, null, d =>
				{
					d.checkBox3.Checked = true;
					d.soundFile.Text = sound;
					d.checkBox5.Checked = true;
					d.textBox1.Text = script;
				});
				CurrentTimer timer = ui.Get<CurrentTimer>("myCurrentTimer");
				bool shown = false;
				string playing = null;
				Ui.Answer<FormComplete>(f =>
				{
					shown = true;
					// Read while the completion dialog is open, showing that the end sound was
					// loaded before the dialog appeared.
					playing = timer.mediaPlaySound.SoundLocation;
					Ui.Get<Button>(f, "okButton").PerformClick();
				});
				ui.Click("toolStripButton1_Click");
				ui.Tick(10);
				Assert.Equal("00:00:00.0", ui.Text("label1"));
				// Ten ticks reach zero on the display, but completion only comes with the next
				// tick.
				Assert.False(shown);
				ui.Tick(1);

				Assert.True(shown);
				Assert.Equal(sound, playing);
				Assert.False(Running(ui));
				Assert.True(ui.Get<ToolStripButton>("toolStripButton1").Enabled);
				Assert.False(ui.Get<ToolStripButton>("stopBtn").Enabled);
				// The script runs as a separate process, so this waits up to ten seconds for its
				// file to appear.
				Ui.PumpUntil(() => File.Exists(done));
				Assert.True(File.Exists(done));
			}
		}

		[Fact]
		public void StopwatchCountsUpPauseKeepsTheTimeAndStopStartsAgainFromZero()
		{
			using (Ui ui = new Ui())
			{
				ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
				ui.Click("toolStripButton1_Click");
				ui.Tick(3);
				Assert.Equal("00:00:00.3", ui.Text("label2"));
				ui.Click("pauseBtn_Click");
				ui.Click("toolStripButton1_Click");
				ui.Tick(1);
				Assert.Equal("00:00:00.4", ui.Text("label2"));

				ui.Click("stopBtn_Click");
				ui.Click("toolStripButton1_Click");
				ui.Tick(1);
				// Stop clears the counted time, so after a fresh start one tick reads 0.1 rather
				// than 0.5.
				Assert.Equal("00:00:00.1", ui.Text("label2"));
			}
		}
	}
}
