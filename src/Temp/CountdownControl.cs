// TEMPORARY stand-in so that MainForm compiles; replaced by the real control (branch items).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
    public class CountdownControl : UserControl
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


        public CountdownControl(Guid timerGUID, string timerName, int timeFormat, long currentTicks, long defaultTicks, string note, TimerAlert timerAlert, string category, bool autoStart, bool autoReset, string hotKey, int noteHeight, int noteWidth, int flagIcon, decimal costPerHour, DateTime lastStarted, DateTime lastStopped, DateTime lastReset, bool pro)
        {
            CountdownGUID = timerGUID; CountdownName = timerName; CurrentTicks = currentTicks; CountdownNote = note; CountdownAlert = timerAlert; DefaultTicks = defaultTicks; Category = category;
            AutoStart = autoStart; AutoReset = autoReset; HotKey = hotKey; NoteHeight = noteHeight; NoteWidth = noteWidth; FlagIcon = flagIcon;
            LastTimeStarted = lastStarted; LastTimeStopped = lastStopped; LastTimeReset = lastReset; Height = 24;
        }

        public Guid CountdownGUID { get; private set; }
        public string CountdownName { get; set; }
        public string CountdownNote { get; set; }
        public string Category { get; set; }
        public long CurrentTicks { get; private set; }
        public string DisplayedTime { get { return new TimeSpan(CurrentTicks).ToString(); } }
        public bool IsRunning { get; private set; }
        public long DefaultTicks { get; private set; }
        public TimerAlert CountdownAlert { get; private set; }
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
