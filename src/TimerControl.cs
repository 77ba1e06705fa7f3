using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
	public partial class TimerControl : UserControl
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

		/// <summary>
		/// Codes stored in UsageTracking.TimerActions.ActionType. MainForm also stores 4 for quitting
		/// and 8 (UsageTracking.ClickType.LaunchApp) for a program start.
		/// </summary>
		public enum TimerAction
		{
			Started = 1,
			Stopped = 2,
			Reset = 3,
			ForgotActivity = 5,
			ForgotStop = 6,
			AlertFired = 7
		}

		/// <summary>
		/// The ControlType stored for each row of the Timers table; the values match
		/// WatchMeControlType.
		/// </summary>
		public enum TimerControlType
		{
			Timer = 1,
			Countdown = 2,
			Counter = 3
		}

		private bool pro = false;

		private bool running = false;

		/// <summary>
		/// Ticks counted before the current run. While running, the elapsed time is these plus the
		/// time since runStarted, so it follows the clock and not the display timer's ticks.
		/// </summary>
		private long ticksBeforeRun = 0;
		private DateTime runStarted = DateTime.MinValue;

		/// <summary>
		/// True until the elapsed time reaches the alert time, so the alert fires once each run.
		/// </summary>
		private bool alertDue = false;

		private TimerAlert timerAlert = null;

		private int timeFormat = (int)ElapsedTimeFormat.HoursMinutesSeconds;
		private decimal costPerHour = 0;

		private Color runningForeColour = Color.Lime;
		private Color runningBackColour = Color.Black;
		private Color stoppedForeColour = Color.Lime;
		private Color stoppedBackColour = Color.Black;

		private Guid timerGUID;

		private string timerNote = string.Empty;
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

		public Guid TimerGUID
		{
			get
			{
				return timerGUID;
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

		public long CurrentTicks
		{
			get
			{
				return running ? ticksBeforeRun + (DateTime.Now - runStarted).Ticks : ticksBeforeRun;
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
		/// Null when the timer has no alert.
		/// </summary>
		public TimerAlert TimerAlert
		{
			get
			{
				return timerAlert;
			}
		}

		public string TimerName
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

		public string TimerNote
		{
			get
			{
				return timerNote;
			}
			set
			{
				// The value must not be null, because ShowNote reads its length.
				timerNote = value;
				ItemControls.ShowNote(timerNote, noteButton, toolTip);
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
		/// One of the ten formats of ItemControls.FormatTicks.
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

		/// <summary>
		/// The alert time as ticks of elapsed time; 0 when there is no alert.
		/// </summary>
		private long AlertTicks
		{
			get
			{
				return timerAlert == null ? 0 : new TimeSpan(timerAlert.Hours, timerAlert.Minutes, timerAlert.Seconds).Ticks;
			}
		}

		public TimerControl(Guid timerGUID, string timerName, int timeFormat, long currentTicks, string note, TimerAlert timerAlert, string category,
			bool autoStart, bool autoReset, string hotKey, int noteHeight, int noteWidth, int flagIcon, decimal costPerHour,
			DateTime lastStarted, DateTime lastStopped, DateTime lastReset, bool pro)
			: this()
		{
			this.timerGUID = timerGUID;
			// Names the control by its GUID, as CounterControl does, so each row has a distinct name.
			this.Name = timerGUID.ToString();

			this.ticksBeforeRun = currentTicks;
			this.timeFormat = timeFormat;
			this.costPerHour = costPerHour;
			this.SetAlert(timerAlert);
			this.TimerNote = note;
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
			this.TimerName = timerName;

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

		private TimerControl()
		{
			InitializeComponent();

			// The icons sit over the time label, so they take its background colour.
			alertIcon.BackColor = timeDisplay.BackColor;
			flagIndicatorIcon.BackColor = timeDisplay.BackColor;

			ItemControls.SetUpMenus(imageList, flagToolStripMenuItem, hotKeyToolStripMenuItem, new EventHandler(this.hotKeyToolStripMenuItem_Click));
		}

		public void Start()
		{
			// Starting a running timer changes nothing; StartAllTimers calls this on every timer.
			if (!running)
			{
				running = true;
				runStarted = DateTime.Now;
				lastStarted = runStarted;
				alertDue = CurrentTicks < AlertTicks;
				displayTimer.Enabled = true;

				ShowState();
				SetTooltip();
			}
		}

		public void Stop()
		{
			if (running)
			{
				ticksBeforeRun = CurrentTicks;
				running = false;
				lastStopped = DateTime.Now;
				displayTimer.Enabled = false;

				ShowState();
				SetTooltip();
			}
		}

		/// <summary>
		/// Back to zero; a running timer runs on from there.
		/// </summary>
		public void Reset()
		{
			ticksBeforeRun = 0;
			runStarted = DateTime.Now;
			lastReset = runStarted;
			alertDue = 0 < AlertTicks;

			ShowState();
			SetTooltip();
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			// The state changes before the event, so MainForm's handler finds the timer running and
			// does not start it again.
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

			if (alertDue && CurrentTicks >= AlertTicks)
			{
				alertDue = false;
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
			TimerName = name.Text;
		}

		/// <summary>
		/// Restart runs the timer on from zero, so the alert comes round again; reset leaves it at
		/// zero, stopped. AlertFired comes before the message box, which waits for a click, so
		/// MainForm can bring a hidden window back first.
		/// </summary>
		private void FireAlert()
		{
			if (timerAlert.Restart)
			{
				Reset();
			}
			else if (timerAlert.Reset || timerAlert.StopOnAlert)
			{
				if (timerAlert.Reset)
				{
					Reset();
				}

				// Through the stop button, so MainForm records, saves and shows the stop.
				stopButton_Click(this, null);
			}

			if (AlertFired != null)
			{
				AlertFired(this, null);
			}

			ItemControls.RunAlertActions(timerAlert, ParentForm, "\"" + TimerName + "\" has run for " + ItemControls.FormatTicks(AlertTicks, (int)ElapsedTimeFormat.HoursMinutesSeconds, 0) + ".");
		}

		private void SetAlert(TimerAlert alert)
		{
			timerAlert = alert;
			alertIcon.Visible = AlertTicks > 0;
			alertDue = CurrentTicks < AlertTicks;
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
			noteDialog = ItemControls.ShowNoteForm(noteDialog, TimerNote, this, noteButton, NoteHeight, NoteWidth);
		}

		private void SetTooltip()
		{
			ItemControls.SetTooltip(pro, toolTip, timeDisplay, TimerName, lastStarted, lastStopped, lastReset);
		}

		private void timerContextMenu_Opening(object sender, CancelEventArgs e)
		{
			ItemControls.UpdateMenus(this, Category, HotKey, moveTimerToolStripMenuItem, hotKeyToolStripMenuItem, new EventHandler(this.tabNameToolStripMenuItem_Click));
		}

		private void tabNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			((MainForm)this.ParentForm).MoveTimerToTab(this, ((ToolStripMenuItem)sender).Text);
		}

		private void hotKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hotKey = (string)((ToolStripItem)sender).Tag;
		}

		private void editAlertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TimerAlert alert = ItemControls.EditAlert(this, TimerGUID, pro, timerAlert, AlertTicks, "Edit Alert");

			if (alert != null)
			{
				SetAlert(alert);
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
			TimerNote = string.Empty;
		}

		private void copyNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(TimerNote);
		}

		private void cutNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(TimerNote);
			TimerNote = string.Empty;
		}

		private void flagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The flag menu lists None and then the flags in FlagIcon order.
			FlagIcon = flagToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
		}
	}
}
