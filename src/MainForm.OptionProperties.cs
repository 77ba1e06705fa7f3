/*
 * Exposes the form's user options as properties backed by private fields, and works out where the
 * configuration file lives. Some setters only store a value. Others also push it into matching
 * controls on every tab's layout panel, refresh the form, toggle TopMost, or rerun the focus and
 * inactivity calculations. The focus-light display and the inactivity calculation only run once
 * formSetup is true, so those values can be assigned during loading without touching the UI. The
 * configuration directory is tried in three places in turn: the startup folder, then a per-user
 * registry value, then the application data folder.
 */
using System;
using System.IO;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WatchMe
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Resolves the configuration folder on every read, so the result can change between reads
        /// as files and registry values change.
        /// </summary>
        public string ConfigFileDirectory
        {
            get
            {
                // An empty string means "not found yet". The final fallback below depends on every
                // earlier step leaving it empty when it fails.
                string configDir = string.Empty;

                // A configuration file next to the executable takes priority over everything else,
                // including a directory stored through the setter.
                if (File.Exists(Application.StartupPath + "\\" + ConfigFileName))
                {
                    configDir = Application.StartupPath;
                }
                else
                {
                    // OpenSubKey returns null when the key doesn't exist, which happens for a user
                    // who has never set the directory. The key is opened read-only here.
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryKeyName);
                    if (rk != null)
                    {
                        // Passing String.Empty as the default makes a missing value come back as
                        // an empty string, not null, so the Length test below can run directly.
                        string tmpConfigDir = rk.GetValue("ConfigFileDirectory", String.Empty).ToString();
                        rk.Close();
                        // A stored path whose directory no longer exists is ignored, and the
                        // lookup falls through to the default folder.
                        if (tmpConfigDir.Length > 0 && Directory.Exists(tmpConfigDir))
                        {
                            configDir = tmpConfigDir;
                        }
                    }
                }

                if (configDir.Length == 0)
                {
                    // Gives ApplicationData\CompanyName\ProductName. This path is returned without
                    // checking that it exists.
                    configDir = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Application.CompanyName + "\\" + Application.ProductName
                    );
                }

                return configDir;
            }
            set
            {
                // CreateSubKey opens the key for writing and creates it if it is missing. Only the
                // path is recorded: nothing is moved or checked. It takes effect only if no config
                // file sits in the startup folder and the directory exists when the getter next
                // runs.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryKeyName);
                rk.SetValue("ConfigFileDirectory", value);
                rk.Close();
            }
        }

        public ConfigurationData.CategoriesDataTable Categories
        {
            // There is no setter, so callers can read and work with the table but can't swap in a
            // different one.
            get { return configData.Categories; }
        }

        /// <summary>
        /// The rate applies both to timers and to total-time controls.
        /// </summary>
        public decimal OptionCostPerHour
        {
            get { return this.optionCostPerHour; }
            set 
            { 
                this.optionCostPerHour = value;
                // Only controls placed directly in each tab's layout panel are visited. Controls
                // nested deeper are not reached.
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        // Matches on the lowercased full runtime type name. Only an exact
                        // WatchMe.TimerControl matches, so a subclass would be skipped.
                        if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            ((TimerControl)control).CostPerHour = OptionCostPerHour;
                        }
                    }
                }

                // A second pass gives total-time controls the same rate just stored. It reads it
                // back through the property getter.
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                        {
                            ((TotalTimeControl)control).CostPerHour = OptionCostPerHour;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Countdowns keep a rate of their own, separate from the one shared by timers and totals.
        /// </summary>
        public decimal OptionCountdownCostPerHour
        {
            get { return this.optionCountdownCostPerHour; }
            set
            {
                this.optionCountdownCostPerHour = value;
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            ((CountdownControl)control).CostPerHour = OptionCountdownCostPerHour;
                        }
                    }
                }
            }
        }

        public bool OptionColourOddTimers
        {
            get { return this.optionColourOddTimers; }
            // AppRefresh runs straight after storing the flag, so odd-timer colouring changes on
            // screen at once.
            set { this.optionColourOddTimers = value; AppRefresh(); }
        }

        public bool OptionAlwaysOnTop
        {
            get { return this.optionAlwaysOnTop; }
            // The form's TopMost changes immediately, so the option and the window state stay in
            // step.
            set { this.optionAlwaysOnTop = value; this.TopMost = value; }
        }

        public bool OptionStopTimersWhenSuspended
        {
            get { return this.optionStopTimersWhenSuspended; }
            // Stored only. Nothing here reacts to the value when it changes.
            set { this.optionStopTimersWhenSuspended = value; }
        }

        public int OptionTimerTimeFormat
        {
            get { return this.optionTimerTimeFormat; }
            set
            {
                // Values above 9 are reset to 0: 12 becomes 0 and 7 stays 7. Values from 9 down,
                // including negative ones, are stored as given.
                this.optionTimerTimeFormat = value > 9 ? 0 : value;
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            ((TimerControl)control).TimeFormat = this.optionTimerTimeFormat;
                        }
                    }
                }

                // Total-time controls follow the timer format, not the countdown format.
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                        {
                            ((TotalTimeControl)control).TimeFormat = this.OptionTimerTimeFormat;
                        }
                    }
                }
            }
        }

        public int OptionCountdownTimeFormat
        {
            get { return this.optionCountdownTimeFormat; }
            set
            {
                // The upper limit here is 8, one lower than for timers. So 9 becomes 0 for
                // countdowns but is kept for timers.
                this.optionCountdownTimeFormat = value > 8 ? 0 : value;
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            ((CountdownControl)control).TimeFormat = this.optionCountdownTimeFormat;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This property and the prompt properties below only store the flag. Code that reads them
        /// decides what happens.
        /// </summary>
        public bool OptionMinimizeToTaskBar
        {
            get { return this.optionMinimizeToTaskbar; }
            set { this.optionMinimizeToTaskbar = value; }
        }

        public bool OptionPromptBeforeTabDelete
        {
            get { return this.optionPromptBeforeTabDelete; }
            set { this.optionPromptBeforeTabDelete = value; }
        }

        public bool OptionPromptBeforeClearFlags
        {
            get { return this.optionPromptBeforeClearFlags; }
            set { this.optionPromptBeforeClearFlags = value; }
        }

        public bool OptionPromptBeforeClearNotes
        {
            get { return this.optionPromptBeforeClearNotes; }
            set { this.optionPromptBeforeClearNotes = value; }
        }

        public bool OptionPromptBeforeTimerDelete
        {
            get { return this.optionPromptBeforeTimerDelete; }
            set { this.optionPromptBeforeTimerDelete = value; }
        }

        public bool OptionPromptBeforeCountdownDelete
        {
            get { return this.optionPromptBeforeCountdownDelete; }
            set { this.optionPromptBeforeCountdownDelete = value; }
        }

        public bool OptionPromptBeforeCounterDelete
        {
            get { return this.optionPromptBeforeCounterDelete; }
            set { this.optionPromptBeforeCounterDelete = value; }
        }

        public bool OptionPromptBeforeTimerReset
        {
            // The field behind this property is named optionPromptBeforeResettingTimer, not after
            // the property. The two reset properties below follow the same pattern.
            get { return this.optionPromptBeforeResettingTimer; }
            set { this.optionPromptBeforeResettingTimer = value; }
        }

        public bool OptionPromptBeforeCountdownReset
        {
            get { return this.optionPromptBeforeResettingCountdown; }
            set { this.optionPromptBeforeResettingCountdown = value; }
        }

        public bool OptionPromptBeforeCounterReset
        {
            get { return this.optionPromptBeforeResettingCounter; }
            set { this.optionPromptBeforeResettingCounter = value; }
        }

        public Color OptionOddColor
        {
            // Unlike OptionColourOddTimers, changing the colour calls no refresh. It shows only
            // when the form is next redrawn by some other path.
            get { return this.optionOddColour; }
            set { this.optionOddColour = value; }
        }

        // Timer Properties
        public Color OptionRunningTimerForeColour
        {
            // The timer, counter and countdown colours are stored only. Unlike cost and format,
            // they are not pushed to existing controls.
            get { return this.optionRunningTimerForeColour; }
            set { this.optionRunningTimerForeColour = value; }
        }

        public Color OptionRunningTimerBackColour
        {
            get { return this.optionRunningTimerBackColour; }
            set { this.optionRunningTimerBackColour = value; }
        }

        public Color OptionStoppedTimerForeColour
        {
            get { return this.optionStoppedTimerForeColour; }
            set { this.optionStoppedTimerForeColour = value; }
        }

        public Color OptionStoppedTimerBackColour
        {
            get { return this.optionStoppedTimerBackColour; }
            set { this.optionStoppedTimerBackColour = value; }
        }

        // Counter Properties
        public Color OptionCounterForeColour
        {
            get { return this.optionCounterForeColour; }
            set { this.optionCounterForeColour = value; }
        }

        public Color OptionCounterBackColour
        {
            get { return this.optionCounterBackColour; }
            set { this.optionCounterBackColour = value; }
        }

        // Countdown Properties
        public Color OptionRunningCountdownForeColour
        {
            get { return this.optionRunningCountdownForeColour; }
            set { this.optionRunningCountdownForeColour = value; }
        }

        public Color OptionRunningCountdownBackColour
        {
            get { return this.optionRunningCountdownBackColour; }
            set { this.optionRunningCountdownBackColour = value; }
        }

        public Color OptionStoppedCountdownForeColour
        {
            get { return this.optionStoppedCountdownForeColour; }
            set { this.optionStoppedCountdownForeColour = value; }
        }

        public Color OptionStoppedCountdownBackColour
        {
            get { return this.optionStoppedCountdownBackColour; }
            set { this.optionStoppedCountdownBackColour = value; }
        }

        public bool OptionShowFocusLight
        {
            get { return this.optionShowFocusLight; }
            set 
            { 
                // The field is set before CalculateFocus runs, so the calculation sees the new
                // value.
                this.optionShowFocusLight = value;
                CalculateFocus();

                // The light is only shown or hidden after setup. Before that, the option and the
                // focus calculation are updated but nothing is drawn.
                if (formSetup)
                {
                    if (value)
                    {
                        ShowFocusLight(true);
                    }
                    else
                    {
                        HideFocusLight();
                    }
                }
            }
        }

        public int OptionFocusSwitches
        {
            get { return this.optionFocusSwitches; }
            // Every change reruns CalculateFocus, whether or not formSetup is set. The same holds
            // for OptionFocusMinutes.
            set { this.optionFocusSwitches = value; CalculateFocus(); }
        }

        public int OptionFocusMinutes
        {
            get { return this.optionFocusMinutes; }
            set { this.optionFocusMinutes = value; CalculateFocus(); }

        }

        public bool OptionPromptBeforeExit
        {
            // The exit prompt and the reset-all prompt properties below only store flags.
            get { return this.optionPromptBeforeExit; }
            set { this.optionPromptBeforeExit = value; }
        }

        public bool OptionPromptBeforeResettingAllTimers
        {
            get { return this.optionPromptBeforeResettingAllTimers; }
            set { this.optionPromptBeforeResettingAllTimers = value; }
        }

        public bool OptionPromptBeforeResettingAllTimersOnTab
        {
            get { return this.optionPromptBeforeResettingAllTimersOnTab; }
            set { this.optionPromptBeforeResettingAllTimersOnTab = value; }
        }

        public bool OptionPromptBeforeResettingAllCountersOnTab
        {
            get { return this.optionPromptBeforeResettingAllCountersOnTab; }
            set { this.optionPromptBeforeResettingAllCountersOnTab = value; }
        }

        public bool OptionPromptBeforeResettingAllCountdowns
        {
            get { return this.optionPromptBeforeResettingAllCountdowns; }
            set { this.optionPromptBeforeResettingAllCountdowns = value; }
        }

        public bool OptionPromptBeforeResettingAllCounters
        {
            get { return this.optionPromptBeforeResettingAllCounters; }
            set { this.optionPromptBeforeResettingAllCounters = value; }
        }

        public bool OptionPromptBeforeResettingAllCountdownsOnTab
        {
            get { return this.optionPromptBeforeResettingAllCountdownsOnTab; }
            set { this.optionPromptBeforeResettingAllCountdownsOnTab = value; }
        }

        public bool OptionWarnIfNotActive
        {
            get { return this.optionWarnIfNotActive; }
            set
            {
                this.optionWarnIfNotActive = value;

                // Unlike the focus setters, the inactivity calculation is skipped until formSetup
                // is true. Values assigned while loading are simply held.
                if (formSetup)
                {
                    CalculateInactivity();
                }
            }
        }

        public int OptionInactivityMinutes
        {
            get { return this.optionInactivityMinutes; }
            set 
            { 
                // Same rule as OptionWarnIfNotActive: the value is stored at once but only
                // recalculated after setup.
                this.optionInactivityMinutes = value;

                if (formSetup)
                {
                    CalculateInactivity();
                }
            }
        }

        public int OptionUpdateFrequency
        {
            get { return this.optionUpdateFrequency; }
            // Stored only. Changing it does not reschedule anything here.
            set { this.optionUpdateFrequency = value; }
        }

        public string LastCopyFormat
        {
            get { return this.lastCopyFormat; }
            set { this.lastCopyFormat = value; }
        }

        public DateTime OptionLastUpdateCheck
        {
            // Plain storage for the time of the last update check.
            get { return this.optionLastUpdateCheck; }
            set { this.optionLastUpdateCheck = value; }
        }

        public string RegEmail
        {
            // Lowercased both when stored and when read, so comparisons are case-insensitive. If
            // the field is null, reading throws, and so does assigning null.
            get { return this.regEmail.ToLower(); }
            set { this.regEmail = value.ToLower(); }
        }

        public string RegKey
        {
            get { return this.regKey; }
            set { this.regKey = value; }
        }

        public bool UW
        {
            get { return this.uw; }
            set { this.uw = value; }
        }

        public bool Pro
        {
            get { return this.pro; }
            set
            {
                // The flag is stored first, then copied to every timer, countdown and counter
                // control in each tab's layout panel.
                this.pro = value;

                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    foreach (Control control in GetLayoutPanelForTab(tabPage).Controls)
                    {
                        // Each control is checked against all three type names. Only one can
                        // match, since the comparison uses its exact runtime type.
                        if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            ((TimerControl)control).Pro = value;
                        }
                        
                        if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            ((CountdownControl)control).Pro = value;
                        }

                        if (control.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                        {
                            ((CounterControl)control).Pro = value;
                        }
                    }
                }

                // The same flag enables or disables these four menu items, so turning it off greys
                // them out at once.
                this.copyAllTimersToTheClipboardToolStripMenuItem.Enabled = value;
                this.outputTotalTimeToFileToolStripMenuItem.Enabled = value;
                this.saveTemplateToolStripMenuItem.Enabled = value;
                this.loadTemplateStripMenuItem.Enabled = value;
            }
        }
        
        public string RegistryKeyName
        {
            get 
            { 
                // A relative path that ConfigFileDirectory opens under HKEY_CURRENT_USER. The
                // product name is part of it, so each product name gets its own key.
                return "Software\\Aldalin\\" + Application.ProductName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            // SystemEvents.PowerModeChanged is a static event and holds a reference to its
            // handler. Without removing the handler, the disposed form would stay reachable and
            // could still get power notifications.
            if (disposing)
            {
                Microsoft.Win32.SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            }

            // Base disposal runs last, after the form's own components are released and the
            // handler is detached.
            base.Dispose(disposing);
        }
    }
}
