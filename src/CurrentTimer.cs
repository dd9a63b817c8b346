/*
 * Holds the settings for one countdown timer, hands them to callers through getter and setter
 * pairs, and plays its sounds on one shared SoundPlayer. The settings cover duration,
 * meeting-speaker split, end and warning sounds, pause state, a save flag and a finish command.
 * Callers fill the settings and then call TimerSetup, which clears empty-path flags, drops any
 * pause, and computes the per-speaker share. TimerSetup also snapshots the sound flags that
 * PlayTimerSound, StopTimerSound and PlayWarningSound check. GetSaveString joins the saved
 * settings into one "::" separated line.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace ionTimer
{
	public class CurrentTimer : IDisposable
	{
		private bool SaveTimer;

		private string SaveTimerName;

		private int Hours;

		private int Minutes;

		private int Seconds;

		private bool MeetingTimerCheck;

		private int numSpeakers;

		private int speakerTime;

		private string SoundFile;

		private bool SoundFileCheck;

		private int VolumeLevel;

		private bool SoundRepeatPlay;

		private bool WarningSoundCheck;

		private string WarningSoundFile;

		private int WarningMinutes;

		private int WarningSeconds;

		private bool Paused;

		/// <summary>
		/// Remaining milliseconds recorded by SetPauseTime; GetTotalTimeMilliseconds returns it
		/// only while Paused is true.
		/// </summary>
		private int PauseAtMilliseconds;

		private bool executeFinishBool;

		private string executeFinishPath;

		public SoundPlayer mediaPlaySound;

		/// <summary>
		/// Copies of SoundFileCheck and WarningSoundCheck taken in TimerSetup. Only these gate
		/// playback, so changing the check flags later has no effect until TimerSetup runs again.
		/// </summary>
		private bool SoundFileInit;

		private bool WarningFileInit;

		public CurrentTimer()
		{
			this.SoundFileInit = false;
			this.WarningFileInit = false;
			this.Paused = false;
			this.WarningSoundCheck = false;
			this.SoundFileCheck = false;
			this.mediaPlaySound = new SoundPlayer();
			this.SoundRepeatPlay = false;
		}

		public void SetSaveTimeBool(bool myVal)
		{
			this.SaveTimer = myVal;
		}

		public void SetSaveTimeName(string name)
		{
			this.SaveTimerName = name;
		}

		/// <summary>
		/// No range check is made, so minutes or seconds above 59 simply add on. For example, 0 h
		/// 90 min 0 s totals 5400000 ms.
		/// </summary>
		public void SetTimerTime(short hrs, short min, short sec)
		{
			this.Hours = hrs;
			this.Minutes = min;
			this.Seconds = sec;
		}

		public void SetMeetingTimer(bool myVal, int num)
		{
			this.MeetingTimerCheck = myVal;
			this.numSpeakers = num;
		}

		public void SetSoundFileBool(bool myVal)
		{
			this.SoundFileCheck = myVal;
		}

		public void SetSoundFileName(string name)
		{
			this.SoundFile = name;
		}

		public void SetSoundFileVolume(int vol)
		{
			this.VolumeLevel = vol;
		}

		public void SetWarningSoundBool(bool myVal)
		{
			this.WarningSoundCheck = myVal;
		}

		public void SetWarningSoundFile(string name)
		{
			this.WarningSoundFile = name;
		}

		public void SetWarningTime(int min, int sec)
		{
			this.WarningMinutes = min;
			this.WarningSeconds = sec;
		}

		/// <summary>
		/// Until DeletePauseTime or TimerSetup runs, GetTotalTimeMilliseconds reports this value
		/// instead of the configured duration.
		/// </summary>
		public void SetPauseTime(int milliseconds)
		{
			this.PauseAtMilliseconds = milliseconds;
			this.Paused = true;
		}

		public void SetRepeatBool(bool myVal)
		{
			this.SoundRepeatPlay = myVal;
		}

		public void SetExecuteFinish(bool myVal, string path)
		{
			this.executeFinishBool = myVal;
			this.executeFinishPath = path;
		}

		public int GetTimerHours()
		{
			return this.Hours;
		}

		public int GetTimerMinutes()
		{
			return this.Minutes;
		}

		public int GetTimerSeconds()
		{
			return this.Seconds;
		}

		public bool GetSoundFileCheck()
		{
			return this.SoundFileCheck;
		}

		public string GetSoundFilePath()
		{
			return this.SoundFile;
		}

		public int GetVolumeLevel()
		{
			return this.VolumeLevel;
		}

		public bool GetWarningSoundCheck()
		{
			return this.WarningSoundCheck;
		}

		public string GetWarningSoundPath()
		{
			return this.WarningSoundFile;
		}

		public int GetWarningMinutes()
		{
			return this.WarningMinutes;
		}

		public int GetWarningSeconds()
		{
			return this.WarningSeconds;
		}

		public bool GetSoundRepeatPlay()
		{
			return this.SoundRepeatPlay;
		}

		public bool isMeetingTimer()
		{
			return this.MeetingTimerCheck;
		}

		/// <summary>
		/// Only TimerSetup assigns this, and only for meeting timers, so otherwise it keeps its
		/// default or its last value.
		/// </summary>
		public int GetSpeakerTotalTime()
		{
			return this.speakerTime;
		}

		public bool hasExecuteFinish()
		{
			return this.executeFinishBool;
		}

		public string GetExecuteFinishPath()
		{
			return this.executeFinishPath;
		}

		public int GetMeetingTimerSpeakers()
		{
			int result;
			// A timer that is not a meeting timer counts as one speaker whatever numSpeakers
			// holds.
			if (!this.MeetingTimerCheck)
			{
				result = 1;
			}
			else
			{
				// Values below 1 are reported as 1, and TimerSetup divides by this count.
				result = (this.numSpeakers >= 1 ? this.numSpeakers : 1);
			}
			return result;
		}

		public bool GetSaveTimeBool()
		{
			bool result;
			// An empty name reports false even if the save flag is set.
			if (string.Compare(this.SaveTimerName, "") != 0)
			{
				result = this.SaveTimer;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public string GetSaveTimeName()
		{
			return this.SaveTimerName;
		}

		public string GetSaveString()
		{
			string result;
			// Returns null when saving is off. Otherwise it returns fifteen fields in fixed order,
			// with booleans written as "True" or "False". Pause state and the finish command are
			// not included.
			if (!this.SaveTimer)
			{
				result = null;
			}
			else
			{
				result = Convert.ToString(this.SaveTimer) + "::" + this.SaveTimerName + "::" + Convert.ToString(this.Hours) + "::" + Convert.ToString(this.Minutes) + "::" + Convert.ToString(this.Seconds) + "::" + Convert.ToString(this.MeetingTimerCheck) + "::" + Convert.ToString(this.numSpeakers) + "::" + Convert.ToString(this.SoundFileCheck) + "::" + this.SoundFile + "::" + Convert.ToString(this.VolumeLevel) + "::" + Convert.ToString(this.WarningSoundCheck) + "::" + this.WarningSoundFile + "::" + Convert.ToString(this.WarningMinutes) + "::" + Convert.ToString(this.WarningSeconds) + "::" + Convert.ToString(this.SoundRepeatPlay);
			}
			return result;
		}

		/// <summary>
		/// 1 h 2 min 3 s gives ((1*60+2)*60+3)*1000 = 3723000 milliseconds. While paused, the
		/// stored pause value is returned unchanged instead.
		/// </summary>
		public int GetTotalTimeMilliseconds()
		{
			int result;
			if (!this.Paused)
			{
				result = ((this.Hours * 60 + this.Minutes) * 60 + this.Seconds) * 1000;
			}
			else
			{
				result = this.PauseAtMilliseconds;
			}
			return result;
		}

		public void TimerSetup()
		{
			try
			{
				if (string.Compare(this.SoundFile, "") == 0)
				{
					this.SoundFileCheck = false;
				}
				if (string.Compare(this.WarningSoundFile, "") == 0)
				{
					this.WarningSoundCheck = false;
				}
				if (string.Compare(this.SaveTimerName, "") == 0)
				{
					this.SaveTimer = false;
				}
				// The pause is cleared first so that the speaker split below uses the full
				// configured duration rather than a paused remainder.
				this.DeletePauseTime();
				// These snapshots decide whether the play methods do anything, so they are taken
				// after the empty-path checks have cleared the flags.
				this.SoundFileInit = this.SoundFileCheck;
				this.WarningFileInit = this.WarningSoundCheck;
				if (this.MeetingTimerCheck)
				{
					// Integer division of milliseconds, e.g. 1800000 / 4 speakers = 450000. A count
					// below 1 gives one speaker the whole time.
					this.speakerTime = this.GetTotalTimeMilliseconds() / this.GetMeetingTimerSpeakers();
				}
			}
			catch (Exception ex)
			{
				// On any failure both sounds are disabled, so later play and stop calls do
				// nothing.
				string message = ex.ToString();
				MessageBox.Show(message);
				this.SoundFileInit = false;
				this.WarningFileInit = false;
			}
		}

		public void PlayTimerSound()
		{
			if (this.SoundFileInit)
			{
				// The end sound and the warning sound share this player, so each play sets its
				// location again first.
				this.mediaPlaySound.SoundLocation = this.SoundFile;
				if (this.SoundRepeatPlay)
				{
					// A looping sound keeps playing until StopTimerSound or Dispose stops it.
					this.mediaPlaySound.PlayLooping();
				}
				else
				{
					this.mediaPlaySound.Play();
				}
			}
		}

		public void StopTimerSound()
		{
			if (this.SoundFileInit)
			{
				this.mediaPlaySound.Stop();
			}
		}

		public void PlayWarningSound(int millisecondsLeft)
		{
			// The match must be exact, so the caller has to pass exactly the warning mark. For
			// example, 1 min 30 s fires only when millisecondsLeft is 90000.
			if (this.WarningFileInit && (this.WarningMinutes * 60 + this.WarningSeconds) * 1000 == millisecondsLeft)
			{
				this.mediaPlaySound.SoundLocation = this.WarningSoundFile;
				this.mediaPlaySound.Play();
			}
		}

		public void DeletePauseTime()
		{
			this.Paused = false;
			this.PauseAtMilliseconds = 0;
		}

		public bool WasPaused()
		{
			return this.Paused;
		}

		/// <summary>
		/// The player is stopped before it is disposed so that any looping sound ends.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.mediaPlaySound.Stop();
				this.mediaPlaySound.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
