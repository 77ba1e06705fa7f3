/*
 * Builds the main window's state from an XML configuration file and keeps that file backed up.
 * SetUpForm does the work in order: it creates the file if it is missing, loads it into the
 * configData dataset, upgrades older data through CleanUpConfigData, and reads every option
 * through GetSettingValue, which also writes any missing default back into configData. It then
 * rebuilds the tabs and the timer, countdown and counter controls from the rows, and may start a
 * self-hosted WCF service on a background thread through StartUpService. CleanUpTemplateData gives
 * a separately loaded dataset fresh GUIDs. BackupConfigFile copies the config file on an interval
 * and prunes old copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using System.Xml;

namespace WatchMe
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The service switches have private setters, so they are given here. The form is set up
        /// from the config file when it is first shown (MainForm_Shown).
        /// </summary>
        public MainForm(bool wcfMode, bool wcfBasicBinding)
        {
            // InitializeComponent must run first, because the controls it creates, such as
            // sysTrayIcon and the menu items, are used later in SetUpForm.
            InitializeComponent();

            // Both switches are only read later: SetUpForm checks WCFMode when deciding whether to
            // start the service, and StartUpService uses WCFBasicBinding to pick the binding.
            WCFMode = wcfMode;
            WCFBasicBinding = wcfBasicBinding;

            // Removed again in Dispose
            Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerModeChanged;
        }

        private void SetUpForm()
        {
            // The icon, title and tray tooltip come from resources and the product name rather
            // than from the config file, so they can be set before the file is read.
            Icon = Properties.Resources.Clock;
            Text = Application.ProductName;
            sysTrayIcon.Text = Text;

            // Change cursor to indicate program is doing work - Set back to default further down
            Cursor = Cursors.WaitCursor;

            // Initialise the tracker
            tracker = new UsageTracking();
            // The launch is recorded as soon as the tracker exists and before the config file is
            // touched, so it happens even when loading aborts later.
            RecordTimerAction(null, (short)UsageTracking.ClickType.LaunchApp);

            // See if we need to do a brand new configuration file...
            if (!File.Exists(ConfigFilePath))
            {
                // The directory is created only when the file is also missing; a new file is then
                // written into it, so the load below has a file to read on a first run.
                if (!Directory.Exists(ConfigFileDirectory))
                {
                    // Need to Create the new configuration directory
                    Directory.CreateDirectory(ConfigFileDirectory);
                    WriteToLogFile("Configuration directory (" + ConfigFileDirectory + ") created.");
                }
                // Need to create a Config File
                WriteNewConfigFile(ConfigFileDirectory);
            }

            // Load config file contents into dynamic dataset - will retry until successful, or will shutdown program
            bool loadedSuccessfully = false;
            // A new dataset is created each time setup runs, so rows from any earlier load are not
            // carried over.
            configData = new ConfigurationData();
            // In practice the loop ends on its first pass: success sets the flag, an XmlException
            // sets it together with killApp, and any other exception is logged and rethrown.
            while (!loadedSuccessfully)
            {
                try
                {
                    // Now read the whole thing and load it into the dataset
                    configData.ReadXml(ConfigFilePath);

                    // We got here - so all is well
                    loadedSuccessfully = true;
                }

                catch (XmlException configReadExcept)
                {
                    // A malformed file is logged, and the wait cursor is cleared so the message
                    // box shows a normal pointer.
                    WriteToLogFile("Error loading config file. [" + ConfigFilePath + "] " + configReadExcept.Message);
                    Cursor = Cursors.Default;
                    MessageBox.Show("Whoops." + Environment.NewLine + Environment.NewLine + "It appears that your timer configuration file has been corrupted and cannot be loaded. " + Environment.NewLine + Environment.NewLine + "You can overwrite the corrupted WatchMeConfig.xml file located at " + ConfigFilePath + " with a non-corrupted backup (use the most recent *.bak file), or delete the config file and let the application create a brand new file (WARNING! Existing timers and settings will be lost).\r\n\r\nThe application will now exit.", "Error Loading the Timer Configuration File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    loadedSuccessfully = true;
                    // killApp is acted on after the loop rather than here, so the failure path and
                    // the success path leave the loop the same way.
                    killApp = true;
                }

                catch (Exception ex)
                {
                    WriteToLogFile("Unexpected error encountered while loading config file. [" + ConfigFilePath + "] " + ex.Message);
                    throw (ex);
                }
            }

            // ConstructorAbortedException is how setup reports that the program must stop; the
            // cursor is reset and the halt logged first because nothing after the throw runs.
            // After a good load the data is migrated before any option is read, since
            // GetSettingValue would otherwise add default rows, such as a time format, ahead of
            // the upgrade steps that derive them.
            if (killApp)
            {
                Cursor = Cursors.Default;
                WriteToLogFile("Application halted.");
                throw new ConstructorAbortedException();
            }

            // Check if upgrading to a newer version and need to clean any existing deprecated data up
            CleanUpConfigData();

            // Set main windows controls as per settings
            Width = int.Parse(GetSettingValue(WIDTH, Width.ToString()));
            // Only the width is restored, because height is no longer stored. If IsOnScreen
            // reports that the window is not visible at its bounds, it is recentred.
            if (!IsOnScreen(this))
            {
                CenterToScreen();
            }

            // Load all the options
            OptionTimerTimeFormat = Convert.ToInt32(GetSettingValue(TIMEFORMAT, ((int)ElapsedTimeFormat.HoursMinutesSeconds).ToString()));
            // Each option follows one pattern: the stored string is parsed into the option, and
            // when the setting is absent the default given here is used and also written into
            // configData. Numbers go through int.Parse, Convert.ToInt32 or decimal.Parse, so a
            // value that does not parse throws out of setup; only the two dates below are guarded.
            OptionCountdownTimeFormat = Convert.ToInt32(GetSettingValue(COUNTDOWNTIMEFORMAT, ((int)ElapsedTimeFormat.HoursMinutesSeconds).ToString()));
            OptionCostPerHour = decimal.Parse(GetSettingValue(TIMERCOSTPERHOUR, 50.ToString()));
            OptionCountdownCostPerHour = decimal.Parse(GetSettingValue(COUNTDOWNCOSTPERHOUR, 50.ToString()));
            // A boolean is true only when the stored text equals true.ToString(), which is "True".
            // The comparison is case-sensitive, so a stored "true" or "1" reads as false.
            OptionAlwaysOnTop = GetSettingValue(ALWAYS_ON_TOP, false.ToString()).Equals(true.ToString());
            OptionStopTimersWhenSuspended = GetSettingValue(STOPTIMERSWHENSUSPENDED, true.ToString()).Equals(true.ToString());
            showTotalStripMenuItem.Checked = GetSettingValue(SHOWTOTAL, true.ToString()).Equals(true.ToString());
            OptionMinimizeToTaskBar = GetSettingValue(MINIMIZE_TO_TASKBAR, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeTabDelete = GetSettingValue(PROMPT_DELETETAB, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeTimerDelete = GetSettingValue(PROMPT_DELETETIMER, false.ToString()).Equals(true.ToString());
            OptionPromptBeforeCountdownDelete = GetSettingValue(PROMPT_DELETECOUNTDOWN, false.ToString()).Equals(true.ToString());
            OptionPromptBeforeCounterDelete = GetSettingValue(PROMPT_DELETECOUNTER, false.ToString()).Equals(true.ToString());
            optionPromptBeforeResettingTimer = GetSettingValue(PROMPT_RESETTINGTIMER, false.ToString()).Equals(true.ToString());
            optionPromptBeforeResettingCountdown = GetSettingValue(PROMPT_RESETTINGCOUNTDOWN, false.ToString()).Equals(true.ToString());
            optionPromptBeforeResettingCounter = GetSettingValue(PROMPT_RESETTINGCOUNTER, false.ToString()).Equals(true.ToString());
            OptionPromptBeforeExit = GetSettingValue(PROMPT_BEFOREEXIT, false.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllTimers = GetSettingValue(PROMPT_BEFORERESETTINGALLTIMERS, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllTimersOnTab = GetSettingValue(PROMPT_BEFORERESETTINGALLTIMERSONTAB, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllCountdowns = GetSettingValue(PROMPT_BEFORERESETTINGALLCOUNTDOWNS, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllCountdownsOnTab = GetSettingValue(PROMPT_BEFORERESETTINGALLCOUNTDOWNSONTAB, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllCounters = GetSettingValue(PROMPT_BEFORERESETTINGALLCOUNTERS, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeResettingAllCountersOnTab = GetSettingValue(PROMPT_BEFORERESETTINGALLCOUNTERSONTAB, true.ToString()).Equals(true.ToString());
            OptionPromptBeforeClearFlags = GetSettingValue(PROMPT_BEFORECLEARFLAGS, false.ToString()).Equals(true.ToString());
            OptionPromptBeforeClearNotes = GetSettingValue(PROMPT_BEFORECLEARNOTES, false.ToString()).Equals(true.ToString());
            OptionWarnIfNotActive = GetSettingValue(WARNIFNOTACTIVE, false.ToString()).Equals(true.ToString());
            OptionInactivityMinutes = Convert.ToInt32(GetSettingValue(INACTIVITYMINUTES, DEFAULT_INACTIVITYMINUTES.ToString()));
            OptionUpdateFrequency = Convert.ToInt32(GetSettingValue(UPDATEFREQUENCY, ((int)UpdateFrequency.UpdateMajor).ToString()));
            // Opacity is parsed with double.Parse under the current culture, which is the same
            // culture DEFAULT_OPACITY.ToString() used when writing a missing default.
            Opacity = double.Parse(GetSettingValue(OPACITY, DEFAULT_OPACITY.ToString()));
            // By default backups run every 1 hour and at most 8 backup files are kept;
            // BackupConfigFile turns these three values into its interval and its prune count.
            OptionBackupFrequency = Convert.ToInt32(GetSettingValue(BACKUPFREQUENCY, 1.ToString()));
            OptionBackupUnit = Convert.ToInt32(GetSettingValue(BACKUPUNIT, ((int)BackUpUnit.Hour).ToString()));
            OptionBackupFileCap = Convert.ToInt32(GetSettingValue(BACKUPFILECAP, 8.ToString()));
            RegEmail = GetSettingValue(REG_EMAIL, DEFAULT_REGEMAIL);
            RegKey = GetSettingValue(REG_KEY, DEFAULT_REGKEY);
            LastCopyFormat = GetSettingValue(LASTCOPYFORMAT, string.Empty);
            // Pro is derived from the stored email and key through CheckKey; it later helps decide
            // whether the service starts.
            Pro = CheckKey(RegEmail, RegKey);
            UW = RegEmail.Contains("nordalor.com");
            ItsMe = (RegEmail.Equals("scott@dorrabex.com"));
            try
            {
                // A stored date that does not convert falls back to the default. The unconvertible
                // text stays in the settings table, because GetSettingValue writes only when the
                // row is missing.
                OptionLastUpdateCheck = Convert.ToDateTime(GetSettingValue(LASTUPDATECHECK, DEFAULT_LASTUPDATECHECK.ToString()));
            }

            catch
            {
                OptionLastUpdateCheck = DEFAULT_LASTUPDATECHECK;
            }

            try
            {
                OptionLastBackup = Convert.ToDateTime(GetSettingValue(LASTBACKUP, DEFAULT_LASTBACKUP.ToString()));
            }

            catch
            {
                OptionLastBackup = DEFAULT_LASTBACKUP;
            }
            onlyOneTimerRunningAtATimeStripMenuItem.Checked = GetSettingValue(ONLY_ONE_RUNNING_TIMER, false.ToString()).Equals(true.ToString());
            // When only one timer may run at a time, all three start-all menu entries are hidden,
            // because they would start several timers together.
            startAllTimersStripMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
            startAllTimers2StripMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
            startAllTimersOnTabMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
            OptionShowFocusLight = GetSettingValue(SHOWFOCUSLIGHT, false.ToString()).Equals(true.ToString());
            OptionFocusSwitches = Convert.ToInt32(GetSettingValue(FOCUSSWITCHES, 5.ToString()));
            OptionFocusMinutes = Convert.ToInt32(GetSettingValue(FOCUSMINUTES, 60.ToString()));
            OptionWarnIfTimerLeftOn = GetSettingValue(WARNIFTIMERLEFTON, false.ToString()).Equals(true.ToString());
            OptionTimerLeftOnMinutes = Convert.ToInt32(GetSettingValue(TIMERLEFTONMINUTES, 60.ToString()));

            // Create Timers
            OptionColourOddTimers = GetSettingValue(COLOURODDTIMERS, false.ToString()).Equals(true.ToString());
            // Colours are stored as the integer form of an ARGB value and rebuilt with
            // Color.FromArgb(int). The defaults are strings so they go through the same parse.
            OptionOddColor = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(ODDTIMERCOLOUR, DEFAULT_ODDCOLOUR)));
            OptionRunningTimerForeColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(RUNNINGTIMER_FORECOLOUR, DEFAULT_RUNNINGTIMERFORECOLOUR)));
            OptionRunningTimerBackColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(RUNNINGTIMER_BACKCOLOUR, DEFAULT_RUNNINGTIMERBACKCOLOUR)));
            OptionStoppedTimerForeColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(STOPPEDTIMER_FORECOLOUR, DEFAULT_STOPPEDTIMERFORECOLOUR)));
            OptionStoppedTimerBackColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(STOPPEDTIMER_BACKCOLOUR, DEFAULT_STOPPEDTIMERBACKCOLOUR)));

            // Create Countdowns
            optionRunningCountdownForeColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(RUNNINGCOUNTDOWN_FORECOLOUR, DEFAULT_RUNNINGCOUNTDOWNFORECOLOUR)));
            OptionRunningCountdownBackColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(RUNNINGCOUNTDOWN_BACKCOLOUR, DEFAULT_RUNNINGCOUNTDOWNBACKCOLOUR)));
            OptionStoppedCountdownForeColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(STOPPEDCOUNTDOWN_FORECOLOUR, DEFAULT_STOPPEDCOUNTDOWNFORECOLOUR)));
            OptionStoppedCountdownBackColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(STOPPEDCOUNTDOWN_BACKCOLOUR, DEFAULT_STOPPEDCOUNTDOWNBACKCOLOUR)));

            // Create Counters
            OptionCounterForeColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(COUNTER_FORECOLOUR, DEFAULT_COUNTERFORECOLOUR)));
            OptionCounterBackColour = System.Drawing.Color.FromArgb(int.Parse(GetSettingValue(COUNTER_BACKCOLOUR, DEFAULT_COUNTERBACKCOLOUR)));

            // The export dialog's filter choice is restored; the stored index is one-based, like
            // FilterIndex itself.
            exportSaveFileDialog.FilterIndex = int.Parse(GetSettingValue(EXPORTFILTERINDEX, "1"));

            // A new GUID is generated on every call, but it is kept and stored only when no
            // instance GUID exists yet. The first load therefore fixes the value for later loads
            // of the same data.
            instanceGUID = GetSettingValue(INSTANCEGUID, Guid.NewGuid().ToString());

            // Set up the Tabs. The focus moves off the old tabs first: Mono's tab control throws
            // when the tab that holds the focus is cleared.
            ActiveControl = tabControl;
            tabControl.TabPages.Clear();
            // The flag is reset together with the cleared pages, so ShowTotal below treats the
            // totals as not yet built.
            totalControlsExist = false;
            // Tabs are created before any control, because each control row names its tab through
            // Category.
            foreach (ConfigurationData.CategoriesRow tabRow in configData.Categories.Rows)
            {
                AddExistingTab(tabRow.Name);
            }
            // Layout is suspended while controls are added and resumed after AppRefresh, so the
            // form is laid out once rather than once per control.
            SuspendLayout();
            // Initialise Controls
            foreach (ConfigurationData.TimersRow wmControl in configData.Timers.Rows)
            {

                // Each row becomes a control according to ControlType alone, and a row with any
                // other type value is skipped. For older files, CleanUpConfigData has already
                // filled ControlType before this loop runs.
                if (wmControl.ControlType == (int)WatchMeControlType.WatchMeCountdown)
                {
                    TimerAlert alert;
                    // Countdowns always get an alert object. With no alert rows, a default is
                    // built with a new GUID, zero hours, minutes and seconds, all links set to
                    // Guid.Empty and, by the parameter order in the branch below, beep-on-alert
                    // set. Otherwise only the first alert row is used.
                    if (wmControl.GetTimerAlertsRows().Length == 0)
                    {
                        alert = new TimerAlert(Guid.NewGuid(), 0, 0, 0, false, true, false, false, string.Empty, false, string.Empty, false, false, false, Guid.Empty, false, Guid.Empty, false, Guid.Empty);
                    }
                    else
                    {
                        ConfigurationData.TimerAlertsRow countdownAlert = wmControl.GetTimerAlertsRows()[0];
                        alert = new TimerAlert(countdownAlert.TimerAlertGUID, countdownAlert.Hours, countdownAlert.Minutes, countdownAlert.Seconds, countdownAlert.DisplayMessageOnAlert, countdownAlert.BeepOnAlert, countdownAlert.StopAfterAlert, countdownAlert.LaunchAppOnAlert, countdownAlert.LaunchPath, countdownAlert.PlaySoundOnAlert, countdownAlert.SoundPath, countdownAlert.Restart, countdownAlert.Reset, countdownAlert.StartStopOtherTimerCountdown, countdownAlert.StartStopOtherTimerCountdownGUID, countdownAlert.IncrementCounter, countdownAlert.IncrementCounterGUID, countdownAlert.DecrementCounter, countdownAlert.DecrementCounterGUID);
                    }
                    AddExistingCountdown(wmControl.TimerGUID.ToString(), wmControl.Name, wmControl.CurrentTicks, wmControl.DefaultTicks, wmControl.Note, false, alert, wmControl.Category, wmControl.Autostart, wmControl.Autoreset, wmControl.Hotkey,false,false, wmControl.NoteHeight, wmControl.NoteWidth, wmControl.FlagIcon, wmControl.LastStart, wmControl.LastStop, wmControl.LastReset);
                }
                else if (wmControl.ControlType == (int)WatchMeControlType.WatchMeTimer)
                {
                    // GetUpperBound(0) >= 0 means there is at least one alert row. As with
                    // countdowns only the first row is used, but a timer with no alert rows gets a
                    // null alert instead of a default.
                    if (wmControl.GetTimerAlertsRows().GetUpperBound(0) >= 0)
                    {
                        ConfigurationData.TimerAlertsRow timerAlert = wmControl.GetTimerAlertsRows()[0];
                        TimerAlert alert = new TimerAlert(timerAlert.TimerAlertGUID, timerAlert.Hours, timerAlert.Minutes, timerAlert.Seconds, timerAlert.DisplayMessageOnAlert, timerAlert.BeepOnAlert, timerAlert.StopAfterAlert, timerAlert.LaunchAppOnAlert, timerAlert.LaunchPath, timerAlert.PlaySoundOnAlert, timerAlert.SoundPath, timerAlert.Restart, timerAlert.Reset, timerAlert.StartStopOtherTimerCountdown, timerAlert.StartStopOtherTimerCountdownGUID, timerAlert.IncrementCounter, timerAlert.IncrementCounterGUID, timerAlert.DecrementCounter, timerAlert.DecrementCounterGUID);
                        AddExistingTimer(wmControl.TimerGUID.ToString(), wmControl.Name, wmControl.CurrentTicks, wmControl.Note, false, alert, wmControl.Category, wmControl.Autostart, wmControl.Autoreset, wmControl.Hotkey,false,false, wmControl.NoteHeight, wmControl.NoteWidth, wmControl.FlagIcon, wmControl.LastStart, wmControl.LastStop, wmControl.LastReset);
                    }
                    else
                    {
                        AddExistingTimer(wmControl.TimerGUID.ToString(), wmControl.Name, wmControl.CurrentTicks, wmControl.Note, false, null, wmControl.Category, wmControl.Autostart, wmControl.Autoreset, wmControl.Hotkey,false,false, wmControl.NoteHeight, wmControl.NoteWidth, wmControl.FlagIcon, wmControl.LastStart, wmControl.LastStop, wmControl.LastReset);
                    }
                }
                else if (wmControl.ControlType == (int)WatchMeControlType.WatchMeCounter)
                {
                    // Counters take no alert, autostart, autoreset or hotkey from their row.
                    AddExistingCounter(wmControl.TimerGUID.ToString(), wmControl.Name, wmControl.CurrentTicks, wmControl.Note, false, wmControl.Category, false, false, wmControl.NoteHeight, wmControl.NoteWidth, wmControl.FlagIcon, wmControl.LastStart, wmControl.LastStop, wmControl.LastReset);
                }
            }

            // See if we need to display Total Controls for the selected tab
            if (showTotalStripMenuItem.Checked)
            {
                // The totals and the focus light are built only when their options are on, and
                // only after every control exists.
                ShowTotal(false);
            }

            // See if we need to display the Focus Light
            if (OptionShowFocusLight)
            {
                ShowFocusLight(false);
            }

            // See which tab to display last
            string lastTab = GetSettingValue(LASTTAB, string.Empty);
            // The last selected tab is restored only when a name was stored and that tab still
            // exists; otherwise the tab control keeps its own selection.
            if (lastTab.Length > 0 && DoesTabExist(lastTab))
            {
                tabControl.SelectedTab = GetTab(lastTab);
            }

            // Initialise all controls and set current form display
            AppRefresh();
            ResumeLayout();

            // Check for new versions of the application
            AutoCheckForNewVersion();

            // The service starts only under this condition, and only if no service thread exists
            // yet, so running setup again does not try to open a second host on the same address.
            if ((UW) || (WCFMode && Pro))
            {
                if(serviceThread == null)
                { 
                    // StartUpService runs on its own thread so that opening the host does not
                    // block the UI. Its failures are logged on that thread and never reach this
                    // method.
                    serviceDelegate = new System.Threading.ThreadStart(StartUpService);
                    serviceThread = new System.Threading.Thread(serviceDelegate);
                    serviceThread.Start();
                }
            }

            // formSetup, the save timer and the backup timer are set only once every option and
            // control has been loaded.
            formSetup = true;
            saveTimer.Start();
            backupTimer.Start();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the service thread. Where the address cannot be bound (the port is taken, or the
        /// user may not reserve it), the failure is logged and the program runs on without the
        /// service.
        /// </summary>
        private void StartUpService()
        {
            // The endpoint below is added under the relative address "WatchMe", so clients reach
            // it one segment below this base, while the metadata is served from the base itself.
            Uri baseAddress = new Uri("http://localhost:8000/Aldalin/WatchMe/");
            WriteToServiceLog("Starting service on " + baseAddress.ToString());
            // The host creates WatchMeService instances from the type. selfHost is kept in a field
            // so the form can close it later.
            selfHost = new ServiceHost(typeof(WatchMeService), new Uri[] { baseAddress });

            // Add the service endpoint with the chosen binding
            if (WCFBasicBinding)
            {
                // BasicHttpBinding is the plain SOAP 1.1 binding; WSHttpBinding, the other choice,
                // adds WS-* features such as message security by default.
                selfHost.AddServiceEndpoint(typeof(IWatchMe), new BasicHttpBinding(), "WatchMe");
                WriteToServiceLog("Using BasicHttpBinding");
            }
            else
            {
                selfHost.AddServiceEndpoint(typeof(IWatchMe), new WSHttpBinding(), "WatchMe");
                WriteToServiceLog("Using WSHttpBinding");
            }

            // Enable metadata exchange
            ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior();
            // HttpGetEnabled publishes the service description over HTTP GET at the base address,
            // so clients can fetch it to build proxies.
            metadataBehavior.HttpGetEnabled = true;
            selfHost.Description.Behaviors.Add(metadataBehavior);

            try
            {
                // Open is where the address is actually bound, so it is the only call placed
                // inside the try.
                selfHost.Open();
            }
            catch (Exception e)
            {
                WriteToServiceLog("Service could not be started: " + e.Message);
                // Closing the form then finds no host to close.
                selfHost.Abort();
                // Abort tears down the failed host without the graceful shutdown that Close would
                // attempt.
                selfHost = null;
                return;
            }
            // This line is reached only after a successful Open; the log records the host state
            // and its open and close timeouts in seconds.
            WriteToServiceLog("Service started {Current State = " + selfHost.State.ToString() + " | Open Timeout (secs) = " + selfHost.OpenTimeout.TotalSeconds.ToString() + " | Close Timeout (secs) = " + selfHost.CloseTimeout.TotalSeconds.ToString() + "}");
        }

        /// <summary>
        /// Gives every timer and alert row in the given dataset a fresh GUID and rewrites the alert
        /// links to match. The dataset is changed in place, and the same instance is returned.
        /// </summary>
        private ConfigurationData CleanUpTemplateData(ConfigurationData templateData)
        {
            Version configVersion = new Version(GetSettingValue(VERSION, Application.ProductVersion));

            // Give every timer a new GUID, remembering which old GUID maps to which new one
            Dictionary<string, string> guidMap = new Dictionary<string, string>();
            string mappedGuid;
            foreach (ConfigurationData.TimersRow timerRow in templateData.Timers.Rows)
            {
                // Timers are re-keyed first so that every alert below can look up its timer's new
                // GUID in guidMap. A GUID that occurs twice in the dataset makes Dictionary.Add
                // throw ArgumentException.
                Guid newGuid = Guid.NewGuid();
                guidMap.Add(timerRow.TimerGUID.ToString(), newGuid.ToString());
                timerRow.TimerGUID = newGuid;
            }

            // Give every alert a new GUID and re-point its references to the new timer GUIDs
            foreach (ConfigurationData.TimerAlertsRow alertRow in templateData.TimerAlerts.Rows)
            {
                Guid newGuid = Guid.NewGuid();
                guidMap.Add(alertRow.TimerAlertGUID.ToString(), newGuid.ToString());
                alertRow.TimerAlertGUID = newGuid;

                // An alert whose owning timer is not in this dataset has its TimerGUID set to null
                // rather than keeping a GUID that points nowhere.
                if (guidMap.TryGetValue(alertRow.TimerGUID.ToString(), out mappedGuid))
                {
                    alertRow.TimerGUID = Guid.Parse(mappedGuid);
                }
                else
                {
                    alertRow.SetTimerGUIDNull();
                }

                // Each link is followed only when its flag is set. For example, an alert that
                // increments counter A, where A was mapped to B above, now increments B; if A is
                // not in this dataset, the GUID becomes Guid.Empty and IncrementCounter is
                // switched off.
                if (alertRow.StartStopOtherTimerCountdown)
                {
                    if (guidMap.TryGetValue(alertRow.StartStopOtherTimerCountdownGUID.ToString(), out mappedGuid))
                    {
                        alertRow.StartStopOtherTimerCountdownGUID = Guid.Parse(mappedGuid);
                    }
                    else
                    {
                        alertRow.StartStopOtherTimerCountdownGUID = Guid.Empty;
                        alertRow.StartStopOtherTimerCountdown = false;
                    }
                }

                if (alertRow.IncrementCounter)
                {
                    if (guidMap.TryGetValue(alertRow.IncrementCounterGUID.ToString(), out mappedGuid))
                    {
                        alertRow.IncrementCounterGUID = Guid.Parse(mappedGuid);
                    }
                    else
                    {
                        alertRow.IncrementCounterGUID = Guid.Empty;
                        alertRow.IncrementCounter = false;
                    }
                }

                if (alertRow.DecrementCounter)
                {
                    if (guidMap.TryGetValue(alertRow.DecrementCounterGUID.ToString(), out mappedGuid))
                    {
                        alertRow.DecrementCounterGUID = Guid.Parse(mappedGuid);
                    }
                    else
                    {
                        alertRow.DecrementCounterGUID = Guid.Empty;
                        alertRow.DecrementCounter = false;
                    }
                }
            }
            return templateData;
        }

        /// <summary>
        /// Upgrades data written by an older version, in place. Nothing runs when the stored
        /// version is equal or newer. If the file has no version setting, GetSettingValue stores
        /// the running product version, and that becomes the version compared, so no step runs in
        /// that case either. Each check below is independent and fills in columns added after its
        /// version, mostly by replacing nulls.
        /// </summary>
        private void CleanUpConfigData()
        {
            Version configVersion = new Version(GetSettingValue(VERSION, Application.ProductVersion));
            Version appVersion = new Version(Application.ProductVersion);

            if (configVersion < appVersion)
            {
                // Height is no longer stored
                if (configData.Settings.Rows.Find("height") != null)
                {
                    // Find looks the row up by the settings table's key, which here is the setting
                    // name.
                    configData.Settings.RemoveSettingsRow((ConfigurationData.SettingsRow)configData.Settings.Rows.Find("height"));
                }

                // Make sure there is at least one tab, and put all timers on it
                if (configData.Categories.Count == 0)
                {
                    // When no tab exists, a default tab is added and every timer row is moved onto
                    // it, so each control restored in SetUpForm has a tab to go on.
                    configData.Categories.AddCategoriesRow(DEFAULT_TABNAME, (short)0);
                    foreach (ConfigurationData.TimersRow timerRow in configData.Timers.Rows)
                    {
                        timerRow.Category = DEFAULT_TABNAME;
                    }
                }

                if (configVersion < new Version(2, 5, 4, 2))
                {
                    configData.Settings.AddSettingsRow(FILETYPE, DEFAULT_FILETYPE_CONFIG);
                }

                if (configVersion < new Version(2, 5, 1, 5))
                {
                    foreach (ConfigurationData.TimerAlertsRow alertRow in configData.TimerAlerts.Rows)
                    {
                        // The counter links are filled in as switched off with no target, which
                        // are the same values CleanUpTemplateData uses for a link it cannot map.
                        if (alertRow.IsIncrementCounterNull())
                        {
                            alertRow.IncrementCounter = false;
                        }
                        if (alertRow.IsIncrementCounterGUIDNull())
                        {
                            alertRow.IncrementCounterGUID = Guid.Empty;
                        }
                        if (alertRow.IsDecrementCounterNull())
                        {
                            alertRow.DecrementCounter = false;
                        }
                        if (alertRow.IsDecrementCounterGUIDNull())
                        {
                            alertRow.DecrementCounterGUID = Guid.Empty;
                        }
                    }
                }

                // Files older than this only have the IsCountdown flag; ControlType is derived
                // from it here, and the restore loop in SetUpForm relies on ControlType alone. Files
                // older than 2.2.0.8 have no IsCountdown yet: their timers are plain timers.
                if (configVersion < new Version(2, 5, 0, 5))
                {
                    foreach (ConfigurationData.TimersRow timerRow in configData.Timers.Rows)
                    {
                        // A row with IsCountdown true becomes a countdown; a row where it is false
                        // or null becomes a timer, so this step never produces a counter.
                        if (!timerRow.IsIsCountdownNull() && timerRow.IsCountdown)
                        {
                            timerRow.ControlType = (short)WatchMeControlType.WatchMeCountdown;
                        }
                        else
                        {
                            timerRow.ControlType = (short)WatchMeControlType.WatchMeTimer;
                        }
                    }
                }

                if (configVersion < new Version(2, 4, 9))
                {
                    foreach (ConfigurationData.TimerAlertsRow alertRow in configData.TimerAlerts.Rows)
                    {
                        if (alertRow.IsResetNull())
                        {
                            alertRow.Reset = false;
                        }
                    }
                }

                if (configVersion < new Version(2, 4, 8))
                {
                    foreach (ConfigurationData.TimerAlertsRow alertRow in configData.TimerAlerts.Rows)
                    {
                        if (alertRow.IsRestartNull())
                        {
                            alertRow.Restart = false;
                        }
                    }
                }

                if (configVersion < new Version(2, 4, 7))
                {
                    foreach (ConfigurationData.TimersRow timerRow in configData.Timers.Rows)
                    {
                        if (timerRow.IsLastStartNull())
                        {
                            // Filling the three timestamps means the typed row properties read in
                            // SetUpForm never meet a null here.
                            timerRow.LastStart = DateTime.MinValue;
                        }
                        if (timerRow.IsLastStopNull())
                        {
                            timerRow.LastStop = DateTime.MinValue;
                        }
                        if (timerRow.IsLastResetNull())
                        {
                            timerRow.LastReset = DateTime.MinValue;
                        }
                    }
                }

                // IsCountdown is filled in for these older files.
                if (configVersion < new Version("2.2.0.8"))
                {
                    foreach (ConfigurationData.TimersRow timerRow in configData.Timers.Rows)
                    {
                        if (timerRow.IsIsCountdownNull())
                        {
                            timerRow.IsCountdown = false;
                        }
                        // DefaultTicks is filled with zero for the same older files.
                        if (timerRow.IsDefaultTicksNull())
                        {
                            timerRow.DefaultTicks = 0L;
                        }
                    }
                }

                if (configVersion < new Version(2, 1, 0))
                {
                    foreach (ConfigurationData.TimerAlertsRow alertRow in configData.TimerAlerts.Rows)
                    {
                        if (alertRow.IsLaunchAppOnAlertNull())
                        {
                            alertRow.LaunchAppOnAlert = false;
                        }
                        if (alertRow.IsLaunchPathNull())
                        {
                            alertRow.LaunchPath = string.Empty;
                        }
                        if (alertRow.IsPlaySoundOnAlertNull())
                        {
                            alertRow.PlaySoundOnAlert = false;
                        }
                        if (alertRow.IsSoundPathNull())
                        {
                            alertRow.SoundPath = string.Empty;
                        }
                    }
                }

                // The fractions setting was replaced by the time format setting
                if (configVersion < new Version(2, 0, 1) && configData.Settings.Rows.Find("displayInFractions") != null)
                {
                    // An existing time format setting wins. Only when none is stored is it derived
                    // from the old flag: "True" gives decimal hours, and anything else gives
                    // hours, minutes and seconds. The old row is removed in both cases.
                    if (configData.Settings.Rows.Find(TIMEFORMAT) == null)
                    {
                        if (GetSettingValue("displayInFractions", string.Empty).Equals(true.ToString()))
                        {
                            configData.Settings.AddSettingsRow(TIMEFORMAT, ((int)ElapsedTimeFormat.DecimalHours).ToString());
                        }
                        else
                        {
                            configData.Settings.AddSettingsRow(TIMEFORMAT, ((int)ElapsedTimeFormat.HoursMinutesSeconds).ToString());
                        }
                    }
                    configData.Settings.RemoveSettingsRow((ConfigurationData.SettingsRow)configData.Settings.Rows.Find("displayInFractions"));
                }
            }
        }

        /// <summary>
        /// Reads a setting from configData. When the setting is missing, it adds the setting with
        /// the default, so calling this changes configData.
        /// </summary>
        private string GetSettingValue(string settingName, string defaultValue)
        {
            ConfigurationData.SettingsRow settingRow = (ConfigurationData.SettingsRow)configData.Settings.Rows.Find(settingName);
            if (settingRow != null)
            {
                return settingRow.Value;
            }

            // Not there yet - add it with the default
            configData.Settings.AddSettingsRow(settingName, defaultValue);
            return defaultValue;
        }

        /// <summary>
        /// Reads from any dataset without changing it; a missing setting just returns
        /// notFoundValue.
        /// </summary>
        private string GetSettingValue(string settingName, string notFoundValue, ConfigurationData dataSource)
        {
            ConfigurationData.SettingsRow settingRow = (ConfigurationData.SettingsRow)dataSource.Settings.Rows.Find(settingName);
            if (settingRow != null)
            {
                return settingRow.Value;
            }
            return notFoundValue;
        }

        /// <summary>
        /// Copies the config file into the backup directory when the configured interval has passed
        /// since OptionLastBackup, or whenever forceBackup is set, and then keeps only the newest
        /// OptionBackupFileCap backups.
        /// </summary>
        private void BackupConfigFile(bool forceBackup)
        {
            // The backup timer is stopped while this runs and started again at the end, including
            // when no backup was due.
            backupTimer.Stop();

            TimeSpan backupInterval;
            // The Minute and Hour units map directly, and any other unit value is read as days.
            // Example: with unit Hour and frequency 1 the interval is one hour; if the last backup
            // was 90 minutes ago, 01:00 compares below 01:30 and a backup is made.
            switch (OptionBackupUnit)
            {
                case (int)BackUpUnit.Minute:
                    backupInterval = new TimeSpan(0, OptionBackupFrequency, 0);
                    break;
                case (int)BackUpUnit.Hour:
                    backupInterval = new TimeSpan(OptionBackupFrequency, 0, 0);
                    break;
                default:
                    backupInterval = new TimeSpan(OptionBackupFrequency, 0, 0, 0);
                    break;
            }

            TimeSpan sinceLastBackup = DateTime.Now - OptionLastBackup;
            if (backupInterval.CompareTo(sinceLastBackup) <= 0 || forceBackup)
            {
                // Try a few times in case the config file is busy
                for (int attempt = 0; attempt < 3; attempt++)
                {
                    try
                    {
                        string backupFilePath = BackupDirectory + "\\" + GenerateBackupFileName();
                        // The copy overwrites any existing file of the same name. File.Copy keeps
                        // the source's last-write time, so that time is then set to now to mark
                        // when the backup was taken.
                        File.Copy(ConfigFilePath, backupFilePath, true);
                        File.SetLastWriteTimeUtc(backupFilePath, DateTime.Now.ToUniversalTime());
                    }
                    catch (IOException)
                    {
                        System.Threading.Thread.Sleep(50);
                        continue;
                    }
                    break;
                }

                // Remove the oldest backups beyond the cap
                foreach (FileInfo oldBackup in new DirectoryInfo(BackupDirectory).GetFiles(BackupFileQueryString).OrderByDescending(x => x.CreationTime).Skip(OptionBackupFileCap))
                {
                    oldBackup.Delete();
                }

                // The interval restarts from now even when every copy attempt failed.
                OptionLastBackup = DateTime.Now;
            }

            backupTimer.Start();
        }
    }
}
