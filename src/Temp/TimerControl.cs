// TEMPORARY stand-in so that MainForm compiles; replaced by the real control (branch items).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
    public class TimerControl : UserControl
    {
        public delegate void DeleteClickedHandler(object o, EventArgs e);
        public event DeleteClickedHandler DeleteClicked;
        public delegate void StartClickedHandler(object o, EventArgs e);
        public event StartClickedHandler StartClicked;
        public delegate void StopClickedHandler(object o, EventArgs e);
        public event StopClickedHandler StopClicked;
        public delegate void UpClickedHandler(object o, EventArgs e);
        public event UpClickedHandler UpClicked;
        public delegate void DownClickedHandler(object o, EventArgs e);
        public event DownClickedHandler DownClicked;
        public delegate void AlertFiredHandler(object o, EventArgs e);
        public event AlertFiredHandler AlertFired;
        public delegate void ResetClickedHandler(object o, EventArgs e);
        public event ResetClickedHandler ResetClicked;

        public enum TimerAction { Started = 1, Stopped = 2, Reset = 3, ForgotActivity = 5, ForgotStop = 6, AlertFired = 7 }
        public enum TimerControlType { Timer = 1, Countdown = 2, Counter = 3 }

        public TimerControl(Guid timerGUID, string timerName, int timeFormat, long currentTicks, string note, TimerAlert timerAlert, string category, bool autoStart, bool autoReset, string hotKey, int noteHeight, int noteWidth, int flagIcon, decimal costPerHour, DateTime lastStarted, DateTime lastStopped, DateTime lastReset, bool pro)
        {
            TimerGUID = timerGUID; TimerName = timerName; CurrentTicks = currentTicks; TimerNote = note; TimerAlert = timerAlert; Category = category;
            AutoStart = autoStart; AutoReset = autoReset; HotKey = hotKey; NoteHeight = noteHeight; NoteWidth = noteWidth; FlagIcon = flagIcon;
            LastTimeStarted = lastStarted; LastTimeStopped = lastStopped; LastTimeReset = lastReset; Height = 24;
        }

        public Guid TimerGUID { get; private set; }
        public string TimerName { get; set; }
        public string TimerNote { get; set; }
        public string Category { get; set; }
        public long CurrentTicks { get; private set; }
        public string DisplayedTime { get { return new TimeSpan(CurrentTicks).ToString(); } }
        public bool IsRunning { get; private set; }
        public TimerAlert TimerAlert { get; private set; }
        public bool AutoStart { get; private set; }
        public bool AutoReset { get; private set; }
        public string HotKey { get; private set; }
        public int NoteHeight { get; set; }
        public int NoteWidth { get; set; }
        public int FlagIcon { get; set; }
        public DateTime LastTimeStarted { get; private set; }
        public DateTime LastTimeStopped { get; private set; }
        public DateTime LastTimeReset { get; private set; }
        public Color RunningForeColour { get; set; }
        public Color RunningBackColour { get; set; }
        public Color StoppedForeColour { get; set; }
        public Color StoppedBackColour { get; set; }
        public int TimeFormat { get; set; }
        public decimal CostPerHour { get; set; }
        public bool Pro { get; set; }

        public void Start() { IsRunning = true; }
        public void Stop() { IsRunning = false; }
        public void Reset() { CurrentTicks = 0; }
    }
}
