/*
 * Checks CurrentTimer's arithmetic and setup rules directly, using Form1 only for its display
 * formatting. Times go in as hours, minutes and seconds and come out in milliseconds. TimerSetup
 * is the step that divides the meeting time among the speakers, clears any pause, and turns off
 * options that have no file or name. Tests that need a real sound file or Form1 open a Ui for its
 * temporary folder and its cleanup.
 */
using Xunit;

namespace ionTimer.Tests
{
	public class CurrentTimerTests
	{
		[Fact]
		public void TotalsSharesAndPauseFollowTheTimersRules()
		{
			CurrentTimer timer = new CurrentTimer();
			timer.SetTimerTime(1, 2, 3);
			// 1 h 2 min 3 s is 3600000 + 120000 + 3000 ms.
			Assert.Equal(3723000, timer.GetTotalTimeMilliseconds());

			timer.SetMeetingTimer(true, 4);
			timer.SetTimerTime(0, 30, 0);
			timer.TimerSetup();
			// The share only appears after TimerSetup: 30 minutes is 1800000 ms, and over four
			// speakers that is 450000.
			Assert.Equal(450000, timer.GetSpeakerTotalTime());
			Assert.Equal(4, timer.GetMeetingTimerSpeakers());
			timer.SetMeetingTimer(false, 4);
			Assert.Equal(1, timer.GetMeetingTimerSpeakers());

			timer.SetPauseTime(1234);
			Assert.True(timer.WasPaused());
			// While a pause time is set it replaces the full total, until DeletePauseTime or
			// TimerSetup clears it.
			Assert.Equal(1234, timer.GetTotalTimeMilliseconds());
			timer.DeletePauseTime();
			Assert.Equal(1800000, timer.GetTotalTimeMilliseconds());
			timer.SetPauseTime(1234);
			timer.TimerSetup();
			Assert.False(timer.WasPaused());
		}

		[Fact]
		public void SetupTurnsOffSoundsWithNoPathAndSavingWithNoName()
		{
			CurrentTimer timer = new CurrentTimer();
			timer.SetSoundFileBool(true);
			timer.SetSoundFileName("");
			timer.SetWarningSoundBool(true);
			timer.SetWarningSoundFile("");
			timer.SetSaveTimeBool(true);
			timer.SetSaveTimeName("");
			timer.TimerSetup();

			Assert.False(timer.GetSoundFileCheck());
			Assert.False(timer.GetWarningSoundCheck());
			Assert.False(timer.GetSaveTimeBool());
			Assert.Null(timer.GetSaveString());
		}

		[Fact]
		public void TheSaveStringHoldsFifteenFieldsInOrder()
		{
			CurrentTimer timer = new CurrentTimer();
			timer.SetSaveTimeBool(true);
			timer.SetSaveTimeName("Standup");
			timer.SetTimerTime(0, 15, 0);
			timer.SetMeetingTimer(true, 5);
			timer.SetSoundFileBool(true);
			timer.SetSoundFileName("/tmp/end.wav");
			timer.SetSoundFileVolume(0);
			timer.SetWarningSoundBool(true);
			timer.SetWarningSoundFile("/tmp/warn.wav");
			timer.SetWarningTime(1, 30);
			timer.SetRepeatBool(true);

			Assert.Equal(
				new[] { "True", "Standup", "0", "15", "0", "True", "5", "True", "/tmp/end.wav", "0", "True", "/tmp/warn.wav", "1", "30", "True" },
				timer.GetSaveString().Split(new[] { "::" }, System.StringSplitOptions.None));
		}

		[Fact]
		public void TheWarningSoundPlaysOnlyAtItsExactOffset()
		{
			using (Ui ui = new Ui())
			{
				string warning = ui.Wav("warn.wav");
				CurrentTimer timer = new CurrentTimer();
				timer.SetWarningSoundBool(true);
				timer.SetWarningSoundFile(warning);
				timer.SetWarningTime(1, 30);
				timer.TimerSetup();

				// The warning is due at 1:30, which is 90000 ms. A tenth of a second either side
				// must not play it, so SoundLocation keeps its empty starting value.
				timer.PlayWarningSound(90100);
				timer.PlayWarningSound(89900);
				Assert.Equal("", timer.mediaPlaySound.SoundLocation);
				timer.PlayWarningSound(90000);
				Assert.Equal(warning, timer.mediaPlaySound.SoundLocation);
			}
		}

		[Fact]
		public void TheDisplayShowsHoursMinutesSecondsAndTenthsWithHoursPast99()
		{
			using (Ui ui = new Ui())
			{
				Assert.Equal("01:02:03.4", Ui.Call(ui.Form, "GetDisplay", 3723400));
				// 360000000 ms is 100 hours, shown with three hour digits rather than wrapped.
				Assert.Equal("100:00:00.0", Ui.Call(ui.Form, "GetDisplay", 360000000));
			}
		}
	}
}
