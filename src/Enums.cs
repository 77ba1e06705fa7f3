namespace WatchMe
{
    /// <summary>
    /// The time format indexes of TotalTimeControl.DisplayTime, stored in the time format
    /// settings. Countdowns use 0 to 8, timers 0 to 9.
    /// </summary>
    public enum ElapsedTimeFormat
    {
        DecimalHours = 0,
        HoursMinutes = 1,
        HoursMinutesSeconds = 2,
        HoursMinutesSecondsHundredths = 3,
        Cost = 4,
        Minutes = 5,
        DecimalHoursOneDigit = 6,
        DaysHoursMinutesSeconds = 7,
        Seconds = 8,
        DecimalHoursRoundedUp = 9
    }

    /// <summary>
    /// How often AutoCheckForNewVersion checks; any other value never checks.
    /// </summary>
    public enum UpdateFrequency
    {
        Daily = 1,
        // Weekly, the default a new config file stores
        UpdateMajor = 2,
        Monthly = 3
    }

    /// <summary>
    /// Unit of the backup frequency; BackupConfigFile treats any unit but Minute and Hour as days.
    /// </summary>
    public enum BackUpUnit
    {
        Minute = 0,
        Hour = 1,
        Day = 2
    }

    /// <summary>
    /// The ControlType column of the Timers table, as SaveConfigData writes it.
    /// </summary>
    public enum WatchMeControlType
    {
        WatchMeTimer = 1,
        WatchMeCountdown = 2,
        WatchMeCounter = 3
    }
}
