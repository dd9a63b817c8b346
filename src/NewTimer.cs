/*
 * Holds one countdown's options in public controls that Form1 reads after OK: length, speakers,
 * end and warning sounds, a program to run, and a name to save under. resetAll clears them between
 * uses, the OK handler commits digits still being typed, and Delete removes a saved timer from the
 * registry and the list.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ionTimer
{
	/// <summary>
	/// The New Timer dialog. Form1 keeps one instance, resets it before each use and reads the
	/// chosen settings from its controls after OK.
	/// </summary>
	public class NewTimer : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Hours, minutes and seconds together give the countdown length; minutes and seconds stop
		/// at 59, while hours keep the control's default range.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numberHours;
		public System.Windows.Forms.NumericUpDown numberMinutes;
		public System.Windows.Forms.NumericUpDown numberSeconds;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.NumericUpDown numberSpeakers;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.TextBox soundFile;
		public System.Windows.Forms.CheckBox checkBox4;
		public System.Windows.Forms.CheckBox warningSoundChk;
		public System.Windows.Forms.TextBox warningSoundFile;
		public System.Windows.Forms.NumericUpDown warningMin;
		public System.Windows.Forms.NumericUpDown warningSec;
		public System.Windows.Forms.CheckBox checkBox5;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.TextBox TimerName;
		public System.Windows.Forms.ComboBox delComboBox;
		private System.Windows.Forms.Button delButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		public bool isRegistered;
		#endregion

		public NewTimer()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numberHours = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numberMinutes = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numberSeconds = new System.Windows.Forms.NumericUpDown();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numberSpeakers = new System.Windows.Forms.NumericUpDown();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.soundFile = new System.Windows.Forms.TextBox();
			this.warningSoundChk = new System.Windows.Forms.CheckBox();
			this.warningMin = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.warningSec = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.warningSoundFile = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.TimerName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.delComboBox = new System.Windows.Forms.ComboBox();
			this.delButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numberHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberSpeakers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningSec)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Hours:";
			// 
			// numberHours
			// 
			this.numberHours.Location = new System.Drawing.Point(62, 12);
			this.numberHours.Name = "numberHours";
			this.numberHours.Size = new System.Drawing.Size(50, 20);
			this.numberHours.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(122, 14);
			this.label2.Name = "label2";
			this.label2.Text = "Minutes:";
			// 
			// numberMinutes
			// 
			this.numberMinutes.Location = new System.Drawing.Point(178, 12);
			this.numberMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numberMinutes.Name = "numberMinutes";
			this.numberMinutes.Size = new System.Drawing.Size(50, 20);
			this.numberMinutes.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(238, 14);
			this.label3.Name = "label3";
			this.label3.Text = "Seconds:";
			// 
			// numberSeconds
			// 
			this.numberSeconds.Location = new System.Drawing.Point(298, 12);
			this.numberSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numberSeconds.Name = "numberSeconds";
			this.numberSeconds.Size = new System.Drawing.Size(50, 20);
			this.numberSeconds.TabIndex = 2;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(12, 46);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.TabIndex = 3;
			this.checkBox2.Text = "Meeting timer";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(178, 48);
			this.label4.Name = "label4";
			this.label4.Text = "Speakers:";
			// 
			// numberSpeakers
			// 
			this.numberSpeakers.Location = new System.Drawing.Point(238, 46);
			this.numberSpeakers.Name = "numberSpeakers";
			this.numberSpeakers.Size = new System.Drawing.Size(50, 20);
			this.numberSpeakers.TabIndex = 4;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(12, 78);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 5;
			this.checkBox3.Text = "Play sound at end (.wav)";
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(238, 78);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.TabIndex = 6;
			this.checkBox4.Text = "Repeat sound";
			// 
			// soundFile
			// 
			this.soundFile.Location = new System.Drawing.Point(30, 102);
			this.soundFile.Name = "soundFile";
			this.soundFile.Size = new System.Drawing.Size(318, 20);
			this.soundFile.TabIndex = 7;
			// 
			// warningSoundChk
			// 
			this.warningSoundChk.AutoSize = true;
			this.warningSoundChk.Location = new System.Drawing.Point(12, 134);
			this.warningSoundChk.Name = "warningSoundChk";
			this.warningSoundChk.TabIndex = 8;
			this.warningSoundChk.Text = "Warning sound";
			// 
			// warningMin
			// 
			this.warningMin.Location = new System.Drawing.Point(130, 132);
			this.warningMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.warningMin.Name = "warningMin";
			this.warningMin.Size = new System.Drawing.Size(45, 20);
			this.warningMin.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(178, 134);
			this.label5.Name = "label5";
			this.label5.Text = "min";
			// 
			// warningSec
			// 
			this.warningSec.Location = new System.Drawing.Point(206, 132);
			this.warningSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.warningSec.Name = "warningSec";
			this.warningSec.Size = new System.Drawing.Size(45, 20);
			this.warningSec.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(254, 134);
			this.label6.Name = "label6";
			this.label6.Text = "sec before the end";
			// 
			// warningSoundFile
			// 
			this.warningSoundFile.Location = new System.Drawing.Point(30, 158);
			this.warningSoundFile.Name = "warningSoundFile";
			this.warningSoundFile.Size = new System.Drawing.Size(318, 20);
			this.warningSoundFile.TabIndex = 11;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(12, 190);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.TabIndex = 12;
			this.checkBox5.Text = "Run at end";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(30, 214);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(318, 20);
			this.textBox1.TabIndex = 13;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(12, 248);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 14;
			this.checkBox1.Text = "Save timer as:";
			// 
			// TimerName
			// 
			this.TimerName.Location = new System.Drawing.Point(130, 246);
			this.TimerName.Name = "TimerName";
			this.TimerName.Size = new System.Drawing.Size(218, 20);
			this.TimerName.TabIndex = 15;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 284);
			this.label7.Name = "label7";
			this.label7.Text = "Saved timers:";
			// 
			// delComboBox
			// 
			this.delComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.delComboBox.Location = new System.Drawing.Point(100, 281);
			this.delComboBox.Name = "delComboBox";
			this.delComboBox.Size = new System.Drawing.Size(168, 21);
			this.delComboBox.TabIndex = 16;
			// 
			// delButton
			// 
			this.delButton.Location = new System.Drawing.Point(274, 280);
			this.delButton.Name = "delButton";
			this.delButton.Size = new System.Drawing.Size(75, 23);
			this.delButton.TabIndex = 17;
			this.delButton.Text = "&Delete";
			this.delButton.Click += new System.EventHandler(this.delButton_Click);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(193, 320);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 18;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(274, 320);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 19;
			this.cancelButton.Text = "Cancel";
			// 
			// NewTimer
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(362, 356);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numberHours);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numberMinutes);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numberSeconds);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numberSpeakers);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.checkBox4);
			this.Controls.Add(this.soundFile);
			this.Controls.Add(this.warningSoundChk);
			this.Controls.Add(this.warningMin);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.warningSec);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.warningSoundFile);
			this.Controls.Add(this.checkBox5);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.TimerName);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.delComboBox);
			this.Controls.Add(this.delButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewTimer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Timer";
			((System.ComponentModel.ISupportInitialize)(this.numberHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberSpeakers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningSec)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Every control goes back to its empty or zero state, since Form1 reuses this instance.
		/// The list of saved timers is left to Form1's LoadSettings.
		/// </summary>
		public void resetAll()
		{
			numberHours.Value = 0;
			numberMinutes.Value = 0;
			numberSeconds.Value = 0;
			checkBox2.Checked = false;
			numberSpeakers.Value = 0;
			checkBox3.Checked = false;
			soundFile.Text = "";
			checkBox4.Checked = false;
			warningSoundChk.Checked = false;
			warningSoundFile.Text = "";
			warningMin.Value = 0;
			warningSec.Value = 0;
			checkBox5.Checked = false;
			textBox1.Text = "";
			checkBox1.Checked = false;
			TimerName.Text = "";
			// With no selection, Delete does nothing until a saved timer is picked.
			delComboBox.SelectedIndex = -1;
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog closes once this returns, with each
		/// number box holding what was last typed.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Mono's NumericUpDown keeps typed digits in its text until Enter is pressed, so the
			// text is taken as the value here, within the control's range.
			foreach (Control c in Controls)
			{
				NumericUpDown n = c as NumericUpDown;
				decimal typed;
				// Text that does not parse, such as an empty box, leaves Value unchanged.
				if (n != null && decimal.TryParse(n.Text, out typed))
				{
					// Clamping keeps Value from throwing on out-of-range input: 75 typed into
					// minutes gives 59, and -3 gives 0.
					n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, typed));
				}
			}
		}

		private void delButton_Click(object sender, System.EventArgs e)
		{
			RegistryKey subkey = null;
			try
			{
				// The chosen profile's key is deleted under Timers, where Form1 saves it.
				if (delComboBox.SelectedItem != null)
				{
					// Opened writable, as DeleteSubKey needs.
					subkey = Registry.CurrentUser.OpenSubKey("Software\\RaltaNor\\ionTimer\\Timers", true);
					// If this throws, for example when the profile key has subkeys of its own, the
					// error is shown and the list keeps the entry.
					subkey.DeleteSubKey(delComboBox.SelectedItem.ToString());
					delComboBox.Items.Remove(delComboBox.SelectedItem);
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
			finally
			{
				// Null when nothing is selected or the key could not be opened.
				if (subkey != null)
				{
					subkey.Close();
				}
			}
		}
	}
}
