/*
 * Drives the transparentFull view, which opens from Form1's menu and holds the call until it
 * closes. Each test therefore registers Ui.Answer first and works the view from inside that
 * answer. The view's buttons act on Form1's own timer1. Returning from the view must leave Form1
 * where it was, with the status strip still at the bottom of its client area. The mode menu's
 * see-through, tray and always-on-top options are checked on Form1 itself.
 */
using System.Windows.Forms;
using Xunit;

namespace ionTimer.Tests
{
	public class ViewTests
	{
		[Fact]
		public void TheFullScreenViewDrivesForm1ByItsMessagesReturnsAndExitEndsTheProgram()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 0, 20, 2, null);
				transparentFull view = ui.Get<transparentFull>("myFullTrans");
				// Taken before the view opens, to compare with Form1's layout after returning.
				System.Drawing.Rectangle bounds = ui.Form.Bounds;
				System.Drawing.Rectangle strip = ui.Get<StatusStrip>("statusStrip1").Bounds;
				string shown = null;
				bool runningInView = false;
				bool pausedInView = false;
				Ui.Answer<transparentFull>(v =>
				{
					shown = v.label1.Text;
					v.toolStripStart.PerformClick();
					runningInView = ui.Get<Timer>("timer1").Enabled;
					// Ticks while the view is open lay Form1 out, as a running countdown does.
					Ui.PumpUntil(() => v.label1.Text == "00:00:19.5");
					v.toolStripPause.PerformClick();
					// Pausing in the view must stop Form1's timer and make the view's start button
					// usable again.
					pausedInView = !ui.Get<Timer>("timer1").Enabled && v.toolStripStart.Enabled;
					Ui.Get<ToolStripMenuItem>(v, "returnToolStripMenuItem").PerformClick();
				});
				ui.Click("regularToolStripMenuItem_Click");

				Assert.Equal("00:00:20.0", shown);
				Assert.True(runningInView);
				Assert.True(pausedInView);
				Assert.Equal("00:00:19.5", view.label1.Text);
				Assert.True(ui.Form.Visible);
				Assert.True(ui.Form.Enabled);
				Application.DoEvents();
				Assert.Equal(bounds, ui.Form.Bounds);
				Assert.Equal(strip, ui.Get<StatusStrip>("statusStrip1").Bounds);
				// The strip must still end exactly at the bottom of the client area after the
				// layout done while the view was open.
				Assert.Equal(strip.Bottom, ui.Form.ClientSize.Height);

				// Exit in the view ends the whole program, which shows up as Form1 being disposed.
				Ui.Answer<transparentFull>(v => Ui.Get<ToolStripMenuItem>(v, "exitToolStripMenuItem").PerformClick());
				// This menu item opens the view kept on top.
				ui.Click("alwaysOnTopToolStripMenuItem1_Click");
				Assert.True(view.TopMost);
				Ui.PumpUntil(() => ui.Form.IsDisposed);
				Assert.True(ui.Form.IsDisposed);
			}
		}

		[Fact]
		public void TheViewClosesAtTheEndOfACountdownAndOpensAgain()
		{
			using (Ui ui = new Ui())
			{
				ui.NewTimer(0, 0, 1, -1, null);
				System.Drawing.Rectangle strip = ui.Get<StatusStrip>("statusStrip1").Bounds;
				Ui.Answer<FormComplete>(f => f.Close());
				Ui.Answer<transparentFull>(v =>
				{
					v.toolStripStart.PerformClick();
					// Eleven ticks run the one-second countdown to completion, which closes the
					// view and so ends this click.
					ui.Tick(11);
				});
				ui.Click("regularToolStripMenuItem_Click");
				Assert.True(ui.Form.Visible);
				Application.DoEvents();
				Assert.Equal(strip, ui.Get<StatusStrip>("statusStrip1").Bounds);
				Assert.Equal(strip.Bottom, ui.Form.ClientSize.Height);

				bool again = false;
				Ui.Answer<transparentFull>(v =>
				{
					again = true;
					Ui.Get<ToolStripMenuItem>(v, "returnToolStripMenuItem").PerformClick();
				});
				ui.Click("regularToolStripMenuItem_Click");
				Assert.True(again);
			}
		}

		[Fact]
		public void ModeMenuMakesTheWindowSeeThroughHidesItToTheTrayAndKeepsItOnTop()
		{
			using (Ui ui = new Ui())
			{
				ToolStripMenuItem seeThrough = ui.Get<ToolStripMenuItem>("transparentModeToolStripMenuItem");
				seeThrough.PerformClick();
				// Each press toggles between 70% opacity and fully opaque.
				Assert.Equal(0.7, ui.Form.Opacity, 2);
				seeThrough.PerformClick();
				Assert.Equal(1.0, ui.Form.Opacity, 2);

				// Balloons turned off before tray mode ever set a text: no empty balloon comes up.
				ui.Get<ToolStripMenuItem>("displayBalloonTipToolStripMenuItem").PerformClick();
				Application.DoEvents();
				foreach (Form shown in Application.OpenForms)
				{
					Assert.False(shown.Visible && shown.GetType().Name == "BalloonWindow", "an empty balloon came up");
				}

				// Tray mode hides Form1 and shows the tray icon, and the tray menu's return item
				// reverses both.
				ui.Get<ToolStripMenuItem>("minimizedModeToolStripMenuItem1").PerformClick();
				Assert.False(ui.Form.Visible);
				Assert.True(ui.Get<NotifyIcon>("systemTrayIcon").Visible);
				ui.Get<ToolStripMenuItem>("toolStripReturn").PerformClick();
				Assert.True(ui.Form.Visible);
				Assert.False(ui.Get<NotifyIcon>("systemTrayIcon").Visible);

				ui.Get<ToolStripMenuItem>("alwaysOnTopToolStripMenuItem").PerformClick();
				Assert.True(ui.Form.TopMost);
			}
		}
	}
}
