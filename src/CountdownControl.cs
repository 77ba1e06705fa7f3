using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
	public partial class CountdownControl : UserControl
	{
		public delegate void DeleteClickedHandler(object o, EventArgs e);
		public event DeleteClickedHandler DeleteClicked;

		public delegate void StartClickedHandler(object o, EventArgs e);
		public event StartClickedHandler StartClicked;

		public delegate void StopClickedHandler(object o, EventArgs e);
		public event StopClickedHandler StopClicked;

		public delegate void ResetClickedHandler(object o, EventArgs e);
		public event ResetClickedHandler ResetClicked;

		public delegate void UpClickedHandler(object o, EventArgs e);
		public event UpClickedHandler UpClicked;

		public delegate void DownClickedHandler(object o, EventArgs e);
		public event DownClickedHandler DownClicked;

		public delegate void AlertFiredHandler(object o, EventArgs e);
		public event AlertFiredHandler AlertFired;

		private bool pro = false;

		private bool running = false;

		/// <summary>
		/// Ticks left when the current run began. While running, the time left is these less the
		/// time since runStarted, so it follows the clock and not the display timer's ticks.
		/// </summary>
		private long ticksLeft = 0;
		private DateTime runStarted = DateTime.MinValue;

		/// <summary>
		/// The countdown's length, which Reset returns to. The alert's hours, minutes and seconds
		/// hold the same time.
		/// </summary>
		private long defaultTicks = 0;

		private TimerAlert countdownAlert = null;

		private int timeFormat = (int)ElapsedTimeFormat.HoursMinutesSeconds;
		private decimal costPerHour = 0;

		private Color runningForeColour = Color.Lime;
		private Color runningBackColour = Color.Black;
		private Color stoppedForeColour = Color.Lime;
		private Color stoppedBackColour = Color.Black;

		private Guid countdownGUID;

		private string countdownNote = string.Empty;
		private string category = string.Empty;

		/// <summary>
		/// A key name from "F1" to "F12", or empty for none.
		/// </summary>
		private string hotKey = string.Empty;

		private int noteWidth = 400;
		private int noteHeight = 400;

		/// <summary>
		/// 0 means no flag; 1 to 8 are the colours of ItemControls.ShowFlag.
		/// </summary>
		private int flagIcon = 0;

		/// <summary>
		/// DateTime.MinValue means the event has never happened.
		/// </summary>
		private DateTime lastStarted = DateTime.MinValue;
		private DateTime lastStopped = DateTime.MinValue;
		private DateTime lastReset = DateTime.MinValue;

		private TimerNote noteDialog = null;

		public DateTime LastTimeStarted
		{
			get
			{
				return lastStarted;
			}
		}

		public DateTime LastTimeStopped
		{
			get
			{
				return lastStopped;
			}
		}

		public DateTime LastTimeReset
		{
			get
			{
				return lastReset;
			}
		}

		public Guid CountdownGUID
		{
			get
			{
				return countdownGUID;
			}
		}

		/// <summary>
		/// Returns the formatted label text, not the ticks.
		/// </summary>
		public string DisplayedTime
		{
			get
			{
				return timeDisplay.Text;
			}
		}

		/// <summary>
		/// The time left, never below zero.
		/// </summary>
		public long CurrentTicks
		{
			get
			{
				return running ? Math.Max(0, ticksLeft - (DateTime.Now - runStarted).Ticks) : ticksLeft;
			}
		}

		public long DefaultTicks
		{
			get
			{
				return defaultTicks;
			}
		}

		public bool IsRunning
		{
			get
			{
				return running;
			}
		}

		/// <summary>
		/// Null for a countdown added in this session whose alert was never edited.
		/// </summary>
		public TimerAlert CountdownAlert
		{
			get
			{
				return countdownAlert;
			}
		}

		public string CountdownName
		{
			get
			{
				return name.Text;
			}
			set
			{
				name.Text = value;
				SetTooltip();
			}
		}

		public string CountdownNote
		{
			get
			{
				return countdownNote;
			}
			set
			{
				// The value must not be null, because ShowNote reads its length.
				countdownNote = value;
				ItemControls.ShowNote(countdownNote, noteButton, toolTip);
			}
		}

		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		/// <summary>
		/// The menu item's tick is the setting.
		/// </summary>
		public bool AutoStart
		{
			get
			{
				return autoStartToolStripMenuItem.Checked;
			}
		}

		public bool AutoReset
		{
			get
			{
				return autoResetToolStripMenuItem.Checked;
			}
		}

		public string HotKey
		{
			get
			{
				return hotKey;
			}
		}

		/// <summary>
		/// Set by the note window as it is resized.
		/// </summary>
		public int NoteHeight
		{
			get
			{
				return noteHeight;
			}
			set
			{
				noteHeight = value;
			}
		}

		public int NoteWidth
		{
			get
			{
				return noteWidth;
			}
			set
			{
				noteWidth = value;
			}
		}

		public int FlagIcon
		{
			get
			{
				return flagIcon;
			}
			set
			{
				flagIcon = value;
				ItemControls.ShowFlag(flagIcon, flagIndicatorIcon, name, imageList);
			}
		}

		public Color RunningForeColour
		{
			set
			{
				runningForeColour = value;
				ShowState();
			}
		}

		public Color RunningBackColour
		{
			set
			{
				runningBackColour = value;
				ShowState();
			}
		}

		public Color StoppedForeColour
		{
			set
			{
				stoppedForeColour = value;
				ShowState();
			}
		}

		public Color StoppedBackColour
		{
			set
			{
				stoppedBackColour = value;
				ShowState();
			}
		}

		/// <summary>
		/// Formats 0 to 8 of ItemControls.FormatTicks; MainForm wraps higher values to 0.
		/// </summary>
		public int TimeFormat
		{
			set
			{
				timeFormat = value;
				DisplayTime();
			}
		}

		public decimal CostPerHour
		{
			set
			{
				costPerHour = value;
				DisplayTime();
			}
		}

		public bool Pro
		{
			set
			{
				pro = value;
				SetTooltip();
			}
		}

		public CountdownControl(Guid countdownGUID, string countdownName, int timeFormat, long currentTicks, long defaultTicks, string note,
			TimerAlert countdownAlert, string category, bool autoStart, bool autoReset, string hotKey, int noteHeight, int noteWidth,
			int flagIcon, decimal costPerHour, DateTime lastStarted, DateTime lastStopped, DateTime lastReset, bool pro)
			: this()
		{
			this.countdownGUID = countdownGUID;
			// Names the control by its GUID, as CounterControl does, so each row has a distinct name.
			this.Name = countdownGUID.ToString();

			this.ticksLeft = currentTicks;
			this.defaultTicks = defaultTicks;
			this.countdownAlert = countdownAlert;
			this.timeFormat = timeFormat;
			this.costPerHour = costPerHour;
			this.CountdownNote = note;
			this.Category = category;
			this.autoStartToolStripMenuItem.Checked = autoStart;
			this.autoResetToolStripMenuItem.Checked = autoReset;
			this.hotKey = hotKey;
			this.NoteHeight = noteHeight;
			this.NoteWidth = noteWidth;
			this.FlagIcon = flagIcon;
			this.pro = pro;
			this.lastStarted = lastStarted;
			this.lastStopped = lastStopped;
			this.lastReset = lastReset;
			// Set last, so its tooltip has Pro and the times in place.
			this.CountdownName = countdownName;

			// The control is made once, at program start or when added, so this is where the
			// saved auto reset and auto start take effect.
			if (autoReset)
			{
				Reset();
			}

			if (autoStart)
			{
				Start();
			}

			ShowState();
		}

		private CountdownControl()
		{
			InitializeComponent();

			// The icons sit over the time label, so they take its background colour.
			alertIcon.BackColor = timeDisplay.BackColor;
			flagIndicatorIcon.BackColor = timeDisplay.BackColor;

			ItemControls.SetUpMenus(imageList, flagToolStripMenuItem, hotKeyToolStripMenuItem, new EventHandler(this.hotKeyToolStripMenuItem_Click));
		}

		public void Start()
		{
			// Starting a running countdown changes nothing; StartAllCountdowns calls this on every
			// countdown.
			if (!running)
			{
				// A countdown that has reached zero starts again from its length.
				if (ticksLeft == 0)
				{
					ticksLeft = defaultTicks;
				}

				running = true;
				runStarted = DateTime.Now;
				lastStarted = runStarted;
				displayTimer.Enabled = true;

				ShowState();
				SetTooltip();
			}
		}

		public void Stop()
		{
			if (running)
			{
				ticksLeft = CurrentTicks;
				running = false;
				lastStopped = DateTime.Now;
				displayTimer.Enabled = false;

				ShowState();
				SetTooltip();
			}
		}

		/// <summary>
		/// Back to the full length; a running countdown runs on from there.
		/// </summary>
		public void Reset()
		{
			ticksLeft = defaultTicks;
			runStarted = DateTime.Now;
			lastReset = runStarted;

			ShowState();
			SetTooltip();
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			// The state changes before the event, so MainForm's handler sees the countdown running.
			Start();

			if (StartClicked != null)
			{
				// Every event here is raised with null EventArgs, as in CounterControl.
				StartClicked(this, null);
			}
		}

		private void stopButton_Click(object sender, EventArgs e)
		{
			Stop();

			if (StopClicked != null)
			{
				StopClicked(this, null);
			}
		}

		private void reset_Click(object sender, EventArgs e)
		{
			// The time is not changed here; MainForm asks first and then calls Reset.
			if (ResetClicked != null)
			{
				ResetClicked(this, null);
			}
		}

		private void timeDisplay_Click(object sender, EventArgs e)
		{
			CopyTime();
		}

		private void displayTimer_Tick(object sender, EventArgs e)
		{
			DisplayTime();

			// The alert either stops the countdown or puts its length back, so zero is met once,
			// even by a tick already queued when it stopped.
			if (running && CurrentTicks == 0)
			{
				FireAlert();
			}
		}

		private void delete_Click(object sender, EventArgs e)
		{
			if (DeleteClicked != null)
			{
				DeleteClicked(this, null);
			}
		}

		private void upButton_Click(object sender, EventArgs e)
		{
			if (UpClicked != null)
			{
				UpClicked(this, null);
			}
		}

		private void downButton_Click(object sender, EventArgs e)
		{
			if (DownClicked != null)
			{
				DownClicked(this, null);
			}
		}

		private void noteButton_Click(object sender, EventArgs e)
		{
			ShowNoteForm();
		}

		private void timeDisplay_BackColorChanged(object sender, EventArgs e)
		{
			// Keeps the overlay icons' background matching the time label.
			alertIcon.BackColor = timeDisplay.BackColor;
			flagIndicatorIcon.BackColor = timeDisplay.BackColor;
		}

		private void name_KeyDown(object sender, KeyEventArgs e)
		{
			ItemControls.NameKeyDown(e, name, new EventHandler(this.upButton_Click), new EventHandler(this.downButton_Click));
		}

		private void name_TextChanged(object sender, EventArgs e)
		{
			// Going through the setter keeps the tooltip title in step with typed edits.
			CountdownName = name.Text;
		}

		/// <summary>
		/// Restart puts the length back and runs on; otherwise the countdown stops, at zero or, with
		/// reset, at its length. AlertFired comes before the message box, which waits for a click,
		/// so MainForm can bring a hidden window back and act on the linked items first.
		/// </summary>
		private void FireAlert()
		{
			if (countdownAlert != null && countdownAlert.Restart)
			{
				Reset();
			}
			else
			{
				// Stopped before the reset, so the length is kept whole and not less the time since.
				if (countdownAlert != null && countdownAlert.Reset)
				{
					Stop();
					Reset();
				}

				// Through the stop button, so MainForm saves and shows the stop.
				stopButton_Click(this, null);
			}

			if (AlertFired != null)
			{
				AlertFired(this, null);
			}

			if (countdownAlert != null)
			{
				ItemControls.RunAlertActions(countdownAlert, ParentForm, "\"" + CountdownName + "\" has counted down " + ItemControls.FormatTicks(defaultTicks, (int)ElapsedTimeFormat.HoursMinutesSeconds, 0) + ".");
			}
		}

		private void CopyTime()
		{
			// Copies the formatted label text, not the ticks.
			Clipboard.SetText(timeDisplay.Text);
		}

		private void DisplayTime()
		{
			timeDisplay.Text = ItemControls.FormatTicks(CurrentTicks, timeFormat, costPerHour);
		}

		/// <summary>
		/// Shows the time in the running or stopped colours, and only the button that applies.
		/// </summary>
		private void ShowState()
		{
			DisplayTime();
			timeDisplay.ForeColor = running ? runningForeColour : stoppedForeColour;
			timeDisplay.BackColor = running ? runningBackColour : stoppedBackColour;
			startButton.Enabled = !running;
			stopButton.Enabled = running;
		}

		private void ShowNoteForm()
		{
			noteDialog = ItemControls.ShowNoteForm(noteDialog, CountdownNote, this, noteButton, NoteHeight, NoteWidth);
		}

		private void SetTooltip()
		{
			ItemControls.SetTooltip(pro, toolTip, timeDisplay, CountdownName, lastStarted, lastStopped, lastReset);
		}

		private void countdownContextMenu_Opening(object sender, CancelEventArgs e)
		{
			ItemControls.UpdateMenus(this, Category, HotKey, moveCountdownToolStripMenuItem, hotKeyToolStripMenuItem, new EventHandler(this.tabNameToolStripMenuItem_Click));
		}

		private void tabNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			((MainForm)this.ParentForm).MoveCountdownToTab(this, ((ToolStripMenuItem)sender).Text);
		}

		private void hotKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hotKey = (string)((ToolStripItem)sender).Tag;
		}

		/// <summary>
		/// The alert's time is the countdown's length. A stopped countdown takes the new length at
		/// once; a running one keeps counting and uses it from its next reset.
		/// </summary>
		private void editCountdownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TimerAlert alert = ItemControls.EditAlert(this, CountdownGUID, pro, countdownAlert, defaultTicks, "Edit Countdown");

			if (alert != null)
			{
				countdownAlert = alert;
				defaultTicks = new TimeSpan(alert.Hours, alert.Minutes, alert.Seconds).Ticks;

				if (!running)
				{
					ticksLeft = defaultTicks;
					DisplayTime();
				}
			}
		}

		private void copyTimeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyTime();
		}

		private void copyNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(name.Text);
		}

		private void editNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowNoteForm();
		}

		private void clearNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CountdownNote = string.Empty;
		}

		private void copyNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(CountdownNote);
		}

		private void cutNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(CountdownNote);
			CountdownNote = string.Empty;
		}

		private void flagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The flag menu lists None and then the flags in FlagIcon order.
			FlagIcon = flagToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
		}
	}
}
