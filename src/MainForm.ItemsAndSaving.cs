/*
 * Keeps the main window's timer, countdown and counter items in step with their running state and
 * writes them to disk. Each tab holds a TableLayoutPanel reached through GetLayoutPanelForTab. The
 * running checks, the icon update and the save walk every tab's panel and tell item kinds apart by
 * their lower-cased full type name. The AddNew methods fill in defaults and a fresh GUID, then
 * hand off to the AddExisting methods, which build the control, wire its events to the form's
 * handlers, colour it and place it on a tab. The total and focus-light methods share the
 * totalControlsExist flag and totalTimer, so one subtotal control per tab serves both features,
 * while SaveConfigData rebuilds the configData tables from the panels and options and writes them
 * as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ServiceModel;
using WatchMe.Properties;
using System.Xml;
using System.IO;


namespace WatchMe
{
    public partial class MainForm : Form
    {
        #region Helpers

        /// <summary>
        /// Returns true once any tab's panel holds a TimerControl whose IsRunning is set. The break
        /// leaves only the inner loop, so later tabs are still scanned, but nothing sets the flag
        /// back to false, so the result holds.
        /// </summary>
        private Boolean IsAnyTimerRunning()
        {
            TableLayoutPanel layoutPanel;
            Boolean isAnyTimerRunning;

            // Starting at false means no tabs, or tabs holding only countdowns, counters or
            // subtotal controls, give false.
            isAnyTimerRunning = false;

            foreach (TabPage tabPage in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tabPage);

                foreach (Control control in layoutPanel.Controls)
                {
                    // Only a control whose full type name lower-cases to exactly this string
                    // matches, and the cast after && is reached only when the name matched.
                    if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol") &&
                        ((TimerControl)control).IsRunning)
                    {
                        isAnyTimerRunning = true;
                        break;
                    }
                }
            }

            return isAnyTimerRunning;
        }

        /// <summary>
        /// Same scan as IsAnyTimerRunning but for CountdownControl items; counters never count as
        /// running here.
        /// </summary>
        private Boolean IsAnyCountdownRunning()
        {
            TableLayoutPanel layoutPanel;
            Boolean isAnyCountdownRunning;

            isAnyCountdownRunning = false;

            foreach (TabPage tabPage in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tabPage);

                foreach (Control control in layoutPanel.Controls)
                {
                    // The name test guards the cast to CountdownControl, as in the timer check.
                    if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol") &&
                        ((CountdownControl)control).IsRunning)
                    {
                        isAnyCountdownRunning = true;
                        break;
                    }
                }
            }

            return isAnyCountdownRunning;
        }

        /// <summary>
        /// After each call the three stop-all-timers items are enabled only while some timer runs,
        /// and the three stop-all-countdowns items only while some countdown runs. Each call
        /// rescans every tab twice through the two checks, so the cost grows with the number of
        /// items.
        /// </summary>
        private void SetMenu()
        {
            if (IsAnyTimerRunning())
            {
                stopAllTimers2StripMenuItem.Enabled = true;
                stopAllTimersStripMenuItem.Enabled = true;
                stopAllTimersOnTabToolStripMenuItem.Enabled = true;
            }
            else
            {
                stopAllTimers2StripMenuItem.Enabled = false;
                stopAllTimersStripMenuItem.Enabled = false;
                stopAllTimersOnTabToolStripMenuItem.Enabled = false;
            }

            if (IsAnyCountdownRunning())
            {
                stopAllCountdownsOnCurrentTabToolStripMenuItem.Enabled = true;
                stopAllCountdownsStripMenuItem2.Enabled = true;
                stopAllCountdownsToolStripMenuItem.Enabled = true;
            }
            else
            {
                stopAllCountdownsOnCurrentTabToolStripMenuItem.Enabled = false;
                stopAllCountdownsStripMenuItem2.Enabled = false;
                stopAllCountdownsToolStripMenuItem.Enabled = false;
            }
        }

        private void SetIcon()
        {
            // One running timer or countdown anywhere is enough to show the running clock on both
            // the tray icon and the window.
            if ((IsAnyTimerRunning()) || (IsAnyCountdownRunning()))
            {
                sysTrayIcon.Icon = Resources.ClockRun;
                Icon = Resources.ClockRun;
            }
            else
            {
                sysTrayIcon.Icon = Resources.ClockStop;
                Icon = Resources.ClockStop;
            }

            // hasRunningTimer is reset for each tab below, so one tab's result does not carry over
            // to the next.
            Boolean hasRunningTimer;

            foreach (TabPage tabPage in tabControl.TabPages)
            {
                TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tabPage);
                hasRunningTimer = false;
                // Timers and countdowns both set the flag; counters and the subtotal control match
                // neither branch and are passed over. The break stops at the first running item on
                // this tab.
                foreach (Control control in layoutPanel.Controls)
                {
                    if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        if (((TimerControl)control).IsRunning)
                        {
                            hasRunningTimer = true;
                            break;
                        }
                    }
                    else if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        if (((CountdownControl)control).IsRunning)
                        {
                            hasRunningTimer = true;
                            break;
                        }
                    }
                }

                // Example: a tab with one stopped timer and one running countdown gets image index
                // 0, while a tab whose items are all stopped has its image key emptied instead.
                if (hasRunningTimer)
                {
                    tabPage.ImageIndex = 0;
                }
                else
                {
                    tabPage.ImageKey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Creates a blank timer on the selected tab with a fresh GUID, zero ticks, no alert,
        /// autostart and autoreset off, a 400 by 400 note, flag icon 0 and DateTime.MinValue for
        /// the last start, stop and reset times. It reads SelectedTab.Name, so a tab must be
        /// selected.
        /// </summary>
        public TimerControl AddNewTimer()
        {
            return AddExistingTimer(Guid.NewGuid().ToString(), string.Empty, 0, string.Empty,
                true, null, tabControl.SelectedTab.Name, false, false, string.Empty, true, true, 400, 400,
                0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Same defaults as AddNewTimer but for a named tab; returns null without creating anything
        /// when DoesTabExist reports the tab missing, so callers must check the result.
        /// </summary>
        public TimerControl AddNewTimerToTab(String tab)
        {
            TimerControl control = null;
            if (DoesTabExist(tab))
            {
                control = AddExistingTimer(Guid.NewGuid().ToString(), string.Empty, 0, string.Empty,
                true, null, tab, false, false, string.Empty, true, true, 400, 400, 0,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
            }

            return control;
        }

        /// <summary>
        /// Creates a blank counter on the selected tab with a fresh GUID, count 0, a 400 by 400
        /// note, flag icon 0 and DateTime.MinValue for its last increment, decrement and reset.
        /// Counters take no alert, hotkey or autostart arguments.
        /// </summary>
        public CounterControl AddNewCounter()
        {
            return AddExistingCounter(Guid.NewGuid().ToString(), string.Empty, 0, string.Empty,
                true, tabControl.SelectedTab.Name, true, true, 400, 400,
                0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Creates a blank countdown on the selected tab. The same value is passed as both current
        /// and default ticks, so the new countdown starts at its own default value.
        /// </summary>
        private CountdownControl AddNewCountdown()
        {
            return AddExistingCountdown(Guid.NewGuid().ToString(), string.Empty, 36000000000, 36000000000, string.Empty,
                true, null, tabControl.SelectedTab.Name, false, false, string.Empty, true, true, 400, 400, 0,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Builds a timer from stored or default values and puts it on its tab. An empty tabName
        /// places it on the DEFAULT_TABNAME tab, while the control itself is still given tabName as
        /// passed. Time format, cost per hour and colours come from the form's current options, not
        /// from the arguments.
        /// </summary>
        private TimerControl AddExistingTimer(string timerID, string timerName, long currentTicks, string note, bool setFocus,
                                              TimerAlert timerAlert, string tabName, Boolean autoStart, Boolean autoReset, string hotKey,
                                              Boolean forceSave, Boolean forceAppRefresh, int noteHeight, int noteWidth, int flagIcon,
                                              DateTime lastStarted, DateTime lastStopped, DateTime lastReset)
        {
            TabPage page;
            if (tabName.Length > 0)
            {
                page = GetTab(tabName);
            }
            else
            {
                page = GetTab(DEFAULT_TABNAME);
            }

            // timerID must parse as a GUID, or the Guid constructor throws a FormatException
            // before any handler is wired or anything is placed.
            TimerControl newControl = new TimerControl(new Guid(timerID), timerName, OptionTimerTimeFormat, currentTicks, note, timerAlert, tabName, autoStart, autoReset, hotKey, noteHeight, noteWidth, flagIcon, OptionCostPerHour, lastStarted, lastStopped, lastReset, Pro);

            // Up and Down go to controlUp_Click and controlDown_Click, the same handlers
            // countdowns and counters use, so moving items is handled in one place for every kind.
            newControl.DeleteClicked += new TimerControl.DeleteClickedHandler(timerDeleted_Click);
            newControl.StartClicked += new TimerControl.StartClickedHandler(timerStart_Click);
            newControl.StopClicked += new TimerControl.StopClickedHandler(timerStop_Click);
            newControl.UpClicked += new TimerControl.UpClickedHandler(controlUp_Click);
            newControl.DownClicked += new TimerControl.DownClickedHandler(controlDown_Click);
            newControl.AlertFired += new TimerControl.AlertFiredHandler(timer_AlertFired);
            newControl.ResetClicked += new TimerControl.ResetClickedHandler(timerReset_Click);

            // The running and stopped colour pairs come from the timer options, kept apart from
            // the countdown pairs.
            newControl.RunningForeColour = OptionRunningTimerForeColour;
            newControl.RunningBackColour = OptionRunningTimerBackColour;
            newControl.StoppedForeColour = OptionStoppedTimerForeColour;
            newControl.StoppedBackColour = OptionStoppedTimerBackColour;

            // Anchoring left, top and right lets the control stretch with the panel's width.
            newControl.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;

            // PutTimerOnTab gets the panel of the tab resolved above and both force flags
            // unchanged.
            PutTimerOnTab(newControl, GetLayoutPanelForTab(page), forceSave, forceAppRefresh);

            // When setFocus is false the current tab and focus are left as they were.
            if (setFocus)
            {
                page.Select();
                newControl.Focus();
            }

            return newControl;
        }

        /// <summary>
        /// Same steps as AddExistingTimer for a countdown, with two tick values: currentTicks is
        /// where it stands and defaultTicks is its default. Events go to the countdown handlers
        /// except Up and Down, which are shared; colours and cost per hour come from the countdown
        /// options.
        /// </summary>
        private CountdownControl AddExistingCountdown(string countdownID, string countdownName, long currentTicks, long defaultTicks, string note, bool setFocus,
                                                      TimerAlert countdownAlert, string tabName, Boolean autoStart, Boolean autoReset, string hotKey,
                                                      Boolean forceSave, Boolean forceAppRefresh, int noteHeight, int noteWidth, int flagIcon,
                                                      DateTime lastStarted, DateTime lastStopped, DateTime lastReset)
        {
            TabPage page;
            if (tabName.Length > 0)
            {
                page = GetTab(tabName);
            }
            else
            {
                page = GetTab(DEFAULT_TABNAME);
            }

            // countdownID must parse as a GUID, or construction throws before the control is wired
            // or placed.
            CountdownControl newControl = new CountdownControl(new Guid(countdownID), countdownName, OptionCountdownTimeFormat, currentTicks, defaultTicks, note, countdownAlert, tabName, autoStart, autoReset, hotKey, noteHeight, noteWidth, flagIcon, OptionCountdownCostPerHour, lastStarted, lastStopped, lastReset, Pro);

            newControl.DeleteClicked += new CountdownControl.DeleteClickedHandler(countdownDeleted_Click);
            newControl.StartClicked += new CountdownControl.StartClickedHandler(countdownStart_Click);
            newControl.StopClicked += new CountdownControl.StopClickedHandler(countdownStop_Click);
            newControl.UpClicked += new CountdownControl.UpClickedHandler(controlUp_Click);
            newControl.DownClicked += new CountdownControl.DownClickedHandler(controlDown_Click);
            newControl.AlertFired += new CountdownControl.AlertFiredHandler(countdown_AlertFired);
            newControl.ResetClicked += new CountdownControl.ResetClickedHandler(countdownReset_Click);

            newControl.RunningForeColour = optionRunningCountdownForeColour;
            newControl.RunningBackColour = OptionRunningCountdownBackColour;
            newControl.StoppedForeColour = OptionStoppedCountdownForeColour;
            newControl.StoppedBackColour = OptionStoppedCountdownBackColour;

            newControl.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;

            // Placement goes through PutCountdownOnTab with the same panel lookup and force flags
            // as for timers.
            PutCountdownOnTab(newControl, GetLayoutPanelForTab(page), forceSave, forceAppRefresh);

            if (setFocus)
            {
                page.Select();
                newControl.Focus();
            }

            return newControl;
        }

        /// <summary>
        /// Counter version of the same steps, with no alert, hotkey, autostart or time format.
        /// currentCount is the stored count and the three dates are the last increment, decrement
        /// and reset; an empty tabName again places it on the DEFAULT_TABNAME tab.
        /// </summary>
        private CounterControl AddExistingCounter(string counterID, string counterName, long currentCount, string note, bool setFocus,
                                                      string tabName,
                                                      Boolean forceSave, Boolean forceAppRefresh, int noteHeight, int noteWidth, int flagIcon,
                                                      DateTime lastIncremented, DateTime lastDecremented, DateTime lastReset)
        {
            TabPage page;
            if (tabName.Length > 0)
            {
                page = GetTab(tabName);
            }
            else
            {
                page = GetTab(DEFAULT_TABNAME);
            }

            CounterControl newControl = new CounterControl(new Guid(counterID), counterName, currentCount, note,
                tabName,  noteHeight, noteWidth, flagIcon,
                lastIncremented, lastDecremented, lastReset, Pro);


            // Increment and decrement take the place of the start and stop events of the timing
            // kinds; delete, up, down and reset follow the same pattern.
            newControl.DeleteClicked += new CounterControl.DeleteClickedHandler(counterDeleted_Click);
            newControl.IncrementClicked += new CounterControl.IncrementClickedHandler(counterIncrement_Click);
            newControl.DecrementClicked += new CounterControl.DecrementClickedHandler(counterDecrement_Click);
            newControl.UpClicked += new CounterControl.UpClickedHandler(controlUp_Click);
            newControl.DownClicked += new CounterControl.DownClickedHandler(controlDown_Click);
            newControl.ResetClicked += new CounterControl.ResetClickedHandler(counterReset_Click);


            // A counter has a single colour pair rather than running and stopped pairs.
            newControl.CounterForeColour = OptionCounterForeColour;
            newControl.CounterBackColour = OptionCounterBackColour;

            newControl.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;

            PutCounterOnTab(newControl, GetLayoutPanelForTab(page), forceSave, forceAppRefresh);

            if (setFocus)
            {
                page.Select();
                newControl.Focus();
            }

            return newControl;
        }



        /// <summary>
        /// Shows the per-tab total. If subtotal controls already exist, because the total or the
        /// focus light is on, it only turns on their total part. Otherwise it adds one new
        /// TotalTimeControl at the end of each tab's panel, labelled with the tab's text, then sets
        /// totalControlsExist and enables totalTimer.
        /// </summary>
        private void ShowTotal(Boolean forceRefresh)
        {
            TableLayoutPanel layoutPanel;

            if (totalControlsExist)
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    GetSubTotalControlInPanel(layoutPanel).TotalControlsVisible = true;
                }
            }
            else
            {
                TotalTimeControl control;

                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);

                    // The new control's parts come from current state: the focus light from
                    // OptionShowFocusLight and the total from the show-total menu item, so the
                    // total part shows only if that item is already checked.
                    control = new TotalTimeControl(OptionTimerTimeFormat, OptionShowFocusLight, CurrentFocusSwitches(), OptionFocusMinutes, showTotalStripMenuItem.Checked, OptionCostPerHour);
                    control.SubTotalText = tabPage.Text;
                    control.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;

                    layoutPanel.Controls.Add(control);
                }

                // AppRefresh runs once, after every tab has its control, and only when the caller
                // asks.
                if (forceRefresh)
                {
                    AppRefresh();
                }

                // totalControlsExist is shared with ShowFocusLight, HideTotal and HideFocusLight;
                // totalTimer is enabled only while the subtotal controls exist.
                totalControlsExist = true;
                totalTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Mirror of ShowTotal for the focus light: it turns on the focus-light part of existing
        /// subtotal controls, or creates them with the same constructor arguments when none exist.
        /// Since both methods make the same control, calling one after the other reuses it rather
        /// than adding a second per tab.
        /// </summary>
        private void ShowFocusLight(Boolean forceRefresh)
        {
            TableLayoutPanel layoutPanel;

            if (totalControlsExist)
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    GetSubTotalControlInPanel(layoutPanel).FocusLightVisible = true;
                }
            }
            else
            {
                TotalTimeControl control;

                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);

                    // As in ShowTotal, the focus-light part shows only if OptionShowFocusLight is
                    // already true when this runs.
                    control = new TotalTimeControl(OptionTimerTimeFormat, OptionShowFocusLight, CurrentFocusSwitches(), OptionFocusMinutes, showTotalStripMenuItem.Checked, OptionCostPerHour);
                    control.SubTotalText = tabPage.Text;
                    control.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;

                    layoutPanel.Controls.Add(control);
                }

                if (forceRefresh)
                {
                    AppRefresh();
                }

                totalControlsExist = true;
                totalTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the subtotal controls only when the focus light is off, since one control
        /// carries both parts; otherwise it hides just the total part. Example: with the focus
        /// light on, hiding the total leaves each tab's control in place showing only the light.
        /// </summary>
        private void HideTotal()
        {
            TableLayoutPanel layoutPanel;

            if (!OptionShowFocusLight)
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    TotalTimeControl ctrl = GetSubTotalControlInPanel(layoutPanel);

                    // After the control leaves every panel, SetFormHeight lets the form resize to
                    // the panels without that row.
                    layoutPanel.Controls.Remove(ctrl);
                }

                SetFormHeight();

                // Clearing the flag makes the next ShowTotal or ShowFocusLight build fresh
                // controls; totalTimer is disabled along with it.
                totalControlsExist = false;
                totalTimer.Enabled = false;
            }
            else
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    GetSubTotalControlInPanel(layoutPanel).TotalControlsVisible = false;
                }
            }
        }

        /// <summary>
        /// Mirror of HideTotal: removes the subtotal controls only when the show-total menu item is
        /// unchecked, and otherwise hides only the focus-light part. It reads the menu item's check
        /// state rather than an option field.
        /// </summary>
        private void HideFocusLight()
        {
            TableLayoutPanel layoutPanel;

            if (!showTotalStripMenuItem.Checked)
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    TotalTimeControl ctrl = GetSubTotalControlInPanel(layoutPanel);

                    layoutPanel.Controls.Remove(ctrl);
                }

                SetFormHeight();

                totalControlsExist = false;
                totalTimer.Enabled = false;
            }
            else
            {
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    layoutPanel = GetLayoutPanelForTab(tabPage);
                    GetSubTotalControlInPanel(layoutPanel).FocusLightVisible = false;
                }
            }
        }

        /// <summary>
        /// Brings the form back from the tray: the form becomes visible, the tray icon is hidden,
        /// the width kept in previousWidth is restored and the window set to normal, all between
        /// SuspendLayout and ResumeLayout so layout runs once at the end. AppRefresh and Focus
        /// follow after layout resumes.
        /// </summary>
        private void ShowFormFromSysTray()
        {
            SuspendLayout();
            Visible = true;
            sysTrayIcon.Visible = false;
            Width = previousWidth;
            WindowState = FormWindowState.Normal;
            ResumeLayout();
            AppRefresh();
            Focus();
        }
        #endregion
        #region XML Handlers

        /// <summary>
        /// Rebuilds the Timers, TimerAlerts and Categories tables of configData from what is on
        /// screen, updates the settings rows from the current options, then writes the whole data
        /// set as XML to ConfigFilePath. Because the tables are rebuilt each time, items removed
        /// from the form are absent from the file after the next save.
        /// </summary>
        private void SaveConfigData()
        {
            ConfigurationData.TimersRow newRow;

            // The periodic save timer is paused while the tables are cleared and refilled, so it
            // does not fire against a half-built data set. It restarts only after the file is
            // written. The backup timer runs on, or a save every minute would keep it from firing.
            saveTimer.Stop();

            // Clearing first makes each save a full snapshot, with no row from an earlier save
            // left over.
            configData.Timers.Clear();
            configData.TimerAlerts.Clear();
            configData.Categories.Clear();
            foreach (TabPage tabpage in tabControl.TabPages)
            {
                // Each tab becomes a Categories row with its name and its index among the tabs,
                // cast to short, so tab order is recorded.
                configData.Categories.AddCategoriesRow(tabpage.Name, (short)tabControl.TabPages.IndexOf(tabpage));
                TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tabpage);
                // Rows are read by grid position in column 0 rather than from the Controls
                // collection, so items are saved in on-screen order. Example: a panel with three
                // controls reads rows 0, 1 and 2. Empty cells give null and are skipped, and the
                // subtotal control matches none of the three kinds and writes no row.
                for (int controlCount = 1; controlCount <= layoutPanel.Controls.Count; controlCount++)
                {
                    Control control = layoutPanel.GetControlFromPosition(0, controlCount - 1);
                    if (control != null)
                    {
                        if (control.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            TimerControl timer = (TimerControl)control;

                            // All three kinds share the Timers table, keyed by the item's GUID,
                            // with Category copied from the control.
                            newRow = configData.Timers.NewTimersRow();
                            newRow.TimerGUID = timer.TimerGUID;
                            newRow.CurrentTicks = timer.CurrentTicks;
                            newRow.Name = timer.TimerName;
                            newRow.Note = timer.TimerNote;
                            newRow.Category = timer.Category;
                            newRow.Autostart = timer.AutoStart;
                            newRow.Autoreset = timer.AutoReset;
                            newRow.Hotkey = timer.HotKey;

                            newRow.NoteHeight = timer.NoteHeight;
                            newRow.NoteWidth = timer.NoteWidth;
                            newRow.FlagIcon = timer.FlagIcon;
                            newRow.IsCountdown = false;
                            newRow.LastStart = timer.LastTimeStarted;
                            newRow.LastStop = timer.LastTimeStopped;
                            newRow.LastReset = timer.LastTimeReset;
                            // ControlType separates the three item kinds in the shared Timers table.
                            newRow.ControlType = (short)WatchMeControlType.WatchMeTimer;
                            configData.Timers.AddTimersRow(newRow);

                            // An alert row is written only when the timer has an alert, and only
                            // after AddTimersRow, because newRow is passed as its parent row.
                            if (timer.TimerAlert != null)
                            {
                                TimerAlert alert = timer.TimerAlert;
                                configData.TimerAlerts.AddTimerAlertsRow(alert.TimerAlertGUID,
                                    alert.Hours, alert.Minutes, alert.Seconds,
                                    alert.MessageOnAlert, alert.StopOnAlert,
                                    alert.BeepOnAlert, alert.LaunchAppOnAlert, alert.LaunchPath,
                                    alert.PlaySoundOnAlert, alert.SoundPath, newRow, alert.StartStopOtherTimerCountdown, alert.StartStopOtherTimerCountdownGUID, alert.Restart, alert.Reset, alert.IncrementCounter, alert.IncrementCounterGUID, alert.DecrementCounter, alert.DecrementCounterGUID);
                            }
                        }
                        else if (control.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            CountdownControl countdown = (CountdownControl)control;
                            newRow = configData.Timers.NewTimersRow();
                            newRow.TimerGUID = countdown.CountdownGUID;
                            newRow.CurrentTicks = countdown.CurrentTicks;
                            newRow.Name = countdown.CountdownName;
                            newRow.Note = countdown.CountdownNote;
                            newRow.Category = countdown.Category;
                            newRow.Autostart = countdown.AutoStart;
                            newRow.Autoreset = countdown.AutoReset;
                            newRow.Hotkey = countdown.HotKey;
                            newRow.NoteHeight = countdown.NoteHeight;
                            newRow.NoteWidth = countdown.NoteWidth;
                            newRow.FlagIcon = countdown.FlagIcon;
                            // Countdowns also store DefaultTicks, a column timers leave unset.
                            newRow.DefaultTicks = countdown.DefaultTicks;
                            newRow.IsCountdown = true;
                            newRow.LastStart = countdown.LastTimeStarted;
                            newRow.LastStop = countdown.LastTimeStopped;
                            newRow.LastReset = countdown.LastTimeReset;
                            newRow.ControlType = (short)WatchMeControlType.WatchMeCountdown;
                            configData.Timers.AddTimersRow(newRow);

                            if (countdown.CountdownAlert != null)
                            {
                                TimerAlert alert = countdown.CountdownAlert;
                                configData.TimerAlerts.AddTimerAlertsRow(alert.TimerAlertGUID,
                                    alert.Hours, alert.Minutes, alert.Seconds,
                                    alert.MessageOnAlert, alert.StopOnAlert,
                                    alert.BeepOnAlert, alert.LaunchAppOnAlert,
                                    alert.LaunchPath, alert.PlaySoundOnAlert, alert.SoundPath,
                                    newRow, alert.StartStopOtherTimerCountdown, alert.StartStopOtherTimerCountdownGUID, alert.Restart, alert.Reset, alert.IncrementCounter, alert.IncrementCounterGUID, alert.DecrementCounter, alert.DecrementCounterGUID);
                            }
                        }
                        else if (control.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                        {
                            // A counter reuses the timer columns: its count goes in CurrentTicks,
                            // and LastStart, LastStop and LastReset hold its last increment,
                            // decrement and reset times. Autostart and Autoreset are written as
                            // false, and Hotkey and DefaultTicks are left unset.
                            CounterControl counter = (CounterControl)control;
                            newRow = configData.Timers.NewTimersRow();
                            newRow.TimerGUID = counter.CounterGUID;
                            newRow.CurrentTicks = counter.CurrentCount;
                            newRow.Name = counter.CounterName;
                            newRow.Note = counter.CounterNote;
                            newRow.Category = counter.Category;
                            newRow.Autostart = false;
                            newRow.Autoreset = false;
                            newRow.NoteHeight = counter.NoteHeight;
                            newRow.NoteWidth = counter.NoteWidth;
                            newRow.FlagIcon = counter.FlagIcon;
                            newRow.IsCountdown = true;
                            newRow.LastStart = counter.LastTimeIncremented;
                            newRow.LastStop = counter.LastTimeDecremented;
                            newRow.LastReset = counter.LastTimeReset;
                            newRow.ControlType = (short)WatchMeControlType.WatchMeCounter;
                            configData.Timers.AddTimersRow(newRow);

                        }
                    }
                } //end for
            } //end counting tabs

            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(TIMEFORMAT)).Value = OptionTimerTimeFormat.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(COUNTDOWNTIMEFORMAT)).Value = OptionCountdownTimeFormat.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(TIMERCOSTPERHOUR)).Value = OptionCostPerHour.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(COUNTDOWNCOSTPERHOUR)).Value = OptionCountdownCostPerHour.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(ONLY_ONE_RUNNING_TIMER)).Value = onlyOneTimerRunningAtATimeStripMenuItem.Checked.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(SHOWTOTAL)).Value = showTotalStripMenuItem.Checked.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(ALWAYS_ON_TOP)).Value = OptionAlwaysOnTop.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(STOPTIMERSWHENSUSPENDED)).Value = OptionStopTimersWhenSuspended.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(MINIMIZE_TO_TASKBAR)).Value = OptionMinimizeToTaskBar.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(COLOURODDTIMERS)).Value = OptionColourOddTimers.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(ODDTIMERCOLOUR)).Value = OptionOddColor.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(VERSION)).Value = Application.ProductVersion;
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(FILETYPE)).Value = DEFAULT_FILETYPE_CONFIG;
            // Width is stored only when the window is not minimized, so the stored value is the
            // last normal width. Every settings line here looks its key up with Rows.Find, which
            // returns null for a missing key, so each key must already be a row in Settings or the
            // assignment throws.
            if (this.WindowState != FormWindowState.Minimized)
            {
                ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(WIDTH)).Value = Width.ToString();
            }
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(EXPORTFILTERINDEX)).Value = exportSaveFileDialog.FilterIndex.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(RUNNINGTIMER_FORECOLOUR)).Value = OptionRunningTimerForeColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(RUNNINGTIMER_BACKCOLOUR)).Value = OptionRunningTimerBackColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(STOPPEDTIMER_FORECOLOUR)).Value = OptionStoppedTimerForeColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(STOPPEDTIMER_BACKCOLOUR)).Value = OptionStoppedTimerBackColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(RUNNINGCOUNTDOWN_FORECOLOUR)).Value = OptionRunningCountdownForeColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(RUNNINGCOUNTDOWN_BACKCOLOUR)).Value = OptionRunningCountdownBackColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(STOPPEDCOUNTDOWN_FORECOLOUR)).Value = OptionStoppedCountdownForeColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(STOPPEDCOUNTDOWN_BACKCOLOUR)).Value = OptionStoppedCountdownBackColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(COUNTER_BACKCOLOUR)).Value = OptionCounterBackColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(COUNTER_FORECOLOUR)).Value = OptionCounterForeColour.ToArgb().ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_DELETETAB)).Value = OptionPromptBeforeTabDelete.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_DELETETIMER)).Value = OptionPromptBeforeTimerDelete.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_DELETECOUNTDOWN)).Value = OptionPromptBeforeCountdownDelete.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_DELETECOUNTER)).Value = OptionPromptBeforeCounterDelete.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(SHOWFOCUSLIGHT)).Value = OptionShowFocusLight.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(FOCUSSWITCHES)).Value = OptionFocusSwitches.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(FOCUSMINUTES)).Value = OptionFocusMinutes.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFOREEXIT)).Value = OptionPromptBeforeExit.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLTIMERS)).Value = OptionPromptBeforeResettingAllTimers.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLTIMERSONTAB)).Value = OptionPromptBeforeResettingAllTimersOnTab.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_RESETTINGTIMER)).Value = OptionPromptBeforeTimerReset.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLCOUNTDOWNS)).Value = OptionPromptBeforeResettingAllCountdowns.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLCOUNTDOWNSONTAB)).Value = OptionPromptBeforeResettingAllCountdownsOnTab.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLCOUNTERS)).Value = OptionPromptBeforeResettingAllCounters.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORERESETTINGALLCOUNTERSONTAB)).Value = OptionPromptBeforeResettingAllCountersOnTab.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_RESETTINGCOUNTDOWN)).Value = OptionPromptBeforeCountdownReset.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_RESETTINGCOUNTER)).Value = OptionPromptBeforeCounterReset.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORECLEARFLAGS)).Value = OptionPromptBeforeClearFlags.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(PROMPT_BEFORECLEARNOTES)).Value = OptionPromptBeforeClearNotes.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(WARNIFNOTACTIVE)).Value = OptionWarnIfNotActive.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(INACTIVITYMINUTES)).Value = OptionInactivityMinutes.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(LASTUPDATECHECK)).Value = ConvertDateTimetoISOString(OptionLastUpdateCheck);
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(UPDATEFREQUENCY)).Value = OptionUpdateFrequency.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(OPACITY)).Value = Opacity.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(REG_EMAIL)).Value = RegEmail;
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(REG_KEY)).Value = RegKey;
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(LASTCOPYFORMAT)).Value = LastCopyFormat;
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(LASTTAB)).Value = tabControl.SelectedTab.Name;
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(BACKUPFREQUENCY)).Value = OptionBackupFrequency.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(BACKUPUNIT)).Value = OptionBackupUnit.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(BACKUPFILECAP)).Value = OptionBackupFileCap.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(LASTBACKUP)).Value = ConvertDateTimetoISOString(OptionLastBackup);
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(WARNIFTIMERLEFTON)).Value = OptionWarnIfTimerLeftOn.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(TIMERLEFTONMINUTES)).Value = OptionTimerLeftOnMinutes.ToString();
            ((ConfigurationData.SettingsRow)configData.Settings.Rows.Find(INSTANCEGUID)).Value = instanceGUID;

            // Output is indented with tabs, XmlWriter.Create replaces any existing file at
            // ConfigFilePath, and IgnoreSchema writes only the data with no inline schema.
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "\t";
            XmlWriter configWriter = XmlWriter.Create(ConfigFilePath, writerSettings);
            configData.WriteXml(configWriter, System.Data.XmlWriteMode.IgnoreSchema);
            configWriter.Close();

            // Saving resumes only after a write that did not throw.
            saveTimer.Start();
        }
        #endregion

    }
}
