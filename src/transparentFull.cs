using System;
using System.Drawing;
using System.Windows.Forms;

namespace ionTimer
{
	/// <summary>
	/// The transparent full-screen view. Form1 writes the time into label1 and shows this form
	/// modally; the strip's commands go back to Form1 as the window messages its WndProc handles.
	/// </summary>
	public class transparentFull : System.Windows.Forms.Form
	{
		#region Variables
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		public System.Windows.Forms.ToolStripButton toolStripStart;
		public System.Windows.Forms.ToolStripButton toolStripPause;
		public System.Windows.Forms.ToolStripButton toolStripRestart;
		public System.Windows.Forms.ToolStripButton toolStripStop;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripComboBox colorComboBox;
		private System.Windows.Forms.ToolStripComboBox sizeComboBox;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem returnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// Form1's handle, which receives the strip's commands.
		/// </summary>
		public System.Windows.Forms.NativeWindow m_nwndParent;
		private System.Windows.Forms.Timer exitTimer;
		private System.ComponentModel.IContainer components;
		public bool isLoaded;
		/// <summary>
		/// Indexes into textColors and textSizes, kept by Form1 at exit as TransColor and TransSize.
		/// </summary>
		public short colorIndex;
		public short sizeIndex;
		private static readonly Color[] textColors = { Color.Red, Color.Black, Color.White, Color.Yellow, Color.Lime, Color.Blue };
		private static readonly float[] textSizes = { 48F, 96F, 144F };
		#endregion

		public transparentFull()
		{
			InitializeComponent();
			SetColorIndex(0);
			SetSizeIndex(0);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripStart = new System.Windows.Forms.ToolStripButton();
			this.toolStripPause = new System.Windows.Forms.ToolStripButton();
			this.toolStripRestart = new System.Windows.Forms.ToolStripButton();
			this.toolStripStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.colorComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.sizeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.returnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitTimer = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.Text = "00:00:00.0";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStart,
            this.toolStripPause,
            this.toolStripRestart,
            this.toolStripStop,
            this.toolStripSeparator1,
            this.colorComboBox,
            this.sizeComboBox,
            this.toolStripSeparator2,
            this.returnToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(800, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripStart
			// 
			this.toolStripStart.Name = "toolStripStart";
			this.toolStripStart.Text = "Start";
			this.toolStripStart.Click += new System.EventHandler(this.toolStripStart_Click);
			// 
			// toolStripPause
			// 
			this.toolStripPause.Enabled = false;
			this.toolStripPause.Name = "toolStripPause";
			this.toolStripPause.Text = "Pause";
			this.toolStripPause.Click += new System.EventHandler(this.toolStripPause_Click);
			// 
			// toolStripRestart
			// 
			this.toolStripRestart.Enabled = false;
			this.toolStripRestart.Name = "toolStripRestart";
			this.toolStripRestart.Text = "Restart";
			this.toolStripRestart.Click += new System.EventHandler(this.toolStripRestart_Click);
			// 
			// toolStripStop
			// 
			this.toolStripStop.Enabled = false;
			this.toolStripStop.Name = "toolStripStop";
			this.toolStripStop.Text = "Stop";
			this.toolStripStop.Click += new System.EventHandler(this.toolStripStop_Click);
			// 
			// colorComboBox
			// 
			this.colorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.colorComboBox.Items.AddRange(new object[] {
            "Red",
            "Black",
            "White",
            "Yellow",
            "Green",
            "Blue"});
			this.colorComboBox.Name = "colorComboBox";
			this.colorComboBox.ToolTipText = "Text colour";
			this.colorComboBox.SelectedIndexChanged += new System.EventHandler(this.colorComboBox_SelectedIndexChanged);
			// 
			// sizeComboBox
			// 
			this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sizeComboBox.Items.AddRange(new object[] {
            "Small",
            "Medium",
            "Large"});
			this.sizeComboBox.Name = "sizeComboBox";
			this.sizeComboBox.ToolTipText = "Text size";
			this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
			// 
			// returnToolStripMenuItem
			// 
			this.returnToolStripMenuItem.Name = "returnToolStripMenuItem";
			this.returnToolStripMenuItem.Text = "Return";
			this.returnToolStripMenuItem.Click += new System.EventHandler(this.returnToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// exitTimer
			// 
			this.exitTimer.Interval = 1;
			this.exitTimer.Tick += new System.EventHandler(this.exitTimer_Tick);
			// 
			// transparentFull
			// 
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "transparentFull";
			this.ShowInTaskbar = false;
			this.Text = "ionTimer";
			this.TransparencyKey = System.Drawing.Color.Gray;
			this.Load += new System.EventHandler(this.transparentFull_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void transparentFull_Load(object sender, System.EventArgs e)
		{
			// The borderless view covers the whole screen, with or without a window manager.
			this.Bounds = Screen.FromControl(this).Bounds;
		}

		public void SetColorIndex(short index)
		{
			colorIndex = index;
			label1.ForeColor = textColors[index];
			colorComboBox.SelectedIndex = index;
		}

		public void SetSizeIndex(short index)
		{
			sizeIndex = index;
			label1.Font = new Font("Tahoma", textSizes[index], FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			sizeComboBox.SelectedIndex = index;
		}

		/// <summary>
		/// Hands Form1 one of the messages its WndProc handles. Under mono, user32's SendMessage
		/// does nothing, while ReflectMessage calls the WndProc of the control behind the handle.
		/// </summary>
		private void SendToParent(int msg)
		{
			SendToParent(m_nwndParent.Handle, msg);
		}

		private static void SendToParent(IntPtr parent, int msg)
		{
			Message message = Message.Create(parent, msg, IntPtr.Zero, IntPtr.Zero);
			ReflectMessage(parent, ref message);
		}

		private void toolStripStart_Click(object sender, System.EventArgs e)
		{
			SendToParent(1026);
		}

		private void toolStripStop_Click(object sender, System.EventArgs e)
		{
			SendToParent(1027);
		}

		private void toolStripRestart_Click(object sender, System.EventArgs e)
		{
			SendToParent(1028);
		}

		private void toolStripPause_Click(object sender, System.EventArgs e)
		{
			SendToParent(1029);
		}

		/// <summary>
		/// Under mono, a main form closed inside another form's modal loop leaves the program
		/// running with no window, so the view ends its own loop first and sends 1030 once
		/// Form1's loop runs again. By then m_nwndParent has let go of Form1's handle, so the
		/// handle is kept here.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			exitTimer.Tag = m_nwndParent.Handle;
			returnToolStripMenuItem_Click(sender, e);
			exitTimer.Start();
		}

		private void exitTimer_Tick(object sender, System.EventArgs e)
		{
			exitTimer.Stop();
			SendToParent((IntPtr)exitTimer.Tag, 1030);
		}

		/// <summary>
		/// Ends the modal view and keeps the instance for the next open. Form1 also calls this at
		/// the end of every countdown, when the view may never have been shown. Under mono, a
		/// modal form ended by Hide alone leaves Form1 disabled, and a DialogResult alone hides
		/// it only once the tick that set it has returned. Under mono, m_nwndParent takes Form1's
		/// messages while it holds the handle, so it lets go before Form1 is shown again.
		/// </summary>
		public void returnToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (m_nwndParent != null)
			{
				m_nwndParent.ReleaseHandle();
			}
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void colorComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetColorIndex((short)colorComboBox.SelectedIndex);
		}

		private void sizeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetSizeIndex((short)sizeComboBox.SelectedIndex);
		}
	}
}
