/*
 * Runs a countdown timer and a stopwatch: timer1 ticks every 100 ms, and the tab selected at
 * start, latched in startIndex, decides whether msTime counts down, with an optional per-speaker
 * share and a progress bar, or counts up. Start, pause, stop and restart arrive from the toolbar,
 * the tray menu and window messages, and EnableStartBtns and DisableStartBtns keep every window's
 * buttons in step. Timer profiles are subkeys under HKCU Software\RaltaNor\ionTimer\Timers, while
 * window, font and registration settings sit in the parent key, read on load and written on close.
 * Display modes hide to the tray, go translucent, stay on top or open a full-screen transparent
 * view.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ionTimer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Variables
		private System.Windows.Forms.ToolStrip toolStrip1;
		
		
		/// <summary>
		/// Drives both the countdown and the stopwatch; its interval is set to 100 ms on every
		/// start, and each tick moves msTime by exactly 100.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripComboBox ProfileComboBox;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage MeetingTimer;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton pauseBtn;
        public System.Windows.Forms.NativeWindow m_nwndParent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Label label1;
        /// <summary>
        /// Milliseconds left in the countdown or elapsed in the stopwatch, depending on startIndex;
        /// pause copies it out and start reloads it.
        /// </summary>
        public int msTime;
        public int pTotal;
        /// <summary>
        /// Remaining milliseconds of the current speaker's share for a meeting timer; it counts
        /// down alongside msTime and is refilled from GetSpeakerTotalTime when it reaches zero.
        /// </summary>
        public int meetingTimerMs;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon systemTrayIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripReturn;
        
        /// <summary>
        /// Holds the loaded timer profile (duration, speakers, sounds, warning, finish command) and
        /// its pause state; filled from the editor dialog or from a registry profile.
        /// </summary>
        private CurrentTimer myCurrentTimer;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Set while the window is hidden in the tray or the full-screen transparent view is open,
        /// so a second mode is not entered on top of the first.
        /// </summary>
        private bool inMode;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton stopBtn;
        private System.Windows.Forms.ToolStripButton restartBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem fullScreenModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizedModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compactModeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem transparentModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizedModeToolStripMenuItem1;
        /// <summary>
        /// Timer editor dialog, kept for the form's lifetime and reset before each use; its delete
        /// list is refilled by LoadSettings.
        /// </summary>
        private NewTimer myTimerConfig;
        /// <summary>
        /// Full-screen transparent view; its label and buttons are updated from here on every tick
        /// and every change of run state.
        /// </summary>
        private transparentFull myFullTrans;
		private System.Windows.Forms.Label label2;
		
		/// <summary>
		/// Only its face and style matter, because every layout pass rebuilds the label fonts at a
		/// size derived from the window width.
		/// </summary>
		public Font myCurrentFont;
		/// <summary>
		/// Stopwatch elapsed time saved by pause and reloaded as msTime by start; stop and restart
		/// reset it to 0.
		/// </summary>
		private int StopPause;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transparentFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regularToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fontColorToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        /// <summary>
        /// Decides whether the title carries the unregistered suffix; read from the registry on
        /// load and set by the about dialog.
        /// </summary>
        private bool isRegistered;
        private string regUserName;
        private string regUserCode;
        /// <summary>
        /// True suppresses the per-tick balloon updates while minimized; set to the inverse of the
        /// Display BalloonTip check at each start and on each change of that check.
        /// </summary>
        private bool userClosedBalloonTip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem displayBalloonTipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fSAOTTransToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fSNORTransToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizedModeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopModeToolStripMenuItem;
        /// <summary>
        /// Tab index latched when the timer starts; the tick handler uses it, not the current tab,
        /// to choose between counting down and counting up.
        /// </summary>
        private int startIndex;
        #endregion

		/// <summary>
		/// The font must exist before the first Form1_SizeChanged call, which builds the label
		/// fonts from it. That call comes before the helper objects are created and reads none of
		/// them; it lays the labels out for the designer size before Form1_Load applies the saved
		/// bounds.
		/// </summary>
		public Form1()
		{
			
			//
			// Required for Windows Form Designer support
			//
			myCurrentFont = new Font("Tahoma", 48F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			InitializeComponent();
			RegisterShortcuts();

			Form1_SizeChanged(null,null);
		myCurrentTimer = new CurrentTimer();
        myTimerConfig = new NewTimer();
        myFullTrans = new transparentFull();
		StopPause = 0;
        inMode = false;
		}

       
        /// <summary>
        /// Called only from Dispose when disposing; the tray icon is hidden after the container,
        /// which was given the timer, menus and icon, has been disposed.
        /// </summary>
        private void CleanUp()
        {
            if (components != null)
            {
                components.Dispose();
            }

            systemTrayIcon.Visible = false;
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. Pause, stop and restart start disabled both here and in the tray menu,
		/// matching the idle state that DisableStartBtns restores. The tray menu also carries four
		/// hidden items whose F1 to F4 shortcuts forward to the same handlers as the Mode menu. The
		/// tab control uses the Mode menu as its context menu, and the form and tray icon use the
		/// tray menu.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.pauseBtn = new System.Windows.Forms.ToolStripButton();
            this.stopBtn = new System.Windows.Forms.ToolStripButton();
            this.restartBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.fontToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ProfileComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.transparentFullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transparentModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.minimizedModeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.MeetingTimer = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.systemTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.displayBalloonTipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fSAOTTransToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fSNORTransToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizedModeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fullScreenModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizedModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compactModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.MeetingTimer.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.pauseBtn,
            this.stopBtn,
            this.restartBtn,
            this.toolStripSeparator4,
            this.newToolStripButton,
            this.toolStripSeparator8,
            this.editToolStripMenuItem,
            this.toolStripSeparator1,
            this.ProfileComboBox,
            this.toolStripSeparator,
            this.toolStripButton2,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(416, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(16, 22);
            this.toolStripButton1.Text = "&Start Timer";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // pauseBtn
            // 
            this.pauseBtn.AutoSize = false;
            this.pauseBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseBtn.Enabled = false;
            this.pauseBtn.Image = ((System.Drawing.Image)(resources.GetObject("pauseBtn.Image")));
            this.pauseBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pauseBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseBtn.Name = "pauseBtn";
            this.pauseBtn.Size = new System.Drawing.Size(15, 22);
            this.pauseBtn.Text = "&Pause Timer";
            this.pauseBtn.Click += new System.EventHandler(this.pauseBtn_Click);
            // 
            // stopBtn
            // 
            this.stopBtn.AutoSize = false;
            this.stopBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopBtn.Enabled = false;
            this.stopBtn.Image = ((System.Drawing.Image)(resources.GetObject("stopBtn.Image")));
            this.stopBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stopBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.Size = new System.Drawing.Size(16, 22);
            this.stopBtn.Text = "S&top Timer";
            this.stopBtn.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // restartBtn
            // 
            this.restartBtn.AutoSize = false;
            this.restartBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.restartBtn.Enabled = false;
            this.restartBtn.Image = ((System.Drawing.Image)(resources.GetObject("restartBtn.Image")));
            this.restartBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.restartBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.restartBtn.Name = "restartBtn";
            this.restartBtn.Size = new System.Drawing.Size(23, 22);
            this.restartBtn.Text = "&Restart Timer";
            this.restartBtn.Click += new System.EventHandler(this.restartBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.newToolStripButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(48, 21);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontToolStripMenuItem1,
            this.fontColorToolStripMenuItem});
            this.editToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editToolStripMenuItem.Image")));
            this.editToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(38, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // fontToolStripMenuItem1
            // 
            this.fontToolStripMenuItem1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fontToolStripMenuItem1.BackgroundImage")));
            this.fontToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("fontToolStripMenuItem1.Image")));
            this.fontToolStripMenuItem1.Name = "fontToolStripMenuItem1";
            this.fontToolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
            this.fontToolStripMenuItem1.Text = "Font";
            this.fontToolStripMenuItem1.Click += new System.EventHandler(this.fontToolStripMenuItem1_Click);
            // 
            // fontColorToolStripMenuItem
            // 
            this.fontColorToolStripMenuItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fontColorToolStripMenuItem.BackgroundImage")));
            this.fontColorToolStripMenuItem.Name = "fontColorToolStripMenuItem";
            this.fontColorToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.fontColorToolStripMenuItem.Text = "Font Color";
            this.fontColorToolStripMenuItem.Click += new System.EventHandler(this.fontColorToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ProfileComboBox
            // 
            this.ProfileComboBox.Name = "ProfileComboBox";
            this.ProfileComboBox.Size = new System.Drawing.Size(121, 25);
            this.ProfileComboBox.SelectedIndexChanged += new System.EventHandler(this.ProfileComboBox_SelectedIndexChanged);
            this.ProfileComboBox.Click += new System.EventHandler(this.ProfileComboBox_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "&About ionTimer";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(416, 183);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(416, 183);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.ContextMenuStrip = this.contextMenuStrip2;
            this.tabControl1.Controls.Add(this.MeetingTimer);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(366, 129);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transparentFullScreenToolStripMenuItem,
            this.transparentModeToolStripMenuItem,
            this.toolStripSeparator2,
            this.minimizedModeToolStripMenuItem1,
            this.alwaysOnTopToolStripMenuItem,
            this.toolStripSeparator7});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.OwnerItem = this.toolStripDropDownButton1;
            this.contextMenuStrip2.Size = new System.Drawing.Size(200, 104);
            // 
            // transparentFullScreenToolStripMenuItem
            // 
            this.transparentFullScreenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem1});
            this.transparentFullScreenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("transparentFullScreenToolStripMenuItem.Image")));
            this.transparentFullScreenToolStripMenuItem.Name = "transparentFullScreenToolStripMenuItem";
            this.transparentFullScreenToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.transparentFullScreenToolStripMenuItem.Text = "Transparent Full Screen";
            this.transparentFullScreenToolStripMenuItem.Click += new System.EventHandler(this.transparentFullScreenToolStripMenuItem_Click);
            // 
            // regularToolStripMenuItem
            // 
            this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
            this.regularToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.regularToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.regularToolStripMenuItem.Text = "Normal";
            this.regularToolStripMenuItem.ToolTipText = "Full Screen transparent timer";
            this.regularToolStripMenuItem.Click += new System.EventHandler(this.regularToolStripMenuItem_Click);
            // 
            // alwaysOnTopToolStripMenuItem1
            // 
            this.alwaysOnTopToolStripMenuItem1.Name = "alwaysOnTopToolStripMenuItem1";
            this.alwaysOnTopToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.alwaysOnTopToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.alwaysOnTopToolStripMenuItem1.Text = "Always on Top";
            this.alwaysOnTopToolStripMenuItem1.ToolTipText = "Full Screen transparent timer that is always on top of other windows";
            this.alwaysOnTopToolStripMenuItem1.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem1_Click);
            // 
            // transparentModeToolStripMenuItem
            // 
            this.transparentModeToolStripMenuItem.CheckOnClick = true;
            this.transparentModeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("transparentModeToolStripMenuItem.Image")));
            this.transparentModeToolStripMenuItem.Name = "transparentModeToolStripMenuItem";
            this.transparentModeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.transparentModeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.transparentModeToolStripMenuItem.Text = "Transparent Mode";
            this.transparentModeToolStripMenuItem.ToolTipText = "Make a transparent timer";
            this.transparentModeToolStripMenuItem.Click += new System.EventHandler(this.transparentModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(196, 6);
            // 
            // minimizedModeToolStripMenuItem1
            // 
            this.minimizedModeToolStripMenuItem1.CheckOnClick = true;
            this.minimizedModeToolStripMenuItem1.Name = "minimizedModeToolStripMenuItem1";
            this.minimizedModeToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.minimizedModeToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.minimizedModeToolStripMenuItem1.Text = "Minimized Mode";
            this.minimizedModeToolStripMenuItem1.ToolTipText = "Minimize the Window for Mini Mode";
            this.minimizedModeToolStripMenuItem1.Click += new System.EventHandler(this.minimizedModeToolStripMenuItem1_Click);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always on Top";
            this.alwaysOnTopToolStripMenuItem.ToolTipText = "Always remain on top of all other windows";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(196, 6);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDown = this.contextMenuStrip2;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(50, 20);
            this.toolStripDropDownButton1.Text = "Mode:";
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripDropDownButton1.Click += new System.EventHandler(this.toolStripDropDownButton1_Click);
            // 
            // MeetingTimer
            // 
            this.MeetingTimer.Controls.Add(this.label3);
            this.MeetingTimer.Controls.Add(this.label1);
            this.MeetingTimer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeetingTimer.Location = new System.Drawing.Point(4, 25);
            this.MeetingTimer.Name = "MeetingTimer";
            this.MeetingTimer.Padding = new System.Windows.Forms.Padding(3);
            this.MeetingTimer.Size = new System.Drawing.Size(358, 100);
            this.MeetingTimer.TabIndex = 0;
            this.MeetingTimer.Text = "Egg Timer";
            this.MeetingTimer.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(124, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Speaker: 00::00::00";
            this.label3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 77);
            this.label1.TabIndex = 0;
            this.label1.Text = "00:00:00.0";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(358, 100);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Stop Watch";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(343, 77);
            this.label2.TabIndex = 1;
            this.label2.Text = "00:00:00.0";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(80, 17);
            this.toolStripStatusLabel1.Text = "Total Progress:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusStrip1.BackgroundImage")));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 161);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(416, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // systemTrayIcon
            // 
            this.systemTrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.systemTrayIcon.BalloonTipTitle = "Time";
            this.systemTrayIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.systemTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemTrayIcon.Icon")));
            this.systemTrayIcon.Text = "ionTimer by raltaNor";
            this.systemTrayIcon.BalloonTipClosed += new System.EventHandler(this.systemTrayIcon_BalloonTipClosed);
            this.systemTrayIcon.BalloonTipShown += new System.EventHandler(this.systemTrayIcon_BalloonTipShown);
            this.systemTrayIcon.BalloonTipClicked += new System.EventHandler(this.systemTrayIcon_BalloonTipClicked);
            this.systemTrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.systemTrayIcon_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripReturn,
            this.toolStripSeparator5,
            this.stopToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.startToolStripMenuItem,
            this.toolStripSeparator9,
            this.displayBalloonTipToolStripMenuItem,
            this.toolStripSeparator6,
            this.exitToolStripMenuItem,
            this.fSAOTTransToolStripMenuItem,
            this.fSNORTransToolStripMenuItem,
            this.minimizedModeToolStripMenuItem2,
            this.alwaysOnTopModeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(197, 264);
            // 
            // toolStripReturn
            // 
            this.toolStripReturn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripReturn.Image")));
            this.toolStripReturn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripReturn.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripReturn.Name = "toolStripReturn";
            this.toolStripReturn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.toolStripReturn.Size = new System.Drawing.Size(196, 22);
            this.toolStripReturn.Text = "Ret&urn";
            this.toolStripReturn.Click += new System.EventHandler(this.toolStripReturn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Enabled = false;
            this.stopToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stopToolStripMenuItem.Image")));
            this.stopToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.stopToolStripMenuItem.Text = "S&top";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Enabled = false;
            this.restartToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restartToolStripMenuItem.Image")));
            this.restartToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.restartToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.restartToolStripMenuItem.Text = "&Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Enabled = false;
            this.pauseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pauseToolStripMenuItem.Image")));
            this.pauseToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.pauseToolStripMenuItem.Text = "&Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("startToolStripMenuItem.Image")));
            this.startToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.startToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.startToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.startToolStripMenuItem.Text = "&Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(193, 6);
            // 
            // displayBalloonTipToolStripMenuItem
            // 
            this.displayBalloonTipToolStripMenuItem.Checked = true;
            this.displayBalloonTipToolStripMenuItem.CheckOnClick = true;
            this.displayBalloonTipToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayBalloonTipToolStripMenuItem.Name = "displayBalloonTipToolStripMenuItem";
            this.displayBalloonTipToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.displayBalloonTipToolStripMenuItem.Text = "Display BalloonTip";
            this.displayBalloonTipToolStripMenuItem.Click += new System.EventHandler(this.displayBalloonTipToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fSAOTTransToolStripMenuItem
            // 
            this.fSAOTTransToolStripMenuItem.Name = "fSAOTTransToolStripMenuItem";
            this.fSAOTTransToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.fSAOTTransToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.fSAOTTransToolStripMenuItem.Text = "FSAOTTrans";
            this.fSAOTTransToolStripMenuItem.Visible = false;
            this.fSAOTTransToolStripMenuItem.Click += new System.EventHandler(this.fSAOTTransToolStripMenuItem_Click);
            // 
            // fSNORTransToolStripMenuItem
            // 
            this.fSNORTransToolStripMenuItem.Name = "fSNORTransToolStripMenuItem";
            this.fSNORTransToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.fSNORTransToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.fSNORTransToolStripMenuItem.Text = "FSNORTrans";
            this.fSNORTransToolStripMenuItem.Visible = false;
            this.fSNORTransToolStripMenuItem.Click += new System.EventHandler(this.fSNORTransToolStripMenuItem_Click);
            // 
            // minimizedModeToolStripMenuItem2
            // 
            this.minimizedModeToolStripMenuItem2.Name = "minimizedModeToolStripMenuItem2";
            this.minimizedModeToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.minimizedModeToolStripMenuItem2.Size = new System.Drawing.Size(196, 22);
            this.minimizedModeToolStripMenuItem2.Text = "MinimizedMode";
            this.minimizedModeToolStripMenuItem2.Visible = false;
            this.minimizedModeToolStripMenuItem2.Click += new System.EventHandler(this.minimizedModeToolStripMenuItem2_Click);
            // 
            // alwaysOnTopModeToolStripMenuItem
            // 
            this.alwaysOnTopModeToolStripMenuItem.Name = "alwaysOnTopModeToolStripMenuItem";
            this.alwaysOnTopModeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.alwaysOnTopModeToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.alwaysOnTopModeToolStripMenuItem.Text = "AlwaysOnTopMode";
            this.alwaysOnTopModeToolStripMenuItem.Visible = false;
            this.alwaysOnTopModeToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopModeToolStripMenuItem_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.ScriptsOnly = true;
            this.fontDialog1.ShowHelp = true;
            this.fontDialog1.Apply += new System.EventHandler(this.fontDialog1_Apply);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            // 
            // fullScreenModeToolStripMenuItem
            // 
            this.fullScreenModeToolStripMenuItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fullScreenModeToolStripMenuItem.BackgroundImage")));
            this.fullScreenModeToolStripMenuItem.CheckOnClick = true;
            this.fullScreenModeToolStripMenuItem.Name = "fullScreenModeToolStripMenuItem";
            this.fullScreenModeToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.fullScreenModeToolStripMenuItem.Text = "Full Screen Mode";
            this.fullScreenModeToolStripMenuItem.Click += new System.EventHandler(this.fullScreenModeToolStripMenuItem_Click);
            // 
            // minimizedModeToolStripMenuItem
            // 
            this.minimizedModeToolStripMenuItem.Name = "minimizedModeToolStripMenuItem";
            this.minimizedModeToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // compactModeToolStripMenuItem
            // 
            this.compactModeToolStripMenuItem.Name = "compactModeToolStripMenuItem";
            this.compactModeToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(416, 183);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(8, 150);
            this.Name = "Form1";
            this.Text = "ionTimer by raltaNor";
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.TextChanged += new System.EventHandler(this.Form1_TextChanged);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.MeetingTimer.ResumeLayout(false);
            this.MeetingTimer.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Starts or resumes whichever timer is on the selected tab. It is also reached from the
        /// tray Start item, from restart and from window message 1026, so it runs even while the
        /// start button is disabled.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each start copies the balloon preference again, so the tray check state at start
                // decides whether per-tick balloons appear.
                userClosedBalloonTip = !displayBalloonTipToolStripMenuItem.Checked;

                // Latched so that a later tab click does not change what the running ticks do.
                startIndex = tabControl1.SelectedIndex;
                if (startIndex == 0)
                {
                    // Zero or less means no profile has been created or loaded, which leads to the
                    // error branch, and no tick starts then.
                    msTime = myCurrentTimer.GetTotalTimeMilliseconds();
                    if (msTime > 0)
                    {
                        EnableStartBtns();
                        // On resume after a pause, the progress bar and the speaker's share keep
                        // their values so they continue from where they stopped instead of
                        // refilling from zero.
                        if (!myCurrentTimer.WasPaused())
                        {
                            meetingTimerMs = myCurrentTimer.GetSpeakerTotalTime();
                            toolStripProgressBar1.ProgressBar.Value = 0;
                            // Each tick adds 100 to the bar, so it fills after msTime / 100 ticks;
                            // a 90000 ms timer fills it in 900 ticks.
                            toolStripProgressBar1.ProgressBar.Maximum = msTime;
                        }
                        // 100 ms matches the fixed step each tick adds or subtracts; a different
                        // interval would make the display run fast or slow.
                        timer1.Interval = 100;
                        timer1.Start();
                    }
                    else
                    {
                        MessageBox.Show("You have not Created or Loaded a timer", "Error");
                    }
                }
                else
                {
                    
                        
                    EnableStartBtns();
                    // The stopwatch continues from the elapsed time saved by pause, or from 0
                    // after stop, restart or an idle tab change.
                    msTime = StopPause;
                    timer1.Interval = 100;
                    timer1.Start();
                }

            }
            catch(Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Runs every 100 ms on the UI thread. The displayed time is the number of ticks times 100,
        /// not wall-clock time, so late ticks lengthen a run. Countdown ticks update the bar, the
        /// warning sound, the speaker share and the display, and run the end sequence once msTime
        /// goes negative; stopwatch ticks only add time.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
			if(startIndex == 0)
			{
				// Each tick is 100 ms, so msTime counts down in milliseconds, the unit of
				// GetTotalTimeMilliseconds and GetDisplay.
				msTime = msTime - 100;
				// Reselects the running tab on every tick, so a tab click during a run is undone
				// within 100 ms; tabControl1_SelectedIndexChanged leaves a running timer alone
				// because timer1 is enabled.
				tabControl1.SelectedTab = MeetingTimer;
                // The bar stops rising once its value equals Maximum.
                if (toolStripProgressBar1.Value != toolStripProgressBar1.Maximum)
                {
                    toolStripProgressBar1.ProgressBar.Value = toolStripProgressBar1.ProgressBar.Value + 100;
                }
                // Receives the remaining time every tick; whether and when a warning sounds is
                // decided inside the timer object.
                myCurrentTimer.PlayWarningSound(msTime);
                meetingTimerMs = meetingTimerMs - 100;
				if(msTime >= 0)
				{
					FormatDisplay(msTime);
					
					// Example: with a 30000 ms speaker share, the share reaches 0 after 300 ticks
					// and is refilled for the next speaker, unless the whole countdown has also
					// ended.
					if (meetingTimerMs <= 0 && msTime > 0)
					{
						meetingTimerMs =  myCurrentTimer.GetSpeakerTotalTime();
					}
				}
				// With a start value that is a multiple of 100, msTime goes negative one tick
				// after reaching zero. "00:00:00.0" is therefore shown for a full tick before the
				// end actions run.
				if(msTime < 0)
				{
					// Stopped first because the modal dialog below pumps messages, and further
					// ticks would otherwise run the end sequence again.
					timer1.Stop();
                    
					PlayEndSound();
					DisableStartBtns();
					// Clears the pause point so the next start begins a fresh run.
					myCurrentTimer.DeletePauseTime();
                    if (myCurrentTimer.hasExecuteFinish())
                    {
                        try
                        {
                            // Starts the configured finish program or document; a failure only
                            // shows a message, and the end sequence continues.
                            System.Diagnostics.Process.Start(myCurrentTimer.GetExecuteFinishPath());

                        }
                        catch (Exception)
                        {
                            MessageBox.Show(myCurrentTimer.GetExecuteFinishPath() + " is not a valid Win32 Application.", myCurrentTimer.GetExecuteFinishPath());
                        }
                    }
                    // Leaves the full-screen transparent view and the tray by calling their
                    // handlers directly with null arguments, so the completion dialog appears over
                    // a visible main window.
                    myFullTrans.returnToolStripMenuItem_Click(null, null);
                    systemTrayIcon_MouseDoubleClick(null, null);
                    // TopMost is dropped while the completion dialog is open and put back
                    // afterwards, so the dialog is not kept beneath this window.
                    if (alwaysOnTopToolStripMenuItem.Checked)
                    {
                        TopMost = false;
                    }
                    new FormComplete().ShowDialog();
                    
                    // The end sound is stopped only once the user has closed the completion
                    // dialog.
                    myCurrentTimer.StopTimerSound();
                    if (alwaysOnTopToolStripMenuItem.Checked)
                    {
                        TopMost = true;
                    }

				}
			}
				else
				{
					// Stopwatch ticks keep the stopwatch tab selected and count up without limit;
					// GetDisplay lets the hour field grow beyond two digits.
					tabControl1.SelectedTab = tabPage1;
                    msTime = msTime + 100;
                    FormatStopDisplay(msTime);
				}
            }
            catch (Exception err)
            {
                // Stopping before the message box keeps a repeating error from opening a new box
                // every 100 ms.
                timer1.Stop();
                MessageBox.Show(err.ToString());
            }

        }

        

        /// <summary>
        /// Opens the timer editor and, on OK, copies every field into myCurrentTimer, prepares it,
        /// refreshes the labels and, if the save box is checked, writes the profile to the
        /// registry. Afterwards the profile list is reloaded and the entry named like the timer is
        /// selected, which loads the saved copy back through the combo box event.
        /// </summary>
        private void newToolStripButton_Click(object sender, System.EventArgs e)
        {
            RegistryKey reg = null;
            RegistryKey subkey = null;

            try
            {
                // Drops TopMost so the modal editor is not hidden behind this window; it is
                // restored at the end, outside the try, even after a reported exception.
                if (alwaysOnTopToolStripMenuItem.Checked)
                {
                    TopMost = false;
                }
                // The dialog object is reused, so its fields are cleared before each use.
                myTimerConfig.resetAll();
                myTimerConfig.isRegistered = isRegistered;
                if (myTimerConfig.ShowDialog() == DialogResult.OK)
                {

                    myCurrentTimer.SetSaveTimeBool(myTimerConfig.checkBox1.Checked);
                    myCurrentTimer.SetSaveTimeName(myTimerConfig.TimerName.Text);

                    decimal valSec = myTimerConfig.numberSeconds.Value;
                    decimal valMin  = myTimerConfig.numberMinutes.Value;
                    decimal valHours = myTimerConfig.numberHours.Value;
                    // The editor values pass through Int32 to short, so hours, minutes and seconds
                    // must fit in a short.
                    myCurrentTimer.SetTimerTime((short)Convert.ToInt32(valHours), (short)Convert.ToInt32(valMin), (short)Convert.ToInt32(valSec));
                    decimal valSpeakers = myTimerConfig.numberSpeakers.Value;
                    myCurrentTimer.SetMeetingTimer(myTimerConfig.checkBox2.Checked, Convert.ToInt32(valSpeakers));
                    myCurrentTimer.SetSoundFileBool(myTimerConfig.checkBox3.Checked);
                    myCurrentTimer.SetSoundFileName(myTimerConfig.soundFile.Text);
                    // A new timer gets volume 0 here; only profiles read from the registry carry
                    // another VolumeLevel.
                    myCurrentTimer.SetSoundFileVolume(0);
                    myCurrentTimer.SetWarningSoundBool(myTimerConfig.warningSoundChk.Checked);
                    myCurrentTimer.SetWarningSoundFile(myTimerConfig.warningSoundFile.Text);
                    decimal warnSec = myTimerConfig.warningSec.Value;
                    decimal warnMin = myTimerConfig.warningMin.Value;
                    myCurrentTimer.SetWarningTime(Convert.ToInt32(warnMin), Convert.ToInt32(warnSec));
                    myCurrentTimer.SetRepeatBool(myTimerConfig.checkBox4.Checked);
                    myCurrentTimer.SetExecuteFinish(myTimerConfig.checkBox5.Checked, myTimerConfig.textBox1.Text);
                    
                    // TimerSetup runs after every setter, as in GetSavedTimerProperties, and
                    // before any total or speaker time is read.
                    myCurrentTimer.TimerSetup();
                    label3.Visible = myCurrentTimer.isMeetingTimer();
                    Form1_SizeChanged(null, null); //required to ensure label3 is correctly positioned
                    this.Invalidate();
                    // Loads the first speaker's share and shows the full duration before any
                    // start.
                    meetingTimerMs = myCurrentTimer.GetSpeakerTotalTime();
                    FormatDisplay(myCurrentTimer.GetTotalTimeMilliseconds());
                    if (myCurrentTimer.GetSaveTimeBool())
                    {
                        try
                        {

                            reg = Registry.CurrentUser;
                            // Opened writable; when the Timers key is missing, nothing is saved
                            // and no error is shown. Form1_Load creates that key on first run.
                            subkey = reg.OpenSubKey("Software\\RaltaNor\\ionTimer\\Timers", true);
                            if (subkey != null)
                            {

                                // CreateSubKey also opens an existing key, so saving under a name
                                // already in the list overwrites that profile's values; the timer
                                // name becomes the key name.
                                reg = subkey.CreateSubKey(myCurrentTimer.GetSaveTimeName());
                                // SetValue stores booleans as the strings True and False, which
                                // Convert.ToBoolean reads back in GetSavedTimerProperties; the
                                // value names here must match the ones read there.
                                reg.SetValue("SaveTimerBool", myCurrentTimer.GetSaveTimeBool());
                                reg.SetValue("TimerName", myCurrentTimer.GetSaveTimeName());
                                reg.SetValue("Hours", myCurrentTimer.GetTimerHours());
                                reg.SetValue("Minutes", myCurrentTimer.GetTimerMinutes());
                                reg.SetValue("Seconds", myCurrentTimer.GetTimerSeconds());
                                reg.SetValue("MeetingTimerBool", myCurrentTimer.isMeetingTimer());
                                reg.SetValue("NumSpeakers", myCurrentTimer.GetMeetingTimerSpeakers());
                                reg.SetValue("SoundFileBool", myCurrentTimer.GetSoundFileCheck());
                                reg.SetValue("SoundFilePath", myCurrentTimer.GetSoundFilePath());
                                reg.SetValue("VolumeLevel", myCurrentTimer.GetVolumeLevel());
                                reg.SetValue("WarningSoundBool", myCurrentTimer.GetWarningSoundCheck());
                                reg.SetValue("WarningSoundFilePath", myCurrentTimer.GetWarningSoundPath());
                                reg.SetValue("WarningMinutes", myCurrentTimer.GetWarningMinutes());
                                reg.SetValue("WarningSeconds", myCurrentTimer.GetWarningSeconds());
                                reg.SetValue("RepeatSoundBool", myCurrentTimer.GetSoundRepeatPlay());
                                reg.SetValue("ExecuteCommand", myCurrentTimer.hasExecuteFinish());
                                reg.SetValue("ExecutePath", myCurrentTimer.GetExecuteFinishPath());
                                LoadSettings();
                                SelectCurrent();
                            }
                        }
                        catch (Exception pReg)
                        {
                            MessageBox.Show(pReg.ToString());
                        }
                        finally
                        {
                            if (reg != null)
                            {
                                reg.Close();
                            }

                            if (subkey != null)
                            {
                                subkey.Close();
                            }
                        }

                    }
                    // Grows the window if the labels no longer fit, then lays them out again.
                    sizeToFit();
                    Form1_SizeChanged(null, null);
                    LoadSettings();
                    SelectCurrent();
                }
            }
            catch (Exception pError)
            {
                MessageBox.Show(pError.ToString());
            }
            if (alwaysOnTopToolStripMenuItem.Checked)
            {
                TopMost = true;
            }
        }

        private void LoadSettings()
        {
            int i;
            string[] strKeys;
            RegistryKey reg = null;
            RegistryKey subkey = null;
            strKeys = null;
            ProfileComboBox.Items.Clear();
            ProfileComboBox.Items.Add("<none>");
            myTimerConfig.delComboBox.Items.Clear();
            ProfileComboBox.SelectedIndex = 0;
            try
            {
                reg = Registry.CurrentUser;
                subkey = reg.OpenSubKey("Software\\RaltaNor\\ionTimer\\Timers", true);
                if (subkey != null)
                {
                    strKeys = subkey.GetSubKeyNames();

                    for (i = 0; i < strKeys.Length; i++)
                    {
                        // Skips a subkey whose name is empty.
                        if (string.Compare(strKeys[i], "") != 0)
                        {
                            ProfileComboBox.Items.Add(strKeys[i]);
                            myTimerConfig.delComboBox.Items.Add(strKeys[i]);

                        }
                    }
                }
            }
            catch (Exception pError)
            {
                MessageBox.Show(pError.ToString());

            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }

                if (subkey != null)
                {
                    subkey.Close();
                }

            }
        }

        private void PlayEndSound()
        {
            myCurrentTimer.PlayTimerSound();
        }

        /// <summary>
        /// A missing ionTimer key marks a first run, in which the key and its Timers subkey are
        /// created and the current defaults written. Otherwise profiles, window settings and the
        /// registration state are loaded. Either way the title may gain the 16-character suffix
        /// that toolStripButton2_Click removes.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            RegistryKey reg = null;
            RegistryKey subkey = null;
            bool isReg;
            regUserName = "none";
            regUserCode = "none";
            try
            {
                reg = Registry.CurrentUser;
                subkey = reg.OpenSubKey("Software\\RaltaNor\\ionTimer");
                if (subkey == null)
                {
                    // The first key handle is closed before subkey is reused; the Timers handle is
                    // closed in finally.
                    subkey = reg.CreateSubKey("Software\\RaltaNor\\ionTimer");
                    subkey.Close();
                    subkey = reg.CreateSubKey("Software\\RaltaNor\\ionTimer\\Timers");
                    // Writes the defaults into the key just created, so later loads find every
                    // value.
                    SaveExitSettings();
                    isRegistered = false;
                    this.Text += " -- UNREGISTERED";
                }
                else
                {
                    LoadSettings();
                    LoadFormSettings();
                    isReg = GetRegistration();
                    isRegistered = isReg;
                    if (isReg == false)
                    {
                        this.Text += " -- UNREGISTERED";
                    }
                }
            }
            catch (Exception pError)
            {
                MessageBox.Show(pError.ToString());
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }

                if (subkey != null)
                {
                    subkey.Close();
                }
            }


        }

        /// <summary>
        /// 70 percent opacity for transparent mode; RemoveSeeThru restores full opacity.
        /// </summary>
        private void MakeSeeThru()
        {
            this.Opacity = 0.7;
        }

        private void RemoveSeeThru()
        {
            this.Opacity = 1.0F;
        }

        /// <summary>
        /// Returns from the tray by restoring the window and clearing the Minimized Mode check and
        /// inMode. The arguments are not read, so the tick handler and the Return menu item call it
        /// with nulls.
        /// </summary>
        private void systemTrayIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            minimizedModeToolStripMenuItem1.Checked = false;
            systemTrayIcon.Visible = false;
            inMode = false;
            this.Show();
        }

        private void statusStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }

        private void fontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            

        }

        /// <summary>
        /// Formats milliseconds as hh:mm:ss.t with the tenths truncated, not rounded.
        /// </summary>
        private string GetDisplay(int TotalMilliseconds)
        {
            int WholeSeconds;
            int TotalMinutes;
            int MinuteSeconds;
            int TotalHours;
            int HourMinutes;
            int SecRem;
            string strHours;
            string strMin;
            string strSec;
            string strTenths;

            // Worked example: 3723400 gives WholeSeconds 3723, TotalMinutes 62, TotalHours 1,
            // remaining minutes 2, MinuteSeconds 3720 and SecRem 3, so the result is "01:02:03.4".
            // Hours are not capped, so 100 hours prints as three digits.
            WholeSeconds = TotalMilliseconds / 1000;
            TotalMinutes = WholeSeconds / 60;
            
            TotalHours = TotalMinutes / 60;//convert total minutes to hours

            HourMinutes = TotalHours * 60;//convert hours back to minutes for
            //remainder minutes calc
            TotalMinutes = TotalMinutes - HourMinutes;//caluclate remaining minutes less 
            //than a full hour

            MinuteSeconds = (HourMinutes + TotalMinutes) * 60;//Calc total seconds
            // MinuteSeconds + SecRem equals WholeSeconds, so the tenths below are the leftover
            // milliseconds divided by 100, one digit from 0 to 9. Example: 1999 ms gives 1 second
            // with 999 left over, shown as 00:00:01.9.
            SecRem = WholeSeconds - MinuteSeconds;
            //Calc remaining seconds less than a 
            //full minute
            strTenths = Convert.ToString((TotalMilliseconds - (MinuteSeconds + SecRem) * 1000) / 100);


            if (TotalHours >= 10)//Add prefix zero to hours to match the act of an
            //actual digital clock
            {
                strHours = Convert.ToString(TotalHours);
            }
            else
            {
                strHours = "0" + Convert.ToString(TotalHours);
            }
            if (TotalMinutes >= 10)//Add prefix zero to minutes to match the act 
            //of an actual digital clock
            {
                strMin = Convert.ToString(TotalMinutes);
            }
            else
            {
                strMin = "0" + Convert.ToString(TotalMinutes);
            }
            if (SecRem >= 10)//Add prefix zero to seconds to match the act of
            //an actual digital clock
            {
                strSec = Convert.ToString(SecRem);
            }
            else
            {
                strSec = "0" + Convert.ToString(SecRem);
            }
            return strHours + ":" + strMin + ":" + strSec +"."+strTenths;
        }

        /// <summary>
        /// Pushes the countdown text to every place it shows: the main label, the speaker label for
        /// meeting timers, the tray balloon while minimized, the title and the transparent view.
        /// Update then repaints straight away instead of waiting for the next paint message.
        /// </summary>
        private void FormatDisplay(int TotalMilliseconds)
        {	
			try
			{
				string disp = GetDisplay(TotalMilliseconds);
                if (myCurrentTimer.isMeetingTimer())
                {
                    string timerDisplay = GetDisplay(meetingTimerMs);
                    label3.Text = "Speaker: " + timerDisplay;
                }
				label1.Text = disp;
				if(this.minimizedModeToolStripMenuItem1.Checked == true)
				{
                    if (!userClosedBalloonTip)
                    {
                        systemTrayIcon.BalloonTipText = disp;
                        // The balloon is shown again on every tick with the new text; the timeout
                        // passed is the timer's total duration in milliseconds.
                        systemTrayIcon.ShowBalloonTip(myCurrentTimer.GetTotalTimeMilliseconds());
                    }
				}
				// The title is rebuilt from scratch on each call, so the unregistered suffix
				// appears once however many ticks pass.
				base.Text="ionTimer - "+disp;
                if (!isRegistered)
                {
                    this.Text += " -- UNREGISTERED";
                }
				myFullTrans.label1.Text = disp;

				this.Update();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
        }

		/// <summary>
		/// Same as FormatDisplay for the stopwatch label, without the speaker time and with a 100
		/// ms balloon timeout.
		/// </summary>
		private void FormatStopDisplay(int TotalMilliseconds)
		{
			try
			{
				string disp = GetDisplay(TotalMilliseconds);
				label2.Text = disp;
				if(this.minimizedModeToolStripMenuItem1.Checked == true)
				{
                    if (!userClosedBalloonTip)
                    {
                        systemTrayIcon.BalloonTipText = disp;
                        systemTrayIcon.ShowBalloonTip(100);
                    }
				}
                base.Text = "ionTimer - " + disp;
                if (!isRegistered)
                {
                    this.Text += " -- UNREGISTERED";
                }
				myFullTrans.label1.Text = disp;
				this.Update();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

        /// <summary>
        /// Puts the controls into the running state: start, new, edit and the profile list off;
        /// stop, pause and restart on, on the toolbar, the tray menu and the transparent view
        /// alike. DisableStartBtns is its mirror, and the two lists must be kept in step.
        /// </summary>
        private void EnableStartBtns()
        {
            try
            {
                toolStripButton1.Enabled = false;
                newToolStripButton.Enabled = false;
                editToolStripMenuItem.Enabled = false;
                ProfileComboBox.Enabled = false;
                myFullTrans.toolStripStart.Enabled = false;
                stopToolStripMenuItem.Enabled = true;
                restartToolStripMenuItem.Enabled = true;
                pauseToolStripMenuItem.Enabled = true;
                startToolStripMenuItem.Enabled = false;
                // On the stopwatch tab, the countdown page is hidden for the run.
                if (tabControl1.SelectedIndex == 1)
                {
                    MeetingTimer.Visible = false;
                    tabControl1.Update();

                }
                stopBtn.Enabled = true;
                pauseBtn.Enabled = true;
                restartBtn.Enabled = true;
                myFullTrans.toolStripPause.Enabled = true;
                myFullTrans.toolStripRestart.Enabled = true;
                myFullTrans.toolStripStop.Enabled = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }

		private void DisableStartBtns()
		{
			toolStripButton1.Enabled = true;
			newToolStripButton.Enabled = true;
            editToolStripMenuItem.Enabled = true;
            ProfileComboBox.Enabled = true;
			myFullTrans.toolStripStart.Enabled = true;
            stopToolStripMenuItem.Enabled = false;
            restartToolStripMenuItem.Enabled = false;
            pauseToolStripMenuItem.Enabled = false;
            startToolStripMenuItem.Enabled = true;
			stopBtn.Enabled = false;
			pauseBtn.Enabled = false;
			restartBtn.Enabled = false;
			myFullTrans.toolStripPause.Enabled = false;
			myFullTrans.toolStripRestart.Enabled = false;
			myFullTrans.toolStripStop.Enabled = false;
		}

		/// <summary>
		/// Stops ticking and saves where the run stands: the countdown's remaining time goes into
		/// the timer object and the stopwatch's elapsed time into StopPause, both read back by the
		/// next start. Stop and restart stay enabled.
		/// </summary>
		private void pauseBtn_Click(object sender, System.EventArgs e)
		{
			timer1.Stop();
			toolStripButton1.Enabled = true;
			myFullTrans.toolStripStart.Enabled = true;
            startToolStripMenuItem.Enabled = true;
			pauseBtn.Enabled = false;
			myFullTrans.toolStripPause.Enabled = false;
            pauseToolStripMenuItem.Enabled = false;
			// The current tab matches startIndex here, because each tick reselects the running
			// tab.
			if(tabControl1.SelectedIndex == 0)
			myCurrentTimer.SetPauseTime(msTime);
			else
				StopPause = msTime;
		}

		/// <summary>
		/// Ends a run on either tab: both labels show 00:00:00.0, the speaker share and stopwatch
		/// time are zeroed, the pause point is dropped and the bar emptied, so the next start is a
		/// fresh one. Idle tab changes also call it.
		/// </summary>
		private void stopBtn_Click(object sender, System.EventArgs e)
		{
			timer1.Stop();
            meetingTimerMs = 0;
			FormatDisplay(0);
			FormatStopDisplay(0);
			DisableStartBtns();
			StopPause = 0;
			myCurrentTimer.DeletePauseTime();
			toolStripProgressBar1.Value = 0;
		}

		/// <summary>
		/// Drops the pause point and the stopwatch time, then calls the start handler directly,
		/// which bypasses the start button's disabled state and recomputes msTime and the bar.
		/// </summary>
		private void restartBtn_Click(object sender, System.EventArgs e)
		{
			timer1.Stop();
			myCurrentTimer.DeletePauseTime();
            meetingTimerMs = myCurrentTimer.GetSpeakerTotalTime();
			StopPause = 0;
			toolStripButton1_Click(null ,null);
		}

		/// <summary>
		/// The item has CheckOnClick, so Checked already holds the new state when Click runs.
		/// </summary>
		private void fullScreenModeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            if (fullScreenModeToolStripMenuItem.Checked == true)
			{
				WindowState = FormWindowState.Maximized;
			}
            else
            {
                WindowState = FormWindowState.Normal;
            }

        }

		private void toolStripDropDownButton1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// CheckOnClick flips the check before this runs, so Checked is the requested state.
		/// Checking hides the window and shows the tray icon, unless inMode is already set, in
		/// which case the check is undone. Unchecking shows the window again. Called directly from
		/// the hidden F2 item, it acts on the check as it stands.
		/// </summary>
		private void minimizedModeToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if(minimizedModeToolStripMenuItem1.Checked == true )
			{

                if (!inMode)
                {
                    this.Hide();
                    inMode = true;
                    systemTrayIcon.Visible = true;
                    // The hint balloon only appears while idle; during a run the display methods
                    // keep the balloon showing the time.
                    if (startIndex == 0)
                    {
                        if (toolStripButton1.Enabled)
                        {
                            systemTrayIcon.BalloonTipText = "Right Click here for options or double click to return!";
                            systemTrayIcon.ShowBalloonTip(10000);
                        }
                        
                    }
                    else
                    {
                        if (toolStripButton1.Enabled)
                        {
                            systemTrayIcon.BalloonTipText = "Right Click me for options or double click to return!";
                            systemTrayIcon.ShowBalloonTip(10000);
                        }
                    }
                }
                else
                {
                    minimizedModeToolStripMenuItem1.Checked = false;
                }
                
			}
            else
            {
                inMode = false;
                this.Show();
                systemTrayIcon.Visible = false;
            }
		}

		/// <summary>
		/// Follows the check state, which CheckOnClick has already toggled.
		/// </summary>
		private void transparentModeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            if (transparentModeToolStripMenuItem.Checked == true)
			{
				MakeSeeThru();
			}
            else
            {
                RemoveSeeThru();
            }
        }

		/// <summary>
		/// Lays out both timer labels from the window width. Their font size is Width / 8.1 points,
		/// so a 416 px wide window gives about 51.4 pt, and each label is then centred in the tab
		/// control and raised 25 px. It is called directly with null arguments after font, profile
		/// or speaker-label changes and reads neither argument.
		/// </summary>
		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
                tabControl1.Width = this.Width - 1;
				// The tab control fills down to the top of the status strip.
				tabControl1.Height = statusStrip1.Top ;
                // DoEvents lets the autosized labels take their new size before they are centred;
                // it also runs any pending ticks and clicks in the middle of this layout.
                Application.DoEvents(); //This forces the form to update its height and width value
				label1.Font=new Font(myCurrentFont.Name,(float)((this.Width/8.1)),myCurrentFont.Style,GraphicsUnit.Point, (byte)0);
				Point p1;
                int locationX;
				Point p =new Point((tabControl1.Width-label1.Width)/2,(tabControl1.Height-label1.Height)/2-25);
				label1.Location=p;
				if(label3.Visible==true)
				{
					locationX = -20 - label3.Width;
					// Places the speaker label just under the main one, 10 px left of centre, as
					// (tabWidth - 20 - width) / 2; the width used is the one from before the font
					// change on the next line.
					p1 =new Point((tabControl1.Width+locationX)/2,label1.Height + label1.Top + 1);
					label3.Location = p1;
					// Integer division: a 416 px wide window gives a 13 pt speaker font.
					label3.Font=new Font(myCurrentFont.Name,this.Width/30,myCurrentFont.Style,GraphicsUnit.Point, (byte)0);
				}
                
                Application.DoEvents(); //This forces the form to update its height and width value


				label2.Font=new Font(myCurrentFont.Name,(float)((this.Width/8.1)),myCurrentFont.Style,GraphicsUnit.Point, (byte)0);
				Point p2=new Point((tabControl1.Width-label2.Width)/2,(tabControl1.Height-label2.Height)/2-25);
				label2.Location=p2;

                Application.DoEvents(); //This forces the form to update its height and width value

                Application.DoEvents(); //This forces the form to update its height and width value

				this.Invalidate();
				tabControl1.Invalidate();
				label1.Invalidate();
				label2.Invalidate();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
        }

        private void label1_Click(object sender, System.EventArgs e)
        {

        }

        private void fontDialog1_Apply(object sender, System.EventArgs e)
        {
		
        }

        /// <summary>
        /// Grows the window when a label no longer fits. The width becomes the label's width plus
        /// 25, so a 500 px label gives a 525 px window and a 524 px tab control. Each check runs
        /// once per call.
        /// </summary>
        private void sizeToFit() // My brilliant idea to resize the window to fit the text
        {
            Application.DoEvents();
			if(label1.Width >= tabControl1.Width )
			{
				this.Width = label1.Width+25;
				tabControl1.Width = label1.Width+25-1;
			}
			Application.DoEvents();
			if(label1.Height+50 >= statusStrip1.Top)
			{
				// Each pass that finds the label too tall adds 50 px.
				this.Height = this.Height + 50;
				
				tabControl1.Height = statusStrip1.Top;
			}
			if(label2.Width >= tabControl1.Width )
			{
				this.Width = label2.Width+25;
				tabControl1.Width = label2.Width+25-1;
			}
            Application.DoEvents();
			if(label2.Height+50 >= statusStrip1.Top)
			{
				this.Height = this.Height + 50;
				
				tabControl1.Height = statusStrip1.Top;
			}
			// Converts the speaker label's bottom edge into form client coordinates so it can be
			// compared with the status strip's top.
			if(label3.Visible && this.PointToClient(label3.Parent.PointToScreen(new Point(0, label3.Bottom))).Y >= statusStrip1.Top)
			{ 
				// While the status bar hides the speaker line, its height is added to the window.
				this.Height = label3.Height + this.Height;
			}
			this.Invalidate();
        }

        /// <summary>
        /// Changing tabs while idle resets both timers and lays the labels out again; during a run
        /// it does nothing, and the next tick moves back to the running tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!timer1.Enabled)
            {
                stopBtn_Click(null, null);
                FormatStopDisplay(0);
                Form1_SizeChanged(null, null);
            }
        }

        private void tabControl1_Click(object sender, System.EventArgs e)
        {
        }

		private void transparentFullScreenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// TopMost follows the check state; newToolStripButton_Click and the end of a countdown
		/// read the same check to restore it.
		/// </summary>
		private void alwaysOnTopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(alwaysOnTopToolStripMenuItem.Checked == true)
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}
		}

		/// <summary>
		/// Swaps the main window for the full-screen transparent view, not kept on top;
		/// alwaysOnTopToolStripMenuItem1_Click does the same with the view on top.
		/// </summary>
		private void regularToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Hide();
            myFullTrans.TopMost = false;
			myFullTrans.isLoaded = true;
            ShowTransWindow();
		}

		private void alwaysOnTopToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.Hide();
            myFullTrans.TopMost = true;
			myFullTrans.isLoaded = true;
            ShowTransWindow();
        }

        private void ShowTransWindow()
        {
            
			// The transparent window is given this form's handle wrapped in a NativeWindow, which
			// lets go of it when the view returns or is refused. Under mono it takes this form's messages until
			// then, so the layout done meanwhile, at a smaller client size, is done again.
			myFullTrans.m_nwndParent = new NativeWindow();
			myFullTrans.m_nwndParent.AssignHandle(this.Handle);
			// Opens the view only when it is closed and no mode is active; ShowDialog blocks until
			// the view closes, and the main window is shown again afterwards.
			if(myFullTrans.Visible == false && inMode == false)
			{
                inMode = true;
                myFullTrans.ShowDialog();
                this.Show();
                this.PerformLayout();
                inMode = false;
			}
            else
            {
                myFullTrans.m_nwndParent.ReleaseHandle();
            }
                inMode = false;
        }

		/// <summary>
		/// Handles window messages numbered 1025 to 1030 as commands: 1026 start, 1027 stop, 1028
		/// restart, 1029 pause, 1030 close both windows, while 1025 is swallowed. Any other number,
		/// including those below 1025, which give negative cases, goes to the base handler. Because
		/// base.WndProc sits inside the try, an exception from ordinary message handling is shown
		/// in a message box instead of propagating.
		/// </summary>
		protected override void WndProc(ref Message message)
		{
			try
			{
				switch(message.Msg - 1025)
				{
					case 0:
				{
					break;
				}
					case 1:
				{
					toolStripButton1_Click(null, null);
					break;
				}
					case 2:
				{
					stopBtn_Click(null, null);
					break;
				}
					case 3:
				{	
					restartBtn_Click(null, null);
					break;
				}
					case 4:
				{
					pauseBtn_Click(null, null);
					break;
				}
					case 5:
				{
											
					// The transparent view is closed before this form, whose closing then saves
					// settings through Form1_FormClosing.
					myFullTrans.Close();
					Close();
					break;
				}
					default:
				{
					base.WndProc(ref message);
					break;
				}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		private void ProfileComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(string.Compare("<none>", ProfileComboBox.Text) != 0)
				{
					GetSavedTimerProperties(ProfileComboBox.Text);
				}			
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// Loads the named profile from the registry into myCurrentTimer and applies it the same
		/// way the editor does. The name must match a subkey name by a case-sensitive compare. A
		/// missing value reads as false, 0 or an empty string through Convert, and hours, minutes,
		/// seconds or speakers beyond the Int16 range raise an overflow that the general catch
		/// shows.
		/// </summary>
		private void GetSavedTimerProperties(string TimerName)
		{
			 
            RegistryKey reg = null; 
            RegistryKey subkey = null;
            string[] strKeys = null;
			
			
			try
			{
				reg = Registry.CurrentUser;
				subkey = reg.OpenSubKey("Software\\RaltaNor\\ionTimer\\Timers");
				if(subkey != null)
					{
					strKeys = subkey.GetSubKeyNames();
					for(int i = 0; i < strKeys.Length;i++)
					{
						if(string.Compare(strKeys[i], TimerName) == 0)
						{
							// reg is repointed from the user hive to the profile key, so finally
							// closes the profile key.
							reg = reg.OpenSubKey("Software\\RaltaNor\\ionTimer\\Timers\\" + strKeys[i]);

							myCurrentTimer.SetSaveTimeBool(Convert.ToBoolean(reg.GetValue("SaveTimerBool")));
							myCurrentTimer.SetSaveTimeName(Convert.ToString(reg.GetValue("TimerName")));
							myCurrentTimer.SetTimerTime(Convert.ToInt16(reg.GetValue("Hours")), Convert.ToInt16(reg.GetValue("Minutes")), Convert.ToInt16(reg.GetValue("Seconds")));
							myCurrentTimer.SetMeetingTimer(Convert.ToBoolean(reg.GetValue("MeetingTimerBool")), Convert.ToInt16(reg.GetValue("NumSpeakers")));
							myCurrentTimer.SetSoundFileBool(Convert.ToBoolean(reg.GetValue("SoundFileBool")));
							myCurrentTimer.SetSoundFileName(Convert.ToString(reg.GetValue("SoundFilePath")));
							myCurrentTimer.SetSoundFileVolume(Convert.ToInt16(reg.GetValue("VolumeLevel")));
							myCurrentTimer.SetWarningSoundBool(Convert.ToBoolean(reg.GetValue("WarningSoundBool")));
							myCurrentTimer.SetWarningSoundFile(Convert.ToString(reg.GetValue("WarningSoundFilePath")));
                            myCurrentTimer.SetWarningTime((Convert.ToInt32(reg.GetValue("WarningMinutes"))),(Convert.ToInt32(reg.GetValue("WarningSeconds"))));
                            myCurrentTimer.SetRepeatBool(Convert.ToBoolean(reg.GetValue("RepeatSoundBool")));
                            myCurrentTimer.SetExecuteFinish(Convert.ToBoolean(reg.GetValue("ExecuteCommand")), Convert.ToString(reg.GetValue("ExecutePath")));
                            
							myCurrentTimer.TimerSetup();
							label3.Visible = myCurrentTimer.isMeetingTimer();
							Form1_SizeChanged(null, null); //required to ensure label3 is correctly positioned
							
							meetingTimerMs = myCurrentTimer.GetSpeakerTotalTime();
							sizeToFit();
							Form1_SizeChanged(null, null);
							this.Invalidate();
							FormatDisplay(myCurrentTimer.GetTotalTimeMilliseconds()); 
							// Both labels show the profile's full duration until a start.
							FormatStopDisplay(myCurrentTimer.GetTotalTimeMilliseconds());
						}
					}
				}
            }
			catch(FormatException err)
			{
				MessageBox.Show("Format Exception\n\n" + 
												"Exception Type:\n" + err.GetType().ToString() + 
												"\n\nDesc:\n" + err.Message +
												"\n\nStack Trace:\n" + err.StackTrace +
											"\n\nToString:\n" + err.ToString());
			}
			catch(Exception err)
			{
				MessageBox.Show("Exception Type:\n" + err.GetType().ToString() + 
												"\n\nDesc:\n" +err.Message +
												"\n\nStack Trace:\n" + err.StackTrace + 
												"\n\nToString:\n" + err.ToString());
			}
			finally
			{
				if(reg != null)
				{
					reg.Close();
				}

				if(subkey!=null)
				{
					subkey.Close();
				}
			}
		}

		private void SelectCurrent()
		{
			int x = 0;
			// Every item is checked, so the last match wins, and with no match the selection is
			// left as it was. Setting SelectedIndex loads that profile through
			// SelectedIndexChanged. Key names ignore case, and mono's registry lists them in lower
			// case.
			while(x < ProfileComboBox.Items.Count)
			{
				if(string.Compare(ProfileComboBox.Items[x].ToString(), myCurrentTimer.GetSaveTimeName(), true) == 0)
				{
					ProfileComboBox.SelectedIndex = x;
				}
				x++;
			}
		}

        private void fontColorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            

        }

		/// <summary>
		/// Writes window, font and registration state into the ionTimer key, opened writable; if
		/// the key is missing, nothing is written. Only the font's face and style are stored, since
		/// its size is derived from the width on every layout.
		/// </summary>
		private void SaveExitSettings()
		{
            RegistryKey reg;
            RegistryKey userKey = null;
            reg = null;
			try
			{
				userKey = Registry.CurrentUser;
				reg = userKey.OpenSubKey("Software\\RaltaNor\\ionTimer", true);
				if(reg != null)
				{
					reg.SetValue("FontName", myCurrentFont.Name);

					reg.SetValue("FontBold", myCurrentFont.Bold);
					reg.SetValue("FontItalics", myCurrentFont.Italic);

					// Stored as the ARGB integer and read back with Color.FromArgb in
					// LoadFormSettings.
					reg.SetValue("FontColor", (label1.ForeColor.ToArgb()));
					// A minimized window stands off the screen, so its normal place and size are kept.
					Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
					reg.SetValue("LocationTop", bounds.Top);
					reg.SetValue("LocationLeft", bounds.Left);
					// The enum is stored as its name, such as Maximized, which LoadFormSettings
					// compares as text.
					reg.SetValue("WindowState", this.WindowState);
					reg.SetValue("Width", bounds.Width);
					reg.SetValue("Height", bounds.Height);
					reg.SetValue("regUserName" , regUserName);
					reg.SetValue("regUserCode", regUserCode);
					reg.SetValue("TransColor" , myFullTrans.colorIndex);
                    reg.SetValue("TransSize", myFullTrans.sizeIndex);
					
				}

			}
			catch(Exception err)
			{
                MessageBox.Show(err.ToString());
			}
			finally
			{			
				if(userKey != null)
				{
				userKey.Close();
				}
				if(reg!=null)
				{
					reg.Close();
				}

			}
		}

		/// <summary>
		/// Runs on every close path, including Exit, window message 1030 and the window's own close
		/// button.
		/// </summary>
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			SaveExitSettings();
		}

		/// <summary>
		/// Restores bounds, font colour, font face and style, window state, registration strings
		/// and the transparent view's colour and size indices, then lays the labels out again. The
		/// 48 pt size given to the font is replaced by the width-based size during that layout.
		/// </summary>
		private void LoadFormSettings()
		{
            RegistryKey reg; 
			RegistryKey userKey = null;
            string strFontName;
            Color cPersonalColor;
			reg = null;
			strFontName = null;
			cPersonalColor = Color.Blue;
			bool bFontBold;
			bool bFontItalics;
			try
			{
				userKey = Registry.CurrentUser;
				reg = userKey.OpenSubKey("Software\\RaltaNor\\ionTimer");
				if(reg != null)
				{
					// Missing values read as 0. The size is then limited by MinimumSize (8 x 150).
					// Place and size are set at once: under mono each change queues the bounds it
					// left, which the DoEvents in Form1_SizeChanged would apply over the next one.
					this.SetBounds(Convert.ToInt32(reg.GetValue("LocationLeft")), Convert.ToInt32(reg.GetValue("LocationTop")),
						Convert.ToInt32(reg.GetValue("Width")), Convert.ToInt32(reg.GetValue("Height")));
                    cPersonalColor = System.Drawing.Color.FromArgb(Convert.ToInt32(reg.GetValue("FontColor", Color.Black)));
					label1.ForeColor = cPersonalColor;
					label2.ForeColor = cPersonalColor;
					strFontName = Convert.ToString(reg.GetValue("FontName"));
					bFontBold = Convert.ToBoolean(reg.GetValue("FontBold"));
					bFontItalics = Convert.ToBoolean(reg.GetValue("FontItalics"));
					// Four branches build the style; for example FontBold True with FontItalics
					// False gives Bold.
					if(bFontBold == false)
					{
						if(bFontItalics == false)
						{
							myCurrentFont = new Font (strFontName ,48 );
						}
						else
						{
							myCurrentFont = new Font (strFontName, 48, FontStyle.Italic );
						}
					}
					else
					{
						if(bFontItalics == false )
						{
							myCurrentFont = new Font (strFontName, 48 , FontStyle.Bold );
						}
						else
						{
							myCurrentFont = new Font (strFontName, 48, (FontStyle.Bold | FontStyle.Italic) );
						}
					}
					// Any stored state other than Maximized, including Minimized, opens the window
					// in the normal state.
					if(string.Compare(Convert.ToString(reg.GetValue("WindowState")), "Maximized") == 0)
					{
						WindowState = FormWindowState.Maximized;
					}
					else
					{
						WindowState = FormWindowState.Normal;
					}

					regUserName = Convert.ToString(reg.GetValue("regUserName"));
					regUserCode = Convert.ToString(reg.GetValue("regUserCode"));
					myFullTrans.SetColorIndex(Convert.ToInt16(reg.GetValue("TransColor")));
                    myFullTrans.SetSizeIndex(Convert.ToInt16(reg.GetValue("TransSize")));
					Form1_SizeChanged(null, null);
				}

			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
			finally
			{			
				if(userKey != null)
				{
					userKey.Close();
				}

				if(reg != null)
				{
					reg.Close();
				}
			}
		}

		/// <summary>
		/// Tray menu items forward to the toolbar and mode handlers, so both paths share one set of
		/// state changes.
		/// </summary>
		private void toolStripReturn_Click(object sender, System.EventArgs e)
		{
			systemTrayIcon_MouseDoubleClick(null, null);
		}

		private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			stopBtn_Click(null, null);
		}

		private void restartToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			restartBtn_Click(null, null);
		}

		private void pauseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			pauseBtn_Click(null, null);
		}

		private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			toolStripButton1_Click(null, null);
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void groupBox2_Enter(object sender, System.EventArgs e)
        {
            
        }

		/// <summary>
		/// Only the face and style of the chosen font survive; the next Form1_SizeChanged rebuilds
		/// the label fonts at the width-based size.
		/// </summary>
		private void fontToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(fontDialog1.ShowDialog()== DialogResult.OK)
				{
					if(fontDialog1.FontMustExist)
					{
						myCurrentFont = fontDialog1.Font;
                        sizeToFit();
                        this.Form1_SizeChanged(sender, e);
					}
					else
					{
						MessageBox.Show("That font does not exist");
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// Colours both timer labels, while the speaker label and the transparent view keep theirs;
		/// SaveExitSettings stores label1's colour.
		/// </summary>
		private void fontColorToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
            
			try
            {
				if(colorDialog1.ShowDialog() == DialogResult.OK)
				{
					this.label1.ForeColor = this.colorDialog1.Color;
					this.label2.ForeColor = this.colorDialog1.Color;

				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
        }

        private void systemTrayIcon_BalloonTipClosed(object sender, System.EventArgs e)
        {
            
			
        }

        /// <summary>
        /// After a registration in the about dialog, the last 16 characters of the title are cut,
        /// which is the length of the unregistered suffix that Form1_Load and the display methods
        /// append.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            about pAbout = new about();
            pAbout.isRegistered = isRegistered;
            pAbout.ShowDialog();
            if (pAbout.didRegister)
            {
                this.isRegistered = true;
                this.regUserName = pAbout.regUserName;
                this.regUserCode = pAbout.regUserCode;
                this.Text = this.Text.Substring(0, this.Text.Length - 16);
            }
        } //toolStripButton2_Click

        private void Form1_TextChanged(object sender, System.EventArgs e)
        {
            
        }

        private void systemTrayIcon_BalloonTipClicked(object sender, System.EventArgs e)
        {
            
        }

        private void systemTrayIcon_BalloonTipShown(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Unchecking suppresses the per-tick balloons at once; if a balloon text has been set,
        /// ShowBalloonTip is called again with a timeout of 0.
        /// </summary>
        private void displayBalloonTipToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (displayBalloonTipToolStripMenuItem.Checked == true)
            {
                userClosedBalloonTip = false;
            }
            else
            {
                userClosedBalloonTip = true;
                if (systemTrayIcon.BalloonTipText.Length > 0)
                {
                    systemTrayIcon.ShowBalloonTip(0);
                }
            }
            
        }

        /// <summary>
        /// Opens the editor only when the New button is enabled, that is, while no timer is
        /// running.
        /// </summary>
        private void newTimerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (newToolStripButton.Enabled)
            {
                newToolStripButton_Click(null, null);
            }
            
        }

        /// <summary>
        /// The hidden tray items with the F1 to F4 shortcuts forward to the Mode menu handlers;
        /// called this way, the check-based handlers act on their current check state, which is not
        /// toggled.
        /// </summary>
        private void fSAOTTransToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            alwaysOnTopToolStripMenuItem1_Click(null, null);
        }

        private void fSNORTransToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            regularToolStripMenuItem_Click(null, null);
        }

        private void minimizedModeToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            minimizedModeToolStripMenuItem1_Click(null, null);
        }

        private void alwaysOnTopModeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            alwaysOnTopToolStripMenuItem_Click(null, null);
        }

        private void ProfileComboBox_Click(object sender, System.EventArgs e)
        {
            
        }

        private void helpToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This is a relative name, resolved against the process's current directory and
                // opened through its file association; mono's shell execute opens no document,
                // so under Unix it is handed to xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "help.html");
                else
                    System.Diagnostics.Process.Start("help.html");
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to load help.html");
            }
        }
        /// <summary>
        /// base.Dispose sits in finally so the form is still disposed if CleanUp throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanUp();

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
	}
}
