/*
 * Batch operations and layout upkeep for the timer, countdown, counter and total-time controls
 * held in each tab's TableLayoutPanel. Most methods walk tabControl.TabPages, get each tab's panel
 * from GetLayoutPanelForTab, and pick controls by their lower-cased full type name before casting
 * and acting on them. Start and stop operations then show a tray balloon when the tray icon is
 * visible and call SetIcon and SetMenu. Adding, removing and moving items shifts panel rows, then
 * optionally calls AppRefresh and SaveConfigData; AppRefresh recomputes form height and row
 * shading. CalculateTotal and the export methods read the same panels to build per-tab subtotals,
 * a grand total, and CSV or XML files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Stops every running TimerControl on every tab, whatever tab it is on, then notifies and
        /// calls SetIcon and SetMenu. Countdowns and counters on the same panels are left alone.
        /// </summary>
        public void StopAllTimers()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    // The full type name is lower-cased and compared with "watchme.timercontrol",
                    // so only controls whose type is exactly WatchMe.TimerControl match; a control
                    // of a derived type has a different full name and is skipped.
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        // Stop is only called on timers that report IsRunning, so timers that are
                        // already stopped get no Stop call.
                        if (((TimerControl)panelControl).IsRunning == true)
                        {
                            ((TimerControl)panelControl).Stop();
                        }
                    }
                }
            }

            // The balloon is only shown while the tray icon is visible. ShowBalloonTip takes its
            // timeout in milliseconds, so 5 * 1000 asks for 5000 ms, five seconds.
            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Timers Stopped", "All of the timers have been stopped.", ToolTipIcon.Info);
            }

            // SetIcon and SetMenu run after the loop, so they are called once, after every timer
            // has changed state.
            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Same as StopAllTimers but limited to the tab whose Name equals tabName.
        /// </summary>
        public void StopAllTimersOnTab(string tabName)
        {
            foreach(TabPage tp in tabControl.TabPages )
            {
                // The match is on TabPage.Name, an exact, case-sensitive string comparison. If no
                // tab matches, no timer is touched, but the balloon and the SetIcon and SetMenu
                // calls below still run.
                if (tp.Name == tabName)
                {
                    foreach(Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            if (((TimerControl)panelControl).IsRunning == true)
                            {
                                ((TimerControl)panelControl).Stop();
                            }
                        }
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                // The balloon text embeds tabName as given, for example "All of the timers have
                // been stopped on Work."
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Timers Stopped", "All of the timers have been stopped on " + tabName + ".", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Counterpart of StopAllTimers for CountdownControl instances: stops each running
        /// countdown on every tab, then notifies and calls SetIcon and SetMenu.
        /// </summary>
        private void StopAllCountdowns()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        if (((CountdownControl)panelControl).IsRunning == true)
                        {
                            ((CountdownControl)panelControl).Stop();
                        }
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Countdowns Stopped", "All of the countdowns have been stopped.", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Stops the running countdowns on the tab whose Name equals tabName. The balloon and the
        /// SetIcon and SetMenu calls run even when no tab matched.
        /// </summary>
        private void StopAllCountdownsOnTab(string tabName)
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (tp.Name == tabName)
                {
                    foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            if (((CountdownControl)panelControl).IsRunning == true)
                            {
                                ((CountdownControl)panelControl).Stop();
                            }
                        }
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Countdowns Stopped", "All of the countdowns have been stopped on " + tabName + ".", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Starts the countdowns on the named tab that are not already running. Countdowns with
        /// IsRunning true are passed over, so no second Start call reaches them.
        /// </summary>
        private void StartAllCountdownsOnTab(string tabName)
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (tp.Name == tabName)
                {
                    foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            // Only countdowns with IsRunning false get a Start call.
                            if (((CountdownControl)panelControl).IsRunning == false)
                            {
                                ((CountdownControl)panelControl).Start();
                            }
                        }
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Countdowns Started", "All of the countdowns have been started on " + tabName + ".", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Calls Start on every TimerControl on every tab. Unlike StartAllTimersOnTab, IsRunning is
        /// not checked first, so a timer that is already running also receives Start.
        /// </summary>
        public void StartAllTimers()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        ((TimerControl)panelControl).Start();
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Timers Started", "All of the timers have been started.", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Calls Start on every CountdownControl on every tab, with no IsRunning check, then
        /// notifies and calls SetIcon and SetMenu.
        /// </summary>
        private void StartAllCountdowns()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        ((CountdownControl)panelControl).Start();
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Countdowns Started", "All of the countdowns have been started.", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Starts the timers on the tab named tabName that are not already running, then shows the
        /// balloon and calls SetIcon and SetMenu.
        /// </summary>
        public void StartAllTimersOnTab( string tabName )
        {
            foreach(TabPage tp in tabControl.TabPages )
            {
                if (tp.Name == tabName)
                {
                    foreach(Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            if (((TimerControl)panelControl).IsRunning == false )
                            {
                                ((TimerControl)panelControl).Start();
                            }
                        }
                    }
                }
            }

            if (sysTrayIcon.Visible)
            {
                sysTrayIcon.ShowBalloonTip(5 * 1000, "Timers Started", "All of the timers have been started on " + tabName + ".", ToolTipIcon.Info);
            }

            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Calls Reset on every TimerControl on every tab. Unlike the start and stop methods, it
        /// shows no balloon and does not call SetIcon or SetMenu.
        /// </summary>
        public void ResetAllTimers()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        ((TimerControl)panelControl).Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Calls Reset on each TimerControl on the tab whose Name equals tabName. Other tabs and
        /// other control types are untouched.
        /// </summary>
        public void ResetAllTimersOnTab( string tabName )
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (tp.Name == tabName)
                {
                    foreach(Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                        {
                            ((TimerControl)panelControl).Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls Reset on every CountdownControl on every tab, with no notification.
        /// </summary>
        private void ResetAllCountdowns()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        ((CountdownControl)panelControl).Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Calls Reset on every CounterControl on every tab, with no notification.
        /// </summary>
        private void ResetAllCounters()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                    {
                        ((CounterControl)panelControl).Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the countdowns on the tab whose Name equals tabName.
        /// </summary>
        private void ResetAllCountdownsOnTab(string tabName)
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (tp.Name == tabName)
                {
                    foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                        {
                            ((CountdownControl)panelControl).Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the counters on the tab whose Name equals tabName.
        /// </summary>
        private void ResetAllCountersOnTab(string tabName)
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (tp.Name == tabName)
                {
                    foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                    {
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                        {
                            ((CounterControl)panelControl).Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the note of every timer, countdown and counter on every tab. Each of the three
        /// types has its own note property, so the else-if chain picks the property by type name.
        /// Other control types, such as the total-time control, fall through untouched.
        /// </summary>
        private void ClearAllNotes()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        ((TimerControl)panelControl).TimerNote = String.Empty;
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        ((CountdownControl)panelControl).CountdownNote = String.Empty;
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                    {
                        ((CounterControl)panelControl).CounterNote = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Sets FlagIcon to 0 on every timer, countdown and counter on every tab, using the same
        /// type dispatch as ClearAllNotes.
        /// </summary>
        private void ClearAllFlags()
        {
            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        ((TimerControl)panelControl).FlagIcon = 0;
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        ((CountdownControl)panelControl).FlagIcon = 0;
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                    {
                        ((CounterControl)panelControl).FlagIcon = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the form to fit the tallest tab and locks the height, so only the width can be
        /// changed by the user.
        /// </summary>
        private void SetFormHeight()
        {
            // formHeight starts at 0. With no tabs, or only empty panels, the form height becomes
            // just the 100-pixel allowance.
            int formHeight = 0;
            TableLayoutPanel layoutPanel;

            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                // Keeps the largest PreferredSize.Height over all tabs. For example, panels
                // preferring 240 and 310 give formHeight 310.
                if (layoutPanel.PreferredSize.Height > formHeight)
                {
                    formHeight = layoutPanel.PreferredSize.Height;
                }
            }

            // Both limits are reset to (0, 0), meaning no limit, before Height is set. Otherwise
            // the old minimum and maximum would clamp the new height, and the form could not
            // shrink or grow past the previous lock.
            this.MinimumSize = new Size(0, 0);
            this.MaximumSize = new Size(0, 0);

            // Adds 100 pixels to the tallest panel. With the 310 from the example above, Height
            // becomes 410.
            this.Height = formHeight + 100;
            // Minimum and maximum heights are both set to the new Height, so resizing is allowed
            // only horizontally, between MINIMUM_WIDTH and MAXIMUM_WIDTH.
            this.MinimumSize = new Size(MINIMUM_WIDTH, this.Height);
            this.MaximumSize = new Size(MAXIMUM_WIDTH, this.Height);
        }

        /// <summary>
        /// Shades alternate rows of each tab's panel. When optionColourOddTimers is on,
        /// odd-numbered rows (counting from 1) get optionOddColour and the rest get the system
        /// control colour. When it is off, every item gets the system control colour.
        /// </summary>
        private void SetControlBGColours()
        {
            // Layout is suspended for the whole pass and resumed at the end, so the per-control
            // colour changes do not each trigger a relayout of the form.
            this.SuspendLayout();

            Color bgColourToUse;
            TableLayoutPanel layoutPanel;

            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                Control panelControl;

                // i is a 1-based row number running up to the panel's control count, and row i - 1
                // is read from column 0. Row 0 is therefore i = 1, which is odd. The loop assumes
                // one control per row; a row with no control in column 0 returns null and is
                // skipped.
                for (int i = 1; i <= layoutPanel.Controls.Count; i++)
                {
                    panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                    if (panelControl != null)
                    {
                        // Only timers, countdowns and counters are shaded. Any other control in
                        // the panel, such as the total-time control, keeps its current BackColor.
                        if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol") || panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol") || panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                        {
                            if (optionColourOddTimers == true)
                            {
                                // Worked case: row 0 gives i = 1, which is odd, so it gets
                                // optionOddColour. Row 1 gives i = 2, which is even, so it gets
                                // SystemColors.Control. Row 2 gives i = 3, which takes the odd
                                // colour again.
                                if (IsOdd(i) == true)
                                {
                                    bgColourToUse = optionOddColour;
                                }
                                else
                                {
                                    bgColourToUse = System.Drawing.SystemColors.Control;
                                }
                            }
                            else
                            {
                                bgColourToUse = System.Drawing.SystemColors.Control;
                            }

                            panelControl.BackColor = bgColourToUse;
                            // Refresh forces an immediate repaint with the new BackColor, while
                            // the form's layout is still suspended.
                            panelControl.Refresh();
                        }
                    }

                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Copies the form's colour options onto each control on every tab. Timers and countdowns
        /// each receive running and stopped fore and back colours; counters receive a single fore
        /// and back pair. Each control is repainted after its properties change.
        /// </summary>
        private void SetControlColours()
        {
            this.SuspendLayout();

            foreach (TabPage tp in tabControl.TabPages)
            {
                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    // Each type has its own option set, so a timer never receives the countdown
                    // colours and the other way round.
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        ((TimerControl)panelControl).RunningForeColour = this.OptionRunningTimerForeColour;
                        ((TimerControl)panelControl).RunningBackColour = this.OptionRunningTimerBackColour;
                        ((TimerControl)panelControl).StoppedForeColour = this.OptionStoppedTimerForeColour;
                        ((TimerControl)panelControl).StoppedBackColour = this.OptionStoppedTimerBackColour;

                        ((TimerControl)panelControl).Refresh();
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        ((CountdownControl)panelControl).RunningForeColour = this.OptionRunningCountdownForeColour;
                        ((CountdownControl)panelControl).RunningBackColour = this.OptionRunningCountdownBackColour;
                        ((CountdownControl)panelControl).StoppedForeColour = this.OptionStoppedCountdownForeColour;
                        ((CountdownControl)panelControl).StoppedBackColour = this.OptionStoppedCountdownBackColour;

                        ((CountdownControl)panelControl).Refresh();
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                    {
                        ((CounterControl)panelControl).CounterForeColour = this.OptionCounterForeColour;
                        ((CounterControl)panelControl).CounterBackColour = this.OptionCounterBackColour;

                        ((CounterControl)panelControl).Refresh();
                    }
                }

            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Exchanges the rows and tab order of two controls in the same TableLayoutPanel, then
        /// optionally calls AppRefresh and SaveConfigData. Despite the parameter names, the
        /// exchange is symmetric: whichever control is lower ends up higher.
        /// </summary>
        private void SwapTwoControls(Control controlMovingDown, Control controlMovingUp, bool forceAppRefresh, bool forceSave)
        {
            // The panel is taken from controlMovingDown's Parent, and both rows are read from it,
            // so both controls must already sit in that same panel.
            TableLayoutPanel tlp = (TableLayoutPanel)controlMovingDown.Parent;
            tlp.SuspendLayout();

            // Both rows are read before any SetCellPosition call, because the first move would
            // otherwise change what the second lookup sees.
            int movingUpRow = tlp.GetPositionFromControl(controlMovingUp).Row;
            int movingDownRow = tlp.GetPositionFromControl(controlMovingDown).Row;

            // TabIndex values are swapped as well, so keyboard tab order follows the new visual
            // order.
            int tempTabIndex = controlMovingDown.TabIndex;
            controlMovingDown.TabIndex = controlMovingUp.TabIndex;
            controlMovingUp.TabIndex = tempTabIndex;
            
            // Both controls stay in column 0 and take each other's rows. For example, rows 2 and 5
            // become 5 and 2.
            tlp.SetCellPosition(controlMovingUp, new TableLayoutPanelCellPosition(0, movingDownRow));
            tlp.SetCellPosition(controlMovingDown, new TableLayoutPanelCellPosition(0, movingUpRow));

            tlp.ResumeLayout();

            // Refresh and save are optional, so callers that do their own refresh and save
            // afterwards, such as the PutXOnTab methods, pass false to avoid doing the work twice.
            if (forceAppRefresh)
            {
                AppRefresh();
            }
            if (forceSave)
            {
                SaveConfigData();
            }

        }

        /// <summary>
        /// Tests the lowest bit of value. 3 is 0b11, so the result is true; 4 is 0b100, so the
        /// result is false. In two's complement, negative odd numbers such as -3 also have the low
        /// bit set and give true.
        /// </summary>
        public bool IsOdd(int value)
        {
            return (value & 1) == 1;
        }

        /// <summary>
        /// Computes per-tab and overall totals of timer ticks and pushes them into the
        /// TotalTimeControl instances. The first pass sums each tab's timers into a subtotal and
        /// the grand total. The second pass gives every total control the grand total. Countdowns
        /// and counters do not contribute.
        /// </summary>
        private void CalculateTotal()
        {
            // Worked case: tab A holds timers at 100 and 200 ticks, so its subtotal is 300. Tab B
            // holds one timer at 50, so its subtotal is 50. grandTotal ends at 350.
            long grandTotal = 0;
            long subTotal;
            TotalTimeControl ttc;

            foreach (TabPage tp in tabControl.TabPages)
            {
                // subTotal and ttc are cleared for each tab, so one tab's sum or total control
                // never carries over into the next tab.
                subTotal = 0;
                ttc = null;

                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        subTotal += ((TimerControl)panelControl).CurrentTicks;
                    }
                    else if (panelControl.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                    {
                        // If a panel holds more than one TotalTimeControl, the last one seen
                        // during the scan is the one that gets the subtotal.
                        ttc = (TotalTimeControl)panelControl;
                    }
                }

                // A tab's subtotal is stored only when the tab has a total control. The subtotal
                // is still added to grandTotal either way, so tabs without a total control still
                // count toward the overall total.
                if (ttc != null)
                {
                    ttc.SubTotalCurrentTicks = subTotal;
                    // The subtotal is also kept in the TabPage's Tag, boxed as a long.
                    tp.Tag = subTotal;
                }

                grandTotal += subTotal;
            }

            String totalFormatted = String.Empty;

            // The second pass must follow the first, because grandTotal is complete only after
            // every tab has been summed.
            foreach (TabPage tp in tabControl.TabPages)
            {
                subTotal = 0;

                foreach (Control panelControl in GetLayoutPanelForTab(tp).Controls)
                {
                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                    {
                        ((TotalTimeControl)panelControl).TotalCurrentTicks = grandTotal;
                        // totalFormatted ends up holding the text of the last total control
                        // visited. If no tab has a total control, it stays empty.
                        totalFormatted = ((TotalTimeControl)panelControl).TotalTimeFormatted;
                    }
                }
            }

            // The file write happens only when Pro is true, the output menu item is checked, and
            // there is formatted text. The Length check prevents writing when no total control was
            // found.
            if (Pro == true)
            {
                if ((outputTotalTimeToFileToolStripMenuItem.Checked) && (totalFormatted.Length > 0))
                {
                    WriteTimerTotalToFile(totalFormatted);
                }
            }
        }

        /// <summary>
        /// Builds a Timers table from every timer on every tab, in row order, and writes it as CSV
        /// through Export. When no timer is found, a warning is shown and no file is created.
        /// </summary>
        private void ExportTimersToCSV(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                Control panelControl;

                for (int i = 1; i <= layoutPanel.Controls.Count; i++)
                {
                    // Controls are read by row position rather than in Controls collection order,
                    // so the exported rows follow the on-screen order.
                    panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        // Quote characters in the name and note are doubled, for example 'a"b'
                        // becomes 'a""b', which is how a quote is written inside a quoted CSV
                        // field.
                        dt.Timer.AddTimerRow(((TimerControl)panelControl).TimerName.Replace("\"", "\"\""), ((TimerControl)panelControl).Category, ((TimerControl)panelControl).DisplayedTime, ((TimerControl)panelControl).TimerNote.Replace("\"", "\"\""));
                    }

                }
            }

            // The row count decides between exporting and warning, so an empty result never
            // produces a file.
            if (dt.Timer.Rows.Count > 0)
            {
                Export e = new Export();
                e.ExportDetails(dt.Timer, Export.ExportFormat.CSV, fileName);
            }
            else
            {
                MessageBox.Show("There are no timers to export.  The export file was not created.", "No Timers to Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same as ExportTimersToCSV but for countdowns. It reuses the Timers table, so countdown
        /// name, category, displayed time and note fill the same columns a timer would.
        /// </summary>
        private void ExportCountdownsToCSV(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                Control panelControl;

                for (int i = 1; i <= layoutPanel.Controls.Count; i++)
                {
                    panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        dt.Timer.AddTimerRow(((CountdownControl)panelControl).CountdownName.Replace("\"", "\"\""), ((CountdownControl)panelControl).Category, ((CountdownControl)panelControl).DisplayedTime, ((CountdownControl)panelControl).CountdownNote.Replace("\"", "\"\""));
                    }

                }
            }

            if (dt.Timer.Rows.Count > 0)
            {
                Export e = new Export();
                e.ExportDetails(dt.Timer, Export.ExportFormat.CSV, fileName);
            }
            else
            {
                MessageBox.Show("There are no countdowns to export.  The export file was not created.", "No Countdowns to Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes every timer on every tab, in row order, to an XML file via DataSet.WriteXml.
        /// Unlike the CSV path, quotes are left as they are, and the file is written even when no
        /// rows were added.
        /// </summary>
        private void ExportTimersToXML(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                Control panelControl;

                for (int i = 1; i <= layoutPanel.Controls.Count; i++)
                {
                    panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                    {
                        dt.Timer.AddTimerRow(((TimerControl)panelControl).TimerName, ((TimerControl)panelControl).Category, ((TimerControl)panelControl).DisplayedTime, ((TimerControl)panelControl).TimerNote);
                    }

                }
            }

            // WriteXml writes the whole Timers dataset, including any rows added above, to
            // fileName.
            dt.WriteXml(fileName);
        }

        /// <summary>
        /// XML counterpart of ExportCountdownsToCSV. Countdowns fill the Timer table's columns, and
        /// the file is written whether or not any row was added.
        /// </summary>
        private void ExportCountdownsToXML(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            foreach (TabPage tp in tabControl.TabPages)
            {
                layoutPanel = GetLayoutPanelForTab(tp);

                Control panelControl;

                for (int i = 1; i <= layoutPanel.Controls.Count; i++)
                {
                    panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                    if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                    {
                        dt.Timer.AddTimerRow(((CountdownControl)panelControl).CountdownName, ((CountdownControl)panelControl).Category, ((CountdownControl)panelControl).DisplayedTime, ((CountdownControl)panelControl).CountdownNote);
                    }

                }
            }

            dt.WriteXml(fileName);
        }

        /// <summary>
        /// CSV export of the timers on the currently selected tab only, with quotes in name and
        /// note doubled. When there are none, it warns and creates no file.
        /// </summary>
        private void ExportTabToCSV(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            // Only tabControl.SelectedTab is read, so timers on other tabs are not exported.
            layoutPanel = GetLayoutPanelForTab(tabControl.SelectedTab);

            Control panelControl;

            for (int i = 1; i <= layoutPanel.Controls.Count; i++)
            {
                panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                {
                    dt.Timer.AddTimerRow(((TimerControl)panelControl).TimerName.Replace("\"", "\"\""), ((TimerControl)panelControl).Category, ((TimerControl)panelControl).DisplayedTime, ((TimerControl)panelControl).TimerNote.Replace("\"", "\"\""));
                }

            }

            if (dt.Timer.Rows.Count > 0)
            {
                Export e = new Export();
                e.ExportDetails(dt.Timer, Export.ExportFormat.CSV, fileName);
            }
            else
            {
                MessageBox.Show("There are no timers to export. The export file was not created.", "No Timers to Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// CSV export of the countdowns on the selected tab only, built the same way as the other
        /// CSV exports.
        /// </summary>
        private void ExportCountdownsOnTabToCSV(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            layoutPanel = GetLayoutPanelForTab(tabControl.SelectedTab);

            Control panelControl;

            for (int i = 1; i <= layoutPanel.Controls.Count; i++)
            {
                panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                {
                    dt.Timer.AddTimerRow(((CountdownControl)panelControl).CountdownName.Replace("\"", "\"\""), ((CountdownControl)panelControl).Category, ((CountdownControl)panelControl).DisplayedTime, ((CountdownControl)panelControl).CountdownNote.Replace("\"", "\"\""));
                }

            }

            if (dt.Timer.Rows.Count > 0)
            {
                Export e = new Export();
                e.ExportDetails(dt.Timer, Export.ExportFormat.CSV, fileName);
            }
            else
            {
                MessageBox.Show("There are no countdowns to export. The export file was not created.", "No Countdowns to Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// XML export of the timers on the selected tab, in row order. The file is written even
        /// when the table is empty.
        /// </summary>
        private void ExportTabToXML(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            layoutPanel = GetLayoutPanelForTab(tabControl.SelectedTab);

            Control panelControl;

            for (int i = 1; i <= layoutPanel.Controls.Count; i++)
            {
                panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                if (panelControl.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                {
                    dt.Timer.AddTimerRow(((TimerControl)panelControl).TimerName, ((TimerControl)panelControl).Category, ((TimerControl)panelControl).DisplayedTime, ((TimerControl)panelControl).TimerNote);
                }

            }
            dt.WriteXml(fileName);
        }

        /// <summary>
        /// XML export of the countdowns on the selected tab, in row order. The file is written even
        /// when the table is empty.
        /// </summary>
        private void ExportCountdownsOnTabToXML(string fileName)
        {
            Timers dt = new Timers();
            TableLayoutPanel layoutPanel;


            layoutPanel = GetLayoutPanelForTab(tabControl.SelectedTab);

            Control panelControl;

            for (int i = 1; i <= layoutPanel.Controls.Count; i++)
            {
                panelControl = layoutPanel.GetControlFromPosition(0, i - 1);

                if (panelControl.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                {
                    dt.Timer.AddTimerRow(((CountdownControl)panelControl).CountdownName, ((CountdownControl)panelControl).Category, ((CountdownControl)panelControl).DisplayedTime, ((CountdownControl)panelControl).CountdownNote);
                }

            }
            dt.WriteXml(fileName);
        }

        /// <summary>
        /// Adds a timer to a panel, keeps a subtotal control below it when totals or the focus
        /// light are shown, then optionally refreshes and saves. Layout stays suspended until after
        /// the refresh and save, so the panel relays out once.
        /// </summary>
        private void PutTimerOnTab(TimerControl timerToPlace, TableLayoutPanel tableToPlaceTimerIn, bool forceSave, bool forceAppRefresh)
        {
            tableToPlaceTimerIn.SuspendLayout();

            // Adding to a TableLayoutPanel places the timer in the next free cell of the panel.
            tableToPlaceTimerIn.Controls.Add(timerToPlace);

            // total is showing and not hidden
            if ((showTotalStripMenuItem.Checked == true) || (OptionShowFocusLight == true))
            {
                // there is a total control
                if (GetSubTotalControlInPanel(tableToPlaceTimerIn) != null)
                {
                    // The subtotal control and the new timer swap rows, so the timer takes the
                    // subtotal's old row and the subtotal moves to the row the timer was given.
                    SwapTwoControls(GetSubTotalControlInPanel(tableToPlaceTimerIn), timerToPlace, false, false);
                }
            }

            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            // ResumeLayout comes last, after AppRefresh and SaveConfigData, so the panel's layout
            // is applied once with everything in place.
            tableToPlaceTimerIn.ResumeLayout();
        }

        /// <summary>
        /// Countdown version of PutTimerOnTab: adds, swaps with any subtotal control when totals or
        /// the focus light are shown, optionally refreshes and saves, then resumes layout.
        /// </summary>
        private void PutCountdownOnTab(CountdownControl countdownToPlace, TableLayoutPanel tableToPlaceCountdownIn, bool forceSave, bool forceAppRefresh)
        {
            tableToPlaceCountdownIn.SuspendLayout();

            tableToPlaceCountdownIn.Controls.Add(countdownToPlace);

            // total is showing and not hidden
            if ((showTotalStripMenuItem.Checked == true) || (OptionShowFocusLight == true))
            {
                // there is a total control
                if (GetSubTotalControlInPanel(tableToPlaceCountdownIn) != null)
                {
                    SwapTwoControls(GetSubTotalControlInPanel(tableToPlaceCountdownIn), countdownToPlace, false, false);
                }
            }

            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            tableToPlaceCountdownIn.ResumeLayout();
        }

        /// <summary>
        /// Counter version of PutTimerOnTab, following the same add, swap, refresh and save order.
        /// </summary>
        private void PutCounterOnTab(CounterControl counterToPlace, TableLayoutPanel tableToPlaceCounterIn, bool forceSave, bool forceAppRefresh)
        {
            tableToPlaceCounterIn.SuspendLayout();

            tableToPlaceCounterIn.Controls.Add(counterToPlace);

            // total is showing and not hidden
            if ((showTotalStripMenuItem.Checked == true) || (OptionShowFocusLight == true))
            {
                // there is a total control
                if (GetSubTotalControlInPanel(tableToPlaceCounterIn) != null)
                {
                    SwapTwoControls(GetSubTotalControlInPanel(tableToPlaceCounterIn), counterToPlace, false, false);
                }
            }

            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            tableToPlaceCounterIn.ResumeLayout();
        }

        /// <summary>
        /// Stops the timer if it is running, shifts every control below it up one row, removes it
        /// from its panel, then optionally refreshes and saves. saveTimer is stopped before any
        /// change and started again only after the panel has been rebuilt.
        /// </summary>
        private void RemoveTimer(TimerControl timerToDelete, bool forceSave, bool forceAppRefresh)
        {
            saveTimer.Stop();

            // A running timer is stopped before removal, so a timer taken out this way is no
            // longer running afterwards.
            if (timerToDelete.IsRunning == true)
            {
                timerToDelete.Stop();
            }

            TableLayoutPanel parentPanel = GetLayoutPanelForControl(timerToDelete);
            parentPanel.SuspendLayout();

            // The removed timer's row is read while it is still in the panel; it is needed to
            // decide which controls sit below it.
            int fromRow = parentPanel.GetPositionFromControl(timerToDelete).Row;
            int toRow;

            foreach (Control control in parentPanel.Controls)
            {
                toRow = parentPanel.GetPositionFromControl(control).Row;
                // Only controls in higher-numbered rows move. For example, removing row 1 from
                // rows 0 to 3 moves rows 2 and 3 to rows 1 and 2, leaving no gap. The removed
                // timer itself is not moved, because its row is not greater than fromRow.
                if (toRow > fromRow)
                {
                    parentPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(0, toRow - 1));
                }
            }

            // Removal happens after the shift, so the loop above still sees the timer and reads
            // its position.
            parentPanel.Controls.Remove(timerToDelete);
            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            parentPanel.ResumeLayout();
            // saveTimer restarts only after layout resumes, so it runs again with the panel
            // already rebuilt.
            saveTimer.Start();
        }

        /// <summary>
        /// Counter version of RemoveTimer. There is no running check here: counters are only
        /// shifted out and removed, with the same saveTimer stop and start around the change.
        /// </summary>
        private void RemoveCounter(CounterControl counterToDelete, bool forceSave, bool forceAppRefresh)
        {
            saveTimer.Stop();
            TableLayoutPanel parentPanel = GetLayoutPanelForControl(counterToDelete);
            parentPanel.SuspendLayout();

            int fromRow = parentPanel.GetPositionFromControl(counterToDelete).Row;
            int toRow;

            foreach (Control control in parentPanel.Controls)
            {
                toRow = parentPanel.GetPositionFromControl(control).Row;
                if (toRow > fromRow)
                {
                    parentPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(0, toRow - 1));
                }
            }

            parentPanel.Controls.Remove(counterToDelete);
            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            parentPanel.ResumeLayout();
            saveTimer.Start();
        }

        /// <summary>
        /// Countdown version of RemoveTimer: stops a running countdown, closes the row gap, removes
        /// it, optionally refreshes and saves, and restarts saveTimer.
        /// </summary>
        private void RemoveCountdown(CountdownControl countdownToDelete, bool forceSave, bool forceAppRefresh)
        {
            saveTimer.Stop();

            if (countdownToDelete.IsRunning == true)
            {
                countdownToDelete.Stop();
            }

            TableLayoutPanel parentPanel = GetLayoutPanelForControl(countdownToDelete);
            parentPanel.SuspendLayout();

            int fromRow = parentPanel.GetPositionFromControl(countdownToDelete).Row;
            int toRow;

            foreach (Control control in parentPanel.Controls)
            {
                toRow = parentPanel.GetPositionFromControl(control).Row;
                if (toRow > fromRow)
                {
                    parentPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(0, toRow - 1));
                }
            }

            parentPanel.Controls.Remove(countdownToDelete);
            if (forceAppRefresh == true)
            {
                AppRefresh();
            }
            if (forceSave == true)
            {
                SaveConfigData();
            }

            parentPanel.ResumeLayout();
            saveTimer.Start();
        }

        /// <summary>
        /// Recomputes the form height when the window is not minimized, reshades rows, and calls
        /// SetIcon and SetMenu, with saveTimer paused and form layout suspended for the duration.
        /// </summary>
        private void AppRefresh()
        {
            this.SuspendLayout();

            saveTimer.Stop();
            // The height is recalculated only when the window is not minimized; in the minimized
            // state SetFormHeight is skipped.
            if (WindowState != FormWindowState.Minimized)
            {
                SetFormHeight();
            }

            SetControlBGColours();
            SetIcon();
            SetMenu();
            saveTimer.Start();

            this.ResumeLayout();
        }

        /// <summary>
        /// Moves a timer to the tab named destinationTabName, if that tab exists. AppRefresh and
        /// SaveConfigData run even when the timer is already on that tab, in which case nothing
        /// moves.
        /// </summary>
        public void MoveTimerToTab(TimerControl timerToMove, string destinationTabName)
        {
            // An unknown destination name makes the whole call do nothing, with no refresh and no
            // save.
            if (DoesTabExist(destinationTabName))
            {
                // what tabs is it on now?
                TableLayoutPanel sourcePanel = GetLayoutPanelForControl(timerToMove);
                // The source tab is found from the panel's parent's name, which relies on each
                // layout panel sitting directly inside its TabPage.
                TabPage sourceTab = GetTab(sourcePanel.Parent.Name);
                TabPage destinationTab = GetTab(destinationTabName);

                if (sourceTab.Name != destinationTab.Name)
                {
                    sourcePanel.SuspendLayout();

                    // Taken out of its old panel first, so the rows there close up.
                    RemoveTimer(timerToMove, false, false);

                    // Because RemoveTimer stopped the timer if it was running, the moved timer
                    // arrives on the new tab stopped.
                    PutTimerOnTab(timerToMove, GetLayoutPanelForTab(destinationTab), true, true);
                    // Category is set after PutTimerOnTab has already saved. The SaveConfigData
                    // call below then saves again with the new Category in place.
                    timerToMove.Category = destinationTabName;

                    sourcePanel.ResumeLayout();
                }

                // These calls run on every valid destination, including when the source and
                // destination are the same tab.
                AppRefresh();
                SaveConfigData();
            }
        }

        /// <summary>
        /// Counter version of MoveTimerToTab: removes the counter from its panel, places it on the
        /// destination tab, updates Category, then refreshes and saves again.
        /// </summary>
        public void MoveCounterToTab(CounterControl counterToMove, string destinationTabName)
        {
            if (DoesTabExist(destinationTabName))
            {
                // what tabs is it on now?
                TableLayoutPanel sourcePanel = GetLayoutPanelForControl(counterToMove);
                TabPage sourceTab = GetTab(sourcePanel.Parent.Name);
                TabPage destinationTab = GetTab(destinationTabName);

                if (sourceTab.Name != destinationTab.Name)
                {
                    sourcePanel.SuspendLayout();

                    RemoveCounter(counterToMove, false, false);

                    PutCounterOnTab(counterToMove, GetLayoutPanelForTab(destinationTab), true, true);
                    counterToMove.Category = destinationTabName;

                    sourcePanel.ResumeLayout();
                }

                AppRefresh();
                SaveConfigData();
            }
        }

        /// <summary>
        /// Countdown version of MoveTimerToTab. RemoveCountdown stops a running countdown, so it
        /// arrives on the new tab stopped, and the final save runs after Category has been updated.
        /// </summary>
        public void MoveCountdownToTab(CountdownControl countdownToMove, string destinationTabName)
        {
            if (DoesTabExist(destinationTabName))
            {
                // what tabs is it on now?
                TableLayoutPanel sourcePanel = GetLayoutPanelForControl(countdownToMove);
                TabPage sourceTab = GetTab(sourcePanel.Parent.Name);
                TabPage destinationTab = GetTab(destinationTabName);

                if (sourceTab.Name != destinationTab.Name)
                {
                    sourcePanel.SuspendLayout();

                    RemoveCountdown(countdownToMove, false, false);

                    PutCountdownOnTab(countdownToMove, GetLayoutPanelForTab(destinationTab), true, true);
                    countdownToMove.Category = destinationTabName;

                    sourcePanel.ResumeLayout();
                }

                AppRefresh();
                SaveConfigData();
            }
        }
    }
}
