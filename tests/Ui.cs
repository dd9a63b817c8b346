using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// WinForms and the registry are shared state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ionTimer.Tests
{
	/// <summary>
	/// Starts Form1 as Main does (created and shown) from a clean registry tree, reaches its
	/// handlers and fields as the program does, and leaves no tree or window behind.
	/// </summary>
	public sealed class Ui : IDisposable
	{
		public const string Key = "Software\\RaltaNor\\ionTimer";
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		public Form1 Form;
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ionTimerTests-" + Guid.NewGuid().ToString("N"));

		public Ui()
		{
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
			Directory.CreateDirectory(Dir);
			Form = Start();
		}

		public static Form1 Start()
		{
			Form1 form = new Form1();
			// The X window's creation events are taken first, so that a late one does not
			// undo the size that Form1_Load restores.
			IntPtr handle = form.Handle;
			Application.DoEvents();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Closes Form1 as its Exit does, then starts a new one on the same registry.</summary>
		public void Restart()
		{
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
			Form = Start();
		}

		public void Dispose()
		{
			foreach (Form f in new List<Form>(Open<Form>(f => true)))
			{
				f.Dispose();
			}
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
			Directory.Delete(Dir, true);
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, All).GetValue(o);
		}

		public T Get<T>(string name)
		{
			return Get<T>(Form, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		/// <summary>Runs one of Form1's handlers as its control does.</summary>
		public void Click(string handler)
		{
			Call(Form, handler, null, EventArgs.Empty);
		}

		public void Tick(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Click("timer1_Tick");
			}
		}

		public string Text(string label)
		{
			return Get<Label>(label).Text;
		}

		static List<Form> Open<T>(Func<T, bool> match) where T : Form
		{
			List<Form> found = new List<Form>();
			foreach (Form f in Application.OpenForms)
			{
				if (f is T && match((T)f))
				{
					found.Add(f);
				}
			}
			return found;
		}

		/// <summary>
		/// Answers the next visible form of type T once it is shown, from a timer that ticks
		/// inside its modal loop.
		/// </summary>
		public static void Answer<T>(Action<T> act, Func<T, bool> match = null) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				List<Form> found = Open<T>(f => f.Visible && (match == null || match(f)));
				if (found.Count > 0)
				{
					timer.Stop();
					timer.Dispose();
					act((T)found[0]);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Closes the next message box and hands over its caption and text; with waiting, only
		/// one that comes while it holds.
		/// </summary>
		public static void AnswerMessage(List<string> said, Func<bool> waiting = null)
		{
			Answer<Form>(box =>
			{
				said.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
				box.Close();
			}, f => f.GetType().Name == "MessageBoxForm" && (waiting == null || waiting()));
		}

		/// <summary>Fills the reused NewTimer dialog and presses OK, as a user does.</summary>
		public void NewTimer(int hours, int minutes, int seconds, int speakers, string name, Action<NewTimer> more = null)
		{
			Answer<NewTimer>(d =>
			{
				// Typed in, as a user does: the digits stand in the text until OK.
				d.numberHours.Text = hours.ToString();
				d.numberMinutes.Text = minutes.ToString();
				d.numberSeconds.Text = seconds.ToString();
				d.checkBox2.Checked = speakers >= 0;
				d.numberSpeakers.Value = Math.Max(speakers, 0);
				d.checkBox1.Checked = name != null;
				d.TimerName.Text = name ?? "";
				if (more != null)
				{
					more(d);
				}
				Get<Button>(d, "okButton").PerformClick();
			});
			Click("newToolStripButton_Click");
		}

		public static void PumpUntil(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 10000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>A short silent PCM .wav, enough for SoundPlayer.</summary>
		public string Wav(string name)
		{
			string path = Path.Combine(Dir, name);
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				int samples = 800;
				w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
				w.Write(36 + samples);
				w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16);
				w.Write((short)1);
				w.Write((short)1);
				w.Write(8000);
				w.Write(8000);
				w.Write((short)1);
				w.Write((short)8);
				w.Write(System.Text.Encoding.ASCII.GetBytes("data"));
				w.Write(samples);
				w.Write(new byte[samples]);
			}
			return path;
		}
	}
}
