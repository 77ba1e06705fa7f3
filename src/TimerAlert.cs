/*
 * Holds one alert's settings: when it fires, given by an hours, minutes and seconds triple; what
 * it does, such as message, beep, stop, restart, reset, launching a path or playing a sound; and
 * its links to other timers, countdowns and counters by Guid. All values are copied in through the
 * constructor. The action and timing properties are get-only, while the link flags and their Guids
 * can be changed afterwards.
 */
using System;

namespace WatchMe
{
    /// <summary>
    /// The alert of a timer or countdown, as stored in a TimerAlerts row. Only the links to other
    /// controls are settable: a fired alert clears a link whose target is gone.
    /// </summary>
    public class TimerAlert
    {
        /// <summary>
        /// Copies each argument into the property of the same name with no checks. Null paths, an
        /// empty Guid, or negative or oversized time parts are stored as given.
        /// </summary>
        public TimerAlert(Guid timerAlertGUID, short hours, short minutes, short seconds, bool messageOnAlert, bool beepOnAlert, bool stopOnAlert, bool launchAppOnAlert, string launchPath, bool playSoundOnAlert, string soundPath, bool restart, bool reset, bool startStopOtherTimerCountdown, Guid startStopOtherTimerCountdownGUID, bool incrementCounter, Guid incrementCounterGUID, bool decrementCounter, Guid decrementCounterGUID)
        {
            TimerAlertGUID = timerAlertGUID;
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            MessageOnAlert = messageOnAlert;
            BeepOnAlert = beepOnAlert;
            StopOnAlert = stopOnAlert;
            LaunchAppOnAlert = launchAppOnAlert;
            LaunchPath = launchPath;
            PlaySoundOnAlert = playSoundOnAlert;
            SoundPath = soundPath;
            Restart = restart;
            Reset = reset;
            StartStopOtherTimerCountdown = startStopOtherTimerCountdown;
            StartStopOtherTimerCountdownGUID = startStopOtherTimerCountdownGUID;
            IncrementCounter = incrementCounter;
            IncrementCounterGUID = incrementCounterGUID;
            DecrementCounter = decrementCounter;
            DecrementCounterGUID = decrementCounterGUID;
        }

        public Guid TimerAlertGUID { get; }
        public short Hours { get; }
        public short Minutes { get; }
        public short Seconds { get; }
        public bool MessageOnAlert { get; }
        public bool BeepOnAlert { get; }
        public bool StopOnAlert { get; }
        public bool LaunchAppOnAlert { get; }
        public string LaunchPath { get; }
        public bool PlaySoundOnAlert { get; }
        public string SoundPath { get; }
        public bool Restart { get; }
        public bool Reset { get; }

        /// <summary>
        /// Each link is a bool flag with its own Guid property. Nothing ties them together: setting
        /// the flag to false leaves the Guid as it was, and changing the Guid leaves the flag as it
        /// was.
        /// </summary>
        public bool StartStopOtherTimerCountdown { get; set; }
        public Guid StartStopOtherTimerCountdownGUID { get; set; }
        public bool IncrementCounter { get; set; }
        public Guid IncrementCounterGUID { get; set; }
        public bool DecrementCounter { get; set; }
        public Guid DecrementCounterGUID { get; set; }
    }
}
