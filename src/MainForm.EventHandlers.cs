using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading; 
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.Win32;

namespace WatchMe {
    /// <summary>
    /// The main application form
    /// </summary>
    public partial class MainForm : Form {

        #region Properties

        /// <summary>
        /// Number of tabs
        /// </summary>
        public int TabCount { get { return tabControl.TabCount; } }
        
        /// <summary>
        /// Number of TimerControls
        /// </summary>
        public int TimerCount {
            get{
                // ControlType 1 marks timer rows. The count comes from the saved config table, not
                // from the live controls.
                return configData.Timers.Select("ControlType = 1").Count();
            }
        }

        /// <summary>
        /// True if the web service is to be hosted (the /wcf switch).
        /// </summary>
        private bool WCFMode { get; set; }

        public bool ItsMe { get; set; }

        /// <summary>
        /// True if the service is to use basicHttpBinding for the communications.
        /// </summary>
        private bool WCFBasicBinding { get; set; }

        /// <summary>
        /// True if the app is to tell the service to work in "verbose" logging mode
        /// </summary>
        public bool DebugMode{get;set;}
        
        /// <summary>
        /// The name of the config file.
        /// </summary>
        public string ConfigFileName{
            get {
                return configFileName;
            }
        }

        /// <summary>
        /// Full path to the config file.
        /// </summary>
        public string ConfigFilePath{
            get{
                // The path is joined with a backslash, so this assumes a Windows directory with no
                // trailing separator.
                return ConfigFileDirectory + "\\" + ConfigFileName;
            }
        }

        /// <summary>
        /// The name of the log file.
        /// </summary>
        public string LogFileName{
            get{
                return logFileName;
            }
        }

        /// <summary>
        /// The directory where the backup files will be stored.
        /// </summary>
        public string BackupDirectory{
            get{
                return ConfigFileDirectory;
            }
        }

        /// <summary>
        /// Query string to return back a list of backup files
        /// </summary>
        public string BackupFileQueryString{
            get{
                // The pattern matches any file starting with the config file name and ending in
                // .bak. The backups sit in the same folder as the config file.
                return configFileName + "*.bak";
            }
        }

        /// <summary>
        /// Path to the log file.
        /// </summary>
        public string LogFilePath {
            get {
                return LogFileDirectory + @"\" + LogFileName;
            }
        }

        /// <summary>
        /// Directory where the log file is saved
        /// </summary>
        public string LogFileDirectory {
            get {
                return ConfigFileDirectory;
            }
        }

#endregion

        /// <summary>
        /// Event that fires when a countdown control's "alert" triggers.
        /// </summary>
        /// <param name="o">CountdownControl</param>
        /// <param name="e">EventArgs</param>
        private void countdown_AlertFired(object o, EventArgs e) {
            // When minimize-to-taskbar is off, a minimized form is hidden in the tray. It is
            // brought back here so the user sees the alert.
            if (this.WindowState == FormWindowState.Minimized && !optionMinimizeToTaskbar) {
                this.ShowFormFromSysTray();
            }
            
            CountdownControl d = (CountdownControl)o;
            
            // An alert can start or stop another timer or countdown, increment a counter, and
            // decrement a counter. All three need Pro. Each linked action runs independently, so
            // one alert can do all three.
            if (d.CountdownAlert != null) {
                if (d.CountdownAlert.StartStopOtherTimerCountdown && Pro) {
                    // The GUID is tried as a timer first and then as a countdown. If a timer and a
                    // countdown shared a GUID, only the timer would be toggled.
                    TimerControl t = FindTimerByGUID(d.CountdownAlert.StartStopOtherTimerCountdownGUID.ToString());
                    if (t != null) {
                        if (t.IsRunning) {
                            t.Stop();
                        }
                        else {
                            t.Start();
                        }
                    }
                    else {
                        CountdownControl c = FindCountdownByGUID(d.CountdownAlert.StartStopOtherTimerCountdownGUID.ToString());
                        if (c != null) {
                            if (c.IsRunning) {
                                c.Stop();
                            }
                            else {
                                c.Start();
                            }
                        }
                        else {
                            // If the linked item no longer exists, the link is cleared. This stops
                            // later alerts from looking it up again.
                            d.CountdownAlert.StartStopOtherTimerCountdownGUID = Guid.Empty;
                            d.CountdownAlert.StartStopOtherTimerCountdown = false;
                        }
                    }
                }

                if (d.CountdownAlert.IncrementCounter && Pro) {
                    CounterControl ctr = FindCounterByGUID(d.CountdownAlert.IncrementCounterGUID.ToString());
                    if (ctr != null) {
                        ctr.Increment();
                    }
                    else {
                        // If the counter is gone, the increment link is cleared. The decrement
                        // link below is handled on its own.
                        d.CountdownAlert.IncrementCounterGUID = Guid.Empty;
                        d.CountdownAlert.IncrementCounter = false;
                    }
                }

                if (d.CountdownAlert.DecrementCounter && Pro) {
                    CounterControl ctr2 = FindCounterByGUID(d.CountdownAlert.DecrementCounterGUID.ToString());
                    if (ctr2 != null) {
                        ctr2.Decrement();
                    }
                    else {
                        d.CountdownAlert.DecrementCounterGUID = Guid.Empty;
                        d.CountdownAlert.DecrementCounter = false;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for when the startbutton is clicked on a timer control.
        /// </summary>
        /// <param name="sender">The TimerControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void timerStart_Click(object sender, EventArgs e) {
            StartTimer((TimerControl)sender, true);
        }

        /// <summary>
        /// Event handler for when the startbutton is clicked on a countdown control.
        /// </summary>
        /// <param name="sender">The CountdownControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void countdownStart_Click(object sender, EventArgs e) {
            ((TabPage)((System.Windows.Forms.Control)sender).Parent.Parent).ImageIndex = 0;
            // Starting a countdown enables "stop all countdowns", and the config is saved at once
            // so a running state is not lost.
            this.stopAllCountdownsToolStripMenuItem.Enabled = true;
            SaveConfigData();
            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Event handler for when the increment button is clicked on a counter control.
        /// </summary>
        /// <param name="sender">The CounterControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void counterIncrement_Click(object sender, EventArgs e) {
            SaveConfigData();
            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Event handler for when the decrement button is clicked on a counter control.
        /// </summary>
        /// <param name="sender">The CounterControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void counterDecrement_Click(object sender, EventArgs e) {
            SaveConfigData();
            SetIcon();
            SetMenu();
        }
        
        /// <summary>
        /// Event handler for when the stop button is clicked.
        /// </summary>
        /// <param name="sender">The TimerControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void timerStop_Click(object sender, EventArgs e) {
            StopTimer((TimerControl)sender, true);
        }

        /// <summary>
        /// Event handler for when the stop button is clicked on a countdown control.
        /// </summary>
        /// <param name="sender">The CountdownControl that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void countdownStop_Click(object sender, EventArgs e) {
            SaveConfigData();
            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Moves the control up one row by swapping it with the timer, countdown or counter above it.
        /// </summary>
        /// <param name="sender">The control that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void controlUp_Click(object sender, EventArgs e) {
            Control c = (Control)sender;
            TableLayoutPanel l = GetLayoutPanelForControl(c);

            // Row 0 has nothing above it, so the top control never moves up.
            if (l.GetPositionFromControl(c).Row > 0) {
                Control upper = l.GetControlFromPosition(0, l.GetPositionFromControl(c).Row - 1);
                if (upper != null) {
                    // Only a timer, countdown or counter can take part in a swap. Any other
                    // control in the row above, such as a total row, blocks the move.
                    if (upper.GetType().ToString().ToLower().Equals("watchme.timercontrol") ||
                        upper.GetType().ToString().ToLower().Equals("watchme.countdowncontrol") ||
                        upper.GetType().ToString().ToLower().Equals("watchme.countercontrol")) {

                        // The upper control is passed first in both up and down moves, so
                        // SwapTwoControls always gets the pair in top-to-bottom order.
                        SwapTwoControls(upper, c, true, true);

                    }
                }
            }
        }

        /// <summary>
        /// Moves the control down one row by swapping it with the timer, countdown or counter below it.
        /// </summary>
        /// <param name="sender">The control that fired the event.</param>
        /// <param name="e">EventArgs</param>
        private void controlDown_Click(object sender, EventArgs e) {
            Control c = (Control)sender;
            TableLayoutPanel l = GetLayoutPanelForControl(c);
            // There is no bounds check here. Past the last row, GetControlFromPosition returns
            // null and the move does nothing.
            Control lower = l.GetControlFromPosition(0, l.GetPositionFromControl(c).Row + 1);

            if (lower != null) {
                if (lower.GetType().ToString().ToLower().Equals("watchme.timercontrol") ||
                    lower.GetType().ToString().ToLower().Equals("watchme.countdowncontrol") ||
                    lower.GetType().ToString().ToLower().Equals("watchme.countercontrol")) {

                    SwapTwoControls(c, lower, true, true);
                }
            }
        }

        /// <summary>
        /// Event handler for the SaveTimer.
        /// Saves the configData to file, then recalculates focus, inactivity and timers left on.
        /// </summary>
        /// <param name="sender">The SaveTimer</param>
        /// <param name="e">EventArgs</param>
        private void saveTimer_Tick(object sender, EventArgs e) {
            // Each tick saves the config before recalculating focus, inactivity and timers left
            // on, so the recalculations run against a config that has just been saved.
            SaveConfigData();
            CalculateFocus();
            CalculateInactivity();
            CalculateTimerLeftOn();
        }

        /// <summary>
        /// Event handler for the BackupTimer.
        /// Makes a backup of the config file.
        /// </summary>
        /// <param name="sender">The BackupTimer</param>
        /// <param name="e">EventArgs</param>
        private void backupTimer_Tick(object sender, EventArgs e) {
            // The argument is false here for scheduled backups, while the force-backup menu passes
            // true.
            BackupConfigFile(false);           
        }

        /// <summary>
        /// Fired when the form is closing. Makes sure a timer doesn't still think it is active and running by calling StopAllTimers().
        /// Saves the config before exit.
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">CancelEventArgs</param>
        private void Main_FormClosing(object sender, FormClosingEventArgs e) {         
            // killApp skips the prompt and the whole shutdown sequence. Setting it means nothing
            // is saved or stopped here.
            if (!killApp) {
                bool continueClose = true;
                if (OptionPromptBeforeExit) {
                    if (MessageBox.Show(this, "Are you sure you want to quit?", "Quit " + Application.ProductName + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                        continueClose = true;
                    }
                    else {
                        continueClose = false;
                    }
                }

                if (continueClose) {
                    this.Cursor = Cursors.WaitCursor;

                    //stop everything
                    RecordTimerAction(null, 4); //quit
                    // The save and backup timers are stopped before StopAllTimers. This keeps a
                    // tick from firing in the middle of shutdown and saving a half-stopped state.
                    backupTimer.Stop();
                    saveTimer.Stop();
                    StopAllTimers();
                    StopAllCountdowns();
                    // The save happens after everything is stopped, so the written config holds no
                    // running timers.
                    SaveConfigData();

                    //kill it manually otherwise it doesn't close!
                    if (serviceThread != null) {
                        // The WCF host is closed before the thread is aborted, so its listener is
                        // released before the thread goes.
                        if (selfHost != null) {
                            selfHost.Close();
                        }

                        // The service thread keeps the process alive, so it is aborted here or the
                        // app would not exit.
                        serviceThread.Abort();
                    }

                    //save location
                    RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName);
                    // The window position is stored as strings under the values "x" and "y" in the
                    // current user's registry key. CreateSubKey creates the key if it is missing.
                    if (key != null) {
                        key.SetValue("x", Location.X.ToString());
                        key.SetValue("y", Location.Y.ToString());
                        key.Close();
                    }
                }
                else {
                    // Cancelling here keeps the form open when the user answers No.
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// Event handler for the "New Timer" -> "Blank" menu item. Calls AddNewTimer().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void addTimerToolStripMenuItem_Click(object sender, EventArgs e) {
            AddNewTimer();
        }

        /// <summary>
        /// Event handler for the "New Countdown" -> "Blank" menu item. Calls AddNewCountdown().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void addCountdownToolStripMenuItem_Click(object sender, EventArgs e) {
            AddNewCountdown();
        }

        /// <summary>
        /// Event handler for the "New Timer" -> "Add and Start" menu item.
        /// Calls AddNewTimer(), then calls the TimerControl's Start().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void addTimerAndStartToolStripMenuItem_Click(object sender, EventArgs e) {
            // The timer is started only after AddNewTimer returns the control, so it is started in
            // place.
            TimerControl t = AddNewTimer();
            t.Start();
        }

        /// <summary>
        /// Fired when the system tray icon is double clicked.
        /// Shows the main form.
        /// </summary>
        /// <param name="sender">NotifyIcon</param>
        /// <param name="e">MouseEventArgs</param>
        private void sysTrayIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            ShowFormFromSysTray();
        }   

        /// <summary>
        /// Fires when the "Quit" menu item is clicked.
        /// Calls Quit().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e) {
            Quit();
        }        
        
        /// <summary>
        /// Overriden base class method.
        /// Will kill the form when minimized and the option minimize to taskbar is false.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(EventArgs e) {
            // The width is only recorded while the window is not minimized. Reading Width during
            // minimize would store the minimized size.
            base.OnResize(e);
            if(WindowState != FormWindowState.Minimized)
                previousWidth = Width;

            // When minimize-to-taskbar is off, minimizing swaps the window for the tray icon.
            // Restoring swaps them back. The tray icon's visibility drives both ShowInTaskbar and
            // Visible.
            if(!optionMinimizeToTaskbar){            
                sysTrayIcon.Visible = WindowState == FormWindowState.Minimized;
                ShowInTaskbar = !sysTrayIcon.Visible;
                Visible = !sysTrayIcon.Visible;
            }
        }

        /// <summary>
        /// Event handler for the "Only One Timer Running At a Time" menu item.
        /// Shows or hides the "Start All Timers" menu items depending on the option.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void onlyOneTimerRunningAtATimeStripMenuItem_Click(object sender, EventArgs e) {
            // When the only-one-timer option is checked, every "start all timers" entry in the
            // main menu, the tray menu and the tab menu is hidden. Starting several at once would
            // break that rule.
            startAllTimersStripMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
            startAllTimers2StripMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
            startAllTimersOnTabMenuItem.Visible = !onlyOneTimerRunningAtATimeStripMenuItem.Checked;
        }

        /// <summary>
        /// Event handler for the "Show Timers" menu item. Uses break out method ShowFormFromSysTray().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Show Timers</param>
        /// <param name="e">EventArgs</param>
        private void showTimersToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowFormFromSysTray();
        }
        
        /// <summary>
        /// Event handler for the "Stop All Timers" SysTray menu item. Calls StopAllTimers().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Stop All Timers</param>
        /// <param name="e">EventArgs</param>
        private void stopAllTimersStripMenuItem_Click(object sender, EventArgs e) {
            StopAllTimers();
        }

        /// <summary>
        /// Fires when the "Start All Timers" menu item is clicked.
        /// Calls StartAllTimers().
        /// </summary>
        /// <param name="sender">[startAllTimersStripMenuItem] Start All Timers</param>
        /// <param name="e">EventArgs</param>
        private void startAllTimersStripMenuItem_Click(object sender, EventArgs e) {
            StartAllTimers();
        }

        /// <summary>
        /// Fires when the "Start Timers In Current Tab" menu item is clicked.
        /// Calls StartAllTimersOnTab().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Start Timers In Current Tab</param>
        /// <param name="e">EventArgs</param>
        private void startAllTimersOnTabMenuItem_Click(object sender, EventArgs e) {
            StartAllTimersOnTab(tabControl.SelectedTab.Name);
        }
        
        /// <summary>
        /// Fires when the "Start All Countdowns" menu item is clicked.
        /// Calls StartAllCountdowns().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Start All Countdowns</param>
        /// <param name="e">EventArgs</param>
        private void startAllCountdownsToolStripMenuItem_Click(object sender, EventArgs e) {
            StartAllCountdowns();
        }

        /// <summary>
        /// Fires when the "Start All Countdowns On Current Tab" menu item is clicked.
        /// Calls StartAllCountdownsOnTab().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Start Countdowns on Current Tab</param>
        /// <param name="e">EventArgs</param>
        private void startAllCountdownsonCurrentTabStripMenuItem_Click(object sender, EventArgs e) {
            StartAllCountdownsOnTab(tabControl.SelectedTab.Name);
        }

        /// <summary>
        /// Fires when the "Start All Timers" SysTray menu button is clicked.
        /// Calls StartAllTimers().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Start All Timers</param>
        /// <param name="e">EventArgs</param>
        private void startAllTimers2StripMenuItem_Click(object sender, EventArgs e) {
            StartAllTimers();
        }

        /// <summary>
        /// Fires when the "Start All Countdown" SysTray menu button is clicked.
        /// Calls StartAllCountdowns().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Start All Countdowns</param>
        /// <param name="e">EventArgs</param>
        private void startAllCountdownsStripMenuItem2_Click(object sender, EventArgs e) {
            StartAllCountdowns();
        }

        /// <summary>
        /// Fires when the "Stop All Countdowns" SysTray menu button is clicked.
        /// Calls StopAllCountdowns().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Stop All Countdowns</param>
        /// <param name="e">Eventargs</param>
        private void stopAllCountdownsStripMenuItem2_Click(object sender, EventArgs e) {
            StopAllCountdowns();
        }

        /// <summary>
        /// Fires when the "Quit" SysTray menu button is clicked.
        /// Calls Quit().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Quit</param>
        /// <param name="e">EventArgs</param>
        private void quit2ToolStripMenuItem_Click(object sender, EventArgs e) {
            Quit();
        }

        /// <summary>
        /// Fires when the "Stop All Timers" SysTray menu button is clicked.
        /// Calls StopAllTimers().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Stop All Timers</param>
        /// <param name="e">EventArgs</param>
        private void stopAllTimers2StripMenuItem_Click(object sender, EventArgs e) {
            StopAllTimers();
        }

        /// <summary>
        /// Fires when the "Stop All Countdowns" menu item is clicked.
        /// Calls StopAllCountdowns().
        /// </summary>
        /// <param name="sender">[ToolStripMenuItem] Stop All Countdowns</param>
        /// <param name="e">EventArgs</param>
        private void stopAllCountdownsToolStripMenuItem_Click(object sender, EventArgs e) {
            StopAllCountdowns();
        }

        /// <summary>
        /// Fires when the "Reset All Counters" menu button is clicked.
        /// Calls ResetAllCounters().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void resetAllCountersToolStripMenuItem_Click(object sender, EventArgs e) {
            // A single flag holds the user's answer. With the prompt option off, the reset runs
            // without asking.
            bool proceed = true;
            if (OptionPromptBeforeResettingAllCounters) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the counters?", "Reset All Counters?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }
                
            if (proceed) {
                ResetAllCounters();
            }
        }

        /// <summary>
        /// Fires when the "Reset All Countdowns" menu button is clicked.
        /// Calls ResetAllCountdowns().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void resetAllCountdownsToolStripMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeResettingAllCountdowns) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the countdowns?", "Reset All Countdowns?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ResetAllCountdowns();
            }
        }

        /// <summary>
        /// Fires when the "Reset All Countdowns On The Current Tab" menu button is clicked.
        /// Calls the ResetAllCountdownsOnTab() method.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void resetCountdownsOnTabStripMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeResettingAllCountdownsOnTab) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the countdowns on the current tab?", "Reset All Countdowns On The Current Tab?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ResetAllCountdownsOnTab(tabControl.SelectedTab.Name);
            }
        }

        /// <summary>
        /// Fires when the "Reset Counters On The Current Tab" menu button is clicked.
        /// Calls the ResetAllCountersOnTab() method.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void resetCountersOnCurrentTabToolStripMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeResettingAllCountersOnTab) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the counters on the current tab?", "Reset All Counters On The Current Tab?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ResetAllCountersOnTab(tabControl.SelectedTab.Name);
            }
        }

        /// <summary>
        /// Fires when the "About" menu button is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutBox a = new AboutBox();
            a.TopMost = OptionAlwaysOnTop;
            a.ShowDialog(this);
        }

        /// <summary>
        /// Fires when the "Go Pro!" menu button is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void goProToolStripMenuItem_Click(object sender, EventArgs e) {
            Registration r = new Registration();
            r.TopMost = OptionAlwaysOnTop;
            r.ShowDialog(this);  
        }

        private void unregisterApplicationToolStripMenuItem_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Are you sure you want to remove the \"Pro\" features? " +
                               "If you remove them you will have to re-enter your email and key in order to enable them again. " +
                               Environment.NewLine + Environment.NewLine +
                               "If you don't know what your email and key values are, continuing is probably a bad idea and will result in the developer saying \"I told you so\" when you come back looking for your key. " +
                               Environment.NewLine + Environment.NewLine +
                               "Do you still want to continue this path to madness?", "Are You Crazy?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==  System.Windows.Forms.DialogResult.Yes) {
                              // Unregistering clears the stored email and key and turns off both
                              // Pro and UW. The Pro alert actions above stop working immediately.
                              RegEmail = string.Empty;
                              RegKey = string.Empty;
                              Pro = false;
                              UW = false;
            }
        }

        private void viewServiceLogToolStripMenuItem_Click(object sender, EventArgs e) {
            StringViewer sv = new StringViewer(serviceLog, "Service Log");
            sv.ShowDialog(this);
        }

        private void resetAllTimersStripMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeResettingAllTimers) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the timers?", "Reset All Timers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ResetAllTimers();
            }
        }

        private void resetTimersOnCurrentTabStripMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeResettingAllTimersOnTab) {
                if (MessageBox.Show(this, "Are you sure you want to reset all the timers on the current tab?", "Reset All Timers On Current Tab?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ResetAllTimersOnTab(tabControl.SelectedTab.Name);
            }
        }

        /// <summary>
        /// Fires when the "CLear All Notes" Utilities menu button is clicked.
        /// Calls the ClearAllNotes() method.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void clearAllNotesMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeClearNotes) {
                if (MessageBox.Show(this, "Are you sure you want to clear all the notes?", "Clear All Notes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ClearAllNotes();
            }
        }

        /// <summary>
        /// Fires when the "Clear All Flags" Utilities menu button is clicked.
        /// Calls the ClearAllFlags() method.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void clearAllFlagsMenuItem_Click(object sender, EventArgs e) {
            bool proceed = true;
            if (OptionPromptBeforeClearFlags) {
                if (MessageBox.Show(this, "Are you sure you want to clear all the flags?", "Clear All Flags?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                    proceed = true;
                }
                else {
                    proceed = false;
                }
            }

            if (proceed) {
                ClearAllFlags();
            }
        }

        /// <summary>
        /// Fires when the "Options" menu item is clicked. Pops up the window to edit the options.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
            Options o = new Options();
            o.TopMost = OptionAlwaysOnTop;
            o.ShowDialog(this);
            // Once the options dialog closes, the app is refreshed and colours are reapplied
            // before saving, so the saved config reflects the new options.
            AppRefresh();
            SetControlColours();
            SaveConfigData();        
        }

        /// <summary>
        /// Fires when the "Manage Data Files" menu item is clicked. Pops up the window to edit the configuration and log files.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void manageDataFilesToolStripMenuItem_Click(object sender, EventArgs e) {
            ManageFiles m = new ManageFiles();
            m.TopMost = OptionAlwaysOnTop;
            m.ShowDialog(this);

        }

        /// <summary>
        /// Fires when the "Show Total" menu item is clicked.
        /// Shows or hides the total on the tab depending on the Checked value of the menu item.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void showTotalStripMenuItem_Click(object sender, EventArgs e) {
            if (showTotalStripMenuItem.Checked) {
                ShowTotal(true);
            }
            else {
                HideTotal();
            }
        }

        /// <summary>
        /// Fires when the "WatchMe Help" menu item is clicked. Opens up the help pages on the support site.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void watchMeHomeToolStripMenuItem_Click(object sender, EventArgs e) {
            Program.Open("http://www.aldalin.example/help/");
        }

        /// <summary>
        /// Fires when the "Shortcut Keys Help" menu item is clicked. Opens up the shortcut keys help page on the support site.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void shortcutKeysHelpToolStripItem_Click(object sender, EventArgs e) {
            Program.Open("http://www.aldalin.example/help/shortcut-keys/");
        }

        /// <summary>
        /// Fires when the "Twitter Page" menu item is clicked. Opens up the Twitter page in the default browser.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void twitterToolStripMenuItem_Click(object sender, EventArgs e) {
            Program.Open("http://www.twitter.com/aldalin/");
        }

        /// <summary>
        /// Fires when the "Check For Updates" menu item is clicked. Calls the main CheckForNewVersion method. Turn the "reportUnavailable" param to true so users are informed when they are up to date.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            CheckForNewVersion(true);
        }

        /// <summary>
        /// Fires when the "Make A Donation" menu item is clicked. Opens up the donation page in the default browser.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void makeADonationToolStripMenuItem_Click(object sender, EventArgs e) {
            Program.Open("http://www.aldalin.example/donate/");
        }

        /// <summary>
        /// Fires when the "Rename Tab" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void renameTabToolStripMenuItem_Click(object sender, EventArgs e) {
            AddNewTabDialog newTabDialog = new AddNewTabDialog();
            newTabDialog.Text = "Rename Tab \"" + tabControl.SelectedTab.Text + "\"";
            newTabDialog.TabName = tabControl.SelectedTab.Text;
            newTabDialog.TopMost = OptionAlwaysOnTop;
            newTabDialog.ShowDialog(this);
            // An empty name is ignored the same way as a cancel, so a tab can never be renamed to
            // blank.
            if (!newTabDialog.Cancelled && newTabDialog.TabName.Length > 0) {
                RenameTab(tabControl.SelectedTab, newTabDialog.TabName);
                SaveConfigData();
            }
        }

        /// <summary>
        /// Export all the countdowns from all tabs.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void exportAllCountdownsToolStripMenuItem_Click(object sender, System.EventArgs e) {
            exportSaveFileDialog.Title = "Export All Countdowns";
            // Adding a timestamp to the default file name keeps repeated exports from overwriting
            // each other.
            exportSaveFileDialog.FileName = "AllCountdowns_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (exportSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // Filter index 1 is the CSV filter. Every other index exports XML.
                if (exportSaveFileDialog.FilterIndex == 1)
                    //export to CSV
                    ExportCountdownsToCSV(exportSaveFileDialog.FileName);
                else
                    //export to XML
                    ExportCountdownsToXML(exportSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Event handler for the "Export All Timers" menu item (to popup the save dialog box.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e) {
            exportSaveFileDialog.Title = "Export All Timers";
            exportSaveFileDialog.FileName = "AllTimers_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (exportSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                if (exportSaveFileDialog.FilterIndex == 1)
                    //export to CSV
                    ExportTimersToCSV(exportSaveFileDialog.FileName);
                else
                    //export to XML
                    ExportTimersToXML(exportSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Event handler for the "Export Countdowns On Active Tab" menu item (to popup the save dialog box.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void exportCountdownsOnActiveTabToolStripMenuItem_Click(object sender, EventArgs e) {
            exportSaveFileDialog.Title = "Export Countdowns on Active Tab";
            // This uses the tab's Name, not its displayed Text, so after a rename the default file
            // name may not match the label.
            exportSaveFileDialog.FileName = tabControl.SelectedTab.Name + "_Countdowns_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (exportSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                if (exportSaveFileDialog.FilterIndex == 1)
                    //export to CSV
                    ExportCountdownsOnTabToCSV(exportSaveFileDialog.FileName);
                else
                    //export to XML
                    ExportCountdownsOnTabToXML(exportSaveFileDialog.FileName);
            } 
        }

        /// <summary>
        /// Event handler for the "Export Timers On Active Tab" menu item (to popup the save dialog box.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void exportTabToolStripMenuItem_Click(object sender, EventArgs e) {
            exportSaveFileDialog.Title = "Export Timers on Active Tab";
            exportSaveFileDialog.FileName = tabControl.SelectedTab.Name + "_Timers_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (exportSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    if (exportSaveFileDialog.FilterIndex == 1)
                        //export to CSV
                        ExportTabToCSV(exportSaveFileDialog.FileName);
                    else
                        //export to XML
                        ExportTabToXML(exportSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Recalculates the total timer and updates the total time control and the total timer displayed on the system tray.
        /// </summary>
        /// <param name="sender">Timer</param>
        /// <param name="e">EventArgs</param>
        private void totalTimer_Tick(object sender, EventArgs e) {
            CalculateTotal();
        }

        /// <summary>
        /// Fires when the "New Tab" menu item is clicked.
        /// Calls AddNewTab().
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void addNewTabToolStripMenuItem_Click(object sender, EventArgs e) {
            AddNewTabDialog newTabDialog = new AddNewTabDialog();
            newTabDialog.TopMost = OptionAlwaysOnTop;
            newTabDialog.ShowDialog(this);
            // A new tab is only created when the dialog was not cancelled and the name is
            // non-empty.
            if (!newTabDialog.Cancelled && newTabDialog.TabName.Length > 0) {
                AddNewTab(newTabDialog.TabName);
                SaveConfigData();
            }
        }

        /// <summary>
        /// Fires when the "Delete Tab" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void deleteActiveTabToolStripMenuItem_Click(object sender, EventArgs e) {
            // At least one tab must always remain, so the last tab can never be deleted.
            if (tabControl.TabCount > 1) {
                bool proceed = true;
                if (OptionPromptBeforeTabDelete) {
                    if (MessageBox.Show(this, "Are you sure you want to delete the \"" + tabControl.SelectedTab.Name + "\" tab? Any existing timers on this tab will also be deleted.", "Delete Tab?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                        proceed = true;
                    }
                    else {
                        proceed = false;
                    }
                }

                if (proceed) {
                    // The tab is captured first, because SelectedTab changes once DeselectTab
                    // runs.
                    TabPage tabToDelete = tabControl.SelectedTab;
                    // The tab is deselected before deletion so the control moves its selection to
                    // another tab before this one is removed.
                    tabControl.DeselectTab(tabControl.SelectedTab);
                    DeleteTab(tabToDelete);
                    SaveConfigData();
                }
            }
            else {
                MessageBox.Show(this, "You cannot delete the active tab as it is the only one remaining. You'd be left with nothing and what fun would that be?", "Cannot Delete Tab", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fires when the "View Tracker Data" menu item is clicked.
        /// Shows the XML string created by the tracker.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void viewTrackerDataToolStripMenuItem_Click(object sender, EventArgs e) {
            StringViewer sv = new StringViewer(tracker.GetXml(), "Tracker Data (XML)");
            sv.ShowDialog(this);
        }

        /// <summary>
        /// The KeyDown event for the main form. Handles watching to see if there was any shortcut keys being pressed.
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">KeyEventArgs</param>
        private void MainForm_KeyDown(object sender, KeyEventArgs e) {
            //catches ALT + F4
            if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt) {
                e.Handled = false;
                return;
            }
            // F1 to F12 are hotkeys. Every timer and countdown on every tab whose HotKey matches
            // the key name (for example "F5") is affected. Shift+key resets it, and the plain key
            // toggles start and stop.
            switch (e.KeyCode) {
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                case Keys.F12:
                foreach (TabPage p in tabControl.TabPages) {
                    foreach (Control c in GetLayoutPanelForTab(p).Controls) {
                        if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol")) {
                            TimerControl t = (TimerControl)c;
                            if (t.HotKey == e.KeyCode.ToString()) {
                                // The check uses Modifiers == Shift, so Ctrl+Shift or Alt+Shift
                                // does not reset. With those extra modifiers the key falls through
                                // to the toggle branch.
                                if (e.Modifiers == Keys.Shift) {
                                    t.Reset();
                                }
                                else if (t.IsRunning) {
                                    t.Stop();
                                }
                                else {
                                    t.Start();
                                }
                            }
                        }
                        else if (c.GetType().ToString().ToLower().Equals("watchme.countdowncontrol")) {
                            CountdownControl cd = (CountdownControl)c;
                            if (cd.HotKey == e.KeyCode.ToString()) {
                                if (e.Modifiers == Keys.Shift) {
                                    cd.Reset();
                                }
                                else if (cd.IsRunning) {
                                    cd.Stop();
                                }
                                else {
                                    cd.Start();
                                }
                            }
                        }
                    }
                }
                // Function keys are always marked handled, even when no control matches, so they
                // never reach other controls.
                e.Handled = true;
                break;
            }
        }

        /// <summary>
        /// Fires when the "Next Time Format" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void cycleThroughTimeFormatsMenuItem_Click(object sender, EventArgs e) {
            // The format index is only incremented here. The OptionTimerTimeFormat setter is what
            // limits or wraps it.
            OptionTimerTimeFormat += 1;
        }

        /// <summary>
        /// Fires when the "Next Time Format" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void cycleThroughCountdownTimeFormatsMenuItem_Click(object sender, EventArgs e) {
            OptionCountdownTimeFormat += 1;
        }

        /// <summary>
        /// Fires when the "View Timer Data" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void viewTimerDataXMLToolStripMenuItem_Click(object sender, EventArgs e) {
            StringViewer sv = new StringViewer(configData.GetXml(), "Timer Data (XML)");
            sv.ShowDialog(this);
        }

        /// <summary>
        /// Builds a plain-text list of the controls on the selected tab, one line per occupied row
        /// of column 0, with each control's type, name and row. Known control types are named by
        /// their short type name, and anything else is listed by its full type name.
        /// </summary>
        private void viewTabControlsToolStripMenuItem_Click(object sender, EventArgs e) {
            TableLayoutPanel l = GetLayoutPanelForTab(tabControl.SelectedTab);
            string s = "Controls for TableLayoutPanel" + Environment.NewLine + Environment.NewLine;
            s += l.Controls.Count.ToString() + " controls in total." + Environment.NewLine + Environment.NewLine;

            // The loop runs i from 1 to the control count and reads row i - 1, so it only checks
            // as many rows as there are controls. Empty rows are skipped by the null check below,
            // so a control placed below a gap may not be listed.
            for (int i = 1; i <= l.Controls.Count; i++) {
                Control c = l.GetControlFromPosition(0, i - 1);
                if (c != null) {
                    if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol")) {
                        s += "[" + i.ToString() + "] TimerControl \"" + ((TimerControl)c).TimerName + "\" - Row " + l.GetPositionFromControl(c).Row.ToString() + Environment.NewLine;
                    }
                    else if (c.GetType().ToString().ToLower().Equals("watchme.countdowncontrol")) {
                        s += "[" + i.ToString() + "] CountdownControl \"" + ((CountdownControl)c).CountdownName + "\" - Row " + l.GetPositionFromControl(c).Row.ToString() + Environment.NewLine;
                    }
                    else if (c.GetType().ToString().ToLower().Equals("watchme.countercontrol")) {
                        s += "[" + i.ToString() + "] CounterControl \"" + ((CounterControl)c).CounterName + "\" - Row " + l.GetPositionFromControl(c).Row.ToString() + Environment.NewLine;
                    }
                    else if (c.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol")) {
                        s += "[" + i.ToString() + "] TotalTimeControl - Row " + l.GetPositionFromControl(c).Row.ToString() + Environment.NewLine;
                    }
                    else {
                        s += "[" + i.ToString() + "] " + c.GetType().ToString() + " - Row " + l.GetPositionFromControl(c).Row.ToString() + Environment.NewLine;
                    }
                }
            }

            StringViewer sv = new StringViewer(s, "Tab Controls");
            sv.ShowDialog(this);
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            // Setup runs on Shown rather than Load, so the form is already on screen. The width is
            // recorded afterwards so it reflects the set-up layout.
            SetUpForm();
            previousWidth = Width;
        }

        private void copyAllTimersToTheClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
            // The dialog only opens when at least one timer exists. Countdowns and counters do not
            // count.
            if (TimerCount > 0) {
                CopyToClipboardDialog ctc = new CopyToClipboardDialog(this.ConfigFileDirectory);
                ctc.TopMost = OptionAlwaysOnTop;
                ctc.ShowDialog(this);
            }
            else {
                MessageBox.Show("You don't have any timers created that can be copied.", "No Timers to Copy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void forceABackupToolStripMenuItem_Click(object sender, EventArgs e) {
            BackupConfigFile(true);
        }

        private void deleteWatchMeRegistryEntriesToolStripMenuItem_Click(object sender, EventArgs e) {
            // The key tree is only deleted if it exists. DeleteSubKeyTree throws when the key is
            // missing.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName);
            if (key != null) {
                key.Close();
                Registry.CurrentUser.DeleteSubKeyTree(RegistryKeyName);
            }
        }

        private void stopAllTimersOnTabToolStripMenuItem_Click(object sender, EventArgs e) {
            StopAllTimersOnTab(tabControl.SelectedTab.Name);
        }

        private void stopAllCountdownsOnCurrentTabToolStripMenuItem_Click(object sender, EventArgs e) {
            StopAllCountdownsOnTab(tabControl.SelectedTab.Name);
        }

        /// <summary>
        /// Fires when the "Add Counter" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void addCounterToolStripMenuItem_Click(object sender, EventArgs e) {
            AddNewCounter();
        }

        /// <summary>
        /// Fires when the "Save Template" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void saveTemplateToolStripMenuItem_Click(object sender, EventArgs e) {
            // The default template name comes from the tab's Name with a .wmt extension. The
            // template holds that tab only.
            templateSaveFileDialog.FileName = tabControl.SelectedTab.Name + ".wmt";
            if (templateSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                WriteTabToTemplateFile(templateSaveFileDialog.FileName, tabControl.SelectedTab);
        }

        /// <summary>
        /// Fires when the "Load Template" menu item is clicked.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void loadTemplateStripMenuItem_Click(object sender, EventArgs e) {
            if (templateOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The wait cursor is reset below even when the template fails to load. The config
                // is saved either way.
                this.Cursor = Cursors.WaitCursor;
                ConfigurationData templateFile = LoadTemplateFile(templateOpenFileDialog.FileName);
                // A null result means the template could not be loaded. In that case nothing is
                // applied, but the config is still saved.
                if (templateFile != null) {
                    ApplyTemplate(templateFile);
                }

                this.Cursor = Cursors.Default;

                SaveConfigData();
            }
        }

    }
}
